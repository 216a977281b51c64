namespace mshtml
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Declares no members, so it serves only to cast to or test for.
	/// </summary>
	[Guid("3050F1F7-98B5-11CF-BB82-00AA00BDCE0B")]
	[TypeIdentifier]
	[ComImport]
	public interface IHTMLFormElement
	{
	}
}
