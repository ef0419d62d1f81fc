namespace zalroTec
{
	public class DuplicateItems
	{
		/// <summary>The duplicate file's path.</summary>
		public string messageInfo { get; set; }
	}
}
