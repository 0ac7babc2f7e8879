/*
 * Holds the form's shared run state, its startup and shutdown handlers, and the helpers that
 * switch controls between busy and idle. The constructor builds the controls, keeps the designer
 * title as the base window title, hides the help form and registers the project file type for the
 * current user. When a project path from the command line exists, Load minimizes the window and
 * resets defaults, and Shown then loads that project on a worker. srcDisable and srcEnable bracket
 * every background list job, and mergeEnables does the same for a merge based on isMerging.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Principal;
using Microsoft.VisualBasic.CompilerServices;
using Ookii.Dialogs;

using Microsoft.Win32;
using System.Reflection;



namespace FolderMerger16
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Read by mergeEnables; set true just before bw_merge starts and false in its completed
		/// handler.
		/// </summary>
		public bool isMerging;

		/// <summary>
		/// Counts files actually copied or moved by FileCopyExt during the current run, shown as
		/// the merged count.
		/// </summary>
		public int totalfiles;

		public string lastDestDir;

		/// <summary>
		/// Reset at each merge click and raised once per logged error, including errors raised on
		/// the worker thread.
		/// </summary>
		public int errCount;

		/// <summary>
		/// Set to 1 while folder structure is being recreated and to 0 once file enumeration
		/// begins.
		/// </summary>
		public int onlyfolders;

		public int curfolder;

		/// <summary>
		/// 1 from loadproj until the load worker completes; while it is nonzero Ctrl+S and Ctrl+O
		/// are ignored.
		/// </summary>
		public int isLoading;

		/// <summary>
		/// Ensures the saved minimize choice is applied only once for a project opened from the
		/// command line.
		/// </summary>
		public int projFromExplorerMinFlag;

		/// <summary>
		/// Ensures the automatic merge for a command-line project fires only once.
		/// </summary>
		public int projFromExplorerLoadedFlag;

		public string lastSourceDir;

		public bool allSelected;

		/// <summary>
		/// Shared progress counter for list jobs; each job resets it before starting and bumps it
		/// inside Invoke callbacks on the UI thread.
		/// </summary>
		public int srcIncr;

		/// <summary>
		/// Kept as a field so the add-folders worker and its completed handler can both read
		/// SelectedPath.
		/// </summary>
		public VistaFolderBrowserDialog sfbd;

		/// <summary>
		/// The list box's live selection collection; removal walks it from the last index down so
		/// indices stay valid as items disappear.
		/// </summary>
		public ListBox.SelectedObjectCollection src_remSelItems;

		/// <summary>
		/// Filled by the list's DragDrop handler before bwDragDrop starts, then read by that
		/// worker.
		/// </summary>
		private string[] DragDropFiles;

		public Form1()
		{
			this.InitializeComponent();
			this.wintitle = this.Text;
			this.help.Opacity = 0.0;
			this.help.Visible = false;
			this.assocFileExt();
		}

		private bool IsWinVistaOrHigher()
		{
			OperatingSystem operatingSystem = Environment.OSVersion;
			// Windows NT version 6 is Vista, so this is true for Vista and every later release.
			return operatingSystem.Platform == PlatformID.Win32NT && operatingSystem.Version.Major >= 6;
		}

		private void assocFileExt()
		{
			// Writes only under the current user's Classes key, so no admin rights are needed;
			// runs on every start and overwrites earlier values.
			RegistryKey registryKey = Registry.CurrentUser.OpenSubKey("Software\\Classes", true);
			registryKey.CreateSubKey(".fmproj");
			registryKey = registryKey.OpenSubKey(".fmproj", true);
			// The extension's default value names the FolderMerger entry, which supplies the icon
			// and verbs below.
			registryKey.SetValue("", "FolderMerger");
			registryKey = Registry.CurrentUser.OpenSubKey("Software\\Classes", true);
			registryKey.CreateSubKey("FolderMerger");
			registryKey = registryKey.OpenSubKey("FolderMerger", true);
			registryKey.SetValue("", "Folder Merger Project");
			registryKey = Registry.CurrentUser.OpenSubKey("Software\\Classes\\FolderMerger", true);
			registryKey.CreateSubKey("DefaultIcon");
			registryKey = registryKey.OpenSubKey("DefaultIcon", true);
			registryKey.SetValue("", "\"" + Assembly.GetEntryAssembly().Location + "\",0");
			registryKey = Registry.CurrentUser.OpenSubKey("Software\\Classes\\FolderMerger", true);
			registryKey.CreateSubKey("shell");
			registryKey = registryKey.OpenSubKey("shell", true);
			registryKey = Registry.CurrentUser.OpenSubKey("Software\\Classes\\FolderMerger\\shell", true);
			registryKey.CreateSubKey("open");
			registryKey = registryKey.OpenSubKey("open", true);
			registryKey.SetValue("", "Open with Folder Merger");
			registryKey.SetValue("icon", "\"" + Assembly.GetEntryAssembly().Location + "\"");
			registryKey = Registry.CurrentUser.OpenSubKey("Software\\Classes\\FolderMerger\\shell\\open", true);
			registryKey.CreateSubKey("command");
			registryKey = registryKey.OpenSubKey("command", true);
			// "%1" passes the opened file's path as the first argument, which becomes the project
			// loaded at startup.
			registryKey.SetValue("", "\"" + Assembly.GetEntryAssembly().Location + "\" \"%1\"");
			// The extra elevated-open verb is only registered on Vista or later.
			if (this.IsWinVistaOrHigher())
			{
				registryKey = Registry.CurrentUser.OpenSubKey("Software\\Classes\\FolderMerger\\shell", true);
				registryKey.CreateSubKey("runas");
				registryKey = registryKey.OpenSubKey("runas", true);
				registryKey.SetValue("", "Open with Folder Merger (Administrator)");
				registryKey.SetValue("icon", "\"" + Assembly.GetEntryAssembly().Location + "\"");
				registryKey = Registry.CurrentUser.OpenSubKey("Software\\Classes\\FolderMerger\\shell\\runas", true);
				registryKey.CreateSubKey("command");
				registryKey = registryKey.OpenSubKey("command", true);
				registryKey.SetValue("", "\"" + Assembly.GetEntryAssembly().Location + "\" \"%1\" %*");
			}
			registryKey.Close();
		}

		private void Enables()
		{
		}

		private void srcEnable()
		{
			// Disabling a top-level group also disables every control inside it.
			foreach (Control control in Controls)
			{
				control.Enabled = true;
			}
			bt_mergecancel.Enabled = false;
			// The blanket enable above turns the filter fields on, so their checkbox-driven state
			// has to be re-applied.
			filterEnables();
			// Pairs with BeginUpdate in srcDisable; without it the source list stays frozen and
			// does not redraw.
			lst_sourcefolders.EndUpdate();
		}

		private void srcDisable()
		{
			foreach (Control control in Controls)
			{
				control.Enabled = false;
			}
			lst_sourcefolders.BeginUpdate();
		}

		private void mergeEnables()
		{
			if (isMerging)
			{
				// During a merge only progress labels, the error list, cancel, show-destination
				// and help stay usable; the end-of-run checkbox stays live because the worker
				// reads it only when it finishes.
				foreach (Control control in Controls)
				{
					control.Enabled = false;
				}
				bt_merge.Enabled = false;
				bt_mergecancel.Enabled = true;
				txt_progress.Enabled = true;
				txt_filesmerged.Enabled = true;
				txt_src_.Enabled = true;
				txt_dest_.Enabled = true;
				txt_preprogress.Enabled = true;
				txt_prefilesmerged.Enabled = true;
				txt_preerrors.Enabled = true;
				txt_errors.Enabled = true;
				lst_errors.Enabled = true;
				ed_src.Enabled = true;
				ed_dest_.Enabled = true;
				chk_showdestonend.Enabled = true;
				txt_admin.Enabled = true;
				bt_showdest2.Enabled = true;
				bt_help.Enabled = true;
				return;
			}
			foreach (Control control in Controls)
			{
				control.Enabled = true;
			}
			bt_merge.Enabled = true;
			bt_mergecancel.Enabled = false;
			filterEnables();
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			if (Program.projFromExplorer.Length > 0 && File.Exists(Program.projFromExplorer))
			{
				// Minimized here; the project itself is loaded later in Form1_Shown.
				base.WindowState = FormWindowState.Minimized;
			}
			this.newProject();
			base.AllowDrop = true;
			base.DragEnter += this.Form1_DragEnter;
			base.DragDrop += this.Form1_DragDrop;
			if (!Form1.IsAdministrator())
			{
				this.txt_admin.ForeColor = Color.OrangeRed;
				this.txt_admin.Text = "You are running this program without admin rights.\nThis could lead to file and folder access issues while merging.";
				return;
			}
			this.txt_admin.ForeColor = Color.Green;
			this.txt_admin.Text = "You are running this program with admin rights.";
		}

		private void Form1_Shown(object sender, EventArgs e)
		{
			// Workers marshal through Invoke, which needs the form's window handle, and that
			// exists once Shown fires.
			if (Program.projFromExplorer != "" && File.Exists(Program.projFromExplorer))
			{
				this.proj = Program.projFromExplorer;
				this.loadproj();
			}
			this.Refresh();
		}

		private void newProject()
		{
			this.rad1.Checked = true;
			this.rad2.Checked = false;
			this.rad3.Checked = false;
			this.rad4.Checked = false;
			this.rad5.Checked = false;
			this.rad6.Checked = false;
			this.rad7.Checked = false;
			// Defaults: keep structure, rename on clash, copy, and level -2; dropdown index 0
			// means "newer", since index 1 is read as "older".
			this.rad8.Checked = true;
			this.rad9.Checked = false;
			this.rad99.Checked = true;
			this.rad100.Checked = false;
			this.chk_showdestonend.Checked = false;
			this.txt_progress.Text = "/";
			this.txt_filesmerged.Text = "/";
			this.txt_errors.Text = "/";
			this.lst_errors.Items.Clear();
			this.ed_filename.Text = "";
			this.ed_dest.Text = "";
			this.ed_dest_.Text = "";
			this.ed_src.Text = "";
			this.ed_extensions.Text = "";
			this.lst_sourcefolders.Items.Clear();
			this.chk_autostart.Checked = false;
			this.chk_autominimize.Checked = false;
			this.dd_newerolder.SelectedIndex = 0;
			ed_level.Text = "-2";
			this.filterEnables();
			this.Enables();
		}

		private void rad4_CheckedChanged(object sender, EventArgs e)
		{
			this.filterEnables();
			if (this.rad4.Checked)
			{
				this.ed_filename.Focus();
			}
		}

		private void rad5_CheckedChanged(object sender, EventArgs e)
		{
			this.filterEnables();
			if (this.rad5.Checked)
			{
				this.ed_extensions.Focus();
			}
		}

		private void rad3_CheckedChanged(object sender, EventArgs e)
		{
			this.filterEnables();
			if (this.rad3.Checked)
			{
				this.ed_filename.Focus();
			}
		}

		private void filterEnables()
		{
			// The case-sensitive box and name field are usable only while name filtering is
			// checked.
			if (this.rad4.Checked)
			{
				this.rad3.Enabled = true;
				this.ed_filename.Enabled = true;
			}
			else
			{
				this.rad3.Enabled = false;
				this.ed_filename.Enabled = false;
			}
			if (this.rad5.Checked)
			{
				this.ed_extensions.Enabled = true;
				return;
			}
			this.ed_extensions.Enabled = false;
		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (base.WindowState != FormWindowState.Normal)
			{
				base.WindowState = FormWindowState.Normal;
			}
			// A disabled source list means a list job or merge is running; then no prompt is shown
			// and nothing here cancels the close.
			if (this.lst_sourcefolders.Enabled)
			{
				// An empty list with no saved project exits without asking; other close reasons
				// with data are cancelled.
				if (this.lst_sourcefolders.Items.Count > 0 || (this.proj.Length > 0 && File.Exists(this.proj)))
				{
					if (e.CloseReason == CloseReason.UserClosing)
					{
						if (MessageBox.Show("Do you really want to exit? Unsaved projects will get lost.", "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
						{
							Application.Exit();
							return;
						}
						e.Cancel = true;
						return;
					}
					else
					{
						e.Cancel = true;
					}
				}
				else
				{
					Application.Exit();
				}
			}
		}

		private void bt_help_Click(object sender, EventArgs e)
		{
			// Each help button sets its own helpVar.hvar value (0 to 3) before showing the shared
			// help form.
			helpVar.hvar = 0;
			this.helpOpen();
		}

		private void helpOpen()
		{
			// Hides the help form at zero opacity, restores it from minimized, then shows it in
			// front.
			this.help.Visible = false;
			this.help.Opacity = 0.0;
			this.help.WindowState = FormWindowState.Normal;
			this.help.BringToFront();
			this.help.Opacity = 1.0;
			this.help.Visible = true;
		}

		private void Form1_Resize(object sender, EventArgs e)
		{
			if (base.WindowState == FormWindowState.Minimized)
			{
				// Minimizing the main window also minimizes the help form.
				this.help.WindowState = FormWindowState.Minimized;
			}
		}

		private void bt_msg_filename_Click(object sender, EventArgs e)
		{
			helpVar.hvar = 1;
			this.helpOpen();
		}

		private void bt_msg_fileext_Click(object sender, EventArgs e)
		{
			helpVar.hvar = 2;
			this.helpOpen();
		}

		private void bt_help_level_Click(object sender, System.EventArgs e)
		{
			helpVar.hvar = 3;
			this.helpOpen();
		}
	}
}
