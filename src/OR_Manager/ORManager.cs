#pragma warning disable 1591
namespace TALROREL
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using mshtml; 
    using System.IO;
    using HtmlAgilityPack;
    using SHDocVw;
    using System.Xml;
    using HtmlDocument = HtmlAgilityPack.HtmlDocument;

    public partial class ORManager : Form
    {
        private IHTMLElement gblele;
        private mshtml.IHTMLFormElement objFormElem;
        private XmlElement xmlDocEle;
        private ImageList imglst;
        private List<nint> hwnd = new List<nint>();
        private mshtml.IHTMLDocument2 objCurrentDoc;
        private string strLocName;
        private string strLocURL;
        private string strBorder = "";
        private TreeNode ndTestObj;
        private string strObjUniq = "";
        private string strXPath;
        private string strSystemXPath;
        private TreeNode NodeToBeDeleted;
        private string strOpenFileName;
        private const int SW_SHOWNOACTIVATE = 4;
        private const int HWND_TOPMOST = -1;
        private const uint SWP_NOACTIVATE = 0x0010;
        private bool blnEvtOccurred;
        private List<IHTMLDocument2> objLstDoc = new List<IHTMLDocument2>();
        private List<IHTMLElement> objElements = new List<IHTMLElement>();
        private List<IHTMLElement> objAllFrameVar = new List<IHTMLElement>();
        private List<IHTMLDocument2> objAllBrowserInst = new List<IHTMLDocument2>();
        private List<HTMLDocumentEvents2_Event> objLstEvt = new List<HTMLDocumentEvents2_Event>();

        private XmlDocument objXMLDoc = new XmlDocument();
        private string strObjectName = "";
        private Dictionary<string, string> dicObjAttrs = new Dictionary<string, string>();
        [DllImport("user32.dll")]
        private static extern bool EnableWindow(nint hWnd, bool enable);

        [DllImport("user32.dll")]
        static extern bool SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        [DllImport("user32.dll")]
        static extern bool ShowWindow(nint hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        static extern nint GetForegroundWindow();

        [DllImport("User32.dll")]
        static extern nint GetDC(nint hwnd);

        [DllImportAttribute("User32.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern void ReleaseDC(nint dc);

        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(nint hWnd);


        public ORManager()
        {
            InitializeComponent();
            // Cleared in OnFormClosing once a close goes ahead.
            Program.isORManagerOpen = true;
            // Shift+Escape is the key HotKeyManager_HotKeyPressed handles to leave pick mode
            // without adding an element.
            HotKeyManager.RegisterHotKey(Keys.Escape, KeyModifiers.Shift);
            xmlDocEle = objXMLDoc.CreateElement("TestObjects");
            objXMLDoc.AppendChild(xmlDocEle);

            // The image order defines the ImageIndex values used throughout: 0 page, 6 frame, 11
            // root, 12 radio, and the rest are element types set in AddElement. Indices 0, 6 and
            // 11 also act as node-kind tests in selection, renaming and drag and drop, so changing
            // the order means updating those checks. Files are loaded from the working directory,
            // and a missing file makes the constructor throw.
            imglst = new ImageList();
            imglst.Images.Add(new Bitmap(@"9.ico"));
            imglst.Images.Add(new Bitmap(@"10.ico"));
            imglst.Images.Add(new Bitmap(@"11.ico"));
            imglst.Images.Add(new Bitmap(@"12.ico"));
            imglst.Images.Add(new Bitmap(@"13.ico"));
            imglst.Images.Add(new Bitmap(@"14.ico"));
            imglst.Images.Add(new Bitmap(@"15.ico"));
            imglst.Images.Add(new Bitmap(@"16.ico"));
            imglst.Images.Add(new Bitmap(@"17.ico"));
            imglst.Images.Add(new Bitmap(@"18.ico"));
            imglst.Images.Add(new Bitmap(@"19.ico"));
            imglst.Images.Add(new Bitmap(@"8.ico"));
            imglst.Images.Add(new Bitmap(@"radio.ico"));
            trepropTreeView.ImageList = imglst;
            // Fills the browser lists before anything is picked.
            ReturnDocObj();
            ndTestObj = new TreeNode();

            ndTestObj.Text = "TestObjects";
            ndTestObj.ForeColor = Color.Black;
            ndTestObj.BackColor = Color.White;
            ndTestObj.ImageIndex = 11;
            ndTestObj.SelectedImageIndex = 11;
            trepropTreeView.Nodes.Add(ndTestObj);
        }

        private void toolstAdd_Click(object sender, EventArgs e)
        {
            // Remove-then-add keeps one subscription across repeated clicks. The handler
            // unsubscribes itself when pick mode ends.
            HotKeyManager.HotKeyPressed -= new EventHandler<HotKeyEventArgs>(HotKeyManager_HotKeyPressed);
            HotKeyManager.HotKeyPressed += new EventHandler<HotKeyEventArgs>(HotKeyManager_HotKeyPressed);
            blnEvtOccurred = false;
            objLstEvt.Clear();
            ReturnDocObj();
            if (objLstDoc.Count == 0)
            {
                MessageBox.Show("No Browser session is available. Please open the browser and then select add.", "No Browser available", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                WindowState = FormWindowState.Normal;
                SetForegroundWindow(this.Handle);
                WindowState = FormWindowState.Normal;
                return;
            }

            foreach (IHTMLDocument2 m in objLstDoc)
            {
                // Event sources are the top document, the documents of its iframes, and (through
                // addinnerframe) the documents of nested frames.
                objLstEvt.Add((HTMLDocumentEvents2_Event)m);
                IHTMLElementCollection frames = ((mshtml.IHTMLDocument3)m).getElementsByTagName("iframe");

                foreach (IHTMLElement el in frames)
                {
                    HTMLFrameElement webBrowser = (HTMLFrameElement)el;
                    DispHTMLDocument doc = (DispHTMLDocument)((IWebBrowser2)webBrowser).Document;
                    objLstEvt.Add((HTMLDocumentEvents2_Event)doc);
                }

                if (m.frames.length != 0)
                {
                    addinnerframe(m);
                }
            }
            InspectMe();
        }

        private void InspectMe()
        {
            // Pick mode: the form is minimized and input to every Internet Explorer window is
            // disabled, so the click that picks an element does not act on the page.
            WindowState = FormWindowState.Minimized;
            foreach (var item in hwnd)
            {
                EnableWindow(item, false);
            }
            // Removing before adding leaves each document with exactly one subscription to each
            // handler, even when Add is clicked repeatedly.
            foreach (HTMLDocumentEvents2_Event evt in objLstEvt)
            {
                evt.onclick -= new HTMLDocumentEvents2_onclickEventHandler(iFrameEvent_onclick);
                evt.onmouseup -= new HTMLDocumentEvents2_onmouseupEventHandler(MainWindow_onmouseup);
                // These handlers cancel the page's own click and mouse-up handling while picking.
                evt.onclick += new HTMLDocumentEvents2_onclickEventHandler(iFrameEvent_onclick);
                evt.onmouseup += new HTMLDocumentEvents2_onmouseupEventHandler(MainWindow_onmouseup);
            }
            // The same remove-then-add pattern keeps a single subscription on MouseHook.
            MouseHook.MouseAction -= new EventHandler(MouseHook_MouseAction);
            MouseHook.MouseAction += new EventHandler(MouseHook_MouseAction);
            MouseHook.Start();
        }

        /// <summary>
        /// Leaves pick mode without picking anything: undoes each step of InspectMe and brings the
        /// form back.
        /// </summary>
        private void HotKeyManager_HotKeyPressed(object sender, HotKeyEventArgs e)
        {
            MouseHook.MouseAction -= new EventHandler(MouseHook_MouseAction);
            MouseHook.Stop();
            foreach (var item in hwnd)
            {
                EnableWindow(item, true);
            }
            RemovePickHandlers();
            HotKeyManager.HotKeyPressed -= new EventHandler<HotKeyEventArgs>(HotKeyManager_HotKeyPressed);
            EnableWind();
        }

        // Takes the click-cancelling handlers of pick mode off the pages.
        private void RemovePickHandlers()
        {
            foreach (HTMLDocumentEvents2_Event evt in objLstEvt)
            {
                evt.onclick -= new HTMLDocumentEvents2_onclickEventHandler(iFrameEvent_onclick);
                evt.onmouseup -= new HTMLDocumentEvents2_onmouseupEventHandler(MainWindow_onmouseup);
            }
        }
        private void MouseHook_MouseAction(object sender, EventArgs e)
        {
            // The first mouse action ends pick mode. The hook is detached and the browser windows
            // are re-enabled before the element under the cursor is looked up.
            MouseHook.MouseAction -= new EventHandler(MouseHook_MouseAction);
            MouseHook.Stop();
            WindowState = FormWindowState.Normal;
            System.Threading.Thread.Sleep(1000);
            foreach (var item in hwnd)
            {
                EnableWindow(item, true);
            }

            IHTMLElement point = null;
            foreach (IHTMLDocument2 doc in objLstDoc)
            {
                // Cursor.Position is in screen coordinates. The first document with an element
                // under that point wins.
                point = getElement(doc, Cursor.Position.X, Cursor.Position.Y);
                if (point != null)
                {
                    break;
                }
            }
            // Click cancelling ends here as well, so pages behave normally again even when nothing
            // was found.
            RemovePickHandlers();
            HotKeyManager.HotKeyPressed -= new EventHandler<HotKeyEventArgs>(HotKeyManager_HotKeyPressed);
            if (point == null)
            {
                MessageBox.Show("Error occurred!!! Object could not be added", "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            gblele = point;
            // The border is saved before any highlighting so ORManager_Activated can restore it.
            strBorder = gblele.style.border;
            EvaluateElement(ref point);
            SetText(point);

        }


        private void addinnerframe(IHTMLDocument2 itm)
        {
            FramesCollection frames = itm.frames;
            // Walks all frames depth-first. A frame whose document cannot be read is skipped, and
            // the loop continues with the next one.
            for (int i = 0; i < frames.length; i++)
            {
                IHTMLWindow2 win = (IHTMLWindow2)frames.item(i);
                try
                {
                    IHTMLDocument2 frameDoc = win.document;
                    IHTMLElementCollection frame2 = ((mshtml.IHTMLDocument3)frameDoc).getElementsByTagName("iframe");

                    foreach (IHTMLElement el in frame2)
                    {
                        HTMLFrameElement webBrowser = (HTMLFrameElement)el;
                        DispHTMLDocument doc = (DispHTMLDocument)((IWebBrowser2)webBrowser).Document;
                        objLstEvt.Add((HTMLDocumentEvents2_Event)doc);
                    }
                    // Iframe documents inside each frame are added too, then the frame's own
                    // frames are visited.
                    objLstEvt.Add((HTMLDocumentEvents2_Event)frameDoc);
                    addinnerframe(frameDoc);
                }
                catch (Exception)
                {
                }
            }
        }

        private Boolean iEvent_onclick(IHTMLEventObj e)
        {
            return false;
        }

        /// <summary>
        /// Stores the element and its current border before highlighting, so the border can be
        /// restored.
        /// </summary>
        private void iEvent_onmouseover(IHTMLEventObj e)
        {
            gblele = e.srcElement;
            strBorder = gblele.style.border;

            HighlightText(gblele, e);
        }

        /// <summary>
        /// Shows the form without taking focus and places it above all non-topmost windows.
        /// Failures are ignored.
        /// </summary>
        public static void ShowInactiveTopmost(Form frm)
        {
            try
            {
                ShowWindow(frm.Handle, SW_SHOWNOACTIVATE);
                SetWindowPos(frm.Handle.ToInt32(), HWND_TOPMOST, frm.Left, frm.Top, frm.Width, frm.Height, SWP_NOACTIVATE);
            }
            catch (Exception)
            {
            }
        }

        private delegate void EnableWin();
        /// <summary>
        /// When called off the thread that owns the controls, it reruns itself on that thread
        /// through Invoke.
        /// </summary>
        private void EnableWind()
        {
            if (trepropTreeView.InvokeRequired)
            {
                EnableWin uiDlg = new EnableWin(EnableWind);
                this.Invoke(uiDlg);
            }
            else
            {
                ShowInactiveTopmost(this);
                WindowState = FormWindowState.Normal;
            }
        }

        private delegate void SetTextCallback(IHTMLElement oie);

        /// <summary>
        /// Uses the same marshalling as EnableWind. Needs dicObjAttrs freshly filled by
        /// EvaluateElement when oie is not null.
        /// </summary>
        private void SetText(IHTMLElement oie)
        {
            if (trepropTreeView.InvokeRequired)
            {
                SetTextCallback uiDlg = new SetTextCallback(SetText);
                this.Invoke(uiDlg, new object[] { oie });
            }
            else
            {
                if (oie != null)
                {
                    bool blnContains = false;
                    foreach (IHTMLDocument2 objDoc in objLstDoc)
                    {
                        // A document is taken as the element's document when its location equals
                        // the element document's url or referrer and its markup contains the
                        // element's outer HTML.
                        if (objDoc.parentWindow.location.href == ((IHTMLDocument2)oie.document).referrer ||
                            objDoc.parentWindow.location.href == ((IHTMLDocument2)oie.document).url)
                        {
                            if (((IHTMLDocument3)objDoc).documentElement.outerHTML.Contains(oie.outerHTML))
                            {
                                objCurrentDoc = objDoc;
                                blnContains = true;
                                break;
                            }
                        }
                    }

                    // Not found among top-level documents, so frames and iframes are searched
                    // next. Frames whose content cannot be read throw and are skipped. If none
                    // matches, objCurrentDoc keeps its previous value.
                    if (!blnContains)
                    {
                        foreach (var item in objAllFrameVar)
                        {
                            if (item != null)
                            {
                                try
                                {
                                    if (((HTMLFrameElement)item).contentWindow.location.href == ((IHTMLDocument2)oie.document).referrer ||
                                        ((HTMLFrameElement)item).contentWindow.location.href == ((IHTMLDocument2)oie.document).url)
                                    {
                                        if (((IHTMLDocument3)((IWebBrowser2)item).Document).documentElement.outerHTML.Contains(oie.outerHTML))
                                        {
                                            objCurrentDoc = (IHTMLDocument2)((IWebBrowser2)item).Document;
                                            break;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                    // This must run before the two entries below are added, so GetWorkingXPath
                    // tries only the element's own attributes. It reads objCurrentDoc, which the
                    // search above has just set. EvaluateElement has to run before each SetText to
                    // clear dicObjAttrs, otherwise these Add calls throw on the duplicate keys.
                    GetWorkingXPath();
                    dicObjAttrs.Add("xpath", getXPath(oie));
                    dicObjAttrs.Add("system xpath", strSystemXPath);
                    AddToXML(oie);
                }
                // This runs even for null, which is how a file opened from the menu gets its tree
                // built.
                PopulateTreeView();
            }
        }

        private void PopulateTreeView()
        {
            SetForegroundWindow(this.Handle);
            WindowState = FormWindowState.Normal;
            // The tree is rebuilt from the XML each time, so it shows the document rather than
            // earlier tree edits.
            trepropTreeView.Nodes.Clear();
            // Add testobjects node
            TreeNode ndTestObj = new TreeNode();

            ndTestObj.Text = "TestObjects";
            ndTestObj.ForeColor = Color.Black;
            ndTestObj.BackColor = Color.White;
            ndTestObj.ImageIndex = 11;
            ndTestObj.SelectedImageIndex = 11;
            trepropTreeView.Nodes.Add(ndTestObj);

            // Add inner nodes
            XmlNodeList lstPages = xmlDocEle.SelectNodes("//Page");
            if (lstPages.Count != 0)
            {
                foreach (XmlElement item in lstPages)
                {
                    // Tree labels come from strObjUniq, the name every lookup in the tree handlers
                    // goes by.
                    TreeNode pagetreeitem = AddPage(ndTestObj, item.GetAttribute("strObjUniq"));
                    foreach (XmlElement element in item.ChildNodes)
                    {
                        // Only Frame children hold a further level; every other child is an
                        // element.
                        if (element.Name.ToLower() == "frame")
                        {
                            TreeNode frametreeitem = AddFrame(pagetreeitem, element.GetAttribute("strObjUniq"));
                            foreach (XmlElement inElement in element.ChildNodes)
                            {
                                AddElement(frametreeitem, inElement.GetAttribute("strObjUniq"), inElement.Name);
                            }
                        }
                        else
                        {
                            AddElement(pagetreeitem, element.GetAttribute("strObjUniq"), element.Name);
                        }
                    }

                    trepropTreeView.ExpandAll();
                }
            }
        }

        private TreeNode AddPage(TreeNode ndTestObj, string strname)
        {
            TreeNode ndPage = new TreeNode();

            ndPage.Text = strname;
            ndPage.ForeColor = Color.Black;
            ndPage.BackColor = Color.White;
            ndPage.ImageIndex = 0;
            ndPage.SelectedImageIndex = 0;
            ndTestObj.Nodes.Add(ndPage);
            return ndPage;
        }

        private TreeNode AddFrame(TreeNode ndTestObj, string strname)
        {
            TreeNode ndFrame = new TreeNode();

            ndFrame.Text = strname;
            ndFrame.ForeColor = Color.Black;
            ndFrame.BackColor = Color.White;
            ndFrame.ImageIndex = 6;
            ndFrame.SelectedImageIndex = 6;
            ndTestObj.Nodes.Add(ndFrame);
            return ndFrame;
        }

        private void AddElement(TreeNode ndPageNode, string strname, string strQualName)
        {
            TreeNode ndLink = new TreeNode();

            ndLink.Text = strname;
            ndLink.ForeColor = Color.Black;
            ndLink.BackColor = Color.White;

            // The icon is chosen by type name, ignoring case. A type with no match leaves
            // ImageIndex unset.
            if (strQualName.ToLower() == "textbox")
            {
                ndLink.ImageIndex = 1;
                ndLink.SelectedImageIndex = 1;
            }
            if (strQualName.ToLower() == "image")
            {
                ndLink.ImageIndex = 2;
                ndLink.SelectedImageIndex = 2;
            }
            if (strQualName.ToLower() == "link")
            {
                ndLink.ImageIndex = 3;
                ndLink.SelectedImageIndex = 3;
            }
            if ((strQualName.ToLower() == "element") || (strQualName.ToLower() == "label"))
            {
                ndLink.ImageIndex = 4;
                ndLink.SelectedImageIndex = 4;
            }
            if (strQualName.ToLower() == "button")
            {
                ndLink.ImageIndex = 7;
                ndLink.SelectedImageIndex = 7;
            }
            if (strQualName.ToLower() == "combobox")
            {
                ndLink.ImageIndex = 8;
                ndLink.SelectedImageIndex = 8;
            }
            if (strQualName.ToLower() == "table")
            {
                ndLink.ImageIndex = 9;
                ndLink.SelectedImageIndex = 9;
            }
            if (strQualName.ToLower() == "checkbox")
            {
                ndLink.ImageIndex = 10;
                ndLink.SelectedImageIndex = 10;
            }
            if (strQualName.ToLower() == "radio")
            {
                ndLink.ImageIndex = 12;
                ndLink.SelectedImageIndex = 12;
            }

            ndPageNode.Nodes.Add(ndLink);
            // Selecting the node named by the last pick or rename raises AfterSelect, which fills
            // the grid for that node.
            if (strname == strObjUniq)
            {
                trepropTreeView.SelectedNode = ndLink;
            }
        }

        public string getXPath(IHTMLElement element)
        {
            string strXPath = "";
            // The document list is rebuilt on every call: top-level documents, their iframe
            // documents, and every nested frame document.
            objAllBrowserInst.Clear();
            foreach (IHTMLDocument2 doc in objLstDoc)
            {
                objAllBrowserInst.Add(doc);
                IHTMLElementCollection frames = ((mshtml.IHTMLDocument3)doc).getElementsByTagName("iframe");

                foreach (IHTMLElement el in frames)
                {
                    HTMLFrameElement webBrowser = (HTMLFrameElement)el;
                    DispHTMLDocument doc1 = (DispHTMLDocument)((IWebBrowser2)webBrowser).Document;
                    objAllBrowserInst.Add((IHTMLDocument2)doc1);
                }
                if (doc.frames.length != 0)
                {
                    addinnerframeforlocate(doc);
                }
            }

            HtmlDocument doc2 = new HtmlDocument();
            HtmlNode tmpNode = null;
            foreach (IHTMLDocument2 doc1 in objAllBrowserInst)
            {
                // The same HtmlDocument is reloaded for each browser document in turn.
                doc2.LoadHtml(((IHTMLDocument3)doc1).documentElement.outerHTML);
                HtmlNode rootNode = doc2.DocumentNode;
                if (rootNode.SelectNodes("//" + element.tagName.ToLower()) != null)
                {
                    foreach (HtmlNode node in rootNode.SelectNodes("//" + element.tagName.ToLower()))
                    {
                        // Matching ignores double quotes and case, so markup that differs only in
                        // attribute quoting or tag case still matches. Failing that, a node with
                        // the same non-empty inner HTML is taken, which may be a different node
                        // with identical content.
                        if (node.OuterHtml.Replace("\"", "").ToLower() == element.outerHTML.Replace("\"", "").ToLower())
                        {
                            tmpNode = node;
                            break;
                        }
                        else if (node.InnerHtml != null && !string.IsNullOrEmpty(element.innerHTML) && node.InnerHtml.Replace("\"", "").ToLower() == element.innerHTML.Replace("\"", "").ToLower())
                        {
                            tmpNode = node;
                            break;
                        }
                    }

                    if (tmpNode != null)
                    {
                        // Each attribute of the matched node is tried, first as an exact match and
                        // then with contains(). A candidate is accepted when the first node it
                        // selects in document order is this node, so it need not match this node
                        // alone.
                        foreach (HtmlAttribute attr in tmpNode.Attributes)
                        {
                            if (attr.Name != null || attr.Value != null)
                            {
                                if (attr.Name != "" || attr.Value != "")
                                {
                                    if (rootNode.SelectSingleNode("//" + tmpNode.Name.ToLower() + "[@" + attr.Name + "=" + XPathLiteral(attr.Value) + "]").OuterHtml == tmpNode.OuterHtml)
                                    {
                                        strXPath = "//" + tmpNode.Name.ToLower() + "[@" + attr.Name + "=" + XPathLiteral(attr.Value) + "]";
                                        break;
                                    }
                                    if (rootNode.SelectSingleNode("//" + tmpNode.Name.ToLower() + "[contains(@" + attr.Name + "," + XPathLiteral(attr.Value) + ")]").OuterHtml == tmpNode.OuterHtml)
                                    {
                                        strXPath = "//" + tmpNode.Name.ToLower() + "[contains(@" + attr.Name + "," + XPathLiteral(attr.Value) + ")]";
                                        break;
                                    }
                                }
                            }
                        }
                        // Text fallback. The ?. turns a query with no result into a failed
                        // comparison instead of an exception.
                        if (strXPath == "" && tmpNode.InnerText.Length != 0)
                        {
                            if (rootNode.SelectSingleNode("//" + tmpNode.Name.ToLower() + "[text()=" + XPathLiteral(tmpNode.InnerText) + "]")?.OuterHtml == tmpNode.OuterHtml)
                            {
                                strXPath = "//" + tmpNode.Name.ToLower() + "[text()=" + XPathLiteral(tmpNode.InnerText) + "]";
                                // This break leaves the document loop, as do the ones below. The
                                // first document that holds a matching node decides the result.
                                break;
                            }
                            if (rootNode.SelectSingleNode("//" + tmpNode.Name.ToLower() + "[contains(text()," + XPathLiteral(tmpNode.InnerText) + ")]")?.OuterHtml == tmpNode.OuterHtml)
                            {
                                strXPath = "//" + tmpNode.Name.ToLower() + "[contains(text()," + XPathLiteral(tmpNode.InnerText) + ")]";
                                break;
                            }
                        }
                        if (strXPath != "")
                        {
                            break;
                        }
                        // The last resort is the node's absolute path from HtmlAgilityPack, for
                        // example /html[1]/body[1]/div[3]/a[2].
                        strXPath = tmpNode.XPath;
                        break;
                    }
                }
            }

            return strXPath;
        }

        // A value as an XPath string literal: in apostrophes, in quotes when it holds an apostrophe, joined by concat() when it holds both.
        public static string XPathLiteral(string value)
        {
            if (!value.Contains("'"))
            {
                return "'" + value + "'";
            }
            if (!value.Contains("\""))
            {
                return "\"" + value + "\"";
            }
            // Each apostrophe splits the value into separately quoted pieces. For it's "x" the
            // result is concat('it',"'",'s "x"'), which evaluates back to the original text.
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// Refreshes the browser lists, names the given element, then stores it and rebuilds the
        /// tree.
        /// </summary>
        public void saveToLocal(IHTMLElement ie)
        {
            ReturnDocObj();

            EvaluateElement(ref ie);
            SetText(ie);
        }

        private void AddToXML(IHTMLElement objEle)
        {
            Boolean blnFrame = false;
            XmlElement objPage = null;
            XmlElement objNode = null;
            IHTMLDocument2 itm = null;
            foreach (var item in objLstDoc)
            {
                // The page document is one with the same domain as the element's document, or
                // whose url equals its referrer. An element in a same-domain frame therefore
                // resolves to the top page.
                if (item.domain == ((IHTMLDocument2)objEle.document).domain || item.url == ((IHTMLDocument2)objEle.document).referrer)
                {
                    itm = item;
                    break;
                }
            }

            XmlNodeList nodelist = xmlDocEle.SelectNodes("//Page");
            if (nodelist.Count != 0)
            {
                foreach (XmlElement item in nodelist)
                {
                    // An existing Page with the same title or url, ignoring case, is reused
                    // instead of adding a duplicate.
                    if (item.GetAttribute("name").ToLower() == itm.title.ToLower() || item.GetAttribute("url").ToLower() == itm.url.ToLower())
                    {
                        blnFrame = true;
                        objPage = item;
                        break;
                    }
                }
            }

            if (!blnFrame)
            {
                objPage = objXMLDoc.CreateElement("Page");
                // The page title doubles as its display name in the tree.
                objPage.SetAttribute("strObjUniq", itm.title);
                objPage.SetAttribute("name", itm.title);
                objPage.SetAttribute("url", itm.url);
                xmlDocEle.AppendChild(objPage);
            }

            // If the title or url matches the page, the element belongs to the page itself.
            // Otherwise it goes under the frame whose content location matches its document, or
            // under the page when no frame matches.
            if (itm.title == ((IHTMLDocument2)objEle.document).title || itm.url == ((IHTMLDocument2)objEle.document).url)
            {
                objNode = objPage;
            }
            else
            {
                IHTMLElement tmpele = null;
                foreach (IHTMLElement item in objElements)
                {
                    if (item != null)
                    {
                        if (((HTMLFrameElement)item).contentWindow.location.href == ((IHTMLDocument2)objEle.document).referrer
                            || ((HTMLFrameElement)item).contentWindow.location.href == ((IHTMLDocument2)objEle.document).url)
                        {
                            tmpele = item;
                            break;
                        }
                    }
                }

                if (tmpele != null)
                {
                    blnFrame = false;
                    XmlElement objframe = null;
                    nodelist = objPage.SelectNodes("Frame");
                    if (nodelist.Count != 0)
                    {
                        foreach (XmlElement item in nodelist)
                        {
                            // Frames are told apart by src, ignoring case.
                            if (item.GetAttribute("src").ToLower() == tmpele.getAttribute("src", 0).ToLower())
                            {
                                blnFrame = true;
                                objframe = item;
                                break;
                            }
                        }
                    }

                    if (!blnFrame)
                    {
                        objframe = objXMLDoc.CreateElement("Frame");
                        objframe.SetAttribute("strObjUniq", tmpele.getAttribute("src", 0));
                        objframe.SetAttribute("src", tmpele.getAttribute("src", 0));
                        objframe.SetAttribute("name", GetAttributeValue(tmpele, "name"));
                        objframe.SetAttribute("target", GetAttributeValue(tmpele, "target"));
                        // The frame XPath is built from src. trepropTreeView_AfterSelect
                        // recomputes it the same way when showing a frame.
                        objframe.SetAttribute("xpath", "//*[@src=" + XPathLiteral(tmpele.getAttribute("src", 0)) + "]");
                        objPage.AppendChild(objframe);
                    }
                    objNode = objframe;
                }
                else
                {
                    objNode = objPage;
                }
            }

            // The type from EvaluateElement (BUTTON, LINK, TEXTBOX and so on) becomes the XML
            // element name. AddElement picks the tree icon from it, and the uniqueness check
            // searches by it.
            XmlElement objTestObjNode = objXMLDoc.CreateElement(dicObjAttrs["class name"]);

            // Names must be unique per element type within a page, including elements nested in
            // its frames. A clash appends "_1" until the name is free: Login, Login_1, Login_1_1.
            // The comparison ignores case.
            string str = ElementExistinXML(objPage, dicObjAttrs["class name"], dicObjAttrs["strObjUniq"], "strObjUniq");
            if (dicObjAttrs["strObjUniq"] != str)
            {
                Activate();
                MessageBox.Show("Element already exist. An alternate name has been set.", "Element already exist", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dicObjAttrs["strObjUniq"] = str;
                strObjUniq = str;
            }

            for (int i = 0; i < dicObjAttrs.Count; i++)
            {
                // XML attribute names cannot contain spaces, so "class name" is stored as
                // "class0x20name". The grid turns 0x20 back into a space for display and converts
                // it again when a value is edited.
                objTestObjNode.SetAttribute(dicObjAttrs.ElementAt(i).Key.Replace(" ", "0x20"), dicObjAttrs.ElementAt(i).Value);
            }

            objNode.AppendChild(objTestObjNode);
        }

        /// <summary>
        /// Returns "" when the attribute is missing or its value cannot be read as a string.
        /// </summary>
        private string GetAttributeValue(IHTMLElement ele, string strKey)
        {
            string strResult = "";

            try
            {
                strResult = ele.getAttribute(strKey, 0).ToString();
            }
            catch (Exception)
            {
                strResult = "";
            }
            return strResult;
        }

        private string getUniqueProperty(IHTMLElement item)
        {
            return strObjUniq;
        }

        /// <summary>
        /// Sets the type, the name and the property set for item. The name is taken from short
        /// text, then name, value, alt, src, then title, id and class, then long text, and failing
        /// all of those from the parent.
        /// </summary>
        private void EvaluateElement(ref IHTMLElement item)
        {
            dicObjAttrs.Clear();
            string elemnt_name = "";
            strObjUniq = "";

            if (item.tagName.ToLower() == "img")
            {
                elemnt_name = "IMAGE";
            }

            // An input's type decides its kind. Any type not listed, including text and password,
            // becomes TEXTBOX.
            if (item.tagName.ToLower() == "input")
            {
                if (GetAttributeValue(item, "type").ToLower() == "button" || GetAttributeValue(item, "type").ToLower() == "submit")
                {
                    elemnt_name = "BUTTON";
                }
                else if (GetAttributeValue(item, "type").ToLower() == "checkbox")
                {
                    elemnt_name = "CHECKBOX";
                }
                else if (GetAttributeValue(item, "type").ToLower() == "radio")
                {
                    elemnt_name = "RADIO";
                }
                else if (GetAttributeValue(item, "type").ToLower() == "image")
                {
                    elemnt_name = "IMAGE";
                }
                else
                {
                    elemnt_name = "TEXTBOX";
                }
            }

            if (item.tagName.ToLower() == "a" || item.tagName.ToLower() == "link")
            {
                elemnt_name = "LINK";

            }

            if (item.tagName.ToLower() == "button")
            {
                elemnt_name = "BUTTON";

            }

            if (item.tagName.ToLower() == "table")
            {
                elemnt_name = "TABLE";

            }

            if (item.tagName.ToLower() == "label")
            {
                elemnt_name = "LABEL";

            }

            if (item.tagName.ToLower() == "select")
            {
                elemnt_name = "COMBOBOX";
            }

            // Any tag not listed above becomes a generic ELEMENT.
            if (elemnt_name == "")
            {
                elemnt_name = "ELEMENT";
            }

            // Short visible text is the preferred name. Text of 50 or more trimmed characters is
            // passed over here and is used only at the end, when no attribute gave a name.
            if (item.innerText != null && item.innerText.Trim().Length != 0 && item.innerText.Trim().Length < 50)
            {
                strObjUniq = item.innerText;
            }
            else if (GetAttributeValue(item, "name").Trim().Length != 0)
            {
                strObjUniq = GetAttributeValue(item, "name").Trim();
            }
            else if (GetAttributeValue(item, "value").Trim().Length != 0)
            {
                strObjUniq = GetAttributeValue(item, "value").Trim();
            }
            else if (GetAttributeValue(item, "alt").Trim().Length != 0)
            {
                strObjUniq = GetAttributeValue(item, "alt").Trim();
            }
            else if (GetAttributeValue(item, "src").Trim().Length != 0)
            {
                strObjUniq = GetAttributeValue(item, "src").Trim();
            }
            // An exception here keeps whatever name was found so far and falls through to the
            // inner-text fallback.
            try
            {
                if (strObjUniq == "")
                {
                    if (GetAttributeValue(item, "title").Trim().Length != 0)
                    {
                        strObjUniq = GetAttributeValue(item, "title").Trim();
                    }
                    else if (GetAttributeValue(item, "id").Trim().Length != 0)
                    {
                        strObjUniq = item.getAttribute("id", 0).Trim();
                    }
                    else if (GetAttributeValue(item, "className").Trim().Length != 0)
                    {
                        strObjUniq = item.getAttribute("className", 0).Trim();
                    }
                    else if (GetAttributeValue(item, "class").Trim().Length != 0)
                    {
                        strObjUniq = item.getAttribute("class", 0).Trim();
                    }
                    else if (GetAttributeValue(item, "value").Trim().Length != 0)
                    {
                        strObjUniq = GetAttributeValue(item, "value").Trim();
                    }
                }
            }
            catch (Exception)
            {
            }

            // Long inner text is the last choice before moving up to the parent.
            if (strObjUniq == "" && item.innerText != null && item.innerText.Trim().Length != 0)
            {
                strObjUniq = item.innerText;
            }

            if (strObjUniq == "")
            {
                // This element gave no usable name, so retry on its parent. Each call clears
                // dicObjAttrs and strObjUniq, so only the ancestor that yields a name is recorded.
                // Because item is passed by ref, the caller's variable ends up pointing at that
                // ancestor.
                item = item.parentElement;
                EvaluateElement(ref item);
            }
            else
            {
                // Names are cut to 100 characters; for example, a 130-character text keeps its
                // first 100.
                strObjUniq = strObjUniq.Length > 100 ? strObjUniq.Substring(0, 100) : strObjUniq;
                // GetWorkingXPath walks these entries when building an XPath. strObjUniq is not a
                // page attribute, so it yields no match there.
                dicObjAttrs.Add("strObjUniq", strObjUniq);
                dicObjAttrs.Add("class name", elemnt_name);
                dicObjAttrs.Add("id", item.id);
                dicObjAttrs.Add("class", item.className);
                dicObjAttrs.Add("type", GetAttributeValue(item, "type"));
                dicObjAttrs.Add("html tag", item.tagName);
                if (elemnt_name == "IMAGE")
                {
                    dicObjAttrs.Add("file name", GetAttributeValue(item, "src").Split('/')[GetAttributeValue(item, "src").Split('/').Length - 1]);
                }
                dicObjAttrs.Add("disabled", GetAttributeValue(item, "disabled"));
                dicObjAttrs.Add("name", GetAttributeValue(item, "name"));
                dicObjAttrs.Add("maxlength", GetAttributeValue(item, "maxlength"));
                dicObjAttrs.Add("value", GetAttributeValue(item, "value"));
                dicObjAttrs.Add("alt", GetAttributeValue(item, "alt"));
                dicObjAttrs.Add("href", GetAttributeValue(item, "href"));
                dicObjAttrs.Add("src", GetAttributeValue(item, "src"));
                dicObjAttrs.Add("text", item.innerText);
                dicObjAttrs.Add("innerhtml", item.innerHTML);
                dicObjAttrs.Add("outerhtml", item.outerHTML);
            }
        }

        /// <summary>
        /// Sets strXPath and strSystemXPath. Both stay empty when no attribute picks out exactly
        /// one node.
        /// </summary>
        private string GetWorkingXPath()
        {
            strXPath = "";
            strSystemXPath = "";
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(((IHTMLDocument3)objCurrentDoc).documentElement.outerHTML);
            HtmlNode rootNode = doc.DocumentNode;
            // Entries are tried one by one in the dictionary's enumeration order. The first whose
            // value matches exactly one node in a static copy of the current document becomes the
            // working XPath. A key that is not an attribute of any node gives no match, and the
            // next entry is tried.
            for (int i = 0; i < dicObjAttrs.Count; i++)
            {
                if (dicObjAttrs.ElementAt(i).Value != null)
                {
                    if (dicObjAttrs.ElementAt(i).Value.ToString() != "")
                    {
                        try
                        {
                            if (rootNode.SelectNodes("//*[@" + dicObjAttrs.ElementAt(i).Key.Replace(" ", "") + "=" + XPathLiteral(dicObjAttrs.ElementAt(i).Value) + "]") != null)
                            {
                                if (rootNode.SelectNodes("//*[@" + dicObjAttrs.ElementAt(i).Key + "=" + XPathLiteral(dicObjAttrs.ElementAt(i).Value) + "]").Count == 1)
                                {
                                    strXPath = "//*[@" + dicObjAttrs.ElementAt(i).Key + "=" + XPathLiteral(dicObjAttrs.ElementAt(i).Value) + "]";
                                    // The system XPath is the node's absolute path with every step
                                    // turned into a descendant step: /html[1]/body[1]/div[2]
                                    // becomes //html[1]//body[1]//div[2].
                                    strSystemXPath = rootNode.SelectNodes(strXPath)[0].XPath.Replace("/", "//");
                                    break;
                                }
                            }
                        }
                        catch (Exception)
                        {
                            try
                            {
                                if (rootNode.SelectNodes("//*[" + dicObjAttrs.ElementAt(i).Key.Replace(" ", "") + "()=" + XPathLiteral(dicObjAttrs.ElementAt(i).Value) + "]").Count == 1)
                                {
                                    strXPath = "//*[" + dicObjAttrs.ElementAt(i).Key + "()=" + XPathLiteral(dicObjAttrs.ElementAt(i).Value) + "]";
                                    strSystemXPath = rootNode.SelectNodes(strXPath)[0].XPath.Replace("/", "//");
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex.Message);
                            }
                        }
                    }
                }
            }
            return strXPath;
        }

        private void HighlightText(IHTMLElement ele, IHTMLEventObj e = null)
        {
            // Blocks the calling thread for five seconds while the border shows, then restores
            // strBorder.
            ele.style.border = "thin solid LimeGreen";
            System.Threading.Thread.Sleep(5000);
            ele.style.border = strBorder;
        }

        /// <summary>
        /// Stops the event from reaching the page's own handlers further up and cancels its default
        /// action.
        /// </summary>
        private void MainWindow_onmouseup(IHTMLEventObj pEvtObj)
        {
            pEvtObj.cancelBubble = true;
            pEvtObj.returnValue = false;
        }

        /// <summary>
        /// The same cancelling, applied to clicks.
        /// </summary>
        private bool iFrameEvent_onclick(IHTMLEventObj pEvtObj)
        {
            pEvtObj.cancelBubble = true;
            pEvtObj.returnValue = false;
            return true;
        }

        /// <summary>
        /// Rebuilds the lists of Internet Explorer documents, frame elements and window handles
        /// from the windows open now.
        /// </summary>
        private void ReturnDocObj()
        {
            objElements.Clear();
            objAllFrameVar.Clear();
            SHDocVw.ShellWindows shellWindows = new SHDocVw.ShellWindows();
            objLstDoc.Clear();
            hwnd.Clear();
            string filename;
            foreach (SHDocVw.WebBrowser ie in shellWindows)
            {
                filename = System.IO.Path.GetFileNameWithoutExtension(ie.FullName).ToLower();

                // ShellWindows also lists File Explorer windows. Only windows hosted by iexplore
                // are kept.
                if (filename.Equals("iexplore"))
                {
                    objLstDoc.Add((IHTMLDocument2)ie.Document);

                    mshtml.IHTMLDocument2 tmpdoc = (IHTMLDocument2)ie.Document;
                    if (tmpdoc.frames.length != 0)
                    {
                        for (int i = 0; i < tmpdoc.frames.length; i++)
                        {
                            IHTMLElement obj = (IHTMLElement)((IHTMLDocument3)tmpdoc).getElementsByTagName("Frame").item(i);

                            try
                            {
                                // The frames collection also counts iframes, which the Frame tag
                                // lookup does not return, so item(i) can be null. The null is
                                // added before reading its document throws, and the catch skips
                                // the rest. Readers of objElements and objAllFrameVar check for
                                // null entries.
                                objElements.Add(obj);
                                objAllFrameVar.Add(obj);
                                IHTMLElementCollection frames = ((mshtml.IHTMLDocument3)((IWebBrowser2)obj).Document).getElementsByTagName("iframe");

                                foreach (IHTMLElement el in frames)
                                {
                                    objAllFrameVar.Add(el);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }

                    IHTMLElementCollection frames1 = ((mshtml.IHTMLDocument3)tmpdoc).getElementsByTagName("iframe");

                    foreach (IHTMLElement el in frames1)
                    {
                        objAllFrameVar.Add(el);
                    }
                    // hwnd keeps one entry per Internet Explorer window. The entries are used to
                    // disable and re-enable input to those windows during pick mode.
                    hwnd.Add(ie.HWND);
                    // After the loop this holds the document of the last Internet Explorer window
                    // enumerated. SetText replaces it with the document that actually contains the
                    // picked element.
                    objCurrentDoc = (IHTMLDocument2)ie.Document;
                    strLocName = ie.LocationName;
                    strLocURL = ie.LocationURL;
                }
            }
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (objXMLDoc != null)
            {
                // BaseURI is set only by loading from a file. An empty one means the repository
                // has no file yet, so the warning appears only when it holds at least one page.
                if (objXMLDoc.BaseURI.Length == 0)
                {
                    if (objXMLDoc.SelectNodes("//TestObjects/Page").Count != 0)
                    {
                        if (MessageBox.Show("You might lost unsaved data. Do you want to save it now?", "Unsaved Data", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            saveToolStripMenuItem_Click(sender, e);
                            txtObjUniqName.Text = "";
                        }
                    }
                }
                else if (objXMLDoc.OuterXml.Length != (File.ReadAllText(new Uri(objXMLDoc.BaseURI).LocalPath)).Length)
                {
                    // Reached when the stored file's text differs in length from the serialized
                    // document. That length comparison is the unsaved-changes test.
                    if (MessageBox.Show("You have unsaved data. Do you want to save it now?", "Unsaved Data", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        saveToolStripMenuItem_Click(sender, e);
                        txtObjUniqName.Text = "";
                    }
                }
            }
            dtaObjProps.Rows.Clear();
            trepropTreeView.Nodes.Clear();
            // The new document has no BaseURI, so the next Save asks for a path.
            objXMLDoc = new XmlDocument();
            xmlDocEle = objXMLDoc.CreateElement("TestObjects");
            objXMLDoc.AppendChild(xmlDocEle);
            trepropTreeView.Nodes.Add(ndTestObj);
            // The name box stays disabled until a non-root node is selected.
            txtObjUniqName.Enabled = false;
            txtObjUniqName.Text = "";
            Text = "OR Manager";
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (objXMLDoc != null)
            {
                if (objXMLDoc.BaseURI.Length == 0)
                {
                    if (objXMLDoc.SelectNodes("//TestObjects/Page").Count != 0)
                    {
                        if (MessageBox.Show("You might lost unsaved data. Do you want to save it now?", "Unsaved Data", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            saveToolStripMenuItem_Click(sender, e);
                        }
                    }
                }
                else if (objXMLDoc.OuterXml.Length != (File.ReadAllText(new Uri(objXMLDoc.BaseURI).LocalPath)).Length)
                {
                    if (MessageBox.Show("You have unsaved data. Do you want to save it now?", "Unsaved Data", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        saveToolStripMenuItem_Click(sender, e);
                    }
                }
            }

            OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                objXMLDoc = new XmlDocument();
                txtObjUniqName.Text = "";
                dtaObjProps.Rows.Clear();
                strOpenFileName = ofd.FileName;
                try
                {
                    objXMLDoc.Load(ofd.FileName);
                }
                catch (Exception)
                {
                    MessageBox.Show("Unable to open the OR at given document path.");
                    // objXMLDoc was already replaced above. The previous document is recovered
                    // through xmlDocEle, which still belongs to it.
                    objXMLDoc = xmlDocEle.OwnerDocument;
                    return;
                }
                xmlDocEle = objXMLDoc.DocumentElement;
                // null skips the element handling in SetText and only rebuilds the tree from the
                // loaded XML.
                SetText(null);
                Text = "OR Manager - [" + ofd.FileName + "]";
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveToolStripMenuItem_Click(e);
        }

        /// <summary>
        /// Returns false when the user cancels the dialog or writing fails, which lets
        /// OnFormClosing keep the form open.
        /// </summary>
        private bool saveToolStripMenuItem_Click(EventArgs e)
        {
            try
            {
                string docname = "";
                // Writing the file does not set BaseURI, so a document not opened from a file asks
                // for a path on each Save.
                if (objXMLDoc.BaseURI.Length == 0)
                {
                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    saveFileDialog1.DefaultExt = "xml";
                    saveFileDialog1.Filter = "XML Files (*.xml)|*.xml";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        docname = saveFileDialog1.FileName;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // LocalPath turns the file URI from Load into an ordinary path.
                    docname = new Uri(objXMLDoc.BaseURI).LocalPath;
                }

                string strContent = objXMLDoc.OuterXml;
                // Any "file:" and "///" are removed from the path first. An existing file at that
                // path is overwritten.
                StreamWriter strwFile = File.CreateText(docname.Replace("file:", "").Replace("///", ""));
                strwFile.Write(strContent);
                strwFile.Flush();
                strwFile.Dispose();
                Text = "OR Manager - [" + docname.Replace("file:", "").Replace("///", "") + "]";
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to save the OR at given document path.");
                return false;
            }
        }



        private void trepropTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            dtaObjProps.Rows.Clear();
            txtObjUniqName.Text = "";
            // The root is recognised by its text, which is why renaming a node to "TestObjects" is
            // refused.
            if (trepropTreeView.SelectedNode.Text != "TestObjects")
            {
                txtObjUniqName.Enabled = true;
                // A direct child of the root is a page. Its properties are shown as fixed name and
                // url rows.
                if (trepropTreeView.SelectedNode.Parent.Text == "TestObjects")
                {
                    XmlNodeList lstPages = objXMLDoc.SelectNodes("//Page");
                    XmlElement objPage = null;
                    foreach (XmlElement item in lstPages)
                    {
                        if (item.GetAttribute("strObjUniq").ToLower() == trepropTreeView.SelectedNode.Text.ToLower())
                        {
                            objPage = item;
                            break;
                        }
                    }
                    txtObjUniqName.Text = objPage.GetAttribute("strObjUniq");
                    dtaObjProps.Rows.Add("name", objPage.GetAttribute("name"));
                    dtaObjProps.Rows.Add("url", objPage.GetAttribute("url"));
                }
                else
                {
                    // ImageIndex 6 marks a frame node, so the selected node lives inside a frame.
                    if (trepropTreeView.SelectedNode.Parent.ImageIndex == 6)
                    {
                        XmlNodeList lstFrames = objXMLDoc.SelectNodes("//Frame");
                        XmlElement objFrame = null;
                        XmlElement objObj = null;
                        foreach (XmlElement item in lstFrames)
                        {
                            if (item.GetAttribute("strObjUniq").ToLower() == trepropTreeView.SelectedNode.Parent.Text.ToLower())
                            {
                                objFrame = item;
                                break;
                            }
                        }
                        lstFrames = objFrame.ChildNodes;
                        foreach (XmlElement item in lstFrames)
                        {
                            if (item.GetAttribute("strObjUniq").ToLower() == trepropTreeView.SelectedNode.Text.ToLower())
                            {
                                objObj = item;
                                break;
                            }
                        }

                        txtObjUniqName.Text = objObj.GetAttribute("strObjUniq");
                        foreach (XmlAttribute item in objObj.Attributes)
                        {
                            if (item.Name != "strObjUniq")
                            {
                                // Turns the 0x20 placeholder back into a space for display.
                                dtaObjProps.Rows.Add(item.Name.Replace("0x20", " "), item.Value);
                            }
                        }
                    }
                    else
                    {
                        // A frame node shows src, name, target and an XPath recomputed from src.
                        if (trepropTreeView.SelectedNode.ImageIndex == 6)
                        {
                            XmlNodeList lstFrames = objXMLDoc.SelectNodes("//Frame");
                            XmlElement objFrame = null;
                            foreach (XmlElement item in lstFrames)
                            {
                                if (item.GetAttribute("strObjUniq").ToLower() == trepropTreeView.SelectedNode.Text.ToLower())
                                {
                                    objFrame = item;
                                    break;
                                }
                            }
                            txtObjUniqName.Text = objFrame.GetAttribute("strObjUniq");
                            dtaObjProps.Rows.Add("src", objFrame.GetAttribute("src"));
                            dtaObjProps.Rows.Add("name", objFrame.GetAttribute("name"));
                            dtaObjProps.Rows.Add("target", objFrame.GetAttribute("target"));
                            dtaObjProps.Rows.Add("xpath", "//*[@src=" + XPathLiteral(objFrame.GetAttribute("src")) + "]");
                            return;
                        }
                        else
                        {
                            XmlNodeList lstPages = objXMLDoc.SelectNodes("//Page");
                            XmlElement objPage = null;
                            XmlElement objObj = null;
                            foreach (XmlElement item in lstPages)
                            {
                                if (item.GetAttribute("strObjUniq").ToLower() == trepropTreeView.SelectedNode.Parent.Text.ToLower())
                                {
                                    objPage = item;
                                    break;
                                }
                            }
                            lstPages = objPage.ChildNodes;
                            foreach (XmlElement item in lstPages)
                            {
                                if (item.GetAttribute("strObjUniq").ToLower() == trepropTreeView.SelectedNode.Text.ToLower())
                                {
                                    objObj = item;
                                    break;
                                }
                            }
                            txtObjUniqName.Text = objObj.GetAttribute("strObjUniq");
                            foreach (XmlAttribute item in objObj.Attributes)
                            {
                                if (item.Name != "strObjUniq")
                                {
                                    dtaObjProps.Rows.Add(item.Name.Replace("0x20", " "), item.Value);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                txtObjUniqName.Enabled = false;
            }
        }

        private void dtaObjProps_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (trepropTreeView.Nodes.Count == 0)
            {
                return;
            }
            string xpath = "//*[@strObjUniq=" + XPathLiteral(trepropTreeView.SelectedNode.Text) + "]";
            TreeNode node = trepropTreeView.SelectedNode;
            while (!node.Parent.Text.Contains("TestObjects"))
            {
                node = node.Parent;
                xpath = ("//*[@strObjUniq=" + XPathLiteral(node.Text) + "]" + xpath);
            }
            XmlElement objEle = (XmlElement)objXMLDoc.SelectSingleNode(xpath);
            if (objEle != null)
            {
                if (dtaObjProps["PropVal", e.RowIndex].Value == null)
                {
                    // A cleared cell is stored as an empty attribute.
                    objEle.SetAttribute(dtaObjProps["PropName", e.RowIndex].Value.ToString().Replace(" ", "0x20"), "");
                }
                else
                {
                    objEle.SetAttribute(dtaObjProps["PropName", e.RowIndex].Value.ToString().Replace(" ", "0x20"), dtaObjProps["PropVal", e.RowIndex].Value.ToString());
                }
            }
            else
            {
                MessageBox.Show("Unhandled error occurred", "Unhandled exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void txtObjUniqName_Leave(object sender, EventArgs e)
        {
            // A blank name or the root's name is refused, and the box reverts to the tree node's
            // text.
            if (txtObjUniqName.Text == "")
            {
                MessageBox.Show("Object Name can not be blank", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtObjUniqName.Text = trepropTreeView.SelectedNode.Text;
                return;
            }
            else if (txtObjUniqName.Text == "TestObjects")
            {
                MessageBox.Show("Cannot set the object name to the predefined parent name.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtObjUniqName.Text = trepropTreeView.SelectedNode.Text;
                return;
            }

            XmlNodeList lstPages = objXMLDoc.SelectNodes("//Page");
            if (lstPages.Count != 0)
            {
                if (trepropTreeView.SelectedNode.Text == "TestObjects")
                {
                    return;
                }

                // A page name must be unique among all pages. An element name (below) only has to
                // be unique among the direct children of its page or frame. All these comparisons
                // ignore case.
                if (trepropTreeView.SelectedNode.Parent.Text == "TestObjects")
                {
                    XmlElement objPage = null;
                    // Check Page
                    foreach (XmlElement item in lstPages)
                    {
                        // if original name is page name
                        if (item.GetAttribute("strObjUniq").ToLower().Trim() == trepropTreeView.SelectedNode.Text.ToLower().Trim())
                        {
                            objPage = item;
                            break;
                        }
                    }

                    // check in all pages for the value present
                    foreach (XmlElement item in lstPages)
                    {
                        // if new name present in some other node and that node is not the original node then change the object object name
                        if (item.GetAttribute("strObjUniq").ToLower() == txtObjUniqName.Text.ToLower() && item != objPage)
                        {
                            Activate();
                            MessageBox.Show("Element already exist. Try again.", "Duplicate object", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            txtObjUniqName.Text = (trepropTreeView.SelectedNode.Text);
                            return;
                        }
                    }
                    objPage.SetAttribute("strObjUniq", txtObjUniqName.Text.Trim());
                    txtObjUniqName.Text = txtObjUniqName.Text.Trim();
                }
                else
                {

                    XmlElement objPage = null;
                    XmlElement objElement = null;
                    // A parent with ImageIndex 6 is a frame, so the parent is looked up among
                    // Frame elements instead of pages.
                    foreach (XmlElement item in trepropTreeView.SelectedNode.Parent.ImageIndex == 6 ? objXMLDoc.SelectNodes("//Frame") : lstPages)
                    {
                        // if original name is page name
                        if (item.GetAttribute("strObjUniq").ToLower().Trim() == trepropTreeView.SelectedNode.Parent.Text.ToLower().Trim())
                        {
                            objPage = item;
                            break;
                        }
                    }

                    lstPages = objPage.ChildNodes;

                    foreach (XmlElement item in lstPages)
                    {
                        // if string equals element node name
                        if (item.GetAttribute("strObjUniq").ToLower().Trim() == trepropTreeView.SelectedNode.Text.ToLower().Trim())
                        {
                            objElement = item;
                            break;
                        }
                    }

                    foreach (XmlElement item in lstPages)
                    {
                        // if new name present in some other node and that node is not the original node then change the object object name
                        if (item.GetAttribute("strObjUniq").ToLower() == txtObjUniqName.Text.ToLower() && item != objElement)
                        {
                            Activate();
                            MessageBox.Show("Element already exist. Try again.", "Duplicate objectt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            txtObjUniqName.Text = (trepropTreeView.SelectedNode.Text);
                            return;
                        }
                    }
                    objElement.SetAttribute("strObjUniq", txtObjUniqName.Text.Trim());
                    txtObjUniqName.Text = txtObjUniqName.Text.Trim();
                }
            }
            // Keeps the tree label equal to the stored name, which all later lookups go by.
            trepropTreeView.SelectedNode.Text = txtObjUniqName.Text;
        }

        private void trepropTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            NodeToBeDeleted = (TreeNode)e.Item;
            // Pages (0) and the root (11) cannot be dragged; only elements and frames move.
            if (NodeToBeDeleted.ImageIndex == 0 || NodeToBeDeleted.ImageIndex == 11)
            {
                MessageBox.Show("Page or its parent node cannot be moved", "Invalid action", MessageBoxButtons.OK);
                return;
            }

            this.DoDragDrop(NodeToBeDeleted, DragDropEffects.Move | DragDropEffects.Copy);
        }

        private void trepropTreeView_DragDrop(object sender, DragEventArgs e)
        {
            Point ClientPoint = new Point();

            ClientPoint.X = e.X;
            ClientPoint.Y = e.Y;

            // e.X and e.Y are screen coordinates, while GetNodeAt needs client coordinates.
            ClientPoint = trepropTreeView.PointToClient(ClientPoint);

            TreeNode nodeAtMouseLocation = trepropTreeView.GetNodeAt(ClientPoint);
            // An empty name box means no node or only the root is selected, so nothing is dropped.
            if (nodeAtMouseLocation == null || txtObjUniqName.Text == "")
            {
                return;
            }
            if (nodeAtMouseLocation.ImageIndex == 11)
            {
                MessageBox.Show("Element cannot be dropped here", "Invalid action", MessageBoxButtons.OK);
                return;
            }
            if (nodeAtMouseLocation != null)
            {
                TreeNode ndCopy = NodeToBeDeleted;
                XmlNodeList lstPages = objXMLDoc.SelectNodes("//Page");
                if (lstPages.Count != 0)
                {
                    XmlElement currObjPage = null;
                    XmlElement destObjPage = null;
                    XmlElement copyObj = null;

                    foreach (XmlElement item in ndCopy.Parent.ImageIndex == 6 ? objXMLDoc.SelectNodes("//Frame") : lstPages)
                    {
                        // if original name is page name
                        if (item.GetAttribute("strObjUniq").ToLower() == (ndCopy.Parent.Text).ToLower())
                        {
                            currObjPage = item;
                            break;
                        }
                    }

                    // Dropped on a page, the element moves into that page. Dropped on any other
                    // node, it moves into that node's parent. A drop on an element inside a frame
                    // therefore lands in the frame, and a drop on a frame lands in the frame's
                    // page.
                    if (nodeAtMouseLocation.ImageIndex == 0)
                    {
                        destObjPage = (XmlElement)objXMLDoc.SelectSingleNode("//Page[@strObjUniq=" + XPathLiteral(nodeAtMouseLocation.Text) + "]");
                    }
                    else
                    {
                        foreach (XmlElement item in nodeAtMouseLocation.Parent.ImageIndex == 6 ? objXMLDoc.SelectNodes("//Frame") : lstPages)
                        {
                            // if original name is page name
                            if (item.GetAttribute("strObjUniq").ToLower() == (nodeAtMouseLocation.Parent.Text).ToLower())
                            {
                                destObjPage = item;
                                break;
                            }
                        }
                    }


                    lstPages = currObjPage.ChildNodes;
                    foreach (XmlElement item in lstPages)
                    {
                        if (item.GetAttribute("strObjUniq").ToLower() == (ndCopy.Text).ToLower())
                        {
                            copyObj = item;
                            break;
                        }
                    }

                    // The XML node is moved first and the tree follows. The XML node goes to the
                    // end of its new parent while the tree node is inserted at the top, so the
                    // next rebuild from XML shows it last.
                    currObjPage.RemoveChild(copyObj);
                    destObjPage.AppendChild(copyObj);

                    ndCopy.Parent.Nodes.Remove(NodeToBeDeleted);

                    if (nodeAtMouseLocation.ImageIndex == 0)
                    {
                        nodeAtMouseLocation.Nodes.Insert(0, ndCopy);
                    }
                    else
                    {
                        nodeAtMouseLocation.Parent.Nodes.Insert(0, ndCopy);
                    }
                }
            }
        }

        private void trepropTreeView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy | DragDropEffects.Move;
        }

        private void toolstrRemove_Click(object sender, EventArgs e)
        {
            if (trepropTreeView.SelectedNode == null || trepropTreeView.SelectedNode.Text == "TestObjects")
            {
                MessageBox.Show("Cannot delete root node", "Error occured while removing node", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            TreeNode ndNode = trepropTreeView.SelectedNode;

            XmlElement objPage = null;
            XmlElement objObj = null;

            // A page is found among Page elements. Anything else is searched among the children of
            // its parent page, then of its parent frame. Frame nodes also match on their src.
            if (trepropTreeView.SelectedNode.Parent.Text == "TestObjects")
            {
                //if it is page
                foreach (XmlElement item in objXMLDoc.SelectNodes("//Page"))
                {
                    if (item.GetAttribute("strObjUniq").ToLower() == ndNode.Text.ToLower())
                    {
                        objPage = item;
                        break;
                    }
                }
                objXMLDoc.SelectSingleNode("//TestObjects").RemoveChild(objPage);
            }
            else
            {
                // if it is an element
                foreach (XmlElement item in objXMLDoc.SelectNodes("//Page"))
                {
                    // get page for it
                    if (item.GetAttribute("strObjUniq").ToLower() == ndNode.Parent.Text.ToLower())
                    {
                        objPage = item;
                        break;
                    }
                }
                if (objPage == null)
                {
                    // needed if it is an element inside a frame
                    foreach (XmlElement item in objXMLDoc.SelectNodes("//Frame"))
                    {
                        if (item.GetAttribute("strObjUniq").ToLower() == ndNode.Parent.Text.ToLower())
                        {
                            objPage = item;
                            break;
                        }
                    }
                }
                foreach (XmlElement item in objPage.ChildNodes)
                {
                    if (item.GetAttribute("strObjUniq").ToLower() == ndNode.Text.ToLower() || item.GetAttribute("src").ToLower() == ndNode.Text.ToLower())
                    {
                        objObj = item;
                        break;
                    }
                }

                objPage.RemoveChild(objObj);
            }

            trepropTreeView.SelectedNode.Remove();
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string docname = "";
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.DefaultExt = "xml";
            saveFileDialog1.Filter = "XML Files (*.xml)|*.xml";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                docname = saveFileDialog1.FileName;
            }
            else
            {
                return;
            }

            string strContent = objXMLDoc.OuterXml;
            StreamWriter strwFile = File.CreateText(docname.Replace("file:", "").Replace("///", ""));
            strwFile.Write(strContent);
            strwFile.Flush();
            Text = "OR Manager - [" + docname.Replace("file:", "").Replace("///", "") + "]";
            strwFile.Dispose();
        }

        /// <summary>
        /// Same walk as addinnerframe, but it collects documents into objAllBrowserInst for
        /// lookups.
        /// </summary>
        private void addinnerframeforlocate(IHTMLDocument2 itm)
        {
            FramesCollection frames = itm.frames;
            for (int i = 0; i < frames.length; i++)
            {
                IHTMLWindow2 win = (IHTMLWindow2)frames.item(i);
                try
                {
                    IHTMLDocument2 frameDoc = win.document;
                    IHTMLElementCollection frame2 = ((mshtml.IHTMLDocument3)frameDoc).getElementsByTagName("iframe");

                    foreach (IHTMLElement el in frame2)
                    {
                        HTMLFrameElement webBrowser = (HTMLFrameElement)el;
                        DispHTMLDocument doc = (DispHTMLDocument)((IWebBrowser2)webBrowser).Document;
                        objAllBrowserInst.Add((IHTMLDocument2)doc);
                    }
                    objAllBrowserInst.Add(frameDoc);
                    addinnerframeforlocate(frameDoc);
                }
                catch (Exception)
                {
                }
            }
        }

        private void toolStFind_Click(object sender, EventArgs e)
        {
            ReturnDocObj();

            string xpath = "";
            string strElementUrl = "";
            int i;

            if (objLstDoc.Count == 0)
            {
                MessageBox.Show("No Browser session is available. Please open the browser and then select add.", "No Browser available", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Element and frame rows carry an xpath, page rows a url. Which one is present decides
            // between locating an element and flashing a page.
            for (i = 0; i < dtaObjProps.Rows.Count; i++)
            {
                if (dtaObjProps["PropName", i].Value.ToString() == "xpath")
                {
                    xpath = dtaObjProps["PropVal", i].Value.ToString();
                }
                if (dtaObjProps["PropName", i].Value.ToString() == "url")
                {
                    strElementUrl = dtaObjProps["PropVal", i].Value.ToString();
                }
                if (dtaObjProps["PropName", i].Value.ToString() == "src")
                {
                    string strtest = dtaObjProps["PropVal", i].Value.ToString();
                }
            }

            objAllBrowserInst.Clear();
            foreach (IHTMLDocument2 doc in objLstDoc)
            {
                IHTMLElementCollection frames = ((mshtml.IHTMLDocument3)doc).getElementsByTagName("iframe");
                objAllBrowserInst.Add(doc);
                foreach (IHTMLElement el in frames)
                {
                    HTMLFrameElement webBrowser = (HTMLFrameElement)el;
                    DispHTMLDocument doc1 = (DispHTMLDocument)((IWebBrowser2)webBrowser).Document;
                    objAllBrowserInst.Add((IHTMLDocument2)doc1);
                }

                if (doc.frames.length != 0)
                {
                    addinnerframeforlocate(doc);
                }

            }

            HtmlDocument doc2 = new HtmlDocument();
            HtmlNode tmpNode = null;
            foreach (IHTMLDocument2 doc1 in objAllBrowserInst)
            {
                doc2.LoadHtml(((IHTMLDocument3)doc1).documentElement.outerHTML);
                HtmlNode rootNode = doc2.DocumentNode;
                if (xpath != "")
                {
                    if (tmpNode == null)
                    {
                        // The XPath is evaluated on a static copy of the page. The live element is
                        // then found by comparing outer HTML, since HtmlAgilityPack nodes are not
                        // the browser's elements.
                        tmpNode = rootNode.SelectSingleNode(xpath);
                    }
                    if (tmpNode != null)
                    {
                        foreach (IHTMLElement ele in ((mshtml.IHTMLDocument3)doc1).getElementsByTagName(tmpNode.Name))
                        {
                            // Quotes and case are ignored on both sides, as in getXPath.
                            if (ele.outerHTML.Replace("\"", "").ToLower() == tmpNode.OuterHtml.Replace("\"", "").ToLower())
                            {
                                // Scrolls the element into view and flashes a border twice, which
                                // blocks the UI thread for about two seconds.
                                ele.scrollIntoView();
                                string border = ele.style.border;
                                ele.style.border = "thick solid LimeGreen";
                                System.Threading.Thread.Sleep(500);
                                ele.style.border = border;
                                System.Threading.Thread.Sleep(500);
                                ele.style.border = "thick solid LimeGreen";
                                System.Threading.Thread.Sleep(500);
                                ele.style.border = border;
                                break;
                            }
                        }
                        // Stops at the first document where the XPath matches, even if no live
                        // element compared equal there.
                        break;
                    }
                }
                else
                {
                    // For page rows, the first document whose url equals the stored url gets its
                    // body flashed, and the form is not brought forward.
                    if (strElementUrl != "" && doc1.url == strElementUrl)
                    {
                        var border = doc1.body.style.border;
                        doc1.body.style.border = "thick solid LimeGreen";
                        System.Threading.Thread.Sleep(500);
                        doc1.body.style.border = border;
                        System.Threading.Thread.Sleep(500);
                        doc1.body.style.border = "thick solid LimeGreen";
                        System.Threading.Thread.Sleep(500);
                        doc1.body.style.border = border;
                        return;
                    }
                }
            }
            if (tmpNode == null)
            {
                MessageBox.Show("Object could not be found in the browser", "Object not found", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            SetForegroundWindow(this.Handle);
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Looks up a live element from the grid's stored properties across objAllBrowserInst,
        /// which must already be filled.
        /// </summary>
        private IHTMLElement getElementFromBrowser(DataGridView dtaObjProps)
        {
            IHTMLElement ele = null;
            Dictionary<string, string> dicAttrValues = new Dictionary<string, string>();
            // Builds name-to-value pairs from the grid, with empty values turned into null for the
            // comparisons below.
            for (int i = 0; i < dtaObjProps.Rows.Count - 1; i++)
            {
                dicAttrValues.Add(dtaObjProps["PropName", i].Value.ToString(), dtaObjProps["PropVal", i].Value.ToString());
                if (dicAttrValues[dtaObjProps["PropName", i].Value.ToString()] == "")
                {
                    dicAttrValues[dtaObjProps["PropName", i].Value.ToString()] = null;
                }
            }

            foreach (IHTMLDocument2 doc in objAllBrowserInst)
            {
                try
                {
                    // The first pass needs text, id, inner HTML and class to match; the second
                    // drops class. A missing key or failing lookup falls back to matching by name
                    // together with src and target, as stored for frames.
                    foreach (IHTMLElement tmp in ((IHTMLDocument3)doc).getElementsByTagName(dicAttrValues["html tag"]))
                    {
                        if (tmp.innerText == dicAttrValues["text"] && tmp.id == dicAttrValues["id"] && tmp.innerHTML == dicAttrValues["innerhtml"] && tmp.className == dicAttrValues["class"])
                        {
                            ele = tmp;
                            break;
                        }
                    }
                    if (ele == null)
                    {
                        foreach (IHTMLElement tmp in ((IHTMLDocument3)doc).getElementsByTagName(dicAttrValues["html tag"]))
                        {
                            if (tmp.innerText == dicAttrValues["text"] && tmp.id == dicAttrValues["id"] && tmp.innerHTML == dicAttrValues["innerhtml"])
                            {
                                ele = tmp;
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    try
                    {
                        foreach (IHTMLElement tmp in ((IHTMLDocument3)doc).getElementsByName(dicAttrValues["name"]))
                        {
                            string srcAttr = null;
                            string targetAttr = null;
                            if (tmp.getAttribute("src", 0).ToString() != "")
                            {
                                srcAttr = tmp.getAttribute("src", 0).ToString();
                            }
                            if (tmp.getAttribute("target", 0).ToString() != "")
                            {
                                targetAttr = tmp.getAttribute("target", 0).ToString();
                            }
                            if (srcAttr == dicAttrValues["src"] && targetAttr == dicAttrValues["target"])
                            {
                                ele = tmp;
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }

                }
            }
            if (ele == null)
            {
                try
                {
                    // Last resort: a document whose nameProp equals the stored name yields its
                    // body.
                    if (dicAttrValues.ContainsKey("name"))
                    {
                        foreach (IHTMLDocument2 doc1 in objAllBrowserInst)
                        {
                            if (doc1.nameProp == dicAttrValues["name"])
                            {
                                ele = doc1.body;
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            return ele;
        }

        /// <summary>
        /// Finds the first live element with this tag whose outer HTML equals the given markup, or
        /// failing that whose markup contains the class.
        /// </summary>
        private IHTMLElement getElementFromBrowser(string outerHTML, string strHtmltag, string strClass)
        {
            IHTMLElement ele = null;
            foreach (IHTMLDocument2 doc in objAllBrowserInst)
            {
                foreach (IHTMLElement tmp in ((IHTMLDocument3)doc).getElementsByTagName(strHtmltag))
                {
                    if (tmp.outerHTML == outerHTML)
                    {
                        ele = tmp;
                        break;
                    }
                    else if (strClass != "")
                    {
                        // The markup is lower-cased before searching, so strClass matches only
                        // when given in lower case and double-quoted in the markup.
                        if (tmp.outerHTML.ToLower().Contains("class=\"" + strClass + "\""))
                        {
                            ele = tmp;
                            break;
                        }
                    }
                }

                if (ele != null)
                {
                    break;
                }
            }
            return ele;
        }

        /// <summary>
        /// Depth-first search by outer HTML, ignoring case. Frame and iframe children are searched
        /// through the body of their content document. Returns null when nothing matches.
        /// </summary>
        public IHTMLElement extractTagOfType(IHTMLElement element, string outerHTML)
        {
            IHTMLElement ele = null;
            IHTMLElementCollection children = (IHTMLElementCollection)element.children;

            if (children.length > 0)
            {
                foreach (IHTMLElement child in children)
                {
                    if (child.outerHTML.ToLower() == outerHTML.ToLower())
                    {
                        ele = child;
                        break;
                    }
                    else
                    {
                        if (child.tagName.ToLower() == "frame" || child.tagName.ToLower() == "iframe")
                        {
                            ele = extractTagOfType(((HTMLFrameElement)child).contentWindow.document.body, outerHTML);
                        }
                        else
                        {
                            ele = extractTagOfType(child, outerHTML);
                        }
                        if (ele != null)
                        {
                            break;
                        }
                    }
                }
            }
            return ele;
        }
        private void toolStSpy_Click(object sender, EventArgs e)
        {
            // Only one inspect window is allowed at a time, guarded by Program.isfrmInspectOpen.
            if (!Program.isfrmInspectOpen)
            {
                Web_Sniffer.frmItInspect _frmItInspect = new Web_Sniffer.frmItInspect(this);
                _frmItInspect.Show();
            }
            else
            {
                MessageBox.Show("Inspect window is already open.", "Duplicate Window", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Searches every descendant of objPage whose element name is strObjectType. While some
        /// strCheckAttr value equals the name, ignoring case, it recurses with "_1" appended. The
        /// input is returned unchanged when there is no clash.
        /// </summary>
        private string ElementExistinXML(XmlElement objPage, string strObjectType, string strObjectName, string strCheckAttr)
        {
            Boolean blnResult = false;
            XmlNodeList nodes = objPage.SelectNodes(".//" + strObjectType);
            foreach (XmlElement item in nodes)
            {
                if (item.GetAttribute(strCheckAttr).ToLower() == strObjectName.ToLower())
                {
                    blnResult = true;
                    break;
                }
            }

            if (blnResult)
            {
                return ElementExistinXML(objPage, strObjectType, strObjectName + "_1", strCheckAttr);
            }
            else
            {
                return strObjectName;
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns the innermost element under a screen point, following frames down. Returns null
        /// when the document has nothing at that point.
        /// </summary>
        private IHTMLElement getElement(IHTMLDocument2 docu, int X, int Y)
        {
            int xx = X;
            int yy = Y;

            // Each call waits one second, so a pick inside nested frames waits one second per
            // level.
            System.Threading.Thread.Sleep(1000);
            // elementFromPoint takes coordinates relative to the document's window. With the
            // cursor at (500, 400) and the window at screenLeft 100, screenTop 150, the hit test
            // runs at (400, 250).
            xx = (X - ((IHTMLWindow3)docu.parentWindow).screenLeft);
            yy = (Y - ((IHTMLWindow3)docu.parentWindow).screenTop);
            IHTMLElement result = docu.elementFromPoint(xx, yy);

            if (result == null)
            {
                return null;
            }


            // This test matches both frame and iframe. The same screen coordinates are reused for
            // the inner document, whose own window offset gives the position inside the frame.
            // Only frame elements go into objElements, the list AddToXML uses to place an element
            // under a Frame node. Elements picked inside an iframe are therefore stored under the
            // page.
            if (result.tagName.ToLower().Contains("frame"))
            {
                if (result.tagName.ToLower() == "frame")
                {
                    objElements.Add(result);
                }
                HTMLFrameElement webBrowser = (HTMLFrameElement)result;
                DispHTMLDocument doc = (DispHTMLDocument)((IWebBrowser2)webBrowser).Document;

                return getElement((IHTMLDocument2)doc, X, Y);
            }
            else
            {
                return result;
            }
        }

        /// <summary>
        /// Yes saves and closes, Cancel keeps the form open, and No closes without saving. A
        /// cancelled or failed save also keeps the form open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (objXMLDoc != null)
            {
                if (objXMLDoc.BaseURI.Length == 0)
                {
                    if (objXMLDoc.SelectNodes("//TestObjects/Page").Count != 0)
                    {
                        DialogResult dlgResult = MessageBox.Show("You might lost unsaved data. Do you want to save it now?", "Unsaved Data", MessageBoxButtons.YesNoCancel);

                        if (dlgResult == DialogResult.Yes)
                        {
                            if (saveToolStripMenuItem_Click(e))
                            {
                                txtObjUniqName.Text = "";
                                dtaObjProps.Rows.Clear();
                                trepropTreeView.Nodes.Clear();
                                objXMLDoc = new XmlDocument();
                                Program.isORManagerOpen = false;
                            }
                            else
                            {
                                e.Cancel = true;
                            }

                        }
                        else if (dlgResult == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                        }
                    }
                }
                else if (objXMLDoc.OuterXml.Length != (File.ReadAllText(new Uri(objXMLDoc.BaseURI).LocalPath)).Length)
                {
                    DialogResult dlgResult = MessageBox.Show("You might lost unsaved data. Do you want to save it now?", "Unsaved Data", MessageBoxButtons.YesNoCancel);
                    if (dlgResult == DialogResult.Yes)
                    {
                        if (saveToolStripMenuItem_Click( e))
                        {
                            saveToolStripMenuItem_Click(this, e);
                            txtObjUniqName.Text = "";
                            dtaObjProps.Rows.Clear();
                            trepropTreeView.Nodes.Clear();
                            objXMLDoc = new XmlDocument();
                            Program.isORManagerOpen = false;
                        }
                        else
                        {
                            e.Cancel = true;
                        }

                    }
                    else if (dlgResult == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
            // The open flag is cleared whenever the close goes ahead, whichever branch was taken.
            if (!e.Cancel)
            {
                Program.isORManagerOpen = false;
            }
        }

        private void ORManager_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void ORManager_Activated(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Normal;
            SetForegroundWindow(this.Handle);
            try
            {
                // Restores the border saved when the element was picked. If the element can no
                // longer be reached, the exception is ignored.
                if (strBorder != "")
                {
                    gblele.style.border = strBorder;
                }
            }
            catch (Exception)
            {

            }

        }

        private void dtaObjProps_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Sets the whole value column read-only when a class name or url row is clicked,
                // and editable for any other row.
                if (dtaObjProps["PropName", e.RowIndex].Value.ToString().Trim() == "class name" || dtaObjProps["PropName", e.RowIndex].Value.ToString().Trim() == "url")
                {
                    PropVal.ReadOnly = true;
                }
                else
                {
                    PropVal.ReadOnly = false;
                }
            }
        }
    }
}
#pragma warning restore 1591
