/*
 * Shows one help text in a read-only box, chosen by helpVar.hvar each time the window becomes
 * visible. When the user closes the window it only hides, so one instance can be shown again with
 * a new topic. The order of the topics array has to match the values that helpVar.hvar is given.
 */
using System;
using System.Windows.Forms;

namespace FolderMerger16
{
	public partial class form_help : Form
	{
		// The topics that helpVar.hvar selects: 0 general help, 1 file names, 2 extensions, 3 level.
		private string[] topics = new string[]
		{
			"Folder Merger merges the files of many source folders into one destination folder.\r\n\r\n" +
			"Source folders: \"Add source folder\" adds every first-level subfolder of the chosen folder; folders can also be dropped on the list. Select all (Ctrl+A), Select none, Remove selected (Delete) and Clear list edit the list.\r\n\r\n" +
			"Destination: the folder that receives the files.\r\n\r\n" +
			"Merging type: keep the folder structure with a level, or merge all files into the root of the destination folder.\r\n\r\n" +
			"On each file: copy or move it.\r\n\r\n" +
			"On identical source and destination file names: always replace, never replace, keep both and rename as \"name (2).ext\", or replace if the source file is newer or older than the destination file.\r\n\r\n" +
			"Filters: file names and extensions, explained by the buttons beside them.\r\n\r\n" +
			"Merge starts merging, Cancel stops it.\r\n\r\n" +
			"Projects: New project, Save project (Ctrl+S), Save project as and Load project (Ctrl+O) keep every option and the source folders in a .fmproj file.\r\n\r\n" +
			"On project loaded from Explorer: minimize the program window, and start merging automatically.",
			"Filter file names: only files whose name without its extension matches the pattern are merged.\r\n\r\n" +
			"*  any characters\r\n?  one character\r\n#  one digit\r\n[a-z]  one character in the range\r\n[!a-z]  one character not in the range\r\n\r\n" +
			"Case is ignored unless \"Case-sensitive\" is ticked.",
			"Filter file extensions: separate the entries with |.\r\n\r\n" +
			"jpg|png merges only files with those extensions.\r\n*tmp|*bak merges every file but those with these extensions.\r\n\r\n" +
			"Both kinds can be mixed.",
			"Level of the folder structure:\r\n\r\n" +
			"-2 (default) keeps the structure below each source folder.\r\n-1 also keeps the source folder's own name.\r\n0 or more keeps that many folder levels.\r\n\r\n" +
			"A value below -2 or not a number is taken as -2."
		};

		/// <summary>
		/// Only builds the controls. No text is loaded until the window first becomes visible.
		/// </summary>
		public form_help()
		{
			this.InitializeComponent();
		}

		private void form_help_VisibleChanged(object sender, EventArgs e)
		{
			// Form1 sets helpVar.hvar before it shows the window, so the topic is read each time the
			// window becomes visible.
			if (this.Visible)
			{
				// hvar must lie from 0 to 3. Any other value makes the array index throw.
				this.ed_help.Text = this.topics[helpVar.hvar];
			}
		}

		private void form_help_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Form1 opens this same window again, so a close by the user only hides it.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				// Cancelling keeps the form and its text box alive for the next show. Closes for
				// other reasons are let through.
				e.Cancel = true;
				this.Hide();
			}
		}
	}
}
