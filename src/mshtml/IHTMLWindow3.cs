/*
 * COM interop declaration that reads a window's screen position as two read-only integers.
 */
namespace mshtml
{
	using System.Runtime.InteropServices;

	[Guid("3050F4AE-98B5-11CF-BB82-00AA00BDCE0B")]
	[TypeIdentifier]
	[ComImport]
	public interface IHTMLWindow3
	{
		int screenLeft
		{
			[DispId(1170)]
			get;
		}

		int screenTop
		{
			[DispId(1171)]
			get;
		}
	}
}
