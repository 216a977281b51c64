/*
 * Declares a managed view of the browser control's COM interface, exposing the loaded document,
 * its name and address, the window handle and the host program's full path. Document comes back as
 * IDispatch for casting to IHTMLDocument2 or IHTMLDocument3 from the mshtml declarations, which
 * then lead on to elements and events.
 */
using System;

using System.Runtime.InteropServices;
using System.Reflection;

using mshtml;

namespace SHDocVw
{
    [ComImport]
    [TypeIdentifier]
    [Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E")]
    [DefaultMember("Name")]
    public interface IWebBrowser2 : IWebBrowserApp, IWebBrowser
    {
        // Properties
        [DispId(203)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Document
        {
            [DispId(203)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        string LocationName
        {
            [DispId(210)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        string LocationURL
        {
            [DispId(211)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(-515)]
        int HWND
        {
            [DispId(-515)]
            get;
        }

        string FullName
        {
            [DispId(400)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

    [ComImport]
    [TypeIdentifier]
    [Guid("0002DF05-0000-0000-C000-000000000046")]
    public interface IWebBrowserApp
    {
    }

    [ComImport]
    [TypeIdentifier]
    [Guid("EAB22AC1-30C1-11CF-A7EB-0000C05BAE0B")]
    public interface IWebBrowser
    {
    }

    /// <summary>
    /// Shares IWebBrowser2's Guid and declares nothing more, so a COM object cast to WebBrowser
    /// exposes exactly IWebBrowser2's members.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E")]
    public interface WebBrowser : IWebBrowser2
    {
    }
}
