namespace mshtml
{
	using System.Runtime.InteropServices;
	using System.Reflection;

	/// <summary>
	/// DefaultMember makes item the member a late-bound index call reaches.
	/// </summary>
	[Guid("332C4426-26CB-11D0-B483-00C04FD90119")]
	[TypeIdentifier]
	[ComImport]
	[DefaultMember("item")]
	public interface FramesCollection : IHTMLFramesCollection2
	{
	}
}
