namespace mshtml
{
	using System.Runtime.InteropServices;

	[Guid("3050F513-98B5-11CF-BB82-00AA00BDCE0B")]
	[TypeIdentifier]
	[ComImport]
	public interface HTMLFrameElement
	{
		IHTMLWindow2 contentWindow
		{
			// Calls go by this dispatch id, so it must stay as IE declares it.
			[DispId(-2147414088)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
