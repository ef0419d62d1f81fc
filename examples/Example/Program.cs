using System;
using System.Collections.Generic;
using System.IO;
using zalroTec;

namespace Example
{
	/// <summary>
	/// Does the main window's part: lists the folders below a root and the duplicates found in
	/// them, then shows the dialog. Arguments: the root folder, then each duplicate file as a path
	/// relative to the root with backslashes, such as Inbox\Sub\b.eml.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			string root = args[0];
			List<clsFolderList> folders = new List<clsFolderList>();
			foreach (string dir in Directory.GetDirectories(root, "*", SearchOption.AllDirectories))
			{
				string path = root + "\\" + dir.Substring(root.Length + 1).Replace(Path.DirectorySeparatorChar, '\\');
				folders.Add(new clsFolderList { FullPath = path, folderInfo = path, duplicateItems = new List<DuplicateItems>() });
			}
			for (int i = 1; i < args.Length; i++)
			{
				string file = root + "\\" + args[i];
				string folder = file.Substring(0, file.LastIndexOf('\\'));
				folders.Find(f => f.folderInfo == folder).duplicateItems.Add(new DuplicateItems { messageInfo = file });
			}
			RemoveDuplicateItems form = new RemoveDuplicateItems();
			form.EMLFilePath = root;
			form.FolderList = folders;
			form.sourceFileListData = new List<sourceFileList> { new sourceFileList { FolderList = folders } };
			form.pd = new vsoftware_comman_api.Product { pd_title = "Duplicate Remover" };
			// No licence can be had here, so the example runs the Demo edition.
			form.SoftwareAs = "Demo";
			form.ShowDialog();
		}
	}
}
