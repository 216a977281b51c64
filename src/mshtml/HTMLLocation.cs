namespace mshtml
{
	using System.Runtime.InteropServices;

	[Guid("163BB1E0-6E00-11CF-837A-48DC04C10000")]
	[TypeIdentifier]
	[ComImport]
	public interface HTMLLocation
	{
		string href
		{
			// Dispatch id 0 is DISPID_VALUE, so href is the location's default value.
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
	}
}
