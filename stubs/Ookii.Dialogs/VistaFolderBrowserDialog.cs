// Replacement for the Ookii.Dialogs package, which no registry here serves. It holds only what
// Form1 calls and hands the work on to Windows Forms' own FolderBrowserDialog.
using System.Windows.Forms;

namespace Ookii.Dialogs
{
	public class VistaFolderBrowserDialog
	{
		public string Description { get; set; }

		public bool UseDescriptionForTitle { get; set; }

		public bool ShowNewFolderButton { get; set; }

		public string SelectedPath { get; set; }

		// What is shown is the classic dialog, so callers use their classic descriptions.
		public static bool IsVistaFolderDialogSupported
		{
			get { return false; }
		}

		public DialogResult ShowDialog(IWin32Window owner)
		{
			using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
			{
				folderBrowserDialog.Description = this.Description;
				folderBrowserDialog.ShowNewFolderButton = this.ShowNewFolderButton;
				folderBrowserDialog.SelectedPath = this.SelectedPath;
				DialogResult result = folderBrowserDialog.ShowDialog(owner);
				if (result == DialogResult.OK)
				{
					this.SelectedPath = folderBrowserDialog.SelectedPath;
				}
				return result;
			}
		}
	}
}
