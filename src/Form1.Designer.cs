using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Principal;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Xml;
using Ookii.Dialogs;
using Microsoft.Win32;
using System.Reflection;

namespace FolderMerger16
{
	public partial class Form1 : Form
	{
		private void bt_destbrowse_Click(object sender, EventArgs e)
		{
			VistaFolderBrowserDialog vistaFolderBrowserDialog = new VistaFolderBrowserDialog();
			vistaFolderBrowserDialog.Description = "Destination folder";
			if (!VistaFolderBrowserDialog.IsVistaFolderDialogSupported)	{vistaFolderBrowserDialog.Description = "Select a destination folder:";}
			vistaFolderBrowserDialog.UseDescriptionForTitle = true;
			vistaFolderBrowserDialog.ShowNewFolderButton = true;
			if (Directory.Exists(this.lastDestDir))	{vistaFolderBrowserDialog.SelectedPath = this.lastDestDir;}
			else{vistaFolderBrowserDialog.SelectedPath = "";}
			if (vistaFolderBrowserDialog.ShowDialog(this) == DialogResult.OK)
			{
				this.ed_dest.Text = vistaFolderBrowserDialog.SelectedPath;
				this.lastDestDir = vistaFolderBrowserDialog.SelectedPath;
				this.ed_dest.Focus();
			}
		}

		private void bt_showdestfolder_Click(object sender, EventArgs e)
		{
			if (Directory.Exists(this.ed_dest.Text) && this.ed_dest.Text.Length > 0)
			{
				Process.Start(this.ed_dest.Text);
			}
		}

		private void bt_showdest2_Click(object sender, EventArgs e)
		{
			this.bt_showdestfolder_Click(sender, e);
		}

		private void extensions_set()
		{
			this.extInc = "";
			this.extExc = "";
			ed_extensions.Text=ed_extensions.Text.Replace("/", "").Replace("\\", "").Replace(":", "").Replace("<", "").Replace(">", "").Replace("\"", "").Replace("?", "");
			foreach (string extension in Regex.Replace(ed_extensions.Text, @"\s+", "").ToLower().Split(new char[] { '|' }))
			{
				if (extension.Length > 0)
				{
					if (extension.Substring(0, 1) == "*" && extension.Length > 1)	{this.extExc = this.extExc + extension.Substring(1) + "|";}
					if (extension.Substring(0, 1) != "*"){this.extInc = this.extInc + extension + "|";}
				}
			}
			if (this.extInc.Length > 0)	{this.extInc = this.extInc.Remove(this.extInc.Length - 1);}
			if (this.extExc.Length > 0)	{this.extExc = this.extExc.Remove(this.extExc.Length - 1);}
		}

		private string countLevels(int level, string source, string source_dir)
		{
			string relativePath = Form1.CutRight(source, source.Length - Path.GetDirectoryName(source_dir).Length - 1).Replace("/", "\\");
			string levelFolders = "";
			int index = 0;
			for (int i = 0; i < level; i++)
			{
				index = relativePath.IndexOf("\\", index + 1);
				if (index == -1){break;}
				levelFolders = relativePath.Substring(0, index) + "\\";
			}
			return levelFolders;
		}

		private void bt_merge_Click(object sender, EventArgs e)
		{
			this.errCount = 0;
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-us");
			this.ed_dest.Text = this.ed_dest.Text.TrimEnd(new char[]{Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar});
			ed_filename.Text = ed_filename.Text.Replace("/", "").Replace("\\", "").Replace(":", "").Replace("<", "").Replace(">", "").Replace("\"", "").Replace("|", "");
			this.extensions_set();
			if (this.rad5.Checked && this.ed_extensions.Text.Length <= 0){this.rad5.Checked = false;}
			if (this.rad4.Checked && this.ed_filename.Text.Length <= 0){this.rad4.Checked = false;}
			this.txt_progress.Text = "/";
			this.txt_errors.Text = "/";
			this.txt_filesmerged.Text = "/";
			this.ed_src.Text = "";
			this.ed_dest_.Text = "";
			this.lst_errors.Items.Clear();
			this.bt_merge.Focus();
			try {
				if (!Directory.Exists(this.ed_dest.Text) && this.ed_dest.Text.Length > 0){Directory.CreateDirectory(this.ed_dest.Text);}
			}
			catch (Exception ex){
				this.errCount++;
				this.addError(ex.Message.Substring(0, ex.Message.Length - 1) + ": " + this.ed_dest.Text.ToLower());
				this.txt_errors.Text=this.errCount.ToString();
				this.FWin();
			}
			if (Directory.Exists(this.ed_dest.Text)){
				if (this.lst_sourcefolders.Items.Count > 0){
					this.isMerging = true;
					this.mergeEnables();
					this.bw_merge.RunWorkerAsync();
					return;
				}
				this.errCount++;
				this.addError("Source folders not found.");
				this.txt_errors.Text=this.errCount.ToString();
				this.FWin();
				return;
			}
			this.errCount++;
			this.addError("Destination folder not found.");
			this.txt_errors.Text=this.errCount.ToString();
			this.FWin();
		}

