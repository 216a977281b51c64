/*
 * Declares managed views of the HTML document's COM event source, its root and lookup methods, the
 * event object handed to handlers, single elements and element collections, so code can subscribe
 * to a page's click and mouse events and walk its elements. A handler added through
 * HTMLDocumentEvents2_Event receives an IHTMLEventObj. From that object srcElement gives an
 * IHTMLElement, whose parentElement, children, all and document lead on through the page.
 * IHTMLDocument3 lookups return an IHTMLElementCollection for enumeration or item calls.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Reflection;
using SHDocVw;

namespace mshtml
{
    /// <summary>
    /// ComEventInterface names HTMLDocumentEvents2 as the source interface, so subscribing with +=
    /// on a document COM object cast to this interface connects the handler to the document's
    /// events of that interface.
    /// </summary>
    [ComImport]
    [Guid("3050F1C5-98B5-11CF-BB82-00AA00BDCE0B")]
    [TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.HTMLDocumentEvents2_Event")]
    [ComEventInterface(typeof(HTMLDocumentEvents2), typeof(HTMLDocumentEvents2))]
    public interface HTMLDocumentEvents2_Event
    {
        event HTMLDocumentEvents2_onclickEventHandler onclick;
        event HTMLDocumentEvents2_onmousedownEventHandler onmousedown;
        event HTMLDocumentEvents2_onmouseupEventHandler onmouseup;
        event HTMLDocumentEvents2_onmouseoutEventHandler onmouseout;
        event HTMLDocumentEvents2_onmouseoverEventHandler onmouseover;
    }

    /// <summary>
    /// InterfaceIsIDispatch means the document calls these methods through IDispatch by dispatch
    /// ID, so each DispId, not the method name, decides which method an event reaches. PreserveSig
    /// keeps each declared signature as is, so onclick's bool is passed back as the method's own
    /// result.
    /// </summary>
    [Guid("3050F613-98B5-11CF-BB82-00AA00BDCE0B")]
    [TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface HTMLDocumentEvents2
    {
        [DispId(-600)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        bool onclick([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(-605)]
        void onmousedown([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

        [DispId(-607)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void onmouseup([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(-2147418103)]
        void onmouseout([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

        [DispId(-2147418104)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void onmouseover([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    }

    /// <summary>
    /// Each delegate's parameter and return type match the same-named method of
    /// HTMLDocumentEvents2, and the TypeIdentifier scope and name let it stand in for the delegate
    /// of that name from any other declaration.
    /// </summary>
    [TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.HTMLDocumentEvents2_onclickEventHandler")]
    // onclick
    public delegate bool HTMLDocumentEvents2_onclickEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.HTMLDocumentEvents2_onmousedownEventHandler")]
    // onmousedown
    public delegate void HTMLDocumentEvents2_onmousedownEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.HTMLDocumentEvents2_onmouseoutEventHandler")]
    // onmouseout
    public delegate void HTMLDocumentEvents2_onmouseoutEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.HTMLDocumentEvents2_onmouseoverEventHandler")]
    // onmouseover
    public delegate void HTMLDocumentEvents2_onmouseoverEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    [TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.HTMLDocumentEvents2_onmouseupEventHandler")]
    // onmouseup
    public delegate void HTMLDocumentEvents2_onmouseupEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    
//============================================ IHTMLDocument3====================
    [Guid("3050F485-98B5-11CF-BB82-00AA00BDCE0B")]
    [ComImport]
    [TypeIdentifier]
    public interface IHTMLDocument3
    {
        // Properties
          [DispId(1075)]
        IHTMLElement documentElement
        {
            [DispId(1075)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns the elements whose name attribute equals v; getElementsByTagName below does the
        /// same by tag, and both return a collection that may be empty.
        /// </summary>
        [DispId(1086)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLElementCollection getElementsByName([In][MarshalAs(UnmanagedType.BStr)] string v);
        [DispId(1087)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLElementCollection getElementsByTagName([In][MarshalAs(UnmanagedType.BStr)] string v);
    }

    //------------- IHTMLEventObj --------------------------

    [Guid("3050F32D-98B5-11CF-BB82-00AA00BDCE0B")]
    [ComImport]
    [TypeIdentifier]
    public interface IHTMLEventObj
    {
        /// <summary>
        /// The element the event started on, before it bubbles to its ancestors.
        /// </summary>
        [DispId(1001)]
        IHTMLElement srcElement
        {
            [DispId(1001)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Setting it to false cancels the browser's default action for the event; setting
        /// cancelBubble to true stops the event from reaching parent elements' handlers.
        /// </summary>
        [DispId(1007)]
        object returnValue
        {
            [DispId(1007)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(1007)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(1008)]
        bool cancelBubble
        {
            [DispId(1008)]
            get;
            [DispId(1008)]
            [param: In]
            set;
        }

        /// <summary>
        /// x and y are measured from the event element's positioned parent, while clientX and
        /// clientY below are measured from the window's client area, the frame of reference
        /// IHTMLDocument2.elementFromPoint takes.
        /// </summary>
        [DispId(1005)]
        int x
        {
            [DispId(1005)]
            get;
        }

        [DispId(1006)]
        int y
        {
            [DispId(1006)]
            get;
        }

        [DispId(1020)]
        int clientX
        {
            [DispId(1020)]
            get;
        }

        [DispId(1021)]
        int clientY
        {
            [DispId(1021)]
            get;
        }
    }

//------------------ IHTMLElement ------------------

    [ComImport]
    [Guid("3050F1FF-98B5-11CF-BB82-00AA00BDCE0B")]
    [TypeIdentifier]
    public interface IHTMLElement
    {
        /// <summary>
        /// Returns the attribute's VARIANT value as dynamic, so callers test or convert the result
        /// themselves; lFlags defaults to 0.
        /// </summary>
        [DispId(-2147417610)]
        [return: MarshalAs(UnmanagedType.Struct)]
        dynamic getAttribute([In][MarshalAs(UnmanagedType.BStr)] string strAttributeName, [In] int lFlags = 0);

        [DispId(-2147417111)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string className
        {
            [DispId(-2147417111)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(-2147417111)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(-2147417110)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string id
        {
            [DispId(-2147417110)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(-2147417110)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(-2147417108)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string tagName
        {
            [DispId(-2147417108)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Walking parentElement upward reaches the root element, whose parent comes back as null,
        /// so such a loop needs a null check to stop.
        /// </summary>
        [DispId(-2147418104)]
        IHTMLElement parentElement
        {
            [DispId(-2147418104)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(-2147418038)]
        IHTMLStyle style
        {
            [DispId(-2147418038)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Returned as IDispatch; cast it to IHTMLDocument2 or IHTMLDocument3 to reach the owning
        /// document's members.
        /// </summary>
        [DispId(-2147417094)]
        object document
        {
            [DispId(-2147417094)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(-2147417093)]
        void scrollIntoView([In][Optional][MarshalAs(UnmanagedType.Struct)] object varargStart);

        [DispId(-2147417086)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string innerHTML
        {
            [DispId(-2147417086)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(-2147417086)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(-2147417085)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string innerText
        {
            [DispId(-2147417085)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(-2147417085)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(-2147417084)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string outerHTML
        {
            [DispId(-2147417084)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(-2147417084)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Both collections come back as IDispatch typed dynamic, so their members are resolved at
        /// run time; children holds only direct child elements, while all holds every descendant.
        /// </summary>
        [DispId(-2147417075)]
        dynamic children
        {
            [DispId(-2147417075)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(-2147417074)]
        dynamic all
        {
            [DispId(-2147417074)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }

    [Guid("3050F21F-98B5-11CF-BB82-00AA00BDCE0B")]
    [ComImport]
    [DefaultMember("item")]
    [TypeIdentifier]
    public interface IHTMLElementCollection : IEnumerable
    {
        // Properties
        int length
        {
            [DispId(1500)]
            get;
            [DispId(1500)]
            [param: In]
            set;
        }

        /// <summary>
        /// The custom marshaler wraps the COM enumerator the collection returns in a .NET
        /// IEnumerator, which is what lets foreach walk the elements.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        /// <summary>
        /// With a number as name it returns the element at that position; with a string it returns
        /// the element or elements whose name or id match, and index picks among several matches.
        /// The result is IDispatch, so callers cast it to IHTMLElement or IHTMLElementCollection.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object item([In][Optional][MarshalAs(UnmanagedType.Struct)] object name, [In][Optional][MarshalAs(UnmanagedType.Struct)] object index);
    }

	
}
