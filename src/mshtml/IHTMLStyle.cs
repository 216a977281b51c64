/*
 * COM interop declaration that reads and writes an element's inline background colour and border.
 */
namespace mshtml
{
	using System.Runtime.InteropServices;

	[Guid("3050F25E-98B5-11CF-BB82-00AA00BDCE0B")]
	[TypeIdentifier]
	[ComImport]
	public interface IHTMLStyle
	{
		/// <summary>
		/// This property is typed dynamic and marshalled as a VARIANT, so callers must handle
		/// whatever VARIANT type comes back.
		/// </summary>
		dynamic backgroundColor
		{
			[DispId(-501)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(-501)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		string border
		{
			[DispId(-2147413063)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(-2147413063)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
	}
}
