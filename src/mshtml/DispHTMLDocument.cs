namespace mshtml
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Matched to the COM interface by this Guid, not by its name.
	/// </summary>
	[Guid("3050F55F-98B5-11CF-BB82-00AA00BDCE0B")]
	[TypeIdentifier]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DispHTMLDocument
	{
	}
}
