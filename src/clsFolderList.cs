using System.Collections.Generic;
using System.Windows.Forms;

namespace zalroTec
{
	/// <summary>
	/// One scanned folder: FullPath and TreeNode place it in the tree, folderInfo and
	/// duplicateItems tell the worker where its duplicates are.
	/// </summary>
	public class clsFolderList
	{
		public string FullPath { get; set; }
		public TreeNode TreeNode { get; set; }
		public string folderInfo { get; set; }
		public List<DuplicateItems> duplicateItems { get; set; }
	}
}
