/*
 * Declares a managed view of the HTML document COM interface, through which code reads a page's
 * body, title, address, referrer, domain, frames and window, and finds the element under a point.
 * ComImport with Guid binds it to the COM interface of that identifier, and TypeIdentifier lets
 * the runtime treat it as equivalent to any other declaration with the same identifier. Each
 * DispId ties a member to the dispatch ID the document uses for it.
 */
using System;
using System.Runtime.InteropServices;

namespace mshtml
{
    [ComImport]
    [TypeIdentifier]
    [Guid("332C4425-26CB-11D0-B483-00C04FD90119")]

    public interface IHTMLDocument2 : IHTMLDocument
    {
        // Properties
        [DispId(1004)]
        IHTMLElement body
        {
            [DispId(1004)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1012)]
        string title
        {
            [DispId(1012)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1012)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1019)]
        FramesCollection frames
        {
            [DispId(1019)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1027)]
        string referrer
        {
            [DispId(1027)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1025)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string url
        {
            [DispId(1025)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1025)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }

        [DispId(1029)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string domain
        {
            [DispId(1029)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1029)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1048)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string nameProp
        {
            [DispId(1048)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Takes client-area coordinates, the same frame as IHTMLEventObj.clientX and clientY in
        /// mshtml_Interop, and returns the element drawn at that point.
        /// </summary>
        [DispId(1068)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLElement elementFromPoint([In] int x, [In] int y);

        [DispId(1034)]
        IHTMLWindow2 parentWindow
        {
            [DispId(1034)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

}
