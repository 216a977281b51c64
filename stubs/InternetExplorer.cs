// Stand-in for Internet Explorer (this machine has none), on HtmlAgilityPack. ShellWindows opens one plain
// browser window per HTML file named in IE_PAGES; the classes below stand behind the mshtml and SHDocVw
// interfaces the program uses. The window draws each element of the body as one row (a frame's content in
// rows under its frame element) with the element's style.border and style.backgroundColor, raises the DOM
// mouse events on the row's document, calls the user32 stand-in's mouse hooks on a left button down and
// posts WM_HOTKEY to the window that registered a hot key pressed in it.
namespace SHDocVw
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using mshtml;
    using TALROREL;

    public class ShellWindows : IEnumerable
    {
        // The browser windows are made once per page and kept, as IE keeps its pages; IE_PAGES names the open ones.
        private static readonly Dictionary<string, BrowserWindow> windows = new Dictionary<string, BrowserWindow>();
        private readonly List<BrowserWindow> open = new List<BrowserWindow>();

        public ShellWindows()
        {
            string pages = Environment.GetEnvironmentVariable("IE_PAGES") ?? "";
            foreach (string page in pages.Split(new[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries))
            {
                string path = Path.GetFullPath(page);
                if (!windows.ContainsKey(path))
                {
                    windows[path] = new BrowserWindow(path, windows.Count);
                }
                open.Add(windows[path]);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return open.GetEnumerator();
        }
    }

    public class BrowserWindow : Form, WebBrowser
    {
        private const int RowHeight = 18, Indent = 16, WM_HOTKEY = 0x312;
        private readonly HTMLDocumentClass document;
        private readonly List<(HTMLElementClass element, int depth)> rows = new List<(HTMLElementClass, int)>();
        private HTMLElementClass hovered;

        [DllImport("user32.dll")]
        private static extern void StandInMouseDown(int x, int y);

        [DllImport("user32.dll")]
        private static extern bool StandInHotKeyOwner(uint modifiers, uint key, out IntPtr hWnd, out int id);

        public BrowserWindow(string path, int index)
        {
            document = new HTMLDocumentClass(path, null, this);
            AddRows(document, 0);
            Text = document.title + " - Internet Explorer";
            StartPosition = FormStartPosition.Manual;
            Bounds = new Rectangle(1290, 30 + index * 360, 620, 340);
            AutoScroll = true;
            AutoScrollMinSize = new Size(0, rows.Count * RowHeight);
            DoubleBuffered = true;
            Show();
        }

        public object Document => document;
        public string LocationName => document.title;
        public string LocationURL => document.url;
        public int HWND => Handle.ToInt32();
        /// <summary>
        /// A fixed name in this stub; IE gives the full path of its executable.
        /// </summary>
        public string FullName => "iexplore.exe";

        private void AddRows(HTMLDocumentClass doc, int depth)
        {
            doc.Origin = new Point(depth * Indent, rows.Count * RowHeight);
            foreach (HTMLElementClass element in doc.body.all)
            {
                int level = depth + element.Depth - ((HTMLElementClass)doc.body).Depth - 1;
                rows.Add((element, level));
                if (element.ContentDocument != null)
                {
                    AddRows(element.ContentDocument, level + 1);
                }
            }
        }

        // The screen point where a document's content starts.
        internal Point ScreenOrigin(HTMLDocumentClass doc)
        {
            return PointToScreen(new Point(doc.Origin.X, doc.Origin.Y + AutoScrollPosition.Y));
        }

        // The element of doc drawn at a client point of doc: a frame element for a point in its content.
        internal IHTMLElement ElementAt(HTMLDocumentClass doc, int x, int y)
        {
            int row = (doc.Origin.Y + y) / RowHeight;
            if (x < 0 || y < 0 || row >= rows.Count)
            {
                return null;
            }
            HTMLElementClass element = rows[row].element;
            while (element != null && element.Document != doc)
            {
                element = element.Document.FrameElement;
            }
            return element;
        }

        private HTMLElementClass RowAt(Point client)
        {
            int row = (client.Y - AutoScrollPosition.Y) / RowHeight;
            return client.Y >= 0 && row < rows.Count ? rows[row].element : null;
        }

        internal void Repaint()
        {
            Invalidate();
            Update();
        }

        private HTMLEventObjClass EventAt(HTMLElementClass element, Point client)
        {
            Point origin = PointToClient(ScreenOrigin(element.Document));
            return new HTMLEventObjClass(element, client.X - origin.X, client.Y - origin.Y);
        }

        // The client point at the middle of an element's row.
        public Point PointOf(object element)
        {
            int row = rows.FindIndex(r => r.element == element);
            return new Point(rows[row].depth * Indent + 8, row * RowHeight + RowHeight / 2 + AutoScrollPosition.Y);
        }

        // The mouse at a client point: onmouseout on the element left, onmouseover on the one reached.
        public void MouseOver(Point client)
        {
            HTMLElementClass element = RowAt(client);
            if (element != hovered)
            {
                hovered?.Document.RaiseMouseOut(EventAt(hovered, client));
                hovered = element;
                hovered?.Document.RaiseMouseOver(EventAt(hovered, client));
            }
        }

        // A left button down at a client point: onmousedown, then every low-level mouse hook.
        public void MouseDownAt(Point client)
        {
            HTMLElementClass element = RowAt(client);
            element?.Document.RaiseMouseDown(EventAt(element, client));
            Point screen = PointToScreen(client);
            StandInMouseDown(screen.X, screen.Y);
        }

        // A left button up at a client point: onmouseup, then onclick.
        public void MouseUpAt(Point client)
        {
            HTMLElementClass element = RowAt(client);
            element?.Document.RaiseMouseUp(EventAt(element, client));
            element?.Document.RaiseClick(EventAt(element, client));
        }

        // A key pressed in the window: a registered hot key goes as WM_HOTKEY to the window that registered it.
        public bool PressKey(Keys keyData)
        {
            uint modifiers = (uint)((keyData.HasFlag(Keys.Alt) ? KeyModifiers.Alt : 0) | (keyData.HasFlag(Keys.Control) ? KeyModifiers.Control : 0) | (keyData.HasFlag(Keys.Shift) ? KeyModifiers.Shift : 0));
            uint key = (uint)(keyData & Keys.KeyCode);
            if (!StandInHotKeyOwner(modifiers, key, out IntPtr hWnd, out int id))
            {
                return false;
            }
            Type xplatUI = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
            Type msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
            xplatUI.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                .Invoke(null, new object[] { hWnd, Enum.ToObject(msg, WM_HOTKEY), (IntPtr)id, (IntPtr)((key << 16) | modifiers) });
            return true;
        }

        // The pointer entering the window gives it the keyboard, so that a hot key can be pressed in it while picking.
        protected override void OnMouseEnter(EventArgs e)
        {
            Focus();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            MouseOver(e.Location);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MouseDownAt(e.Location);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MouseUpAt(e.Location);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return PressKey(keyData) || base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            for (int i = 0; i < rows.Count; i++)
            {
                HTMLElementClass element = rows[i].element;
                Rectangle box = new Rectangle(rows[i].depth * Indent + 2, i * RowHeight + AutoScrollPosition.Y + 1, ClientSize.Width - rows[i].depth * Indent - 6, RowHeight - 2);
                Color back = StyleColor(element.Style.backgroundColor as string);
                if (back != Color.Empty)
                {
                    using (Brush brush = new SolidBrush(back))
                        e.Graphics.FillRectangle(brush, box);
                }
                string border = element.Style.border ?? "";
                Color line = StyleColor(border);
                if (line != Color.Empty)
                {
                    using (Pen pen = new Pen(line, border.Contains("thick") ? 3 : border.Contains("medium") ? 2 : 1))
                        e.Graphics.DrawRectangle(pen, box);
                }
                TextRenderer.DrawText(e.Graphics, element.Caption, Font, new Point(box.X + 2, box.Y + 2), ForeColor);
            }
        }

        // The first colour named in a style value ("thin solid LimeGreen", "#ff0000"), or Color.Empty.
        private static Color StyleColor(string value)
        {
            foreach (string word in (value ?? "").Split(' '))
            {
                Color color = word.StartsWith("#") ? ColorTranslator.FromHtml(word) : Color.FromName(word);
                if (color.IsKnownColor && color != Color.Transparent || word.StartsWith("#"))
                {
                    return color;
                }
            }
            return Color.Empty;
        }
    }
}

namespace mshtml
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using HtmlAgilityPack;
    using SHDocVw;

    public class HTMLDocumentClass : IHTMLDocument2, IHTMLDocument3, DispHTMLDocument, HTMLDocumentEvents2_Event
    {
        private readonly HtmlDocument html = new HtmlDocument();
        private readonly Dictionary<HtmlNode, HTMLElementClass> elements = new Dictionary<HtmlNode, HTMLElementClass>();
        private readonly HTMLDocumentClass parent;
        private readonly HTMLWindowClass window;
        internal readonly string Path;
        internal readonly BrowserWindow Browser;
        internal readonly HTMLElementClass FrameElement;
        internal Point Origin;

        public HTMLDocumentClass(string path, HTMLElementClass frameElement, BrowserWindow browser)
        {
            Path = path;
            FrameElement = frameElement;
            parent = frameElement?.Document;
            Browser = browser;
            html.Load(path);
            window = new HTMLWindowClass(this);
            domain = parent?.domain ?? System.IO.Path.GetFileName(path);
        }

        public event HTMLDocumentEvents2_onclickEventHandler onclick;
        public event HTMLDocumentEvents2_onmousedownEventHandler onmousedown;
        public event HTMLDocumentEvents2_onmouseupEventHandler onmouseup;
        public event HTMLDocumentEvents2_onmouseoutEventHandler onmouseout;
        public event HTMLDocumentEvents2_onmouseoverEventHandler onmouseover;

        internal void RaiseClick(IHTMLEventObj e) => onclick?.Invoke(e);
        internal void RaiseMouseDown(IHTMLEventObj e) => onmousedown?.Invoke(e);
        internal void RaiseMouseUp(IHTMLEventObj e) => onmouseup?.Invoke(e);
        internal void RaiseMouseOut(IHTMLEventObj e) => onmouseout?.Invoke(e);
        internal void RaiseMouseOver(IHTMLEventObj e) => onmouseover?.Invoke(e);

        // One element object per node, so that references compare equal.
        internal HTMLElementClass Element(HtmlNode node)
        {
            if (node == null || node.NodeType != HtmlNodeType.Element)
            {
                return null;
            }
            if (!elements.TryGetValue(node, out HTMLElementClass element))
            {
                element = elements[node] = new HTMLElementClass(node, this);
            }
            return element;
        }

        internal HTMLElementCollectionClass Collection(IEnumerable<HtmlNode> nodes)
        {
            return new HTMLElementCollectionClass(nodes.Where(n => n.NodeType == HtmlNodeType.Element).Select(Element).ToList());
        }

        public IHTMLElement body => Element(html.DocumentNode.SelectSingleNode("//body|//frameset"));
        public IHTMLElement documentElement => Element(html.DocumentNode.SelectSingleNode("/html") ?? html.DocumentNode.ChildNodes.FirstOrDefault(n => n.NodeType == HtmlNodeType.Element));
        public string title
        {
            get => HtmlEntity.DeEntitize(html.DocumentNode.SelectSingleNode("//title")?.InnerText ?? "").Trim();
            set => html.DocumentNode.SelectSingleNode("//title").InnerHtml = HtmlDocument.HtmlEncode(value);
        }
        public string url
        {
            get => new Uri(Path).AbsoluteUri;
            // Setting url throws in this stub; in IE it navigates the document to the new address.
            set => throw new NotSupportedException("The stand-in browser does not navigate.");
        }
        // Each page of IE_PAGES stands for a site of its own: its file name is the domain of its documents and their frames'.
        public string domain { get; set; }
        public string referrer => parent?.url ?? "";
        public string nameProp => title;
        public FramesCollection frames => window;
        public IHTMLWindow2 parentWindow => window;
        internal List<HTMLElementClass> FrameElements => html.DocumentNode.Descendants().Where(n => n.Name == "frame" || n.Name == "iframe").Select(Element).ToList();

        public IHTMLElement elementFromPoint(int x, int y) => Browser.ElementAt(this, x, y);
        public IHTMLElementCollection getElementsByTagName(string v) => Collection(html.DocumentNode.Descendants(v.ToLowerInvariant()));
        public IHTMLElementCollection getElementsByName(string v) => Collection(html.DocumentNode.Descendants().Where(n => n.GetAttributeValue("name", null) == v));
    }

    public class HTMLElementClass : IHTMLElement, HTMLFrameElement, IWebBrowser2
    {
        private readonly HtmlNode node;
        private HTMLDocumentClass content;
        internal readonly HTMLDocumentClass Document;
        internal readonly HTMLStyleClass Style;

        public HTMLElementClass(HtmlNode node, HTMLDocumentClass document)
        {
            this.node = node;
            Document = document;
            Style = new HTMLStyleClass(document.Browser);
        }

        internal int Depth => node.Ancestors().Count();
        internal string Caption => (tagName + " " + (id != "" ? "#" + id : node.GetAttributeValue("name", "")) + " " + (node.ChildNodes.Any(n => n.NodeType == HtmlNodeType.Text && n.InnerText.Trim() != "") ? innerText : node.GetAttributeValue("value", node.GetAttributeValue("src", "")))).Trim();

        // The document of a frame or iframe element: the page its src names, relative to its own page.
        internal HTMLDocumentClass ContentDocument
        {
            get
            {
                string src = node.GetAttributeValue("src", "");
                if (content == null && (node.Name == "frame" || node.Name == "iframe") && src != "")
                {
                    string path = Path.Combine(Path.GetDirectoryName(Document.Path), src);
                    content = File.Exists(path) ? new HTMLDocumentClass(path, this, Document.Browser) : null;
                }
                return content;
            }
        }

        /// <summary>
        /// lFlags is ignored here and the name is always lowercased; in IE a flag of 1 makes the
        /// match case-sensitive.
        /// </summary>
        public object getAttribute(string strAttributeName, int lFlags = 0) => node.Attributes[strAttributeName.ToLowerInvariant()]?.DeEntitizeValue;
        public string className { get => node.GetAttributeValue("class", ""); set => node.SetAttributeValue("class", value); }
        public string id { get => node.GetAttributeValue("id", ""); set => node.SetAttributeValue("id", value); }
        public string tagName => node.Name.ToUpperInvariant();
        public IHTMLElement parentElement => Document.Element(node.ParentNode);
        public IHTMLStyle style => Style;
        public object document => Document;
        /// <summary>
        /// Only brings the browser window to the front; IE also scrolls the element into view.
        /// </summary>
        public void scrollIntoView(object varargStart) => Document.Browser.BringToFront();
        public string innerHTML { get => node.InnerHtml; set => node.InnerHtml = value; }
        public string innerText { get => Regex.Replace(HtmlEntity.DeEntitize(node.InnerText), @"\s+", " ").Trim(); set => node.InnerHtml = HtmlDocument.HtmlEncode(value); }
        public string outerHTML { get => node.OuterHtml; set => node.ParentNode.ReplaceChild(HtmlNode.CreateNode(value), node); }
        public object children => Document.Collection(node.ChildNodes);
        public object all => Document.Collection(node.Descendants());

        public IHTMLWindow2 contentWindow => ContentDocument?.parentWindow;
        object IWebBrowser2.Document => ContentDocument;
        public string LocationName => ContentDocument?.title;
        public string LocationURL => ContentDocument?.url;
        public int HWND => Document.Browser.HWND;
        public string FullName => Document.Browser.FullName;
    }

    public class HTMLStyleClass : IHTMLStyle
    {
        private readonly BrowserWindow browser;
        private object background;
        private string line;

        public HTMLStyleClass(BrowserWindow browser)
        {
            this.browser = browser;
        }

        // A change is drawn at once, as IE draws it.
        public object backgroundColor { get => background; set { background = value; browser.Repaint(); } }
        public string border { get => line; set { line = value; browser.Repaint(); } }
    }

    public class HTMLElementCollectionClass : IHTMLElementCollection
    {
        private readonly List<HTMLElementClass> list;

        public HTMLElementCollectionClass(List<HTMLElementClass> list)
        {
            this.list = list;
        }

        public int length { get => list.Count; set => throw new NotSupportedException(); }
        public IEnumerator GetEnumerator() => list.GetEnumerator();

        // item(index), or item(name) for the first element with that id or name.
        public object item(object name, object index)
        {
            if (name is int i)
            {
                return i >= 0 && i < list.Count ? list[i] : null;
            }
            // A name shared by several elements gives only the first here; IE gives a collection
            // of them, and index picks one.
            return list.FirstOrDefault(e => e.id == (string)name || (string)e.getAttribute("name") == (string)name);
        }
    }

    // A document's window, which is also its frames collection and its location, as in IE.
    public class HTMLWindowClass : IHTMLWindow2, IHTMLWindow3, FramesCollection, HTMLLocation
    {
        private readonly HTMLDocumentClass doc;

        public HTMLWindowClass(HTMLDocumentClass doc)
        {
            this.doc = doc;
        }

        public HTMLLocation location => this;
        public string href => doc.url;
        public IHTMLDocument2 document => doc;
        public int length => doc.FrameElements.Count;
        /// <summary>
        /// Only an int index is taken here; IE also takes a frame's name.
        /// </summary>
        public object item(ref object pvarIndex) => doc.FrameElements[(int)pvarIndex].contentWindow;
        public int screenLeft => doc.Browser.ScreenOrigin(doc).X;
        public int screenTop => doc.Browser.ScreenOrigin(doc).Y;
    }

    public class HTMLEventObjClass : IHTMLEventObj
    {
        public HTMLEventObjClass(IHTMLElement srcElement, int clientX, int clientY)
        {
            this.srcElement = srcElement;
            this.clientX = x = clientX;
            this.clientY = y = clientY;
        }

        public IHTMLElement srcElement { get; }
        public object returnValue { get; set; }
        public bool cancelBubble { get; set; }
        public int x { get; }
        public int y { get; }
        public int clientX { get; }
        public int clientY { get; }
    }
}