		private void bw_merge_DoWork(object sender, DoWorkEventArgs e)
		{
			int level = -2;
			if (Int32.TryParse(ed_level.Text, out level) == false)
			{
				level = -2;
			}
			if (level < -2)
			{
				level = -2;
			}
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    ed_level.Text = level.ToString();
                }));
            } catch (Exception) {}
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-us");
			this.mergeFolders(e, level);
			if (this.bw_merge.CancellationPending)
			{
                try {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        bt_mergecancel.Text = "Cancelled";
                    }));
                } catch (Exception) {}
                Thread.Sleep(1000);
                try {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        bt_mergecancel.Text = "Cancel";
                    }));
                } catch (Exception) {}
                return;
			}
			if (this.isRad(10) && this.lst_errors.Items.Count <= 0){this.ShowDestFolder();}
		}

		private void mergeFolders(DoWorkEventArgs e, int level)
		{
			bool sourcesValid = true;
			for (int i = 0; i <= this.getListBoxSize() - 1; i++)
			{
				if (!this.bw_merge.CancellationPending)
				{
					this.lastOpText = "{" + (i + 1).ToString() + "}";
					this.changeLabel(this.lastOpText);
					if (!Directory.Exists(this.getListBoxElement(i)))
					{
						sourcesValid = false;
						this.errCount++;
						this.addError("Source folder does not exist: " + this.getListBoxElement(i).ToLower());
						this.changeLabelError(this.errCount.ToString());
						this.FWin();
					}
					try
					{
						if ((this.getDestDir() + Path.DirectorySeparatorChar).StartsWith(this.getListBoxElement(i).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.Ordinal))
						{
							sourcesValid = false;
							this.errCount++;
							this.addError("Deadlock found: " + this.getListBoxElement(i).ToLower());
							this.changeLabelError(this.errCount.ToString());
							this.FWin();
							continue;
						}
					}
					catch (Exception)
					{
						continue;
					}
				}
				else
				{
					e.Cancel = true;
					return;
				}
			}
			if (sourcesValid)
			{
				this.clearErrors();
				string destFolder = "";
				string destFile = "";
				int fileNumber = 1;
				this.curfolder = 0;
				int fileCount = 1;
				this.onlyfolders = 0;
				this.totalfiles = 0;
				string structureSource = "";
				string sourceFolder = "";
				if (this.isRad(1) && !this.isRad(4) && !this.isRad(5))
				{
					for (int j = 0; j <= this.getListBoxSize() - 1; j++)
					{
						structureSource = this.getListBoxElement(j);
						IEnumerable<string> subfolders = null;
						if (!this.bw_merge.CancellationPending)
						{
							try{subfolders = Directory.EnumerateDirectories(structureSource, "*.*", SearchOption.AllDirectories);}
							catch (Exception ex){
								this.errCount++;
								this.addError(ex.Message.Substring(0, ex.Message.Length - 1) + ": " + structureSource.ToLower());
								continue;
							}
							try{
								foreach (string subfolder in subfolders)
								{
									this.onlyfolders = 1;
									if (!this.bw_merge.CancellationPending){
										if (level < 0){
											if (level == -1)	{destFolder = this.getDestDir() + Form1.CutRight(subfolder, subfolder.Length - Path.GetDirectoryName(structureSource).Length);}
											else if (level == -2)	{destFolder = this.getDestDir() + Form1.CutRight(subfolder, subfolder.Length - structureSource.Length);}
										}
										if (!Directory.Exists(destFolder) && level < 0){
											try{
												Directory.CreateDirectory(destFolder);
												File.SetAttributes(destFolder, File.GetAttributes(subfolder));
											}
											catch (Exception ex){
												this.errCount++;
												this.addError(ex.Message.Substring(0, ex.Message.Length - 1) + ": " + subfolder.ToLower() + "-> " + destFolder.ToLower());
											}
										}
										this.lastOpText="[" + this.curfolder.ToString() + "]";
										this.changeLabel(this.lastOpText);
										this.changeLabelMerged(this.totalfiles.ToString());
										this.changeLabelError(this.errCount.ToString());
										this.curfolder++;
									}
									else{
										e.Cancel = true;
										return;
									}
								}
							}
							catch (Exception ex){
								this.errCount++;
								this.addError(ex.Message.Substring(0, ex.Message.Length - 1) + ": " + structureSource.ToLower());
							}
						}
						else{
							e.Cancel = true;
							return;
						}
                    }
				}
				fileCount = 0;
				for (int k = 0; k <= this.getListBoxSize() - 1; k++){
					try {
						if (!this.isRad(4) && !this.isRad(5) || (!this.isRad(5) && this.isRad(4)))	{fileCount += Enumerable.Count<string>(Directory.EnumerateFiles(this.getListBoxElement(k), "*.*", SearchOption.AllDirectories));}
						else if (this.isRad(5) && !this.isRad(4) || (this.isRad(5) && this.isRad(4))){
							if (this.extInc.Length > 0 && this.extExc.Length <= 0){
                                fileCount += Enumerable.Count(Directory.EnumerateFiles(this.getListBoxElement(k), "*.*", SearchOption.AllDirectories).Where(file => Regex.IsMatch(file.ToLower(), @"^.+\.(" + this.extInc + ")$")));
                            }
						if (this.extInc.Length <= 0 && this.extExc.Length > 0){
                            fileCount += Enumerable.Count(Directory.EnumerateFiles(this.getListBoxElement(k), "*.*", SearchOption.AllDirectories).Where(file => !Regex.IsMatch(file.ToLower(), @"^.+\.(" + this.extExc + ")$")));
                        }
						if (this.extInc.Length > 0 && this.extExc.Length > 0){
                            fileCount += Enumerable.Count(Directory.EnumerateFiles(this.getListBoxElement(k), "*.*", SearchOption.AllDirectories).Where(file => Regex.IsMatch(file.ToLower(), @"^.+\.(" + this.extInc + ")$")).Where(file => !Regex.IsMatch(file.ToLower(), @"^.+\.(" + this.extExc + ")$")));
                        }
						}
					}
					catch (Exception ex){
						this.errCount++;
						this.addError(ex.Message.Substring(0, ex.Message.Length - 1) + ": " + this.getListBoxElement(k).ToLower());
					}
				}
				if (fileCount == 0)	{fileCount = 1;}
				this.lastOpText=fileNumber.ToString() + "/" + fileCount.ToString() + " (" + (100.0 / fileCount * fileNumber).ToString("0.00", CultureInfo.InvariantCulture) + "%)";
				this.changeLabel(this.lastOpText);
				this.changeWinTitle((100.0 / fileCount * fileNumber).ToString("0.00", CultureInfo.InvariantCulture) + "%");
				for (int l = 0; l <= this.getListBoxSize() - 1; l++){
					sourceFolder = this.getListBoxElement(l);
					IEnumerable<string> sourceFiles = null;
					if (!this.bw_merge.CancellationPending){
						try {
							if (!this.isRad(4) && !this.isRad(5) || (!this.isRad(5) && this.isRad(4)))	{sourceFiles = Directory.EnumerateFiles(sourceFolder, "*.*", SearchOption.AllDirectories);}
							else if (this.isRad(5) && !this.isRad(4) || (this.isRad(5) && this.isRad(4))){
								if (this.extInc.Length > 0 && this.extExc.Length <= 0){
                                    sourceFiles = Directory.EnumerateFiles(sourceFolder, "*.*", SearchOption.AllDirectories).Where(file => Regex.IsMatch(file.ToLower(), @"^.+\.(" + this.extInc + ")$"));
                                }
							if (this.extInc.Length <= 0 && this.extExc.Length > 0){
                                sourceFiles = Directory.EnumerateFiles(sourceFolder, "*.*", SearchOption.AllDirectories).Where(file => !Regex.IsMatch(file.ToLower(), @"^.+\.(" + this.extExc + ")$"));
                            }
							if (this.extInc.Length > 0 && this.extExc.Length > 0){
                                sourceFiles = Directory.EnumerateFiles(sourceFolder, "*.*", SearchOption.AllDirectories).Where(file => Regex.IsMatch(file.ToLower(), @"^.+\.(" + this.extInc + ")$")).Where(file => !Regex.IsMatch(file.ToLower(), @"^.+\.(" + this.extExc + ")$"));
                            }
                            }
						}
						catch (Exception ex){
							this.errCount++;
							this.addError(ex.Message.Substring(0, ex.Message.Length - 1) + ": " + sourceFolder.ToLower());
							continue;
						}
						try{
							foreach (string sourceFile in sourceFiles){
								this.onlyfolders = 0;
								if (!this.bw_merge.CancellationPending){
                                    if (this.isRad(1)){
										if (level >= 0){
											string levelFolders = this.countLevels(level, sourceFile, sourceFolder);
											destFile = this.getDestDir() + "\\" + levelFolders + Path.GetFileName(sourceFile);
											string destDirectory = Path.GetDirectoryName(destFile);
											string sourceDirectory = Path.GetDirectoryName(sourceFile);
											if (!Directory.Exists(destDirectory)){
												try{
													Directory.CreateDirectory(destDirectory);
													File.SetAttributes(destDirectory, File.GetAttributes(sourceDirectory));
												}
												catch (Exception ex){
													this.errCount++;
													this.addError(ex.Message.Substring(0, ex.Message.Length - 1) + ": " + sourceDirectory.ToLower() + "-> " + destDirectory.ToLower());
												}
											}
										}
										else if (level == -1)	{destFile = this.getDestDir() + Form1.CutRight(sourceFile, sourceFile.Length - Path.GetDirectoryName(sourceFolder).Length);}
										else if (level == -2)	{destFile = this.getDestDir() + Form1.CutRight(sourceFile, sourceFile.Length - sourceFolder.Length);}
									}
									else if (this.isRad(2))	{destFile = this.getDestDir() + "\\" + Path.GetFileName(sourceFile);}
									if (!File.Exists(sourceFile)){continue;}
									try {
										if (this.isRad(1)){
												string sourceDirectory = Path.GetDirectoryName(sourceFile);
												destFolder = Path.GetDirectoryName(destFile);
												if (!Directory.Exists(destFolder)){
													try {
                                                        bool createDirFlag = false;
														if (!this.isRad(5) && this.isRad(4) || (this.isRad(5) && this.isRad(4))){
															FileInfo fileInfo = new FileInfo(sourceFile);
                                                            string nameWithoutExtension = fileInfo.Name.Substring(0, fileInfo.Name.Length - fileInfo.Extension.Length);
                                                            bool matches = false;
                                                            if (this.isRad(3))   {matches = LikeOperator.LikeString(nameWithoutExtension, this.getFilterName(), CompareMethod.Binary);}
                                                            else      {matches = LikeOperator.LikeString(nameWithoutExtension, this.getFilterName(), CompareMethod.Text);}
                                                            if (matches)   {createDirFlag = true;}
                                                        }
                                                        if (!this.isRad(5) && !this.isRad(4) || (this.isRad(5) && !this.isRad(4)))	{createDirFlag = true;}
                                                        if (createDirFlag)	{
                                                            Directory.CreateDirectory(destFolder);
												            File.SetAttributes(destFolder, File.GetAttributes(sourceDirectory));
                                                        }
													}
													catch (Exception ex){
														this.errCount++;
														this.addError(ex.Message.Substring(0, ex.Message.Length - 1) + ": " + sourceDirectory.ToLower() + "-> " + destFolder.ToLower());
													}
												}
										}
										if (!this.isRad(5) && !this.isRad(4) || (this.isRad(5) && !this.isRad(4)))	{this.FileCopyExt(sourceFile, destFile);}
										else if (!this.isRad(5) && this.isRad(4) || (this.isRad(5) && this.isRad(4))){
											FileInfo fileInfo = new FileInfo(sourceFile);
											string nameWithoutExtension = fileInfo.Name.Substring(0, fileInfo.Name.Length - fileInfo.Extension.Length);
											bool matches = false;
											if (this.isRad(3))	{matches = LikeOperator.LikeString(nameWithoutExtension, this.getFilterName(), CompareMethod.Binary);}
											else	{matches = LikeOperator.LikeString(nameWithoutExtension, this.getFilterName(), CompareMethod.Text);}
											if (matches)	{this.FileCopyExt(sourceFile, destFile);}
										}
                                    }
									catch (Exception ex){
										this.errCount++;
										this.addError(ex.Message.Substring(0, ex.Message.Length - 1) + ": " + sourceFile.ToLower() + "-> " + destFile.ToLower());
									}
									if (!this.bw_merge.CancellationPending && fileCount == 0)	{fileCount = 1;}
									this.lastOpText=fileNumber.ToString() + "/" + fileCount.ToString() + " (" + (100.0 / fileCount * fileNumber).ToString("0.00", CultureInfo.InvariantCulture) + "%)";
									this.changeLabel(this.lastOpText);
									this.changeWinTitle((100.0 / fileCount * fileNumber).ToString("0.00", CultureInfo.InvariantCulture) + "%");
									this.changeLabelMerged(this.totalfiles.ToString());
									this.changeLabelError(this.errCount.ToString());
									fileNumber++;
								}
								else {
									e.Cancel = true;
									return;
								}
							}
						}
						catch (Exception ex){
							this.errCount++;
							this.addError(ex.Message.Substring(0, ex.Message.Length - 1) + ": " + sourceFolder.ToLower());
						}
					}
					else{
						e.Cancel = true;
						break;
					}
				}
			}
		}

		private void RemoveAttributes(string path)
		{
			try{
				FileAttributes attributesNew = File.GetAttributes(path);
				attributesNew &= ~FileAttributes.Archive;
				attributesNew &= ~FileAttributes.Compressed;
				attributesNew &= ~FileAttributes.Encrypted;
				attributesNew &= ~FileAttributes.Hidden;
				attributesNew &= ~FileAttributes.NotContentIndexed;
				attributesNew &= ~FileAttributes.Offline;
				attributesNew &= ~FileAttributes.ReadOnly;
				attributesNew &= ~FileAttributes.ReparsePoint;
				attributesNew &= ~FileAttributes.System;
				attributesNew &= ~FileAttributes.Temporary;
				File.SetAttributes(path, attributesNew);
			}
			catch{}
		}

		private void FileCopyExt(string src, string dest)
		{
			if (this.isRad(6)){
				this.changeLabelSrc(src.ToLower());
				this.changeLabelDest(dest.ToLower());
				if (File.Exists(dest)){
					this.RemoveAttributes(dest);
					if (this.isRad(100))	{File.Delete(dest);}
				}
				if (this.isRad(99)){
					File.Copy(src, dest, true);
					File.SetAttributes(dest, File.GetAttributes(src));
					this.totalfiles++;
					return;
				}
				if (this.isRad(100)){
					FileAttributes attributes = File.GetAttributes(src);
					File.Move(src, dest);
					File.SetAttributes(dest, attributes);
					this.totalfiles++;
					return;
				}
			}
			else if(this.isRad(7)){
				int destWasMissing = 0;
				FileAttributes srcAttributes = FileAttributes.Normal;
				this.changeLabelSrc(src.ToLower());
				this.changeLabelDest(dest.ToLower());
				if (!File.Exists(dest))	{destWasMissing = 1; srcAttributes = File.GetAttributes(src);}
				if (this.isRad(99) && !File.Exists(dest)){
					File.Copy(src, dest, false);
					this.totalfiles++;
				}
				else if (this.isRad(100) && !File.Exists(dest)){
					File.Move(src, dest);
					this.totalfiles++;
				}
				if (destWasMissing == 1){File.SetAttributes(dest, srcAttributes);}
			}
			else if (this.isRad(8)){
				string renamedDest = dest;
				int copyNumber = 1;
				while (File.Exists(renamedDest)){
					copyNumber++;
					FileInfo fileInfo = new FileInfo(dest);
					renamedDest = fileInfo.DirectoryName + "\\" + fileInfo.Name.Substring(0, fileInfo.Name.Length - fileInfo.Extension.Length) + " (" + copyNumber.ToString() + ")" + fileInfo.Extension;
				}
				this.changeLabelSrc(src.ToLower());
				this.changeLabelDest(renamedDest.ToLower());
				if (this.isRad(99)){
					File.Copy(src, renamedDest);
					File.SetAttributes(renamedDest, File.GetAttributes(src));
					this.totalfiles++;
					return;
				}
				if (this.isRad(100)){
					FileAttributes attributes = File.GetAttributes(src);
					File.Move(src, renamedDest);
					File.SetAttributes(renamedDest, attributes);
					this.totalfiles++;
					return;
				}
			}
			else{
				if (this.isRad(9)){
					DateTime srcTime = File.GetLastWriteTime(src);
					DateTime destTime = File.GetLastWriteTime(dest);
					int replaceIfOlder = 0;
					bool replace = false;
					if (this.isRad(999))	{replaceIfOlder = 1;}
					if (!File.Exists(dest))	{replace = true;}
					if (replaceIfOlder == 0 && srcTime > destTime)	{replace = true;}
					if (replaceIfOlder == 1 && srcTime < destTime)	{replace = true;}
					if (replace){
						this.changeLabelSrc(src.ToLower());
						this.changeLabelDest(dest.ToLower());
						if (File.Exists(dest)){
							this.RemoveAttributes(dest);
							if (this.isRad(100))	{File.Delete(dest);}
						}
						if (this.isRad(99)){
							File.Copy(src, dest, true);
							File.SetAttributes(dest, File.GetAttributes(src));
							this.totalfiles++;
							return;
						}
						if (this.isRad(100)){
							FileAttributes attributes = File.GetAttributes(src);
							File.Move(src, dest);
							File.SetAttributes(dest, attributes);
							this.totalfiles++;
						}
					}
				}
			}
		}

		public static string CutRight(string str, int length)
		{
			return str.Substring(str.Length - length, length);
		}

		private string getLabelOp()
		{
			string text = "";
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    text = txt_progress.Text;
                }));
            } catch (Exception) {}
            return text;
		}

		private void addLb(string t)
		{
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                }));
            } catch (Exception) {}
		}
        
		private string getDestDir()
		{
			string text = "";
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    text = ed_dest.Text;
                }));
            } catch (Exception) {}
            return text;
		}

		private string getFilterExt()
		{
			string text = "";
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    text = ed_extensions.Text.Replace(" ", string.Empty).ToLower();
                }));
            } catch (Exception) {}
            return text;
		}

		private string getFilterName()
		{
			string text = "";
			try {
                this.Invoke(new MethodInvoker(() =>
                {
                    text = ed_filename.Text;
                }));
            } catch (Exception) {}
            return text;
		}

		private string getListBoxElement(int i)
		{
			string text = "";
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    text = this.lst_sourcefolders.GetItemText(this.lst_sourcefolders.Items[i]);
                }));
            } catch (Exception) {}
            return text;
		}

		private int getListBoxSize()
		{
			int result = 0;
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    result = this.lst_sourcefolders.Items.Count;
                }));
            } catch (Exception) {}
            return result;
		}

		private void changeLabel(string t)
		{
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.txt_progress.Text = t;
                }));
            } catch (Exception) {}
		}

		private void changeWinTitle(string t)
		{
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    base.Text = t;
                }));
            } catch (Exception) {}
		}

		private void addError(string e)
		{
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.lst_errors.Items.Add(this.lst_errors.Items.Count + 1 + ")" + " " + e);
                    this.lst_errors.TopIndex = this.lst_errors.Items.Count - 1;
                }));
            } catch (Exception) {}
		}

		private void clearErrors()
		{
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.lst_errors.Items.Clear();
                }));
            } catch (Exception) {}
		}

		private void changeLabelError(string t)
		{
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.txt_errors.Text = t;
                }));
            } catch (Exception) {}
		}

		private void changeLabelMerged(string t)
		{
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.txt_filesmerged.Text = t;
                }));
            } catch (Exception) {}
		}

		private void changeLabelSrc(string t)
		{
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.ed_src.Text = t;
                }));
            } catch (Exception) {}
		}

		private void changeLabelDest(string t)
		{
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.ed_dest_.Text = t;
                }));
            } catch (Exception) {}
		}

		private void FWin()
		{
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    FlashWin.FlashWindowEx(this);
                }));
            } catch (Exception) {}
		}

		private void ShowDestFolder()
		{
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (Directory.Exists(this.ed_dest.Text) && this.ed_dest.Text.Length > 0){
                        Process.Start(this.ed_dest.Text);
                    }
                }));
            } catch (Exception) {}
		}

		private bool isRad(int i)
		{
			bool result = false;
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (i == 1){result = this.rad1.Checked;}
                    if (i == 2)	{result = this.rad2.Checked;}
                    if (i == 3)	{result = this.rad3.Checked;}
                    if (i == 4)	{result = this.rad4.Checked;}
                    if (i == 5)	{result = this.rad5.Checked;}
                    if (i == 6)	{result = this.rad6.Checked;}
                    if (i == 7)	{result = this.rad7.Checked;}
                    if (i == 8)	{result = this.rad8.Checked;}
                    if (i == 9)	{result = this.rad9.Checked;}
                    if (i == 10)	{result = this.chk_showdestonend.Checked;}
                    if (i == 99)	{result = this.rad99.Checked;}
                    if (i == 100)	{result = this.rad100.Checked;}
                    if (i == 999)	{result = this.dd_newerolder.SelectedIndex == 1;}
                }));
            } catch (Exception) {}
            return result;
		}

		private void bw_merge_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (!e.Cancelled && e.Error == null && this.errCount != 0)	{this.changeLabelError(this.errCount.ToString());}
			this.projUpdateTitle();
			this.FWin();
			this.isMerging = false;
			this.mergeEnables();
			this.bt_merge.Focus();
		}

		private void bt_mergecancel_Click(object sender, EventArgs e)
		{
			this.bt_mergecancel.Enabled = false;
			this.bt_mergecancel.Text = "Cancelling..";
			this.bw_merge.CancelAsync();
		}

		private void projUpdateTitle()
		{
			if (this.proj.Length > 0 && File.Exists(this.proj))	{Text=wintitle + " (" + Path.GetFileName(this.proj) + ")";}
			else	{Text = wintitle;}
		}

		private void bt_newproj_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Are you sure you want to start a new project?\nUnsaved projects will get lost.", "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes){
				this.proj = "";
				this.projUpdateTitle();
				this.newProject();
			}
		}

		private void bt_saveprojas_Click(object sender, EventArgs e)
		{
			if (this.save_or_as != 2)	{this.save_or_as = 1;}
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "Project (*.fmproj)|*.fmproj";
			saveFileDialog.Title = "Save project";
			saveFileDialog.FilterIndex = 1;
			saveFileDialog.RestoreDirectory = true;
			if (saveFileDialog.ShowDialog() == DialogResult.OK){
				this.proj = saveFileDialog.FileName;
				this.saveproj();
				return;
			}
			this.save_or_as = -1;
		}

		private void Form1_KeyUp(object sender, KeyEventArgs e)
		{
			if (this.lst_sourcefolders.Enabled && this.save_or_as == -1 && this.isLoading == 0 && e.Control && e.KeyCode == Keys.S)	{this.bt_saveproj_Click(sender, e);}
			if (this.lst_sourcefolders.Enabled && this.isLoading == 0 && this.save_or_as == -1 && e.Control && e.KeyCode == Keys.O)	{this.bt_loadproj_Click(sender, e);}
		}

		private void bt_saveproj_Click(object sender, EventArgs e)
		{
			if (this.proj.Length > 0 && File.Exists(this.proj)){
				this.save_or_as = 0;
				this.saveproj();
				return;
			}
			this.save_or_as = 2;
			this.bt_saveprojas_Click(sender, e);
		}

		private void saveproj()
		{
			ed_filename.Text = ed_filename.Text.Replace("/", "").Replace("\\", "").Replace(":", "").Replace("<", "").Replace(">", "").Replace("\"", "").Replace("|", "");
			ed_extensions.Text = ed_extensions.Text.Replace("/", "").Replace("\\", "").Replace(":", "").Replace("<", "").Replace(">", "").Replace("\"", "").Replace("?", "");
			if (this.rad5.Checked && this.ed_extensions.Text.Length <= 0)	{this.rad5.Checked = false;}
			if (this.rad4.Checked && this.ed_filename.Text.Length <= 0)	{this.rad4.Checked = false;}
			this.srcDisable();
			this.srcIncr = 0;
			this.bw_saveproj.RunWorkerAsync();
		}

		private void bw_saveproj_DoWork(object sender, DoWorkEventArgs e)
		{
            try {
                XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
                xmlWriterSettings.Encoding=Encoding.UTF8;
                xmlWriterSettings.ConformanceLevel = ConformanceLevel.Auto;
                using (XmlWriter xmlWriter = XmlWriter.Create(this.saveproj_GetText(-1), xmlWriterSettings)){
                    xmlWriter.WriteStartDocument();
                    xmlWriter.WriteStartElement("settings");
                    xmlWriter.WriteElementString("dest", this.saveproj_GetText(1));
                    xmlWriter.WriteElementString("rad1", this.saveproj_GetText(2));
                    xmlWriter.WriteElementString("rad2", this.saveproj_GetText(3));
                    xmlWriter.WriteElementString("rad3", this.saveproj_GetText(4));
                    xmlWriter.WriteElementString("rad4", this.saveproj_GetText(5));
                    xmlWriter.WriteElementString("rad5", this.saveproj_GetText(6));
                    xmlWriter.WriteElementString("rad6", this.saveproj_GetText(7));
                    xmlWriter.WriteElementString("rad7", this.saveproj_GetText(8));
                    xmlWriter.WriteElementString("rad8", this.saveproj_GetText(9));
                    xmlWriter.WriteElementString("rad9", this.saveproj_GetText(10));
                    xmlWriter.WriteElementString("showdestonend",this.saveproj_GetText(11));
                    xmlWriter.WriteElementString("autostartmerge", this.saveproj_GetText(12));
                    xmlWriter.WriteElementString("filtername", this.saveproj_GetText(13));
                    xmlWriter.WriteElementString("filterext", this.saveproj_GetText(14));
                    xmlWriter.WriteElementString("autowinminimize", this.saveproj_GetText(15));
                    xmlWriter.WriteElementString("rad99", this.saveproj_GetText(16));
                    xmlWriter.WriteElementString("rad100", this.saveproj_GetText(17));
                    xmlWriter.WriteElementString("ddnewold", this.saveproj_GetText(18));
                    xmlWriter.WriteElementString("level", this.saveproj_GetText(19));
                    int total = 0;
                    try {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            total = this.lst_sourcefolders.Items.Count;
                        }));
                    } catch (Exception) {}
                    for (int i = 0; i < total; i++){
                        xmlWriter.WriteElementString("sourcefolder", this.saveproj_GetSrc(i));
                    }
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndDocument();
                }
                if (int.Parse(this.saveproj_GetText(-2)) == 0){
                    try {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.bt_saveproj.Text = "Saved";
                        }));
                    } catch (Exception) {}
                    Thread.Sleep(500);
                    try {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.bt_saveproj.Text = "Save project";
                        }));
                    } catch (Exception) {}
                }
                else if (int.Parse(this.saveproj_GetText(-2)) == 1 || int.Parse(this.saveproj_GetText(-2)) == 2){
                    try {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.bt_saveproj.Text = "Saved";
                        }));
                    } catch (Exception) {}
                    MessageBox.Show("Project saved under: " + this.saveproj_GetText(-1), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    try {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.bt_saveproj.Text = "Save project";
                        }));
                    } catch (Exception) {}
                }
            }
            catch (Exception){
                try {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.bt_saveproj.Text = "Save project";
                    }));
                } catch (Exception) {}
                this.save_or_as = -1;
                this.proj = "";
                this.projUpdateTitle();
                MessageBox.Show("Could not save project. Unknown error.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
		}

		private string saveproj_GetText(int i)
		{
			string text = "";
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (i == 1){text = ed_dest.Text;}
                    if (i == 2)	{text = rad1.Checked.ToString();}
                    if (i == 3)	{text = rad2.Checked.ToString();}
                    if (i == 4)	{text = rad3.Checked.ToString();}
                    if (i == 5)	{text = rad4.Checked.ToString();}
                    if (i == 6)	{text = rad5.Checked.ToString();}
                    if (i == 7)	{text = rad6.Checked.ToString();}
                    if (i == 8)	{text = rad7.Checked.ToString();}
                    if (i == 9)	{text = rad8.Checked.ToString();}
                    if (i == 10)	{text = rad9.Checked.ToString();}
                    if (i == 11)	{text = chk_showdestonend.Checked.ToString();}
                    if (i == 12)	{text = chk_autostart.Checked.ToString();}
                    if (i == 13)	{text = ed_filename.Text;if (text.Length <= 0){text="/";}}
                    if (i == 14)	{text = ed_extensions.Text;if (text.Length <= 0){text="/";}}
                    if (i == 15)	{text = chk_autominimize.Checked.ToString();}
                    if (i == 16)	{text = rad99.Checked.ToString();}
                    if (i == 17)	{text = rad100.Checked.ToString();}
                    if (i == 18)	{text = dd_newerolder.SelectedIndex.ToString();}
                    if (i == 19)	{
                        int level = -2;
                        if (Int32.TryParse(ed_level.Text, out level) == false){
                            level = -2;
                        }
                        if (level < -2){
                            level = -2;
                        }
                        ed_level.Text = level.ToString();
                        text = level.ToString();
                    }
                    if (i == -1){text = this.proj;}
                    if (i == -2){text = this.save_or_as.ToString();}
                }));
            } catch (Exception) {}
            return text;
		}

		private string saveproj_GetSrc(int i)
		{
			string text = "";
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.srcIncr++;
                    this.bt_saveproj.Text = "Saving.. (" + this.srcIncr + ")";
                    text = this.lst_sourcefolders.GetItemText(this.lst_sourcefolders.Items[i]);
                }));
            } catch (Exception) {}
            return text;
		}

		private void bw_saveproj_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.bt_saveproj.Text = "Save project";
			this.projUpdateTitle();
			this.save_or_as = -1;
			this.srcEnable();
		}

		private void bt_loadproj_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "Project (*.fmproj)|*.fmproj";
			openFileDialog.FilterIndex = 1;
			openFileDialog.Title = "Load project";
			openFileDialog.RestoreDirectory = true;
			if (openFileDialog.ShowDialog() == DialogResult.OK){
				this.proj = openFileDialog.FileName;
				this.loadproj();
			}
		}
        
		private void loadproj()
		{
			this.isLoading = 1;
			this.srcDisable();
			this.srcIncr = 0;
			this.newProject();
			this.bw_loadproj.RunWorkerAsync();
		}

		private void bw_loadproj_DoWork(object sender, DoWorkEventArgs e)
		{
			try {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(this.saveproj_GetText(-1));
                XmlNodeList elementsByTagName = xmlDocument.GetElementsByTagName("settings");
                this.loadproj_Set(1, elementsByTagName[0].ChildNodes[0].InnerText);
                this.loadproj_Set(2, elementsByTagName[0].ChildNodes[1].InnerText);
                this.loadproj_Set(3, elementsByTagName[0].ChildNodes[2].InnerText);
                this.loadproj_Set(4, elementsByTagName[0].ChildNodes[3].InnerText);
                this.loadproj_Set(5, elementsByTagName[0].ChildNodes[4].InnerText);
                this.loadproj_Set(6, elementsByTagName[0].ChildNodes[5].InnerText);
                this.loadproj_Set(7, elementsByTagName[0].ChildNodes[6].InnerText);
                this.loadproj_Set(8, elementsByTagName[0].ChildNodes[7].InnerText);
                this.loadproj_Set(9, elementsByTagName[0].ChildNodes[8].InnerText);
                this.loadproj_Set(10, elementsByTagName[0].ChildNodes[9].InnerText);
                this.loadproj_Set(11, elementsByTagName[0].ChildNodes[10].InnerText);
                this.loadproj_Set(12, elementsByTagName[0].ChildNodes[11].InnerText);
                this.loadproj_Set(13, elementsByTagName[0].ChildNodes[12].InnerText);
                this.loadproj_Set(14, elementsByTagName[0].ChildNodes[13].InnerText);
                this.loadproj_Set(15, elementsByTagName[0].ChildNodes[14].InnerText);
                this.loadproj_Set(16, elementsByTagName[0].ChildNodes[15].InnerText);
                this.loadproj_Set(17, elementsByTagName[0].ChildNodes[16].InnerText);
                this.loadproj_Set(18, elementsByTagName[0].ChildNodes[17].InnerText);
                this.loadproj_Set(19, elementsByTagName[0].ChildNodes[18].InnerText);
                for (int i = 0; i < elementsByTagName[0].ChildNodes.Count - 19; i++){
                    this.loadproj_setSrc(elementsByTagName[0].ChildNodes[19 + i].InnerText);
                }
                try {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.bt_loadproj.Text = "Loaded";
                    }));
                } catch (Exception) {}
                Thread.Sleep(500);
                try {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.bt_loadproj.Text = "Load project";
                    }));
                } catch (Exception) {}
            }
            catch (Exception){
                try {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.bt_loadproj.Text = "Load project";
                    }));
                } catch (Exception) {}
                this.isLoading = 0;
                this.proj = "";
                this.Invoke(new MethodInvoker(this.projUpdateTitle));
                MessageBox.Show("Could not load corrupt project file.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
		}

		private string loadproj_Set(int i, string t)
		{
			string text = "";
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (i == 1){
                        ed_dest.Text = t;
                    }
                    if (i == 2)				{rad1.Checked = (t.Equals("True"));}
                    if (i == 3)				{rad2.Checked = (t.Equals("True"));}
                    if (i == 4)				{rad3.Checked = (t.Equals("True"));}
                    if (i == 5)				{rad4.Checked = (t.Equals("True"));}
                    if (i == 6)				{rad5.Checked = (t.Equals("True"));}
                    if (i == 7)				{rad6.Checked = (t.Equals("True"));}
                    if (i == 8)				{rad7.Checked = (t.Equals("True"));}
                    if (i == 9)				{rad8.Checked = (t.Equals("True"));}
                    if (i == 10)				{rad9.Checked = (t.Equals("True"));}
                    if (i == 11)				{chk_showdestonend.Checked = (t.Equals("True"));}
                    if (i == 12)				{chk_autostart.Checked = (t.Equals("True"));}
                    if (i == 13)	{
                        if (t.Equals("/")){
                            ed_filename.Text = "";
                        }
                        else {
                            ed_filename.Text = t;
                        }
                    }
                    if (i == 14)	{
                        if (t.Equals("/")){
                            ed_extensions.Text = "";
                        }
                        else {
                            ed_extensions.Text = t;
                        }
                    }
                    if (i == 15)	{
                        chk_autominimize.Checked = (t.Equals("True"));
                        if (chk_autominimize.Checked && Program.projFromExplorer.Length > 0 && File.Exists(Program.projFromExplorer) && this.projFromExplorerMinFlag == 0){
                            if (WindowState != FormWindowState.Minimized){
                                WindowState=FormWindowState.Minimized;
                            }
                            this.projFromExplorerMinFlag = 1;
                        }
                        if (!chk_autominimize.Checked && Program.projFromExplorer.Length > 0 && File.Exists(Program.projFromExplorer) && this.projFromExplorerMinFlag == 0){
                            if (WindowState != FormWindowState.Normal){
                                WindowState=FormWindowState.Normal;
                            }
                            this.Refresh();
                            this.projFromExplorerMinFlag = 1;
                        }
                    }
                    if (i == 16)				{rad99.Checked = (t.Equals("True"));}
                    if (i == 17)				{rad100.Checked = (t.Equals("True"));}
                    if (i == 18)				{dd_newerolder.SelectedIndex=int.Parse(t);}
                    if (i == 19)				{ed_level.Text = t;}
                }));
            } catch (Exception) {}
            return text;
		}
		
		private void loadproj_setSrc(string s)
		{
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.srcIncr++;
                    this.bt_loadproj.Text = "Loading.. (" + this.srcIncr + ")";
                    this.lst_sourcefolders.Items.Add(s);
                }));
            } catch (Exception) {}
		}

		private void bw_loadproj_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.projUpdateTitle();
			this.srcEnable();
			this.isLoading = 0;
			if (this.chk_autostart.Checked && Program.projFromExplorer.Length > 0 && File.Exists(Program.projFromExplorer) && this.projFromExplorerLoadedFlag == 0){
				this.bt_merge_Click(sender, e);
				Program.projFromExplorer = "";
				this.projFromExplorerLoadedFlag = 1;
			}
		}

		private void bt_sourceparentfolder_Click(object sender, EventArgs e)
		{
			this.sfbd = new VistaFolderBrowserDialog();
			this.sfbd.Description = "Source folder";
			if (!VistaFolderBrowserDialog.IsVistaFolderDialogSupported){this.sfbd.Description = "Select a source folder:";}
			this.sfbd.UseDescriptionForTitle = true;
			this.sfbd.ShowNewFolderButton = true;
			if (Directory.Exists(this.lastSourceDir))	{this.sfbd.SelectedPath = this.lastSourceDir;}
			else	{this.sfbd.SelectedPath = "";}
			if (this.sfbd.ShowDialog(this) == DialogResult.OK){
				this.bt_sourceparentfolder.Text = "Adding..";
				this.srcIncr = 0;
				this.srcDisable();
				this.bw_sourcefolders.RunWorkerAsync();
			}
			this.Enables();
		}

		private void bw_sourcefolders_DoWork(object sender, DoWorkEventArgs e)
		{
			foreach (string folder in Directory.EnumerateDirectories(this.sfbd.SelectedPath))
			{
				if ((int)this.Invoke(new Func<int>(() => this.lst_sourcefolders.FindStringExact(folder))) == -1)	{this.SourceFoldersAdd(folder);}
			}
		}

		private void bw_sourcefolders_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.srcEnable();
			this.bt_sourceparentfolder.Text = "Add source folder";
			this.lst_sourcefolders.Focus();
			this.lastSourceDir=this.sfbd.SelectedPath;
			this.Enables();
		}

		private void SourceFoldersAdd(string t)
		{
			this.srcIncr++;		
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.lst_sourcefolders.Items.Add(t);
                    this.bt_sourceparentfolder.Text = "Adding.. (" + this.srcIncr + ")";
                }));
            } catch (Exception) {}
		}

		private void bt_removesourceselected_Click(object sender, EventArgs e)
		{
			this.src_remSelItems = this.lst_sourcefolders.SelectedItems;
			if (this.lst_sourcefolders.SelectedIndex != -1){
				this.bt_removesourceselected.Text = "Removing..";
				this.srcDisable();
				this.srcIncr = 0;
				this.bw_srcremoveselected.RunWorkerAsync();
			}
			this.lst_sourcefolders.Focus();
			this.Enables();
		}

		private void bw_srcremoveselected_DoWork(object sender, DoWorkEventArgs e)
		{
			for (int i = this.SourceFoldersRemoveCount() - 1; i >= 0; i--)	{this.SourceFoldersRemove(i);}
		}

		private int SourceFoldersRemoveCount()
		{
			int result = 0;
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    result = this.src_remSelItems.Count;
                }));
            } catch (Exception) {}
            return result;
		}

		private void SourceFoldersRemove(int i)
		{
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.srcIncr++;
                    if (this.srcIncr % 25 == 0){
                        this.bt_removesourceselected.Text = "Removing.. (" + this.srcIncr + ")";
                        bt_removesourceselected.Refresh();
                    }
                    this.lst_sourcefolders.Items.Remove(this.src_remSelItems[i]);
                }));
            } catch (Exception) {}
		}

		private void bw_srcremoveselected_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.srcEnable();
			this.bt_removesourceselected.Text = "Remove selected";
		}

		private void lst_sourcefolders_KeyUp(object sender, KeyEventArgs e)
		{
			if (this.lst_sourcefolders.Enabled && this.lst_sourcefolders.Focused){
				if (e.KeyCode == Keys.Delete)	{this.bt_removesourceselected_Click(sender, e);}
				if (e.Control && e.KeyCode == Keys.A)	{this.bt_source_selectall_Click(sender, e);}
				this.lst_sourcefolders.Focus();
				this.Enables();
			}
		}

		private void bt_clearsourcelist_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Are you sure you want to clear the list?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes){
				this.lst_sourcefolders.Items.Clear();
				this.lst_sourcefolders.Focus();
				this.Enables();
			}
		}

		private void bt_source_selectnone_Click(object sender, EventArgs e)
		{
			this.lst_sourcefolders.ClearSelected();
			this.lst_sourcefolders.Focus();
			this.allSelected = false;
			this.Enables();
		}

		private void bt_source_selectall_Click(object sender, EventArgs e)
		{
			this.lst_sourcefolders.BeginUpdate();
			this.srcDisable();
			this.srcIncr = 0;
			this.bt_source_selectall.Text = "Selecting..";
			this.bw_srcselall.RunWorkerAsync();
		}
        
		private void bw_srcselall_DoWork(object sender, DoWorkEventArgs e)
		{
			int total = 0;
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    total = this.lst_sourcefolders.Items.Count;
                }));
            } catch (Exception) {}
            for (int i = 0; i < total; i++){
				this.SourceFolderSelAll(i);
			}
		}
        
		private void SourceFolderSelAll(int i)
		{
            try {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.srcIncr++;
                    if (this.srcIncr % 100 == 0){
                        this.bt_source_selectall.Text = "Selecting.. (" + this.srcIncr + ")";
                        bt_source_selectall.Refresh();
                    }
                    this.lst_sourcefolders.SetSelected(i, true);
                }));
            } catch (Exception) {}
		}

		private void bw_srcselall_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.srcEnable();
			this.bt_source_selectall.Text = "Select all";
			this.lst_sourcefolders.EndUpdate();
			this.lst_sourcefolders.Focus();
			this.allSelected = true;
			this.Enables();
		}

		private void lst_sourcefolders_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Copy;
		}

		private void lst_sourcefolders_DragDrop(object sender, DragEventArgs e)
		{
			DragDropFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
			this.bt_sourceparentfolder.Text = "Adding..";
			this.lst_sourcefolders.BeginUpdate();
			this.srcDisable();
			this.bwDragDrop.RunWorkerAsync();
		}

		private void bwDragDrop_DoWork(object sender, DoWorkEventArgs e)
		{
			int i = 0;
			foreach (string path in this.DragDropFiles)
			{
				i++;
                try {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        if (this.lst_sourcefolders.FindStringExact(path) == -1 && Directory.Exists(path)){
                            this.lst_sourcefolders.Items.Add(path);
                            if (i % 100 == 0){
                                bt_sourceparentfolder.Text = "Adding.. (" + i + ")";
                            }
                        }
                    }));
                } catch (Exception) {}
            }
		}

		private void bwDragDrop_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.srcEnable();
			this.lst_sourcefolders.EndUpdate();
			this.bt_sourceparentfolder.Text = "Add source folder";
			this.lst_sourcefolders.Focus();
		}

		private void Form1_DragEnter(object sender, DragEventArgs e)
		{
		}

		private void Form1_DragDrop(object sender, DragEventArgs e)
		{
		}

		private void bt_open_selected_Click(object sender, EventArgs e)
		{
			if (this.lst_sourcefolders.SelectedIndex != -1){
				if (this.lst_sourcefolders.SelectedItems.Count == 1){
					if (Directory.Exists(this.lst_sourcefolders.GetItemText(lst_sourcefolders.SelectedItem)))	{Process.Start(this.lst_sourcefolders.GetItemText(lst_sourcefolders.SelectedItem));}
				}
				else{
					if (MessageBox.Show("Are you sure you want open " + this.lst_sourcefolders.SelectedItems.Count + " folders?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes){
						ListBox.SelectedObjectCollection selectedItems = this.lst_sourcefolders.SelectedItems;
						for (int i = 0; i < selectedItems.Count; i++){
							if (Directory.Exists(lst_sourcefolders.GetItemText(selectedItems[i])))	{Process.Start(this.lst_sourcefolders.GetItemText(selectedItems[i]));}
						}
					}
				}
			}
		}

        private string extInc = "";

        private string extExc = "";

        public string lastOpText = "";

        public string proj = "";
        
        private int save_or_as = -1;
		
        public string wintitle = "";
		
        public form_help help = new form_help();
        
		public static bool IsAdministrator()
		{
			WindowsPrincipal windowsPrincipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
			return windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
			this.bt_merge = new Button();
			this.ed_dest = new TextBox();
			this.txt_progress = new Label();
			this.bw_merge = new BackgroundWorker();
			this.rad1 = new RadioButton();
			this.rad2 = new RadioButton();
			this.txt_predest = new Label();
			this.grp_merge = new GroupBox();
			this.bt_help_level = new Button();
			this.ed_level = new TextBox();
			this.grp_replace = new GroupBox();
			this.txt_replnewerolder = new Label();
			this.dd_newerolder = new ComboBox();
			this.rad9 = new RadioButton();
			this.rad8 = new RadioButton();
			this.rad6 = new RadioButton();
			this.rad7 = new RadioButton();
			this.grp_nameext = new GroupBox();
			this.bt_msg_fileext = new Button();
			this.bt_msg_filename = new Button();
			this.rad3 = new CheckBox();
			this.rad5 = new CheckBox();
			this.rad4 = new CheckBox();
			this.ed_extensions = new TextBox();
			this.ed_filename = new TextBox();
			this.bt_removesourceselected = new Button();
			this.bt_clearsourcelist = new Button();
			this.txt_presourcefolders = new Label();
			this.txt_presourceparentfolder = new Label();
			this.bt_sourceparentfolder = new Button();
			this.bt_destbrowse = new Button();
			this.toolTip1 = new ToolTip(this.components);
			this.bt_source_selectall = new Button();
			this.bt_saveproj = new Button();
			this.bt_loadproj = new Button();
			this.bt_saveprojas = new Button();
			this.bt_showdestfolder = new Button();
			this.bt_source_selectnone = new Button();
			this.listBox1 = new ListBox();
			this.lst_sourcefolders = new ListBox();
			this.bt_mergecancel = new Button();
			this.txt_errors = new Label();
			this.lst_errors = new ListBox();
			this.grp_src = new GroupBox();
			this.bt_open_selected = new Button();
			this.txt_src_ = new Label();
			this.ed_src = new TextBox();
			this.txt_dest_ = new Label();
			this.txt_filesmerged = new Label();
			this.ed_dest_ = new TextBox();
			this.chk_showdestonend = new CheckBox();
			this.bt_newproj = new Button();
			this.txt_admin = new Label();
			this.bw_sourcefolders = new BackgroundWorker();
			this.bw_srcremoveselected = new BackgroundWorker();
			this.bw_srcselall = new BackgroundWorker();
			this.chk_autostart = new CheckBox();
			this.bw_loadproj = new BackgroundWorker();
			this.bw_saveproj = new BackgroundWorker();
			this.chk_autominimize = new CheckBox();
			this.bt_showdest2 = new Button();
			this.bt_help = new Button();
			this.grp_fromexplorer = new GroupBox();
			this.grp_dest = new GroupBox();
			this.grp_copymove = new GroupBox();
			this.rad100 = new RadioButton();
			this.rad99 = new RadioButton();
			this.txt_preprogress = new Label();
			this.txt_prefilesmerged = new Label();
			this.txt_preerrors = new Label();
			this.bwDragDrop = new BackgroundWorker();
			this.grp_merge.SuspendLayout();
			this.grp_replace.SuspendLayout();
			this.grp_nameext.SuspendLayout();
			this.grp_src.SuspendLayout();
			this.grp_fromexplorer.SuspendLayout();
			this.grp_dest.SuspendLayout();
			this.grp_copymove.SuspendLayout();
			this.SuspendLayout();

			this.bt_merge.Image = (Image)resources.GetObject("bt_merge.Image");
			this.bt_merge.Location = new Point(355, 440);
			this.bt_merge.Name = "bt_merge";
			this.bt_merge.Size = new Size(186, 51);
			this.bt_merge.TabIndex = 0;
			this.bt_merge.Text = "Merge";
			this.bt_merge.TextAlign = ContentAlignment.MiddleRight;
			this.bt_merge.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.bt_merge.UseVisualStyleBackColor = true;
			this.bt_merge.Click += new EventHandler(this.bt_merge_Click);

			this.ed_dest.BackColor = SystemColors.Window;
			this.ed_dest.Location = new Point(112, 29);
			this.ed_dest.Name = "ed_dest";
			this.ed_dest.ReadOnly = true;
			this.ed_dest.Size = new Size(293, 20);
			this.ed_dest.TabIndex = 1;
			this.ed_dest.TabStop = false;

			this.txt_progress.AutoSize = true;
			this.txt_progress.Location = new Point(422, 502);
			this.txt_progress.Margin = new Padding(3, 5, 3, 5);
			this.txt_progress.Name = "txt_progress";
			this.txt_progress.Size = new Size(12, 13);
			this.txt_progress.TabIndex = 2;
			this.txt_progress.Text = "/";

			this.bw_merge.WorkerSupportsCancellation = true;
			this.bw_merge.DoWork += new DoWorkEventHandler(this.bw_merge_DoWork);
			this.bw_merge.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bw_merge_RunWorkerCompleted);

			this.rad1.AutoSize = true;
			this.rad1.Location = new Point(17, 23);
			this.rad1.Name = "rad1";
			this.rad1.Size = new Size(379, 17);
			this.rad1.TabIndex = 3;
			this.rad1.TabStop = true;
			this.rad1.Text = "Merge from source to destination folders, keep its folder structure with level:";
			this.rad1.UseVisualStyleBackColor = true;

			this.rad2.AutoSize = true;
			this.rad2.Location = new Point(17, 46);
			this.rad2.Name = "rad2";
			this.rad2.Size = new Size(345, 17);
			this.rad2.TabIndex = 4;
			this.rad2.TabStop = true;
			this.rad2.Text = "Merge all files from source folders to the root of the destination folder";
			this.rad2.UseVisualStyleBackColor = true;

			this.txt_predest.AutoSize = true;
			this.txt_predest.Location = new Point(14, 32);
			this.txt_predest.Name = "txt_predest";
			this.txt_predest.Size = new Size(92, 13);
			this.txt_predest.TabIndex = 5;
			this.txt_predest.Text = "Destination folder:";

			this.grp_merge.Controls.Add(this.bt_help_level);
			this.grp_merge.Controls.Add(this.ed_level);
			this.grp_merge.Controls.Add(this.rad1);
			this.grp_merge.Controls.Add(this.rad2);
			this.grp_merge.Location = new Point(356, 127);
			this.grp_merge.Name = "grp_merge";
			this.grp_merge.Size = new Size(506, 77);
			this.grp_merge.TabIndex = 6;
			this.grp_merge.TabStop = false;
			this.grp_merge.Text = "Merging type:";

			this.bt_help_level.Image = (Image)resources.GetObject("bt_help_level.Image");
			this.bt_help_level.Location = new Point(454, 21);
			this.bt_help_level.Name = "bt_help_level";
			this.bt_help_level.Size = new Size(36, 22);
			this.bt_help_level.TabIndex = 18;
			this.bt_help_level.UseVisualStyleBackColor = true;
			this.bt_help_level.Click += new EventHandler(this.bt_help_level_Click);

			this.ed_level.AutoCompleteMode = AutoCompleteMode.Suggest;
			this.ed_level.AutoCompleteSource = AutoCompleteSource.CustomSource;
			this.ed_level.Location = new Point(402, 22);
			this.ed_level.Name = "ed_level";
			this.ed_level.Size = new Size(45, 20);
			this.ed_level.TabIndex = 18;

			this.grp_replace.Controls.Add(this.txt_replnewerolder);
			this.grp_replace.Controls.Add(this.dd_newerolder);
			this.grp_replace.Controls.Add(this.rad9);
			this.grp_replace.Controls.Add(this.rad8);
			this.grp_replace.Controls.Add(this.rad6);
			this.grp_replace.Controls.Add(this.rad7);
			this.grp_replace.Location = new Point(470, 210);
			this.grp_replace.Name = "grp_replace";
			this.grp_replace.Size = new Size(392, 124);
			this.grp_replace.TabIndex = 7;
			this.grp_replace.TabStop = false;
			this.grp_replace.Text = "On identical source and destination file names:";

			this.txt_replnewerolder.AutoSize = true;
			this.txt_replnewerolder.Location = new Point(225, 94);
			this.txt_replnewerolder.Name = "txt_replnewerolder";
			this.txt_replnewerolder.Size = new Size(101, 13);
			this.txt_replnewerolder.TabIndex = 8;
			this.txt_replnewerolder.Text = " than destination file";

			this.dd_newerolder.AllowDrop = true;
			this.dd_newerolder.DropDownStyle = ComboBoxStyle.DropDownList;
			this.dd_newerolder.FormattingEnabled = true;
			this.dd_newerolder.Items.AddRange(new object[] { "newer", "older" });
			this.dd_newerolder.Location = new Point(157, 91);
			this.dd_newerolder.Name = "dd_newerolder";
			this.dd_newerolder.Size = new Size(62, 21);
			this.dd_newerolder.TabIndex = 7;

			this.rad9.AutoSize = true;
			this.rad9.Location = new Point(17, 92);
			this.rad9.Name = "rad9";
			this.rad9.Size = new Size(134, 17);
			this.rad9.TabIndex = 6;
			this.rad9.TabStop = true;
			this.rad9.Text = "Replace if source file is";
			this.rad9.UseVisualStyleBackColor = true;

			this.rad8.AutoSize = true;
			this.rad8.Location = new Point(17, 69);
			this.rad8.Name = "rad8";
			this.rad8.Size = new Size(210, 17);
			this.rad8.TabIndex = 5;
			this.rad8.TabStop = true;
			this.rad8.Text = "Keep both and rename, enumerate files";
			this.rad8.UseVisualStyleBackColor = true;

			this.rad6.AutoSize = true;
			this.rad6.Location = new Point(17, 23);
			this.rad6.Name = "rad6";
			this.rad6.Size = new Size(96, 17);
			this.rad6.TabIndex = 3;
			this.rad6.TabStop = true;
			this.rad6.Text = "Always replace";
			this.rad6.UseVisualStyleBackColor = true;

			this.rad7.AutoSize = true;
			this.rad7.Location = new Point(17, 46);
			this.rad7.Name = "rad7";
			this.rad7.Size = new Size(92, 17);
			this.rad7.TabIndex = 4;
			this.rad7.TabStop = true;
			this.rad7.Text = "Never replace";
			this.rad7.UseVisualStyleBackColor = true;

			this.grp_nameext.Controls.Add(this.bt_msg_fileext);
			this.grp_nameext.Controls.Add(this.bt_msg_filename);
			this.grp_nameext.Controls.Add(this.rad3);
			this.grp_nameext.Controls.Add(this.rad5);
			this.grp_nameext.Controls.Add(this.rad4);
			this.grp_nameext.Controls.Add(this.ed_extensions);
			this.grp_nameext.Controls.Add(this.ed_filename);
			this.grp_nameext.Location = new Point(356, 340);
			this.grp_nameext.Name = "grp_nameext";
			this.grp_nameext.Size = new Size(506, 85);
			this.grp_nameext.TabIndex = 8;
			this.grp_nameext.TabStop = false;
			this.grp_nameext.Text = "Filter file names and extensions:";

			this.bt_msg_fileext.Image = (Image)resources.GetObject("bt_msg_fileext.Image");
			this.bt_msg_fileext.Location = new Point(454, 48);
			this.bt_msg_fileext.Name = "bt_msg_fileext";
			this.bt_msg_fileext.Size = new Size(36, 22);
			this.bt_msg_fileext.TabIndex = 17;
			this.bt_msg_fileext.UseVisualStyleBackColor = true;
			this.bt_msg_fileext.Click += new EventHandler(this.bt_msg_fileext_Click);

			this.bt_msg_filename.Image = (Image)resources.GetObject("bt_msg_filename.Image");
			this.bt_msg_filename.Location = new Point(454, 25);
			this.bt_msg_filename.Name = "bt_msg_filename";
			this.bt_msg_filename.Size = new Size(36, 22);
			this.bt_msg_filename.TabIndex = 16;
			this.bt_msg_filename.UseVisualStyleBackColor = true;
			this.bt_msg_filename.Click += new EventHandler(this.bt_msg_filename_Click);

			this.rad3.AutoSize = true;
			this.rad3.Location = new Point(124, 28);
			this.rad3.Name = "rad3";
			this.rad3.Size = new Size(94, 17);
			this.rad3.TabIndex = 15;
			this.rad3.Text = "Case-sensitive";
			this.rad3.UseVisualStyleBackColor = true;
			this.rad3.CheckedChanged += new EventHandler(this.rad3_CheckedChanged);

			this.rad5.AutoSize = true;
			this.rad5.Location = new Point(17, 51);
			this.rad5.Name = "rad5";
			this.rad5.Size = new Size(293, 17);
			this.rad5.TabIndex = 14;
			this.rad5.Text = "Filter file extensions: (use | as delimiter for multiple entries)";
			this.rad5.UseVisualStyleBackColor = true;
			this.rad5.CheckedChanged += new EventHandler(this.rad5_CheckedChanged);

			this.rad4.AutoSize = true;
			this.rad4.Location = new Point(17, 28);
			this.rad4.Name = "rad4";
			this.rad4.Size = new Size(101, 17);
			this.rad4.TabIndex = 13;
			this.rad4.Text = "Filter file names:";
			this.rad4.UseVisualStyleBackColor = true;
			this.rad4.CheckedChanged += new EventHandler(this.rad4_CheckedChanged);

			this.ed_extensions.AutoCompleteMode = AutoCompleteMode.Suggest;
			this.ed_extensions.AutoCompleteSource = AutoCompleteSource.CustomSource;
			this.ed_extensions.Font = new Font("Microsoft Sans Serif", 8.25f);
			this.ed_extensions.Location = new Point(316, 49);
			this.ed_extensions.Name = "ed_extensions";
			this.ed_extensions.Size = new Size(131, 20);
			this.ed_extensions.TabIndex = 10;

			this.ed_filename.AutoCompleteMode = AutoCompleteMode.Suggest;
			this.ed_filename.AutoCompleteSource = AutoCompleteSource.CustomSource;
			this.ed_filename.Location = new Point(224, 26);
			this.ed_filename.Name = "ed_filename";
			this.ed_filename.Size = new Size(223, 20);
			this.ed_filename.TabIndex = 9;

			this.bt_removesourceselected.Image = (Image)resources.GetObject("bt_removesourceselected.Image");
			this.bt_removesourceselected.ImageAlign = ContentAlignment.MiddleLeft;
			this.bt_removesourceselected.Location = new Point(11, 499);
			this.bt_removesourceselected.Name = "bt_removesourceselected";
			this.bt_removesourceselected.Padding = new Padding(3, 0, 0, 0);
			this.bt_removesourceselected.Size = new Size(151, 28);
			this.bt_removesourceselected.TabIndex = 12;
			this.bt_removesourceselected.Text = "Remove selected";
			this.bt_removesourceselected.TextAlign = ContentAlignment.MiddleLeft;
			this.bt_removesourceselected.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.bt_removesourceselected, "Hotkey: Delete");
			this.bt_removesourceselected.UseVisualStyleBackColor = true;
			this.bt_removesourceselected.Click += new EventHandler(this.bt_removesourceselected_Click);

			this.bt_clearsourcelist.Image = (Image)resources.GetObject("bt_clearsourcelist.Image");
			this.bt_clearsourcelist.ImageAlign = ContentAlignment.MiddleLeft;
			this.bt_clearsourcelist.Location = new Point(164, 499);
			this.bt_clearsourcelist.Name = "bt_clearsourcelist";
			this.bt_clearsourcelist.Padding = new Padding(3, 0, 0, 0);
			this.bt_clearsourcelist.Size = new Size(151, 28);
			this.bt_clearsourcelist.TabIndex = 13;
			this.bt_clearsourcelist.Text = "Clear list";
			this.bt_clearsourcelist.TextAlign = ContentAlignment.MiddleLeft;
			this.bt_clearsourcelist.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.bt_clearsourcelist.UseVisualStyleBackColor = true;
			this.bt_clearsourcelist.Click += new EventHandler(this.bt_clearsourcelist_Click);

			this.txt_presourcefolders.AutoSize = true;
			this.txt_presourcefolders.Location = new Point(9, 86);
			this.txt_presourcefolders.Name = "txt_presourcefolders";
			this.txt_presourcefolders.Size = new Size(243, 13);
			this.txt_presourcefolders.TabIndex = 14;
			this.txt_presourcefolders.Text = "Source folders: (their contents will be operated on)";

			this.txt_presourceparentfolder.AutoSize = true;
			this.txt_presourceparentfolder.Location = new Point(9, 26);
			this.txt_presourceparentfolder.Name = "txt_presourceparentfolder";
			this.txt_presourceparentfolder.Size = new Size(293, 13);
			this.txt_presourceparentfolder.TabIndex = 15;
			this.txt_presourceparentfolder.Text = "Add source folder(s): (their first-level subfolders will be added)";

			this.bt_sourceparentfolder.Image = (Image)resources.GetObject("bt_sourceparentfolder.Image");
			this.bt_sourceparentfolder.ImageAlign = ContentAlignment.MiddleRight;
			this.bt_sourceparentfolder.Location = new Point(12, 44);
			this.bt_sourceparentfolder.Name = "bt_sourceparentfolder";
			this.bt_sourceparentfolder.Size = new Size(302, 28);
			this.bt_sourceparentfolder.TabIndex = 19;
			this.bt_sourceparentfolder.Text = "Add source folder";
			this.bt_sourceparentfolder.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.bt_sourceparentfolder.UseVisualStyleBackColor = true;
			this.bt_sourceparentfolder.Click += new EventHandler(this.bt_sourceparentfolder_Click);

			this.bt_destbrowse.Image = (Image)resources.GetObject("bt_destbrowse.Image");
			this.bt_destbrowse.Location = new Point(412, 28);
			this.bt_destbrowse.Name = "bt_destbrowse";
			this.bt_destbrowse.Size = new Size(36, 22);
			this.bt_destbrowse.TabIndex = 20;
			this.bt_destbrowse.TextImageRelation = TextImageRelation.TextBeforeImage;
			this.toolTip1.SetToolTip(this.bt_destbrowse, "Browse");
			this.bt_destbrowse.UseVisualStyleBackColor = true;
			this.bt_destbrowse.Click += new EventHandler(this.bt_destbrowse_Click);

			this.bt_source_selectall.Image = (Image)resources.GetObject("bt_source_selectall.Image");
			this.bt_source_selectall.ImageAlign = ContentAlignment.MiddleLeft;
			this.bt_source_selectall.Location = new Point(11, 468);
			this.bt_source_selectall.Name = "bt_source_selectall";
			this.bt_source_selectall.Padding = new Padding(3, 0, 0, 0);
			this.bt_source_selectall.Size = new Size(151, 28);
			this.bt_source_selectall.TabIndex = 21;
			this.bt_source_selectall.Text = "Select all";
			this.bt_source_selectall.TextAlign = ContentAlignment.MiddleLeft;
			this.bt_source_selectall.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.bt_source_selectall, "Hotkey: Ctrl+A");
			this.bt_source_selectall.UseVisualStyleBackColor = true;
			this.bt_source_selectall.Click += new EventHandler(this.bt_source_selectall_Click);

			this.bt_saveproj.Image = (Image)resources.GetObject("bt_saveproj.Image");
			this.bt_saveproj.Location = new Point(278, 12);
			this.bt_saveproj.Name = "bt_saveproj";
			this.bt_saveproj.Size = new Size(144, 28);
			this.bt_saveproj.TabIndex = 37;
			this.bt_saveproj.Text = "Save project";
			this.bt_saveproj.TextAlign = ContentAlignment.MiddleRight;
			this.bt_saveproj.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.bt_saveproj, "Hotkey: Ctrl+S");
			this.bt_saveproj.UseVisualStyleBackColor = true;
			this.bt_saveproj.Click += new EventHandler(this.bt_saveproj_Click);

			this.bt_loadproj.Image = (Image)resources.GetObject("bt_loadproj.Image");
			this.bt_loadproj.Location = new Point(136, 12);
			this.bt_loadproj.Name = "bt_loadproj";
			this.bt_loadproj.Size = new Size(136, 28);
			this.bt_loadproj.TabIndex = 36;
			this.bt_loadproj.Text = "Load project";
			this.bt_loadproj.TextAlign = ContentAlignment.MiddleRight;
			this.bt_loadproj.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.bt_loadproj, "Hotkey: Ctrl+O");
			this.bt_loadproj.UseVisualStyleBackColor = true;
			this.bt_loadproj.Click += new EventHandler(this.bt_loadproj_Click);

			this.bt_saveprojas.Image = (Image)resources.GetObject("bt_saveprojas.Image");
			this.bt_saveprojas.Location = new Point(428, 12);
			this.bt_saveprojas.Name = "bt_saveprojas";
			this.bt_saveprojas.Size = new Size(34, 28);
			this.bt_saveprojas.TabIndex = 39;
			this.bt_saveprojas.TextAlign = ContentAlignment.MiddleRight;
			this.bt_saveprojas.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.bt_saveprojas, "Save project as");
			this.bt_saveprojas.UseVisualStyleBackColor = true;
			this.bt_saveprojas.Click += new EventHandler(this.bt_saveprojas_Click);

			this.bt_showdestfolder.Image = (Image)resources.GetObject("bt_showdestfolder.Image");
			this.bt_showdestfolder.Location = new Point(454, 28);
			this.bt_showdestfolder.Name = "bt_showdestfolder";
			this.bt_showdestfolder.Size = new Size(36, 22);
			this.bt_showdestfolder.TabIndex = 33;
			this.bt_showdestfolder.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.bt_showdestfolder, "Show");
			this.bt_showdestfolder.UseVisualStyleBackColor = true;
			this.bt_showdestfolder.Click += new EventHandler(this.bt_showdestfolder_Click);

			this.bt_source_selectnone.Image = (Image)resources.GetObject("bt_source_selectnone.Image");
			this.bt_source_selectnone.ImageAlign = ContentAlignment.MiddleLeft;
			this.bt_source_selectnone.Location = new Point(164, 468);
			this.bt_source_selectnone.Name = "bt_source_selectnone";
			this.bt_source_selectnone.Padding = new Padding(3, 0, 0, 0);
			this.bt_source_selectnone.Size = new Size(151, 28);
			this.bt_source_selectnone.TabIndex = 22;
			this.bt_source_selectnone.Text = "Select none";
			this.bt_source_selectnone.TextAlign = ContentAlignment.MiddleLeft;
			this.bt_source_selectnone.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.bt_source_selectnone.UseVisualStyleBackColor = true;
			this.bt_source_selectnone.Click += new EventHandler(this.bt_source_selectnone_Click);

			this.listBox1.FormattingEnabled = true;
			this.listBox1.Location = new Point(-1, -1);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new Size(71, 17);
			this.listBox1.TabIndex = 23;
			this.listBox1.TabStop = false;
			this.listBox1.UseTabStops = false;
			this.listBox1.Visible = false;

			this.lst_sourcefolders.AllowDrop = true;
			this.lst_sourcefolders.BorderStyle = BorderStyle.FixedSingle;
			this.lst_sourcefolders.FormattingEnabled = true;
			this.lst_sourcefolders.HorizontalScrollbar = true;
			this.lst_sourcefolders.IntegralHeight = false;
			this.lst_sourcefolders.Location = new Point(12, 104);
			this.lst_sourcefolders.Name = "lst_sourcefolders";
			this.lst_sourcefolders.ScrollAlwaysVisible = true;
			this.lst_sourcefolders.SelectionMode = SelectionMode.MultiExtended;
			this.lst_sourcefolders.Size = new Size(302, 358);
			this.lst_sourcefolders.Sorted = true;
			this.lst_sourcefolders.TabIndex = 18;
			this.lst_sourcefolders.DragDrop += new DragEventHandler(this.lst_sourcefolders_DragDrop);
			this.lst_sourcefolders.DragEnter += new DragEventHandler(this.lst_sourcefolders_DragEnter);
			this.lst_sourcefolders.KeyUp += new KeyEventHandler(this.lst_sourcefolders_KeyUp);

			this.bt_mergecancel.Enabled = false;
			this.bt_mergecancel.Image = (Image)resources.GetObject("bt_mergecancel.Image");
			this.bt_mergecancel.Location = new Point(547, 440);
			this.bt_mergecancel.Name = "bt_mergecancel";
			this.bt_mergecancel.Size = new Size(108, 51);
			this.bt_mergecancel.TabIndex = 24;
			this.bt_mergecancel.Text = "Cancel";
			this.bt_mergecancel.TextAlign = ContentAlignment.MiddleRight;
			this.bt_mergecancel.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.bt_mergecancel.UseVisualStyleBackColor = true;
			this.bt_mergecancel.Click += new EventHandler(this.bt_mergecancel_Click);

			this.txt_errors.AutoSize = true;
			this.txt_errors.Location = new Point(422, 594);
			this.txt_errors.Margin = new Padding(3, 5, 3, 5);
			this.txt_errors.Name = "txt_errors";
			this.txt_errors.Size = new Size(12, 13);
			this.txt_errors.TabIndex = 25;
			this.txt_errors.Text = "/";

			this.lst_errors.BorderStyle = BorderStyle.FixedSingle;
			this.lst_errors.FormattingEnabled = true;
			this.lst_errors.HorizontalScrollbar = true;
			this.lst_errors.IntegralHeight = false;
			this.lst_errors.Location = new Point(356, 620);
			this.lst_errors.Margin = new Padding(3, 5, 3, 5);
			this.lst_errors.Name = "lst_errors";
			this.lst_errors.ScrollAlwaysVisible = true;
			this.lst_errors.Size = new Size(506, 72);
			this.lst_errors.TabIndex = 26;

			this.grp_src.Controls.Add(this.lst_sourcefolders);
			this.grp_src.Controls.Add(this.bt_open_selected);
			this.grp_src.Controls.Add(this.bt_sourceparentfolder);
			this.grp_src.Controls.Add(this.txt_presourcefolders);
			this.grp_src.Controls.Add(this.txt_presourceparentfolder);
			this.grp_src.Controls.Add(this.bt_source_selectall);
			this.grp_src.Controls.Add(this.bt_source_selectnone);
			this.grp_src.Controls.Add(this.bt_removesourceselected);
			this.grp_src.Controls.Add(this.bt_clearsourcelist);
			this.grp_src.Location = new Point(14, 120);
			this.grp_src.Name = "grp_src";
			this.grp_src.Size = new Size(329, 573);
			this.grp_src.TabIndex = 7;
			this.grp_src.TabStop = false;
			this.grp_src.Text = "Source:";

			this.bt_open_selected.Image = (Image)resources.GetObject("bt_open_selected.Image");
			this.bt_open_selected.ImageAlign = ContentAlignment.MiddleLeft;
			this.bt_open_selected.Location = new Point(11, 530);
			this.bt_open_selected.Name = "bt_open_selected";
			this.bt_open_selected.Padding = new Padding(3, 0, 0, 0);
			this.bt_open_selected.Size = new Size(304, 28);
			this.bt_open_selected.TabIndex = 42;
			this.bt_open_selected.Text = "Show selected folder(s)";
			this.bt_open_selected.TextAlign = ContentAlignment.MiddleLeft;
			this.bt_open_selected.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.bt_open_selected.UseVisualStyleBackColor = true;
			this.bt_open_selected.Click += new EventHandler(this.bt_open_selected_Click);

			this.txt_src_.AutoSize = true;
			this.txt_src_.Location = new Point(353, 525);
			this.txt_src_.Margin = new Padding(3, 5, 3, 5);
			this.txt_src_.Name = "txt_src_";
			this.txt_src_.Size = new Size(44, 13);
			this.txt_src_.TabIndex = 29;
			this.txt_src_.Text = "Source:";

			this.ed_src.BackColor = SystemColors.Window;
			this.ed_src.Location = new Point(425, 522);
			this.ed_src.Name = "ed_src";
			this.ed_src.ReadOnly = true;
			this.ed_src.Size = new Size(436, 20);
			this.ed_src.TabIndex = 28;
			this.ed_src.TabStop = false;
			this.ed_src.WordWrap = false;

			this.txt_dest_.AutoSize = true;
			this.txt_dest_.Location = new Point(353, 548);
			this.txt_dest_.Margin = new Padding(3, 5, 3, 5);
			this.txt_dest_.Name = "txt_dest_";
			this.txt_dest_.Size = new Size(63, 13);
			this.txt_dest_.TabIndex = 30;
			this.txt_dest_.Text = "Destination:";

			this.txt_filesmerged.AutoSize = true;
			this.txt_filesmerged.Location = new Point(422, 571);
			this.txt_filesmerged.Margin = new Padding(3, 5, 3, 5);
			this.txt_filesmerged.Name = "txt_filesmerged";
			this.txt_filesmerged.Size = new Size(12, 13);
			this.txt_filesmerged.TabIndex = 27;
			this.txt_filesmerged.Text = "/";

			this.ed_dest_.BackColor = SystemColors.Window;
			this.ed_dest_.Location = new Point(425, 545);
			this.ed_dest_.Name = "ed_dest_";
			this.ed_dest_.ReadOnly = true;
			this.ed_dest_.Size = new Size(436, 20);
			this.ed_dest_.TabIndex = 31;
			this.ed_dest_.TabStop = false;
			this.ed_dest_.WordWrap = false;

			this.chk_showdestonend.AutoSize = true;
			this.chk_showdestonend.Location = new Point(661, 474);
			this.chk_showdestonend.Name = "chk_showdestonend";
			this.chk_showdestonend.Size = new Size(205, 17);
			this.chk_showdestonend.TabIndex = 34;
			this.chk_showdestonend.Text = "Show destination folder on completion";
			this.chk_showdestonend.UseVisualStyleBackColor = true;

			this.bt_newproj.Image = (Image)resources.GetObject("bt_newproj.Image");
			this.bt_newproj.Location = new Point(12, 12);
			this.bt_newproj.Name = "bt_newproj";
			this.bt_newproj.Size = new Size(118, 28);
			this.bt_newproj.TabIndex = 35;
			this.bt_newproj.Text = "New project";
			this.bt_newproj.TextAlign = ContentAlignment.MiddleRight;
			this.bt_newproj.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.bt_newproj.UseVisualStyleBackColor = true;
			this.bt_newproj.Click += new EventHandler(this.bt_newproj_Click);

			this.txt_admin.ForeColor = Color.Black;
			this.txt_admin.Location = new Point(560, 12);
			this.txt_admin.Name = "txt_admin";
			this.txt_admin.Size = new Size(302, 28);
			this.txt_admin.TabIndex = 22;
			this.txt_admin.Text = "?";
			this.txt_admin.TextAlign = ContentAlignment.MiddleRight;

			this.bw_sourcefolders.DoWork += new DoWorkEventHandler(this.bw_sourcefolders_DoWork);
			this.bw_sourcefolders.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bw_sourcefolders_RunWorkerCompleted);

			this.bw_srcremoveselected.DoWork += new DoWorkEventHandler(this.bw_srcremoveselected_DoWork);
			this.bw_srcremoveselected.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bw_srcremoveselected_RunWorkerCompleted);

			this.bw_srcselall.DoWork += new DoWorkEventHandler(this.bw_srcselall_DoWork);
			this.bw_srcselall.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bw_srcselall_RunWorkerCompleted);

			this.chk_autostart.AutoSize = true;
			this.chk_autostart.Location = new Point(12, 28);
			this.chk_autostart.Name = "chk_autostart";
			this.chk_autostart.Size = new Size(152, 17);
			this.chk_autostart.TabIndex = 38;
			this.chk_autostart.Text = "Start merging automatically";
			this.chk_autostart.UseVisualStyleBackColor = true;

			this.bw_loadproj.DoWork += new DoWorkEventHandler(this.bw_loadproj_DoWork);
			this.bw_loadproj.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bw_loadproj_RunWorkerCompleted);

			this.bw_saveproj.DoWork += new DoWorkEventHandler(this.bw_saveproj_DoWork);
			this.bw_saveproj.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bw_saveproj_RunWorkerCompleted);

			this.chk_autominimize.AutoSize = true;
			this.chk_autominimize.Location = new Point(171, 28);
			this.chk_autominimize.Name = "chk_autominimize";
			this.chk_autominimize.Size = new Size(149, 17);
			this.chk_autominimize.TabIndex = 40;
			this.chk_autominimize.Text = "Minimize program window ";
			this.chk_autominimize.UseVisualStyleBackColor = true;

			this.bt_showdest2.Image = (Image)resources.GetObject("bt_showdest2.Image");
			this.bt_showdest2.Location = new Point(661, 440);
			this.bt_showdest2.Name = "bt_showdest2";
			this.bt_showdest2.Size = new Size(202, 28);
			this.bt_showdest2.TabIndex = 41;
			this.bt_showdest2.Text = "Show destination folder";
			this.bt_showdest2.TextAlign = ContentAlignment.MiddleRight;
			this.bt_showdest2.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.bt_showdest2.UseVisualStyleBackColor = true;
			this.bt_showdest2.Click += new EventHandler(this.bt_showdest2_Click);

			this.bt_help.Image = (Image)resources.GetObject("bt_help.Image");
			this.bt_help.Location = new Point(468, 12);
			this.bt_help.Name = "bt_help";
			this.bt_help.Size = new Size(86, 28);
			this.bt_help.TabIndex = 43;
			this.bt_help.Text = "Help";
			this.bt_help.TextAlign = ContentAlignment.MiddleRight;
			this.bt_help.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.bt_help.UseVisualStyleBackColor = true;
			this.bt_help.Click += new EventHandler(this.bt_help_Click);

			this.grp_fromexplorer.Controls.Add(this.chk_autostart);
			this.grp_fromexplorer.Controls.Add(this.chk_autominimize);
			this.grp_fromexplorer.Location = new Point(14, 52);
			this.grp_fromexplorer.Name = "grp_fromexplorer";
			this.grp_fromexplorer.Size = new Size(329, 60);
			this.grp_fromexplorer.TabIndex = 44;
			this.grp_fromexplorer.TabStop = false;
			this.grp_fromexplorer.Text = "On project loaded from explorer:";

			this.grp_dest.Controls.Add(this.bt_showdestfolder);
			this.grp_dest.Controls.Add(this.ed_dest);
			this.grp_dest.Controls.Add(this.bt_destbrowse);
			this.grp_dest.Controls.Add(this.txt_predest);
			this.grp_dest.Location = new Point(356, 52);
			this.grp_dest.Name = "grp_dest";
			this.grp_dest.Size = new Size(506, 69);
			this.grp_dest.TabIndex = 45;
			this.grp_dest.TabStop = false;
			this.grp_dest.Text = "Destination:";

			this.grp_copymove.Controls.Add(this.rad100);
			this.grp_copymove.Controls.Add(this.rad99);
			this.grp_copymove.Location = new Point(356, 210);
			this.grp_copymove.Name = "grp_copymove";
			this.grp_copymove.Size = new Size(106, 124);
			this.grp_copymove.TabIndex = 46;
			this.grp_copymove.TabStop = false;
			this.grp_copymove.Text = "On each file:";

			this.rad100.AutoSize = true;
			this.rad100.Location = new Point(16, 46);
			this.rad100.Name = "rad100";
			this.rad100.Size = new Size(52, 17);
			this.rad100.TabIndex = 1;
			this.rad100.TabStop = true;
			this.rad100.Text = "Move";
			this.rad100.UseVisualStyleBackColor = true;

			this.rad99.AutoSize = true;
			this.rad99.Location = new Point(16, 23);
			this.rad99.Name = "rad99";
			this.rad99.Size = new Size(49, 17);
			this.rad99.TabIndex = 0;
			this.rad99.TabStop = true;
			this.rad99.Text = "Copy";
			this.rad99.UseVisualStyleBackColor = true;

			this.txt_preprogress.AutoSize = true;
			this.txt_preprogress.Location = new Point(353, 502);
			this.txt_preprogress.Name = "txt_preprogress";
			this.txt_preprogress.Size = new Size(56, 13);
			this.txt_preprogress.TabIndex = 47;
			this.txt_preprogress.Text = "Operation:";

			this.txt_prefilesmerged.AutoSize = true;
			this.txt_prefilesmerged.Location = new Point(353, 571);
			this.txt_prefilesmerged.Name = "txt_prefilesmerged";
			this.txt_prefilesmerged.Size = new Size(46, 13);
			this.txt_prefilesmerged.TabIndex = 48;
			this.txt_prefilesmerged.Text = "Merged:";

			this.txt_preerrors.AutoSize = true;
			this.txt_preerrors.Location = new Point(353, 594);
			this.txt_preerrors.Name = "txt_preerrors";
			this.txt_preerrors.Size = new Size(50, 13);
			this.txt_preerrors.TabIndex = 49;
			this.txt_preerrors.Text = "Conflicts:";

			this.bwDragDrop.WorkerReportsProgress = true;
			this.bwDragDrop.WorkerSupportsCancellation = true;
			this.bwDragDrop.DoWork += new DoWorkEventHandler(this.bwDragDrop_DoWork);
			this.bwDragDrop.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwDragDrop_RunWorkerCompleted);

			this.AllowDrop = true;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Window;
			this.ClientSize = new Size(875, 705);
			this.Controls.Add(this.txt_preerrors);
			this.Controls.Add(this.txt_prefilesmerged);
			this.Controls.Add(this.txt_preprogress);
			this.Controls.Add(this.grp_copymove);
			this.Controls.Add(this.bt_help);
			this.Controls.Add(this.bt_showdest2);
			this.Controls.Add(this.bt_saveprojas);
			this.Controls.Add(this.txt_admin);
			this.Controls.Add(this.bt_saveproj);
			this.Controls.Add(this.bt_loadproj);
			this.Controls.Add(this.bt_newproj);
			this.Controls.Add(this.chk_showdestonend);
			this.Controls.Add(this.txt_progress);
			this.Controls.Add(this.lst_errors);
			this.Controls.Add(this.txt_errors);
			this.Controls.Add(this.bt_mergecancel);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.txt_src_);
			this.Controls.Add(this.txt_dest_);
			this.Controls.Add(this.txt_filesmerged);
			this.Controls.Add(this.ed_src);
			this.Controls.Add(this.ed_dest_);
			this.Controls.Add(this.grp_nameext);
			this.Controls.Add(this.grp_replace);
			this.Controls.Add(this.bt_merge);
			this.Controls.Add(this.grp_merge);
			this.Controls.Add(this.grp_src);
			this.Controls.Add(this.grp_fromexplorer);
			this.Controls.Add(this.grp_dest);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Folder Merger v1.7";
			this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
			this.Load += new EventHandler(this.Form1_Load);
			this.Shown += new EventHandler(this.Form1_Shown);
			this.KeyUp += new KeyEventHandler(this.Form1_KeyUp);
			this.Resize += new EventHandler(this.Form1_Resize);
			this.grp_merge.ResumeLayout(false);
			this.grp_merge.PerformLayout();
			this.grp_replace.ResumeLayout(false);
			this.grp_replace.PerformLayout();
			this.grp_nameext.ResumeLayout(false);
			this.grp_nameext.PerformLayout();
			this.grp_src.ResumeLayout(false);
			this.grp_src.PerformLayout();
			this.grp_fromexplorer.ResumeLayout(false);
			this.grp_fromexplorer.PerformLayout();
			this.grp_dest.ResumeLayout(false);
			this.grp_dest.PerformLayout();
			this.grp_copymove.ResumeLayout(false);
			this.grp_copymove.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private IContainer components;
		private Button bt_merge;
		private TextBox ed_dest;
		private Label txt_progress;
		private BackgroundWorker bw_merge;
		private RadioButton rad1;
		private RadioButton rad2;
		private Label txt_predest;
		private GroupBox grp_merge;
		private GroupBox grp_replace;
		private RadioButton rad6;
		private RadioButton rad7;
		private RadioButton rad9;
		private RadioButton rad8;
		private GroupBox grp_nameext;
		private TextBox ed_extensions;
		private TextBox ed_filename;
		private Button bt_removesourceselected;
		private Button bt_clearsourcelist;
		private Label txt_presourcefolders;
		private Label txt_presourceparentfolder;
		private Button bt_sourceparentfolder;
		private Button bt_destbrowse;
		private ToolTip toolTip1;
		private Button bt_source_selectall;
		private Button bt_source_selectnone;
		private ListBox listBox1;
		private ListBox lst_sourcefolders;
		private Button bt_mergecancel;
		private Label txt_errors;
		private ListBox lst_errors;
		private CheckBox rad5;
		private CheckBox rad4;
		private CheckBox rad3;
		private GroupBox grp_src;
		private Label txt_src_;
		private TextBox ed_src;
		private Label txt_dest_;
		private Label txt_filesmerged;
		private TextBox ed_dest_;
		private Button bt_showdestfolder;
		private CheckBox chk_showdestonend;
		private Button bt_newproj;
		private Button bt_loadproj;
		private Button bt_saveproj;
		private Label txt_admin;
		private BackgroundWorker bw_sourcefolders;
		private BackgroundWorker bw_srcremoveselected;
		private BackgroundWorker bw_srcselall;
		private CheckBox chk_autostart;
		private Button bt_saveprojas;
		private BackgroundWorker bw_loadproj;
		private BackgroundWorker bw_saveproj;
		private CheckBox chk_autominimize;
		private Button bt_showdest2;
		private Button bt_open_selected;
		private Button bt_help;
		private Button bt_msg_fileext;
		private Button bt_msg_filename;
		private GroupBox grp_fromexplorer;
		private GroupBox grp_dest;
		private GroupBox grp_copymove;
		private RadioButton rad100;
		private RadioButton rad99;
		private Label txt_replnewerolder;
		private ComboBox dd_newerolder;
		private Label txt_preprogress;
		private Label txt_prefilesmerged;
		private Label txt_preerrors;
		private BackgroundWorker bwDragDrop;
		private TextBox ed_level;
		private Button bt_help_level;
	}
}
