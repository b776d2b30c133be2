namespace MyLibrary
{
	public class MyDataType
	{
		/// <summary>
		/// Where a button sends its message: its parent, or the object tagged "Manager".
		/// </summary>
		public enum EnumBtnTarget
		{
			Parent,
			Manager,
		}
	}
}
