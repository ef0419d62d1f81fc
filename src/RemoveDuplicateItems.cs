/*
 * Shows a tree of the mail folders, then moves or deletes the files listed as duplicates in each
 * folder. On Load, buildFolderTree turns FolderList into check-box nodes. The start button runs
 * DuplicateRemoverItemsdoWorker on a BackgroundWorker and pumps messages until it ends. The worker
 * walks sourceFileListData folder by folder. It either moves each duplicate file into a
 * "_deletedItems" subfolder or deletes it, and it marshals status and progress updates through
 * button3.Invoke. The Cancel button and the worker share abort_process, and errorfound decides the
 * final message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

using Aspose.Email.Mapi;
using System.Threading;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace zalroTec
{
	public partial class RemoveDuplicateItems : Form
	{
		public string SoftwareAs { get; set; }
		public string EMLFilePath { get; set; }
		/// <summary>
		/// Read only by buildFolderTree, which stores on each entry the tree node built for its
		/// path.
		/// </summary>
		public List<clsFolderList> FolderList { get; set; }
		/// <summary>
		/// Supplies the title of every message box and is passed on to the offers dialog in demo
		/// mode.
		/// </summary>
		public vsoftware_comman_api.Product pd { get; set; }
		/// <summary>
		/// The only input the worker processes; each entry's folders carry the duplicate lists to
		/// act on.
		/// </summary>
		public List<sourceFileList> sourceFileListData { get; set; }
		public Aspose.Email.Storage.Pst.PersonalStorage pst;
		public Aspose.Email.Storage.Pst.PersonalStorage personalStorage { get; set; }
		/// <summary>
		/// Set by the Cancel handler on the UI thread and read by the worker after each item and
		/// before each folder, so processing stops at the next such check.
		/// </summary>
		private bool abort_process = false;
		private string destinationPath = "";
		/// <summary>
		/// Holds the list of the folder being processed, so the progress-bar lambdas can read its
		/// count.
		/// </summary>
		private List<DuplicateItems> duplicateItems = new List<DuplicateItems>();
		/// <summary>
		/// Reset when the worker starts and set by any failed item or outer exception; it picks the
		/// final status and message box.
		/// </summary>
		private bool errorfound = false;
		private System.ComponentModel.BackgroundWorker bw;
		public RemoveDuplicateItems()
		{
			InitializeComponent();
		}

		private void RemoveDuplicateItems_Load(object sender, EventArgs e)
		{
			buildFolderTree();
		}

		/// <summary>
		/// Maps a folder to an imageList1 index, and the first matching branch wins. For example,
		/// "Inbox" gives 5, and a folder class containing "IPF.Task" gives 9. An unmatched name
		/// gives 10.
		/// </summary>
		private int GetImageIndex(string FolderName, string FolderClass)
		{
			int ImageIndex = 0;
			// ProductName is the form's inherited product name, so a folder with that name gets
			// icon 0.
			if (FolderName == ProductName)
			{
				ImageIndex = 0;
			}
			else if (FolderName == "Trash" || FolderName == "Deleted Items")
			{
				ImageIndex = 3;
			}
			else if (FolderName == "Sent" || FolderName == "Sent Items")
			{
				ImageIndex = 10;
			}
			else if (FolderName == "Meetings By Category")
			{
				ImageIndex = 9;
			}
			else if (FolderName == "JunkMail")
			{
				ImageIndex = 7;
			}
			else if (FolderName == "Inbox")
			{
				ImageIndex = 5;
			}
			else if(FolderName == "Follow-Up")
			{
				ImageIndex = 10;
			}
			else if ( FolderName == "Drafts")
			{
				ImageIndex = 4;
			}
			else if (FolderName == "Contacts" || FolderClass.Contains("IPF.Contact") || FolderClass.Contains("IPM.Contact"))
			{
				ImageIndex = 2;
			}
			else if (FolderName == "Calendar" || FolderClass.Contains("IPF.Appointment") || FolderClass.Contains("IPM.Appointment"))
			{
				ImageIndex = 1;
			}
			else if (FolderName == "Notes" || FolderClass.Contains("IPF.StickyNote") || FolderClass.Contains("IPM.StickyNote"))
			{
				ImageIndex = 8;
			}
			else if (FolderName == "Journal" || FolderClass.Contains("IPF.Journal") || FolderClass.Contains("IPM.Journal"))
			{
				ImageIndex = 6;
			}
			else if (FolderName == "All")
			{
				ImageIndex = 10;
			}
			else if (FolderName == "To do's" || FolderName == "Alarms" || FolderName == "Task" || FolderClass.Contains("IPF.Task") || FolderClass.Contains("IPM.Task"))
			{
				ImageIndex = 9;
			}
			else if (FolderName == "Personal")
			{
				ImageIndex = 10;
			}
			else if (FolderName == "Incomplete")
			{
				ImageIndex = 10;
			}
			else if (FolderName == "Completed")
			{
				ImageIndex = 10;
			}
			else
			{
				ImageIndex = 10;
			}
			return ImageIndex;
		}

		/// <summary>
		/// Builds nodes keyed by the cumulative path. With EMLFilePath "C:\m" and FullPath
		/// "C:\m\Inbox\A", the segments are "", "Inbox" and "A". The keys become "Inbox\" and then
		/// "Inbox\A\", and the second node is added under the first. An existing key, found
		/// anywhere below the root, is reused instead of duplicated.
		/// </summary>
		private void buildFolderTree()
		{
			int ImageIndex = 10;
			TreeNode mainNode = treeView1.Nodes.Add(EMLFilePath, EMLFilePath, ImageIndex, ImageIndex);
			// AfterCheck is already wired at this point, so setting Checked runs the check cascade
			// to the children.
			mainNode.Checked = true;
			char separator = '\\';
			if (FolderList != null)
			{
				foreach (var folder in FolderList)
				{
					string nodeKey = "";
					TreeNode foldernode = null;
					string folderPath = folder.FullPath;
					folderPath = folderPath.Replace(EMLFilePath, "");
					if (folderPath != null)
					{
						folderPath = folderPath.Replace(mainNode.Text, "");
						string[] segments = folderPath.Split(separator);
						foreach (string value in segments)
						{
							if (value != "")
							{
								nodeKey = nodeKey + value + separator;
								// The segment text is passed as both name and class, so the class
								// tests match only when the name itself contains those strings.
								ImageIndex = GetImageIndex(value, value);
								TreeNode[] foundnodes = mainNode.Nodes.Find(nodeKey, true);
								if (foundnodes.Length == 0)
								{
									if (foldernode == null)
									{
										foldernode = mainNode.Nodes.Add(nodeKey, value, ImageIndex, ImageIndex);
										foldernode.Checked = true;
									}
									else
									{
										foldernode = foldernode.Nodes.Add(nodeKey, value, ImageIndex, ImageIndex);
										foldernode.Checked = true;
									}
								}
								else
									foldernode = foundnodes[0];
								foldernode.Expand();
							}
						}
					}
					// A folder whose path has no non-empty segment after stripping gets a null
					// node.
					folder.TreeNode = foldernode;
				}
				mainNode.ExpandAll();
				mainNode.Checked = true;
			}
		}

		/// <summary>
		/// Every path returns false, so the early return inside the loop never fires and the whole
		/// subtree is visited.
		/// </summary>
		private bool SetChildNodesChecked(TreeNode node, bool ischecked)
		{
			if (node.Nodes.Count == 0) return false;
			foreach (TreeNode childNode in node.Nodes)
			{
				childNode.Checked = ischecked;
				if (SetChildNodesChecked(childNode, ischecked)) return true;
			}
			return false;
		}

		private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
		{
			// BeginUpdate and EndUpdate bracket the cascade so the tree does not repaint for every
			// child change.
			treeView1.Invoke(new MethodInvoker(() => { treeView1.BeginUpdate(); }));
			if (e.Node.Checked == true)
				SetChildNodesChecked(e.Node, true);
			else
				SetChildNodesChecked(e.Node, false);
			treeView1.Invoke(new MethodInvoker(() => { treeView1.EndUpdate(); }));
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// In demo mode the offers dialog is shown and nothing is processed.
			if (SoftwareAs == "Demo")
			{
				BuyNowOffers frm = new BuyNowOffers();
				frm.Owner = this;
				frm.pd = pd;
				frm.StartPosition = FormStartPosition.CenterParent;
				frm.FormClosed += delegate
				{
				};
				frm.ShowDialog();
			}
			else
			{
				try
				{
					// After a finished run the button reads "Completed", and a second click closes
					// the form.
					if (button1.Text == "Completed")
					{
						Close();
					}
					else
					{
						// Input is disabled so the options and tree cannot change while files are
						// being moved or deleted.
						groupBox1.Enabled = false;
						treeView1.Enabled = false;
						button1.Enabled = false;
						bw = new BackgroundWorker();
						bw.WorkerSupportsCancellation = true;
						bw.DoWork += DuplicateRemoverItemsdoWorker;
						bw.RunWorkerAsync();
						// The worker sends every UI update through Invoke, which needs the UI
						// thread to process messages. Blocking here without DoEvents would stall
						// those calls.
						while (bw.IsBusy)
						{
							Application.DoEvents();
							Thread.Sleep(50);
						}

						this.destinationPath = "";
						button1.Text = "Completed";
						groupBox1.Enabled = true;
						treeView1.Enabled = true;
						button1.Enabled = true;
					}
				}
				catch (Exception)
				{ }
			}
		}

		/// <summary>
		/// Appends each non-empty backslash-separated part of append. For example, ("D:\x",
		/// "_deletedItems") gives "D:\x\_deletedItems". A null or empty append returns sourcePath
		/// unchanged.
		/// </summary>
		private string PathCombine(string sourcePath, string append)
		{
			if (!string.IsNullOrEmpty(append))
			{
				string[] arrDestinationFolder = append.Split('\\');
				foreach (string folderName in arrDestinationFolder)
				{
					if (!string.IsNullOrEmpty(folderName))
						sourcePath = Path.Combine(sourcePath, folderName);
				}
			}
			return sourcePath;
		}

		/// <summary>
		/// XORs the four 32-bit words of a new GUID and returns the result as unpadded upper-case
		/// hex. It serves as a short random prefix.
		/// </summary>
		public string GetFormNumber()
		{
			byte[] b = Guid.NewGuid().ToByteArray();
			Int32 i1 = BitConverter.ToInt32(b, 0);
			Int32 i2 = BitConverter.ToInt32(b, 4);
			Int32 i3 = BitConverter.ToInt32(b, 8);
			Int32 i4 = BitConverter.ToInt32(b, 12);
			int total = i1 ^ i2 ^ i3 ^ i4;
			return total.ToString("X");
		}

		/// <summary>
		/// When EMLFilePath is not an existing directory, no file is touched, and the final block
		/// still reports completion because errorfound stays false.
		/// </summary>
		private void DuplicateRemoverItemsdoWorker(object sender, DoWorkEventArgs doWorkEventArgs)
		{
			bool deletedbool = false;
			bool moveduplicatebool = false;
			errorfound = false;
			if (Directory.Exists(EMLFilePath))
			{
				try
				{
					// The radio choice is read once on the UI thread into the local flags that
					// steer every item.
					if (button3.InvokeRequired)
					{
						button3.Invoke(new MethodInvoker(() =>
						{
							button3.Enabled = true;
							if (radioButtonMove.Checked == true)
								moveduplicatebool = true;
							else
								deletedbool = true;
						}
						));
					}
					else
					{
						button3.Enabled = true;
						if (radioButtonMove.Checked == true)
							moveduplicatebool = true;
						else
							deletedbool = true;
					}
					if (sourceFileListData != null)
					{
						foreach (var sourceFileList in sourceFileListData)
						{
							if (sourceFileList.FolderList != null)
							{
								foreach (var folderList in sourceFileList.FolderList)
								{
									if (abort_process)
										break;
									if (folderList.duplicateItems != null)
									{
										if (folderList.duplicateItems.Count() > 0)
										{
											try
											{
												string movingpath = "";
												bool itemfailed = false;
												duplicateItems = folderList.duplicateItems;
												{
													if (radioButtonMove.Checked)
													{
														// The target folder is "_deletedItems" under the
														// folder's own path, and it is created on first use.
														movingpath = PathCombine(folderList.folderInfo, "_deletedItems");
														if (!Directory.Exists(movingpath))
															Directory.CreateDirectory(movingpath);
													}
													try
													{
														if (button3.InvokeRequired)
														{
															button3.Invoke(new MethodInvoker(() =>
															{
																// The maximum is one more than the item count, so
																// Value runs from 1 to count within range. For
																// example, 3 items give a maximum of 4 and values 1,
																// 2 and 3.
																progressBar1.Maximum = duplicateItems.Count() + 1;
															}
															));
														}
														else
															progressBar1.Maximum = duplicateItems.Count() + 1;
														{
															if (duplicateItems.Count() > 0)
															{
																int i = 0;
																int count = duplicateItems.Count();
																foreach (var duplicateItem in duplicateItems)
																{
																	i += 1;
																	string filepath = duplicateItem.messageInfo;
																	try
																	{
																		{
																			try
																			{
																				if (moveduplicatebool == true)
																				{
																					// On a name clash the file is renamed with a random
																					// hex prefix and "_", so the earlier moved file is
																					// not overwritten.
																					string newfilepath = PathCombine(movingpath, Path.GetFileName(filepath));
																					if (File.Exists(newfilepath))
																						newfilepath = PathCombine(movingpath, GetFormNumber() + "_" + Path.GetFileName(filepath));
																					File.Move(filepath, newfilepath);
																				}
																				else
																				{
																					// A file that is already gone is skipped. A failed
																					// move or delete is noted as an error and the
																					// counter still advances.
																					if (File.Exists(filepath))
																						File.Delete(filepath);
																				}
																			}
																			catch (Exception)
																			{
																				errorfound = true;
																				itemfailed = true;
																			}
																			// Progress and status advance after every item,
																			// including failed ones.
																			if (button3.InvokeRequired)
																			{
																				button3.Invoke(new MethodInvoker(() =>
																				{
																					if (filepath != null)
																					{
																						prstatus.Text = "Please wait removing duplicate items : " + i + "/" + count;
																						prstatus.Refresh();
																					}
																					try
																					{
																						progressBar1.Value = i;
																					}
																					catch { }
																				}
																				));
																			}
																			else
																			{
																				if (filepath != null)
																				{
																					prstatus.Text = "Please wait removing duplicate items : " + i + "/" + count;
																					prstatus.Refresh();
																				}
																				try
																				{
																					progressBar1.Value = i;
																				}
																				catch { }
																			}
																		}
																		
																	}
																	catch { }
																	// An abort takes effect after the current item
																	// finishes, not in the middle of one.
																	if (abort_process)
																		break;
																}
															}
														}
													}
													catch
													{ }
												}
												// A folder interrupted by abort, or with an item
												// that failed, keeps its duplicate list. Only a
												// fully processed folder has its list cleared.
												if (abort_process == false && itemfailed == false)
													folderList.duplicateItems = null;
											}
											catch
											{
											}
										}
									}
								}
							}
							// Written after each source entry. Because errorfound is cumulative,
							// any earlier failure keeps the error text.
							if (button3.InvokeRequired)
							{
								button3.Invoke(new MethodInvoker(() =>
								{
									prstatus.Text = errorfound ? "Error - Unable to remove some duplicate items" : "completed";
								}
								));
							}
							else
								prstatus.Text = errorfound ? "Error - Unable to remove some duplicate items" : "completed";
						}
					}
				}
				catch (Exception)
				{
					// Reached only by an exception outside the per-item and per-folder handlers,
					// which replaces the status with an open-file error.
					errorfound = true;
					if (button3.InvokeRequired)
					{
						button3.Invoke(new MethodInvoker(() =>
						{
							prstatus.Text = "Error - Unable to open File";
						}
							));
					}
					else
						prstatus.Text = "Error - Unable to open File";
				}
			}
			// Runs on every path. An error is shown as the status tells it, and an abort shows no
			// message.
			if (button3.InvokeRequired)
			{
				button3.Invoke(new MethodInvoker(() =>
				{
					button3.Enabled = true;
					if (errorfound)
						MessageBox.Show(prstatus.Text, pd.pd_title);
					else if (abort_process == false)
					{
						prstatus.Text = "Duplicate delete process has been completed";
						MessageBox.Show("Duplicate delete process has been completed", pd.pd_title);
					}
				}
				));
			}
			else
			{
				button3.Enabled = true;
				if (errorfound)
					MessageBox.Show(prstatus.Text, pd.pd_title);
				else if (abort_process == false)
				{
					prstatus.Text = "Duplicate delete process has been completed";
					MessageBox.Show("Duplicate delete process has been completed", pd.pd_title);
				}
			}
		}

		/// <summary>
		/// If the worker is running, the handler sets abort_process and waits 500 ms before calling
		/// CancelAsync. The worker stops through the abort_process checks, not through cancellation
		/// state. The form is closed either way.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			try
			{
				if (bw != null)
				{
					if (bw.IsBusy)
					{
						abort_process = true;
						Thread.Sleep(500);
						bw.CancelAsync();
					}
					Close();
				}
				else
				{
					Close();
				}
				if (abort_process)
				{
					Close();
				}
			}
			catch { }
		}
	}

}
