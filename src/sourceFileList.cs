/*
 * Groups scanned folders; callers give the dialog a one-item list of these.
 */
using System.Collections.Generic;

namespace zalroTec
{
	public class sourceFileList
	{
		public List<clsFolderList> FolderList { get; set; }
	}
}
