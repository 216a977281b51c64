/*
 * COM interop declaration of a browser window that adds location and document to the frame
 * collection members it inherits.
 */
namespace mshtml
{
	using System.Runtime.InteropServices;
	using System.Reflection;

	[Guid("332C4427-26CB-11D0-B483-00C04FD90119")]
	[TypeIdentifier]
	[ComImport]
	[DefaultMember("item")]
	public interface IHTMLWindow2 : IHTMLFramesCollection2
	{
		HTMLLocation location
		{
			[DispId(14)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		IHTMLDocument2 document
		{
			[DispId(1151)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
