using System;
using System.Windows.Forms;

namespace FolderMerger16
{
	static class Program
	{
		// The project path that Explorer's open verb passes as "%1"; "" when the program is started
		// on its own.
		public static string projFromExplorer = "";

		[STAThread]
		static void Main(string[] args)
		{
			if (args.Length > 0)
			{
				Program.projFromExplorer = args[0];
			}
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Form1());
		}
	}
}
