/*
 * NUnit tests run Form1 on the test thread and wait for its work by turning the message loop in
 * Pump, which polls a condition for up to 30 seconds and fails on timeout. Helpers find controls
 * by name anywhere in the form, set Text or Checked by reflection, raise key and drop events
 * through protected Control methods, and build files under the per-test temporary folder. Press
 * must be called before the action that opens a modal dialog, because the dialog blocks the call
 * that opened it until the timer's tick presses a button.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace FolderMerger16.Tests
{
	// Drives Form1 as the program builds it: a shown window, its buttons and keys, and modal dialogs
	// answered from a timer tick. Every test works in its own temporary folder.
	[TestFixture]
	public class Form1Tests
	{
		/// <summary>
		/// Built and shown anew in every SetUp, disposed in TearDown.
		/// </summary>
		private Form1 form;

		private string tmp;

		/// <summary>
		/// Text of the last dialog Press answered, read from its msgbox_text field, or null when
		/// the dialog has none.
		/// </summary>
		private string message;

		[SetUp]
		public void SetUp()
		{
			// A fresh GUID name keeps each test's files apart from every other run.
			this.tmp = Path.Combine(Path.GetTempPath(), "fm16-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(this.tmp);
			this.form = new Form1();
			this.form.Show();
			// The condition is already true, so the loop runs once and lets the new window handle
			// its pending startup messages.
			this.Pump(() => true);
		}

		[TearDown]
		public void TearDown()
		{
			// Disposed directly, because a close by the user would only hide form_help.
			this.form.help.Dispose();
			this.form.Dispose();
			// The recursive delete removes sources, destination and project files alike.
			Directory.Delete(this.tmp, true);
		}

		private T Get<T>(string name) where T : Control
		{
			// Searches all nested controls. A name with no match makes the [0] index throw, which
			// fails the test.
			return (T)this.form.Controls.Find(name, true)[0];
		}

		private ListBox List
		{
			get { return this.Get<ListBox>("lst_sourcefolders"); }
		}

		private void Click(string button)
		{
			this.Get<Button>(button).PerformClick();
		}

		private void Set(string name, object value)
		{
			Control control = this.Get<Control>(name);
			// A bool goes to Checked and anything else to Text, so radio buttons and check boxes
			// take true or false and text boxes take a string.
			control.GetType().GetProperty(value is bool ? "Checked" : "Text").SetValue(control, value, null);
		}

		private static void Key(Control control, Keys keys)
		{
			// OnKeyUp is protected, so it is reached by reflection. This raises the control's
			// KeyUp handlers without a real key press.
			typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(keys) });
		}

		private void Pump(Func<bool> done)
		{
			// Each round handles pending window messages, so timers, dialogs and handlers posted
			// to the UI thread can run. It then sleeps 10 ms, until done holds or 30 seconds pass.
			DateTime end = DateTime.Now.AddSeconds(30);
			do
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			while (!done() && DateTime.Now < end);
			// done is checked once more, so a timeout fails with this message instead of returning
			// quietly.
			Assert.IsTrue(done(), "timed out");
		}

		// Answers the next modal dialog from a timer tick, as a user would: keeps the message of a message
		// box, types a file name into a file dialog, and presses the button.
		private void Press(string button, string fileName = null, Action then = null)
		{
			// Captured so a tick can tell that its test's form has already been torn down.
			Form1 owner = this.form;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			// A Windows Forms timer only ticks while a message loop runs, which the modal dialog's
			// own loop or Pump provides.
			timer.Interval = 100;
			timer.Tick += (sender, e) =>
			{
				// A timer left over from a finished test disposes itself instead of pressing
				// buttons in a later test's dialogs.
				if (owner.IsDisposed)
				{
					timer.Dispose();
					return;
				}
				// Searches every visible open form except the main one, so message boxes and file
				// dialogs are both found. The first button whose text equals the label wins. With
				// no match, the timer stays on for the next tick.
				Button pressed = Application.OpenForms.Cast<Form>().Where(f => f != this.form && f.Visible && !f.IsDisposed).SelectMany(f => Descendants(f)).OfType<Button>().FirstOrDefault(b => b.Text == button);
				if (pressed != null)
				{
					// Stopped before the click, so a second dialog opened by that click is not
					// answered by this timer.
					timer.Dispose();
					Form dialog = pressed.FindForm();
					FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					this.message = text != null ? (string)text.GetValue(dialog) : null;
					if (fileName != null)
					{
						// The editable combo box is taken to be the dialog's file-name box.
						Descendants(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
					}
					pressed.PerformClick();
					if (then != null)
					{
						// then runs right after the click, which lets a test queue the answer to a
						// dialog that the first answer leads to.
						then();
					}
				}
			};
			timer.Start();
		}

		private static Control[] Descendants(Control control)
		{
			// Depth-first list of every control below the given one, each listed before its
			// children.
			return control.Controls.Cast<Control>().SelectMany(c => new Control[] { c }.Concat(Descendants(c))).ToArray();
		}

		private string Make(string file, string content = "x")
		{
			string path = Path.Combine(this.tmp, file);
			// Creates the parent folders, so a path like s1/sub/a.txt is made in one call.
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, content);
			return path;
		}

		private string At(string path)
		{
			return Path.Combine(this.tmp, path);
		}

		private void Sources(params string[] folders)
		{
			foreach (string folder in folders)
			{
				// Items go straight into the list box, bypassing the add button and its folder
				// dialog.
				this.List.Items.Add(this.At(folder));
			}
		}

		private void Merge(string dest = "d")
		{
			// An empty dest leaves the destination box empty, which tests the missing-destination
			// error.
			this.Set("ed_dest", dest.Length > 0 ? this.At(dest) : "");
			this.Click("bt_merge");
			// The merge proceeds while the loop turns and counts as finished once isMerging is
			// false.
			this.Pump(() => !this.form.isMerging);
		}

		private string[] Merged()
		{
			// Cuts the d path and its separator from each file and sorts the rest, so tests
			// compare against names like sub/a.txt.
			return Directory.GetFiles(this.At("d"), "*", SearchOption.AllDirectories).Select(f => f.Substring(this.At("d").Length + 1)).OrderBy(f => f).ToArray();
		}

		private string[] Errors()
		{
			return this.Get<ListBox>("lst_errors").Items.Cast<string>().ToArray();
		}

		[Test]
		public void StartShowsImagesAndAdminLineAndRegistersProjectType()
		{
			Assert.AreEqual(19, Descendants(this.form).OfType<Button>().Count(b => b.Image != null));
			Assert.IsNotNull(this.form.Icon);
			StringAssert.StartsWith("You are running this program with", this.Get<Label>("txt_admin").Text);
			// Startup registers the .fmproj type under the current user's classes. The open
			// command must end with the quoted %1 argument.
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Classes\\.fmproj"))
			{
				Assert.AreEqual("FolderMerger", key.GetValue(""));
			}
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Classes\\FolderMerger\\shell\\open\\command"))
			{
				StringAssert.EndsWith("\" \"%1\"", (string)key.GetValue(""));
			}
		}

		[Test]
		public void BrowsePutsTheChosenFolderIntoTheDestinationBox()
		{
			// The dialog starts in tmp, so pressing OK chooses tmp.
			this.form.lastDestDir = this.tmp;
			this.Press("Cancel");
			this.Click("bt_destbrowse");
			Assert.AreEqual("", this.Get<TextBox>("ed_dest").Text);
			this.Press("OK");
			this.Click("bt_destbrowse");
			Assert.AreEqual(this.tmp, this.Get<TextBox>("ed_dest").Text);
		}

		[Test]
		public void AddSourceFolderAddsEachFirstLevelSubfolderOnce()
		{
			Directory.CreateDirectory(this.At("p/b/deeper"));
			Directory.CreateDirectory(this.At("p/a"));
			this.Make("p/file.txt");
			// The dialog starts in p. Cancel adds nothing, and choosing p twice must still list a
			// and b once each, in name order, leaving out the file and the deeper folder.
			this.form.lastSourceDir = this.At("p");
			this.Press("Cancel");
			this.Click("bt_sourceparentfolder");
			// The list is enabled again once adding has finished.
			this.Pump(() => this.List.Enabled);
			Assert.AreEqual(0, this.List.Items.Count);
			for (int i = 0; i < 2; i++)
			{
				this.Press("OK");
				this.Click("bt_sourceparentfolder");
				this.Pump(() => this.List.Enabled);
			}
			CollectionAssert.AreEqual(new string[] { this.At("p/a"), this.At("p/b") }, this.List.Items);
		}

		[Test]
		public void DroppedFoldersAreAddedButNotFilesOrDuplicates()
		{
			Directory.CreateDirectory(this.At("a"));
			this.Sources("b");
			Directory.CreateDirectory(this.At("b"));
			// The drop holds a file, a repeated folder and a folder already listed. Only a is
			// added, and b stays listed once.
			string[] dropped = new string[] { this.At("a"), this.Make("f.txt"), this.At("a"), this.At("b") };
			DragEventArgs args = new DragEventArgs(new DataObject(DataFormats.FileDrop, dropped), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
			// OnDragDrop is raised by reflection, since no real drag takes place.
			typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.List, new object[] { args });
			this.Pump(() => this.List.Enabled);
			CollectionAssert.AreEqual(new string[] { this.At("a"), this.At("b") }, this.List.Items);
		}

		[Test]
		public void SourceListSelectsRemovesAndClears()
		{
			this.Sources("a", "b", "c", "e");
			this.List.Focus();
			Key(this.List, Keys.Control | Keys.A);
			this.Pump(() => this.List.Enabled);
			Assert.AreEqual(4, this.List.SelectedItems.Count);
			this.Click("bt_source_selectnone");
			Assert.AreEqual(0, this.List.SelectedItems.Count);
			this.List.SetSelected(1, true);
			this.Click("bt_removesourceselected");
			this.Pump(() => this.List.Enabled);
			// After b is removed the list is a, c, e, so index 2 now selects e, and Delete leaves
			// a and c.
			this.List.SetSelected(2, true);
			this.List.Focus();
			Key(this.List, Keys.Delete);
			this.Pump(() => this.List.Enabled);
			CollectionAssert.AreEqual(new string[] { this.At("a"), this.At("c") }, this.List.Items);
			// No keeps the list and Yes clears it.
			this.Press("No");
			this.Click("bt_clearsourcelist");
			Assert.AreEqual(2, this.List.Items.Count);
			this.Press("Yes");
			this.Click("bt_clearsourcelist");
			Assert.AreEqual(0, this.List.Items.Count);
		}

		[Test]
		public void MergeCopiesEveryFileOfEverySourceAndShowsProgress()
		{
			this.Make("s1/sub/a.txt");
			this.Make("s2/b.txt");
			this.Sources("s1", "s2");
			this.Merge();
			CollectionAssert.AreEqual(new string[] { "b.txt", "sub/a.txt" }, this.Merged());
			// Progress shows done/total followed by the percentage with two decimals.
			Assert.AreEqual("2/2 (100.00%)", this.Get<Label>("txt_progress").Text);
			Assert.AreEqual("2", this.Get<Label>("txt_filesmerged").Text);
			Assert.AreEqual("0", this.Get<Label>("txt_errors").Text);
			// The source and destination boxes keep the last file handled, which is b.txt from s2
			// since s2 was listed second.
			Assert.AreEqual(this.At("s2/b.txt"), this.Get<TextBox>("ed_src").Text);
			Assert.AreEqual(this.At("d/b.txt"), this.Get<TextBox>("ed_dest_").Text);
			// Copy is the default, so the source file stays.
			Assert.IsTrue(File.Exists(this.At("s1/sub/a.txt")));
		}

		[Test]
		public void CancelStopsARunningMerge()
		{
			// Many files keep the merge running while Cancel is clicked. The test then expects no
			// file in d.
			for (int i = 0; i < 50; i++)
			{
				this.Make("s/" + i + ".txt");
			}
			this.Sources("s");
			this.Set("ed_dest", this.At("d"));
			this.Click("bt_merge");
			this.Click("bt_mergecancel");
			this.Pump(() => this.Get<Button>("bt_mergecancel").Text == "Cancelled");
			this.Pump(() => !this.form.isMerging);
			Assert.AreEqual(0, this.Merged().Length);
		}

		/// <summary>
		/// With S/x/y/g.txt: -2 drops S, -1 keeps S, and 1 keeps one level. The root option
		/// flattens everything. A non-number or a value below -2 is shown back as -2.
		/// </summary>
		[TestCase("-2", false, "x/y/g.txt", "-2")]
		[TestCase("-1", false, "S/x/y/g.txt", "-1")]
		[TestCase("1", false, "S/g.txt", "1")]
		[TestCase("-1", true, "g.txt", "-1")]
		[TestCase("level", false, "x/y/g.txt", "-2")]
		[TestCase("-7", false, "x/y/g.txt", "-2")]
		public void MergeKeepsTheStructureOfItsLevelOrMergesIntoTheRoot(string level, bool root, string merged, string levelShown)
		{
			this.Make("S/x/y/g.txt");
			this.Sources("S");
			this.Set("ed_level", level);
			this.Set("rad2", root);
			this.Merge();
			CollectionAssert.AreEqual(new string[] { merged }, this.Merged());
			Assert.AreEqual(levelShown, this.Get<TextBox>("ed_level").Text);
		}

		[Test]
		public void LevelMinusOneMergesASourceFolderWithoutSubfolders()
		{
			// A source without subfolders must still merge under its own name at -1, without an
			// error.
			this.Make("Flat/f.txt");
			this.Sources("Flat");
			this.Set("ed_level", "-1");
			this.Merge();
			CollectionAssert.AreEqual(new string[] { "Flat/f.txt" }, this.Merged());
			Assert.AreEqual("1", this.Get<Label>("txt_filesmerged").Text);
			CollectionAssert.IsEmpty(this.Errors());
		}

		[TestCase(false)]
		[TestCase(true)]
		public void EachFileIsCopiedOrMoved(bool move)
		{
			string source = this.Make("s/f.txt", "source");
			this.Sources("s");
			this.Set("rad100", move);
			this.Merge();
			Assert.AreEqual("source", File.ReadAllText(this.At("d/f.txt")));
			Assert.AreEqual(!move, File.Exists(source));
		}

		/// <summary>
		/// rad6 always replaces, rad7 never does, and rad8 keeps both, writing the source to f
		/// (2).txt. rad9 replaces by age: with index 0, a source one day newer replaces and one day
		/// older does not. With index 1, an older source replaces.
		/// </summary>
		[TestCase("rad6", 0, 1, "source", null)]
		[TestCase("rad7", 0, 1, "dest", null)]
		[TestCase("rad8", 0, 1, "dest", "source")]
		[TestCase("rad9", 0, 1, "source", null)]
		[TestCase("rad9", 0, -1, "dest", null)]
		[TestCase("rad9", 1, -1, "source", null)]
		public void IdenticalNamesFollowTheChosenRule(string choice, int newerOrOlder, int sourceAgeDays, string kept, string renamed)
		{
			File.SetLastWriteTime(this.Make("s/f.txt", "source"), DateTime.Now.AddDays(sourceAgeDays));
			this.Make("d/f.txt", "dest");
			this.Sources("s");
			this.Set(choice, true);
			// Set in every case, but it only matters for rad9.
			this.Get<ComboBox>("dd_newerolder").SelectedIndex = newerOrOlder;
			this.Merge();
			Assert.AreEqual(kept, File.ReadAllText(this.At("d/f.txt")));
			Assert.AreEqual(renamed != null, File.Exists(this.At("d/f (2).txt")));
			if (renamed != null)
			{
				Assert.AreEqual(renamed, File.ReadAllText(this.At("d/f (2).txt")));
			}
		}

		/// <summary>
		/// ab? must match the whole name without its extension. Abc matches only when case is
		/// ignored, xab fails on its first letters, and b.ab fails because its extension is not
		/// part of the name.
		/// </summary>
		[TestCase(false, new string[] { "a/Abc.txt", "abd.txt" })]
		[TestCase(true, new string[] { "abd.txt" })]
		public void FileNameFilterMatchesTheNameWithoutExtension(bool caseSensitive, string[] merged)
		{
			this.Make("s/a/Abc.txt");
			this.Make("s/abd.txt");
			this.Make("s/o/xab.txt");
			this.Make("s/b.ab");
			this.Sources("s");
			this.Set("rad4", true);
			this.Set("ed_filename", "ab?");
			this.Set("rad3", caseSensitive);
			this.Merge();
			CollectionAssert.AreEqual(merged, this.Merged());
			// A folder with no matching file is not created in d.
			Assert.IsFalse(Directory.Exists(this.At("d/o")));
		}

		/// <summary>
		/// A plain entry keeps only that extension, and an entry with a leading * leaves it out.
		/// Spaces around | and letter case do not matter. With rad5 off, every file is merged.
		/// </summary>
		[TestCase(true, "jpg|png", new string[] { "a.jpg", "b.png" })]
		[TestCase(true, "*tmp", new string[] { "a.jpg", "b.png" })]
		[TestCase(true, "jpg | *tmp", new string[] { "a.jpg" })]
		[TestCase(false, "jpg | *tmp", new string[] { "a.jpg", "b.png", "c.tmp" })]
		[TestCase(true, "JPG | *TMP", new string[] { "a.jpg" })]
		public void ExtensionFilterKeepsOrLeavesOutExtensions(bool filter, string extensions, string[] merged)
		{
			this.Make("s/a.jpg");
			this.Make("s/b.png");
			this.Make("s/c.tmp");
			this.Sources("s");
			this.Set("rad5", filter);
			this.Set("ed_extensions", extensions);
			this.Merge();
			CollectionAssert.AreEqual(merged, this.Merged());
			// Progress counts only the files that pass the filter.
			StringAssert.StartsWith(merged.Length + "/" + merged.Length + " ", this.Get<Label>("txt_progress").Text);
		}

		/// <summary>
		/// Each case holds one problem, and {0} stands for the temporary folder. A destination
		/// inside a source is reported as a deadlock.
		/// </summary>
		[TestCase("s", "", "1) Destination folder not found.")]
		[TestCase(null, "d", "1) Source folders not found.")]
		[TestCase("missing", "d", "1) Source folder does not exist: {0}/missing")]
		[TestCase("s", "s/d", "1) Deadlock found: {0}/s")]
		public void MergeListsWhatStopsIt(string source, string dest, string error)
		{
			this.Make("s/f.txt");
			if (source != null)
			{
				this.Sources(source);
			}
			this.Merge(dest);
			CollectionAssert.AreEqual(new string[] { string.Format(error, this.tmp) }, this.Errors());
			Assert.AreEqual("1", this.Get<Label>("txt_errors").Text);
			// Only s/f.txt exists afterwards, so no file was copied anywhere.
			Assert.AreEqual(1, Directory.GetFiles(this.tmp, "*", SearchOption.AllDirectories).Length);
		}

		[Test]
		public void ADestinationBesideASourceWhoseNameItStartsWithIsNoDeadlock()
		{
			this.Make("s/f.txt");
			this.Sources("s");
			this.Merge("s2");
			CollectionAssert.IsEmpty(this.Errors());
			Assert.IsTrue(File.Exists(this.At("s2/f.txt")));
		}

		[Test]
		public void ProjectsAreSavedLoadedAndReset()
		{
			string project = this.At("p.fmproj");
			// Added out of order, the sources come back as s1, s2 after loading.
			this.Sources("s2", "s1");
			this.Set("ed_dest", this.At("d"));
			this.Set("rad2", true);
			this.Set("rad4", true);
			this.Set("ed_filename", "a*");
			this.Set("rad3", true);
			this.Set("rad5", true);
			this.Set("ed_extensions", "jpg|*tmp");
			this.Set("rad7", true);
			this.Set("rad100", true);
			this.Get<ComboBox>("dd_newerolder").SelectedIndex = 1;
			this.Set("chk_showdestonend", true);
			this.Set("chk_autostart", true);
			this.Set("chk_autominimize", true);
			this.Set("ed_level", "x");
			this.Press("Save", project);
			this.Click("bt_saveproj");
			this.Press("OK");
			this.Pump(() => this.List.Enabled);
			this.Set("ed_level", "2");
			// Ctrl+S writes to the current project without a dialog, so level 2 replaces x in the
			// file.
			Key(this.form, Keys.Control | Keys.S);
			this.Pump(() => this.List.Enabled);
			this.Press("Yes");
			// New project asks first. Yes resets every option to its default.
			this.Click("bt_newproj");
			Assert.AreEqual("", this.form.proj);
			Assert.AreEqual(0, this.List.Items.Count);
			Assert.IsTrue(this.Get<RadioButton>("rad1").Checked && this.Get<RadioButton>("rad8").Checked && this.Get<RadioButton>("rad99").Checked);
			Assert.AreEqual("-2", this.Get<TextBox>("ed_level").Text);
			this.Press("Open", project);
			Key(this.form, Keys.Control | Keys.O);
			// Loading has finished when isLoading is back to 0 and the list is enabled.
			this.Pump(() => this.List.Enabled && this.form.isLoading == 0);
			CollectionAssert.AreEqual(new string[] { this.At("s1"), this.At("s2") }, this.List.Items);
			Assert.AreEqual(this.At("d"), this.Get<TextBox>("ed_dest").Text);
			foreach (string name in new string[] { "rad2", "rad3", "rad4", "rad5", "rad7", "rad100", "chk_showdestonend", "chk_autostart", "chk_autominimize" })
			{
				Assert.IsTrue((bool)this.Get<Control>(name).GetType().GetProperty("Checked").GetValue(this.Get<Control>(name), null), name);
			}
			Assert.AreEqual("a*", this.Get<TextBox>("ed_filename").Text);
			Assert.AreEqual("jpg|*tmp", this.Get<TextBox>("ed_extensions").Text);
			Assert.AreEqual(1, this.Get<ComboBox>("dd_newerolder").SelectedIndex);
			Assert.AreEqual("2", this.Get<TextBox>("ed_level").Text);
			Assert.AreEqual(project, this.form.proj);
			// The window title ends with the project's file name in brackets.
			StringAssert.EndsWith(" (p.fmproj)", this.form.Text);
		}

		[Test]
		public void ACorruptProjectFileIsReported()
		{
			// Truncated XML that cannot be parsed.
			this.Make("p.fmproj", "<settings><dest>");
			// The OK answer is queued only after the file is chosen, because the error box follows
			// the open dialog.
			this.Press("Open", this.At("p.fmproj"), () => this.Press("OK"));
			this.Click("bt_loadproj");
			this.Pump(() => this.message != null && this.List.Enabled);
			Assert.AreEqual("Could not load corrupt project file.", this.message);
			Assert.AreEqual("", this.form.proj);
		}

		[Test]
		public void AProjectGivenAsArgumentIsLoadedAndMerged()
		{
			this.Make("s/f.txt");
			this.Sources("s");
			this.Set("ed_dest", this.At("d"));
			this.Set("chk_autostart", true);
			// An existing empty file becomes the current project, so Ctrl+S writes the settings
			// there for the second process to read.
			this.form.proj = this.Make("p.fmproj", "");
			Key(this.form, Keys.Control | Keys.S);
			this.Pump(() => this.List.Enabled);
			// A second instance is started under mono with the project path as its argument. With
			// autostart on it loads the project and merges, which shows as d/f.txt appearing.
			Process program = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(Form1).Assembly.Location + "\" \"" + this.At("p.fmproj") + "\"") { UseShellExecute = false });
			try
			{
				this.Pump(() => File.Exists(this.At("d/f.txt")));
			}
			finally
			{
				// Killed in every case, so no instance outlives the test.
				program.Kill();
				program.WaitForExit();
			}
		}

		[TestCase("bt_help", "Folder Merger merges")]
		[TestCase("bt_msg_filename", "Filter file names")]
		[TestCase("bt_msg_fileext", "Filter file extensions")]
		[TestCase("bt_help_level", "Level")]
		public void HelpOpensOnItsTopicAgainAfterItIsClosed(string button, string topic)
		{
			// The same help instance and text box are used for both openings.
			TextBox text = (TextBox)this.form.help.Controls.Find("ed_help", true)[0];
			this.Click(button);
			this.Pump(() => this.form.help.Visible);
			StringAssert.StartsWith(topic, text.Text);
			this.form.help.Close();
			this.Pump(() => !this.form.help.Visible);
			// Clearing the text shows that the topic is set again on the second show, not left
			// over from the first.
			text.Text = "";
			this.Click(button);
			this.Pump(() => this.form.help.Visible);
			StringAssert.StartsWith(topic, text.Text);
		}

		[Test]
		public void ClosingWithListedSourcesAsksFirst()
		{
			this.Sources("s");
			// No cancels the exit, so the form stays open.
			this.Press("No");
			this.form.Close();
			Assert.AreEqual("Do you really want to exit? Unsaved projects will get lost.", this.message);
			Assert.IsTrue(this.form.Visible);
			// Emptying the list removes what made the exit question appear before TearDown runs.
			this.List.Items.Clear();
		}
	}
}
