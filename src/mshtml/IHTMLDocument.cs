namespace mshtml
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// An embedded interop type: the Guid, not the name, makes it IE's interface.
	/// </summary>
	[Guid("626FC520-A41E-11CF-A731-00A0C9082637")]
	[TypeIdentifier]
	[ComImport]
	public interface IHTMLDocument
	{
	}
}
