/*
 * Drives the duplicate-removal dialog against a fresh temporary folder for each test. AddFolder
 * and AddFile build the files on disk along with the clsFolderList entries the dialog reads. Open
 * fills the form's properties as the main window does and shows it, and Start clicks the Start
 * button while a timer closes every other form. Each test then checks the disk through Files, the
 * folder entries, the status label and the captions recorded in closed. Parallel runs are off
 * because Start closes every open form except this test's dialog, so it would also close another
 * test's dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace zalroTec.Tests
{
	/// <summary>
	/// Drives the dialog as the main window fills it. Paths below the temporary root use
	/// backslashes, as on Windows; MONO_IOMAP=all lets Mono take them.
	/// </summary>
	public class RemoveDuplicateItemsTests : IDisposable
	{
		/// <summary>
		/// xUnit builds one instance per test, so each test gets its own root and never sees
		/// another test's files.
		/// </summary>
		private readonly string root = Path.Combine(Path.GetTempPath(), "rdi" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// The same list is handed to the form in Open, so tests read the TreeNode and
		/// duplicateItems values the dialog writes back.
		/// </summary>
		private readonly List<clsFolderList> folders = new List<clsFolderList>();
		// Captions of the forms, such as the completion message, that the timer closed.
		private readonly List<string> closed = new List<string>();
		private RemoveDuplicateItems form;

		public RemoveDuplicateItemsTests()
		{
			Directory.CreateDirectory(root);
		}

		public void Dispose()
		{
			// Every test calls Open first, because form is disposed here without a null check.
			form.Dispose();
			Directory.Delete(root, true);
		}

		private string AddFile(string relative)
		{
			// Paths are joined with backslashes, matching the paths the main window builds.
			string path = root + "\\" + relative;
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			// Each file's content is its own relative path.
			File.WriteAllText(path, relative);
			return path;
		}

		private clsFolderList AddFolder(string relative, params string[] duplicates)
		{
			string path = root + "\\" + relative;
			Directory.CreateDirectory(path);
			// FullPath and folderInfo hold the same full path, as the main window sets them.
			clsFolderList folder = new clsFolderList { FullPath = path, folderInfo = path, duplicateItems = new List<DuplicateItems>() };
			foreach (string name in duplicates)
				folder.duplicateItems.Add(new DuplicateItems { messageInfo = AddFile(relative + "\\" + name) });
			// The list keeps call order, and the first folder added fixes which top-level node
			// comes first in the tree.
			folders.Add(folder);
			return folder;
		}

		private void Open(string edition = "Full", string emlFilePath = null)
		{
			form = new RemoveDuplicateItems();
			// A test can point the dialog at a root other than the one on disk, as the
			// missing-root test does.
			form.EMLFilePath = emlFilePath ?? root;
			form.FolderList = folders;
			form.sourceFileListData = new List<sourceFileList> { new sourceFileList { FolderList = folders } };
			form.pd = new vsoftware_comman_api.Product { pd_title = "Duplicate Remover" };
			// Defaults to Full; Demo makes Start show BuyNowOffers instead of touching files.
			form.SoftwareAs = edition;
			form.Show();
		}

		private T Get<T>(string name) where T : Control
		{
			// Searches nested containers too, and throws if no control has that name.
			return (T)form.Controls.Find(name, true)[0];
		}

		// The files in a folder and in its _deletedItems, relative to it.
		private string[] Files(string relative)
		{
			// Converts to the platform separator for Directory.GetFiles; the results are turned
			// back into backslash paths.
			string folder = Path.Combine(root, relative.Replace('\\', Path.DirectorySeparatorChar));
			// Keeps files directly in the folder plus those under its _deletedItems, and drops
			// files in other subfolders, so Inbox's result excludes Sub\c.eml.
			return Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
				.Select(f => f.Substring(folder.Length + 1).Replace(Path.DirectorySeparatorChar, '\\'))
				.Where(f => !f.Contains("\\") || f.StartsWith("_deletedItems\\")).OrderBy(f => f).ToArray();
		}

		/// <summary>
		/// Clicks Start while a timer closes every other form that opens, such as the modal
		/// completion message, and runs onTick on each tick.
		/// </summary>
		private void Start(Action onTick = null)
		{
			// This is the Windows Forms timer, so it ticks only while a message loop runs inside
			// the click, for example a modal message box's loop.
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				// ToList copies the forms first, because closing a form changes
				// Application.OpenForms during the loop.
				foreach (Form other in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
				{
					// Records entries such as "MessageBoxForm: Duplicate Remover", which tests
					// match exactly.
					closed.Add(other.GetType().Name + ": " + other.Text);
					other.Close();
				}
				if (onTick != null)
					onTick();
			};
			timer.Start();
			Get<Button>("button1").PerformClick();
			// Stopped once the click returns, so it cannot close forms later in the test.
			timer.Stop();
		}

		[Fact]
		public void Load_BuildsNestedCheckedTreeWithFolderIcons()
		{
			AddFolder("Inbox\\Sub\\Deep");
			AddFolder("Calendar");
			AddFolder("Deleted Items");
			AddFolder("Inbox\\Projects");
			Open();
			TreeView tree = Get<TreeView>("treeView1");

			TreeNode main = tree.Nodes.Cast<TreeNode>().Single();
			Assert.Equal(root, main.Text);
			Assert.Equal(new[] { "Inbox", "Calendar", "Deleted Items" }, main.Nodes.Cast<TreeNode>().Select(n => n.Text));
			Assert.Equal(new[] { 5, 1, 3 }, main.Nodes.Cast<TreeNode>().Select(n => n.ImageIndex));
			TreeNode inbox = main.Nodes[0];
			Assert.Equal(new[] { "Sub", "Projects" }, inbox.Nodes.Cast<TreeNode>().Select(n => n.Text));
			TreeNode deep = inbox.Nodes[0].Nodes.Cast<TreeNode>().Single();
			Assert.Equal("Deep", deep.Text);
			Assert.Equal(10, deep.ImageIndex);
			// folders[0] is Inbox\Sub\Deep, and the dialog stores its node back into that entry.
			Assert.Same(deep, folders[0].TreeNode);
			Assert.True(main.Checked && inbox.Checked && inbox.Nodes[0].Checked && deep.Checked && inbox.Nodes[1].Checked);
			Assert.True(inbox.IsExpanded && inbox.Nodes[0].IsExpanded);
		}

		[Fact]
		public void CheckingANode_SetsAllItsDescendants()
		{
			AddFolder("Inbox\\Sub\\Deep");
			AddFolder("Calendar");
			Open();
			TreeNode main = Get<TreeView>("treeView1").Nodes[0];
			TreeNode inbox = main.Nodes[0];
			TreeNode deep = inbox.Nodes[0].Nodes[0];

			// Setting Checked in code raises the tree's check event too, so the cascade happens
			// without a click.
			inbox.Checked = false;
			Assert.False(inbox.Nodes[0].Checked || deep.Checked);
			// Siblings are untouched: unchecking Inbox leaves Calendar checked.
			Assert.True(main.Nodes[1].Checked);
			inbox.Checked = true;
			Assert.True(inbox.Nodes[0].Checked && deep.Checked);
		}

		[Fact]
		public void StartWithMove_MovesDuplicatesIntoDeletedItemsThenButtonCloses()
		{
			clsFolderList inbox = AddFolder("Inbox", "a.eml", "b.eml");
			AddFolder("Inbox\\Sub", "c.eml");
			AddFile("Inbox\\keep.eml");
			// An existing b.eml in _deletedItems forces the moved duplicate onto a new name: one
			// to eight hex digits, an underscore, then b.eml.
			AddFile("Inbox\\_deletedItems\\b.eml");
			Open();

			Start();

			// keep.eml is not listed as a duplicate, so it stays; Sub's c.eml goes to Sub's own
			// _deletedItems.
			Assert.Equal(new[] { "_deletedItems\\a.eml", "_deletedItems\\b.eml", "keep.eml" }, Files("Inbox").Where(f => !f.EndsWith("_b.eml")));
			Assert.Matches("^_deletedItems\\\\[0-9A-F]{1,8}_b\\.eml$", Files("Inbox").Single(f => f.EndsWith("_b.eml")));
			Assert.Equal(new[] { "_deletedItems\\c.eml" }, Files("Inbox\\Sub"));
			Assert.Null(inbox.duplicateItems);
			Assert.Equal("Duplicate delete process has been completed", Get<Label>("prstatus").Text);
			Assert.Contains("MessageBoxForm: Duplicate Remover", closed);
			Button button1 = Get<Button>("button1");
			Assert.Equal("Completed", button1.Text);
			// After a finished run, the button reads Completed and closes the dialog.
			button1.PerformClick();
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void StartWithDelete_DeletesDuplicatesAndSkipsOneAlreadyGone()
		{
			clsFolderList inbox = AddFolder("Inbox", "gone.eml", "a.eml");
			AddFolder("Calendar", "c.eml");
			AddFile("Inbox\\keep.eml");
			// Removing the first duplicate beforehand checks that a missing file does not stop the
			// run.
			File.Delete(inbox.duplicateItems[0].messageInfo);
			Open();
			// radioButton3 selects deletion, so nothing lands in _deletedItems.
			Get<RadioButton>("radioButton3").Checked = true;

			Start();

			Assert.Equal(new[] { "keep.eml" }, Files("Inbox"));
			Assert.Empty(Files("Calendar"));
			Assert.Equal("Completed", Get<Button>("button1").Text);
		}

		[Fact]
		public void StartWithMissingRoot_TouchesNothingAndStillCompletes()
		{
			AddFolder("Inbox", "a.eml");
			// The root no longer matches the folders on disk, so the run changes nothing and only
			// shows the completion message.
			Open(emlFilePath: root + "\\missing");

			Start();

			Assert.Equal(new[] { "a.eml" }, Files("Inbox"));
			Assert.NotNull(folders[0].duplicateItems);
			Assert.Equal(new[] { "MessageBoxForm: Duplicate Remover" }, closed);
		}

		[Fact]
		public void StartInDemo_ShowsPurchaseOfferAndTouchesNothing()
		{
			AddFolder("Inbox", "a.eml");
			Open("Demo");

			Start();

			Assert.Equal(new[] { "BuyNowOffers: Duplicate Remover" }, closed);
			Assert.Equal(new[] { "a.eml" }, Files("Inbox"));
			Assert.NotEqual("Completed", Get<Button>("button1").Text);
		}

		[Fact]
		public void Cancel_WithoutRun_ClosesDialog()
		{
			Open();
			Get<Button>("button3").PerformClick();
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void Cancel_DuringRun_StopsAfterCurrentFileAndClosesDialog()
		{
			// 2000 files keep the run going long enough for a tick to see the status text and
			// click Cancel.
			clsFolderList inbox = AddFolder("Inbox", Enumerable.Range(0, 2000).Select(i => i + ".eml").ToArray());
			Open();
			Get<RadioButton>("radioButton3").Checked = true;
			Label status = Get<Label>("prstatus");
			bool clicked = false;

			Start(delegate
			{
				// clicked keeps later ticks from pressing Cancel again.
				if (!clicked && status.Text.StartsWith("Please wait removing duplicate items"))
				{
					clicked = true;
					Get<Button>("button3").PerformClick();
				}
			});

			Assert.True(clicked);
			Assert.True(form.IsDisposed);
			Assert.NotEmpty(Files("Inbox"));
			// All 2000 entries remain, so Cancel ended the run before it finished and before the
			// list was cleared.
			Assert.Equal(2000, inbox.duplicateItems.Count);
		}
	}
}
