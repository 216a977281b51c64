/*
 * Lets the user pick elements in running Internet Explorer windows and shows each element's
 * properties and a generated XPath in a two-column grid. The Inspect button finds IE documents
 * through the shell window list and collects the event interface of each top document and each
 * nested frame document. It then hooks mouse handlers that outline the element under the cursor. A
 * hotkey unhooks those handlers, fills the grid for the last hovered element and restores the
 * form. Inspect All instead walks every element of one document's body and groups them by kind
 * into a tree whose leaves index into per-kind lists. The field gblele carries the current element
 * between hovering, the grid, Highlight, Custom XPath and Add To Local.
 */
namespace Web_Sniffer
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using System.Threading;
  using System.IO;
  using System.Xml.XPath;
  using HtmlAgilityPack;
  using TALROREL;
  using mshtml;
  using SHDocVw;
  using System.Runtime.InteropServices;
  /// <summary>
  /// Summary description for itInspect.
  /// </summary>
  [ComVisible(true)]
  public partial class frmItInspect : System.Windows.Forms.Form
  {
    private static mshtml.IHTMLStyle itemStyle = null;
    /// <summary>
    /// Document of the last IE window that ReturnDocObj matched; Inspect All reads only this
    /// document, and the constructor casts it to the events interface.
    /// </summary>
    mshtml.IHTMLDocument2 objCurrentDoc;
    mshtml.HTMLDocumentEvents2_Event iEvent;
    /// <summary>
    /// Event sources for top documents and their nested frame documents, rebuilt by each Inspect
    /// click; the four hover handlers are attached to and removed from every entry here.
    /// </summary>
    private List<HTMLDocumentEvents2_Event> objLstEvt = new List<HTMLDocumentEvents2_Event>();
    /// <summary>
    /// One top-level document per matching IE window, cleared and refilled together with hwnd by
    /// ReturnDocObj.
    /// </summary>
    private List<mshtml.IHTMLDocument2> objLstDoc = new List<mshtml.IHTMLDocument2>();
    private List<IntPtr> hwnd = new List<IntPtr>();
    /// <summary>
    /// The element most recently hovered, reported by the hotkey or picked in the tree; the style
    /// restore in the mouse handlers and all grid-based actions work on it, so it must be non-null
    /// before Highlight, Custom XPath or save.
    /// </summary>
    mshtml.IHTMLElement gblele;
    /// <summary>
    /// Border value saved just before an element is outlined, and written back to undo the outline;
    /// it is static, so every instance of the form shares it.
    /// </summary>
    private static string objectBorder = "";
    /// <summary>
    /// Background saved from a text input before it is tinted green, and written back when the
    /// cursor leaves it.
    /// </summary>
    private static string objectBackground = "transparent";
    private SHDocVw.WebBrowser objBrowser;
    /// <summary>
    /// Positional XPath of the matched node with each "/" doubled; GetWorkingXPath sets it, and it
    /// stays empty when no unique match is found.
    /// </summary>
    private static string strSystemXPath;
    /// <summary>
    /// The attribute- or function-based XPath that matched exactly one node, or empty when none
    /// did.
    /// </summary>
    private static string strXPath;
    /// <summary>
    /// Brings this form's window to the front after an inspect session ends and whenever the form
    /// is activated.
    /// </summary>
    [DllImport("user32.dll")]
    static extern bool SetForegroundWindow(IntPtr hWnd);
    private TALROREL.ORManager ownerForm;

    /// <summary>
    /// Per-kind element lists filled by Inspect All; a leaf's index under its tree group equals its
    /// position in the matching list, because leaves and list entries are appended in the same
    /// step.
    /// </summary>
    private List<IHTMLElement> lstElements = new List<IHTMLElement>();
    private List<IHTMLElement> lstButtons = new List<IHTMLElement>();
    private List<IHTMLElement> lstEditBoxes = new List<IHTMLElement>();
    private List<IHTMLElement> lstLinks = new List<IHTMLElement>();
    private List<IHTMLElement> lstCombos = new List<IHTMLElement>();
    private List<IHTMLElement> lstRadios = new List<IHTMLElement>();
    private List<IHTMLElement> lstChecks = new List<IHTMLElement>();
    private List<IHTMLElement> lstImages = new List<IHTMLElement>();
    private List<IHTMLElement> lstTables = new List<IHTMLElement>();

    private string innerhtml = "";
    private string outerhtml = "";

    private Dictionary<string, string> dicProVal = new Dictionary<string, string>();
    private IContainer components;
    private System.Windows.Forms.Button InspectMe;
    private System.Windows.Forms.DataGridView dataGridView1;
    private TextBox txtGridValue;
    private Button btnCopy;
    private Button btnHighlight;
    private Button btnCustomXPath;
    private TextBox txtCustomXPath;
    private DataGridViewTextBoxColumn Cell1;
    private DataGridViewTextBoxColumn Cell2;
    private Button btnInspectAll;
    private Panel plWaitBox;
    private Label lbWaitMessage;
    private Label lblTotalObjFound;
    private Button btnAddToLocal;
    private TreeView treObjectTree;

    /// <summary>
    /// ReturnDocObj must run before the cast so objCurrentDoc holds the latest IE document; the
    /// open flag set here is cleared again in FormClosed.
    /// </summary>
    public frmItInspect(TALROREL.ORManager ownerForm)
    {
      InitializeComponent();
      Program.isfrmInspectOpen = true;
      ReturnDocObj();

      iEvent = (mshtml.HTMLDocumentEvents2_Event)objCurrentDoc;
      this.ownerForm = ownerForm;
    }

    /// <summary>
    /// Lets EnableWind re-invoke itself on the UI thread when it is called from a hotkey or browser
    /// event thread.
    /// </summary>
    private delegate void EnableWin();

    /// <summary>
    /// Starts an inspect session. The form is minimized so the browser can be seen, and the hotkey
    /// handler is removed before it is added so repeated clicks leave one subscription.
    /// </summary>
    private void InspectMe_Click(object sender, System.EventArgs e)
    {
      this.WindowState = FormWindowState.Minimized;
      HotKeyManager.HotKeyPressed -= HotKeyManager_HotKeyPressed;
      HotKeyManager.HotKeyPressed += HotKeyManager_HotKeyPressed;
      dataGridView1.Rows.Clear();
      objLstEvt.Clear();
      txtCustomXPath.Text = "";
      // Refreshes the document list so that IE windows opened since the last click are included.
      ReturnDocObj();
      btnHighlight.Enabled = false;
      // With no IE window there is nothing to hook, so the form is restored and the session ends
      // before any handler is attached.
      if (objLstDoc.Count == 0)
      {
        MessageBox.Show("No Browser session is available. Please open the browser and then inspect.", "Session error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        this.WindowState = FormWindowState.Normal;
        return;
      }

      // Each top document is added, then the document of each of its iframes, reached by treating
      // the iframe element as a browser object. Deeper levels are collected by addinnerframe
      // through the frames collection.
      foreach (IHTMLDocument2 dom in objLstDoc)
      {
        objLstEvt.Add((HTMLDocumentEvents2_Event)dom);
        IHTMLElementCollection frames = ((IHTMLDocument3)dom).getElementsByTagName("iframe");
        foreach (IHTMLElement ele in frames)
        {
          var frame = (mshtml.HTMLFrameElement)ele;
          mshtml.DispHTMLDocument wd = (mshtml.DispHTMLDocument)((SHDocVw.IWebBrowser2)frame).Document;

          objLstEvt.Add((HTMLDocumentEvents2_Event)wd);
        }
        if (dom.frames.length != 0)
          addinnerframe(dom);
      }
      InspectMeInitiator();
    }

    /// <summary>
    /// Removes and then re-adds the four handlers on each collected event source, so sources hooked
    /// in an earlier session do not stack a second set.
    /// </summary>
    private void InspectMeInitiator()
    {
      foreach (HTMLDocumentEvents2_Event evt in objLstEvt)
      {
        evt.onmouseover -= new HTMLDocumentEvents2_onmouseoverEventHandler(iEvent_onmouseover);
        evt.onmouseout -= new HTMLDocumentEvents2_onmouseoutEventHandler(item_onmouseout);
        evt.onclick -= new HTMLDocumentEvents2_onclickEventHandler(iEvent_onclick);
        evt.onmouseup -= new HTMLDocumentEvents2_onmouseupEventHandler(MainWindow_onmouseup);
        evt.onmouseover += new HTMLDocumentEvents2_onmouseoverEventHandler(iEvent_onmouseover);
        evt.onmouseout += new HTMLDocumentEvents2_onmouseoutEventHandler(item_onmouseout);
        evt.onclick += new HTMLDocumentEvents2_onclickEventHandler(iEvent_onclick);
        evt.onmouseup += new HTMLDocumentEvents2_onmouseupEventHandler(MainWindow_onmouseup);
      }
    }

    /// <summary>
    /// Ends a session when the hotkey fires. The last hovered element gets its look back: a
    /// transparent background for a text input, the saved border for anything else. The grid is
    /// then filled for it, every page handler is detached, and this handler unsubscribes itself so
    /// that further hotkeys do nothing until Inspect is clicked again. SetText and EnableWind
    /// marshal onto the UI thread themselves.
    /// </summary>
    private void HotKeyManager_HotKeyPressed(object sender, HotKeyEventArgs e)
    {
      if (gblele != null)
      {
        if (gblele.tagName.ToLower() == "input" && GetAttributeValue(gblele, "type").ToLower() == "text")
          gblele.style.backgroundColor = "transparent";
        else
          gblele.style.border = objectBorder;
        SetText(gblele);
      }
      foreach (HTMLDocumentEvents2_Event evt in objLstEvt)
      {
        evt.onmouseover -= new HTMLDocumentEvents2_onmouseoverEventHandler(iEvent_onmouseover);
        evt.onmouseout -= new HTMLDocumentEvents2_onmouseoutEventHandler(item_onmouseout);
        evt.onclick -= new HTMLDocumentEvents2_onclickEventHandler(iEvent_onclick);
        evt.onmouseup -= new HTMLDocumentEvents2_onmouseupEventHandler(MainWindow_onmouseup);
      }
      HotKeyManager.HotKeyPressed -= HotKeyManager_HotKeyPressed;
      EnableWind();
    }

    /// <summary>
    /// Clears the open flag and drops the hotkey subscription so a closed form no longer receives
    /// hotkey events.
    /// </summary>
    private void frmItInspect_FormClosed(object sender, FormClosedEventArgs e)
    {
      Program.isfrmInspectOpen = false;
      HotKeyManager.HotKeyPressed -= HotKeyManager_HotKeyPressed;
    }

    /// <summary>
    /// Stops mouse-up from bubbling and cancels its default action in the page while inspecting.
    /// </summary>
    private void MainWindow_onmouseup(IHTMLEventObj pEvtObj)
    {
      pEvtObj.cancelBubble = true;
      pEvtObj.returnValue = false;
    }

    private bool iFrameEvent_onclick(IHTMLEventObj pEvtObj)
    {
      pEvtObj.cancelBubble = true;
      pEvtObj.returnValue = false;
      return true;
    }

    /// <summary>
    /// Walks the frames of a document recursively. For each frame window it adds the documents of
    /// iframes inside the frame's document, then that document itself, and then descends into it. A
    /// frame whose document cannot be read throws; the message is logged and the loop moves on to
    /// the next frame.
    /// </summary>
    private void addinnerframe(IHTMLDocument2 itm)
    {
      FramesCollection frms = itm.frames;

      for (var i = 0; i < frms.length; i++)
      {
        // The frames collection's item method takes its index by reference as an object, so the
        // counter is boxed first.
        object varindex = i;
        IHTMLWindow2 fwindow = (IHTMLWindow2)frms.item(ref varindex);
        try
        {
          IHTMLDocument2 ifrmDom = fwindow.document;
          IHTMLElementCollection frames = ((IHTMLDocument3)ifrmDom).getElementsByTagName("iframe");
          foreach (IHTMLElement e in frames)
          {
            var frame = (HTMLFrameElement)e;
            DispHTMLDocument wd = (DispHTMLDocument)((SHDocVw.IWebBrowser2)frame).Document;

            objLstEvt.Add((HTMLDocumentEvents2_Event)wd);
          }

          objLstEvt.Add((HTMLDocumentEvents2_Event)ifrmDom);
          addinnerframe(ifrmDom);
        }
        catch (Exception ex)
        {
          Console.WriteLine(ex.Message);
        }
      }
    }
    /// <summary>
    /// A click while inspecting only enables Highlight; returning false cancels the click's default
    /// action in the page, such as following a link.
    /// </summary>
    private bool iEvent_onclick(IHTMLEventObj e)
    {
      if (btnHighlight.Enabled == false)
        btnHighlight.Enabled = true;

      return false;
    }
    /// <summary>
    /// Waits 200 ms and acts only if the cursor has not moved, so elements the pointer merely
    /// crosses are not outlined.
    /// </summary>
    private void iEvent_onmouseover(IHTMLEventObj e)
    {
      Point p = Cursor.Position;
      System.Threading.Thread.Sleep(200);
      if (Cursor.Position == p)
      {
        try
        {
          // Undoes the previous element's highlight: a text input gets the saved background back,
          // and any other element gets the saved border.
          if (gblele != null)
          {
            if (gblele.tagName.ToLower() == "input" && GetAttributeValue(gblele, "type").ToLower() == "text")
            {
              gblele.style.backgroundColor = objectBackground;
            }
            else
            {
              gblele.style.border = objectBorder;
            }
          }
        }
        catch (Exception)
        {
          gblele.style.backgroundColor = "transparent";
        }
        finally
        {
          // Whatever happened above, a text input that was the previous element ends with a
          // transparent background.
          if (gblele != null && gblele.tagName.ToLower() == "input" && GetAttributeValue(gblele, "type").ToLower() == "text")
          {
            gblele.style.backgroundColor = "transparent";
          }
        }

        // The hovered element becomes the current one, and HighlightText saves its styling before
        // outlining it.
        gblele = e.srcElement;

        HighlightText(gblele, e);
      }
    }

    /// <summary>
    /// The reverse of the hover test: the previous element is restored only if the cursor has moved
    /// during the 200 ms wait.
    /// </summary>
    private void item_onmouseout(IHTMLEventObj e)
    {
      Point p = Cursor.Position;
      System.Threading.Thread.Sleep(200);
      if (Cursor.Position != p)
      {
        try
        {
          if (gblele != null)
          {
            if (gblele.tagName.ToLower() == "input" && GetAttributeValue(e.srcElement, "type").ToLower() == "text")
            {
              gblele.style.backgroundColor = objectBackground;
            }
            else
            {
              gblele.style.border = objectBorder;
            }
          }
        }
        catch (Exception)
        {
          gblele.style.backgroundColor = "transparent";
          gblele.style.border = "";
        }
        finally
        {
          if (gblele != null && gblele.tagName.ToLower() == "input" && GetAttributeValue(gblele, "type").ToLower() == "text")
          {
            gblele.style.backgroundColor = "transparent";
          }
        }
      }
    }


    /// <summary>
    /// Shared by HighlightText and SetText to re-invoke themselves on the UI thread with the same
    /// arguments.
    /// </summary>
    private delegate void SetTextCallback(IHTMLElement ele, IHTMLEventObj e);
    /// <summary>
    /// Outlines the current element. When it is called off the UI thread it re-invokes itself
    /// through Invoke with gblele. Any non-empty border or background the page already set is
    /// stored first, so that the later restore writes it back. For example, an element with border
    /// "1px solid red" keeps that value in objectBorder until the cursor moves on.
    /// </summary>
    private void HighlightText(IHTMLElement ele, IHTMLEventObj e = null)
    {
      if (this.dataGridView1.InvokeRequired)
      {
        SetTextCallback d = new SetTextCallback(HighlightText);
        this.Invoke(d, new object[] { gblele, e });
      }
      else
      {
        if (gblele != null)
        {
          if (gblele.style.border != "")
          {
            objectBorder = ele.style.border;
          }
          if (gblele.style.backgroundColor != "")
          {
            objectBackground = gblele.style.backgroundColor;
          }
        }
        // Text inputs are tinted with a green background; every other element gets a thin green
        // border.
        if (gblele.tagName.ToLower() == "input" && GetAttributeValue(gblele, "type").ToLower() == "text")
        {
          ele.style.backgroundColor = "LimeGreen";
        }
        else
        {
          gblele.style.border = "thin solid LimeGreen";
        }
      }
    }

    /// <summary>
    /// On the UI thread, shows the form topmost through ORManager.ShowInactiveTopmost, restores it
    /// from minimized and pulls it to the foreground; any failure in these steps is ignored.
    /// </summary>
    private void EnableWind()
    {
      if (dataGridView1.InvokeRequired)
      {
        EnableWin d = new EnableWin(EnableWind);
        this.Invoke(d, new object[] { });
      }
      else
      {
        try
        {
          TALROREL.ORManager.ShowInactiveTopmost(this);
          this.WindowState = FormWindowState.Normal;
          SetForegroundWindow(this.Handle);
        }
        catch (Exception)
        { }
      }

    }

    /// <summary>
    /// Fills the grid for one element. The tag, and for inputs the type attribute, map to a kind
    /// label, and later checks overwrite earlier ones. For example, input type="checkbox" gives
    /// CHECKBOX, an input of any type other than button, submit, checkbox, radio or image gives
    /// TEXTBOX, and an unlisted tag falls back to ELEMENT.
    /// </summary>
    private void SetText(IHTMLElement ele, IHTMLEventObj e = null)
    {
      string strObjType = "";
      if (this.dataGridView1.InvokeRequired)
      {
        SetTextCallback d = new SetTextCallback(SetText);
        this.Invoke(d, new object[] { ele, e });
      }
      else
      {
        if (ele.tagName.ToLower() == "img")
        {
          strObjType = "IMAGE";
        }

        if (ele.tagName.ToLower() == "div" || ele.tagName.ToLower() == "h1" || ele.tagName.ToLower() == "h2" || ele.tagName.ToLower() == "h3" || ele.tagName.ToLower() == "h4" || ele.tagName.ToLower() == "h5" || ele.tagName.ToLower() == "h6" || ele.tagName.ToLower() == "span" || ele.tagName.ToLower() == "li" || ele.tagName.ToLower() == "p" || ele.tagName.ToLower() == "strong")
          strObjType = "ELEMENT";

        if (ele.tagName.ToLower() == "input")
          if (GetAttributeValue(ele, "type").ToLower() == "button" || GetAttributeValue(ele, "type").ToLower() == "submit")
            strObjType = "BUTTON";
          else if (GetAttributeValue(ele, "type").ToLower() == "checkbox")
            strObjType = "CHECKBOX";
          else if (GetAttributeValue(ele, "type").ToLower() == "radio")
            strObjType = "RADIO";
          else if (GetAttributeValue(ele, "type").ToLower() == "image")
            strObjType = "IMAGE";
          else
            strObjType = "TEXTBOX";

        if (ele.tagName.ToLower() == "a")
          strObjType = "LINK";

        if (ele.tagName.ToLower() == "button")
          strObjType = "BUTTON";

        if (ele.tagName.ToLower() == "label")
          strObjType = "LABEL";

        if (ele.tagName.ToLower() == "link")
          strObjType = "LINK";

        if (ele.tagName.ToLower() == "a")
          strObjType = "LINK";

        if (ele.tagName.ToLower() == "select")
          strObjType = "COMBOBOX";

        if (strObjType.Length == 0)
        {
          strObjType = "ELEMENT";
        }

        // Rows are rebuilt in a fixed order; GetWorkingXPath reads the id, class, value, name and
        // text rows, so they must be added before it runs.
        dataGridView1.Rows.Clear();

        dataGridView1.Rows.Add("class name", strObjType);
        dataGridView1.Rows.Add("id", ele.id);
        dataGridView1.Rows.Add("class", ele.className);
        dataGridView1.Rows.Add("type", GetAttributeValue(ele, "type"));
        dataGridView1.Rows.Add("html tag", ele.tagName);
        if (strObjType == "IMAGE")
          dataGridView1.Rows.Add("file name", GetAttributeValue(ele, "src").Split('/')[GetAttributeValue(ele, "src").Split('/').Length - 1]);
        dataGridView1.Rows.Add("disabled", GetAttributeValue(ele, "disabled"));
        dataGridView1.Rows.Add("name", GetAttributeValue(ele, "name"));
        dataGridView1.Rows.Add("maxlength", GetAttributeValue(ele, "maxlength"));
        dataGridView1.Rows.Add("value", GetAttributeValue(ele, "value"));
        dataGridView1.Rows.Add("alt", GetAttributeValue(ele, "alt"));
        dataGridView1.Rows.Add("href", GetAttributeValue(ele, "href"));
        dataGridView1.Rows.Add("src", GetAttributeValue(ele, "src"));
        dataGridView1.Rows.Add("text", ele.innerText);
        dataGridView1.Rows.Add("innerhtml", ele.innerHTML);
        dataGridView1.Rows.Add("outerhtml", ele.outerHTML);

        // Coordinates are shown only when an event object is passed; the hotkey and tree paths
        // pass none.
        if (e != null)
        {
          dataGridView1.Rows.Add("x", e.clientX);
          dataGridView1.Rows.Add("y", e.clientY);
          dataGridView1.Rows.Add("abs_x", e.x);
          dataGridView1.Rows.Add("abs_y", e.y);
        }
        // Makes the shown element current and saves its border, so a tree selection becomes the
        // target of Highlight, Custom XPath and save.
        gblele = ele;
        objectBorder = gblele.style.border;
        // GetWorkingXPath sets strSystemXPath as a side effect, so it must run before the next row
        // reads that field.
        dataGridView1.Rows.Add("xpath", GetWorkingXPath());
        dataGridView1.Rows.Add("system xpath", strSystemXPath);
      }

    }

    private string GetWorkingXPath()
    {
      strXPath = "";
      strSystemXPath = "";
      HtmlAgilityPack.HtmlDocument htmlDoc = new HtmlAgilityPack.HtmlDocument();
      htmlDoc.LoadHtml(((IHTMLDocument3)gblele.document).documentElement.outerHTML);
      HtmlAgilityPack.HtmlNode rootNode = htmlDoc.DocumentNode;
      for (int i = 0; i < dataGridView1.Rows.Count; i++)
      {
        if (dataGridView1["Cell1", i].Value.ToString() == "id" || dataGridView1["Cell1", i].Value.ToString() == "class" || dataGridView1["Cell1", i].Value.ToString() == "value" || dataGridView1["Cell1", i].Value.ToString() == "name" || dataGridView1["Cell1", i].Value.ToString() == "text")
        {
          if (dataGridView1["Cell2", i].Value != null && dataGridView1["Cell2", i].Value.ToString() != "")
          {
            try
            {
              if (rootNode.SelectNodes("//*[@" + dataGridView1["Cell1", i].Value + "=" + TALROREL.ORManager.XPathLiteral(dataGridView1["Cell2", i].Value.ToString()) + "]").Count == 1)
              {
                strXPath = "//*[@" + dataGridView1["Cell1", i].Value + "=" + TALROREL.ORManager.XPathLiteral(dataGridView1["Cell2", i].Value.ToString()) + "]";
                // The system XPath is the matched node's positional path with each separator
                // doubled, e.g. /html[1]/body[1]/input[2] becomes //html[1]//body[1]//input[2].
                strSystemXPath = rootNode.SelectNodes(strXPath)[0].XPath.Replace("/", "//");
                break;
              }
            }
            catch (Exception)
            {
              try
              {
                if (rootNode.SelectNodes("//*[" + dataGridView1["Cell1", i].Value + "()=" + TALROREL.ORManager.XPathLiteral(dataGridView1["Cell2", i].Value.ToString()) + "]").Count == 1)
                {
                  strXPath = "//*[" + dataGridView1["Cell1", i].Value + "()=" + TALROREL.ORManager.XPathLiteral(dataGridView1["Cell2", i].Value.ToString()) + "]";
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
    /// <summary>
    /// Returns the attribute as a string, or "" on any failure, including a null result, so callers
    /// can call ToLower on it without checks.
    /// </summary>
    private string GetAttributeValue(IHTMLElement ele, string strKey)
    {
      string strVal = "";
      try
      {
        strVal = ele.getAttribute(strKey).ToString();
      }
      catch (Exception)
      {
        strVal = "";
      }
      return strVal;
    }
    /// <summary>
    /// Rebuilds the document and handle lists from the shell window list, keeping only windows
    /// whose host executable is named iexplore, compared in lower case. objCurrentDoc ends as the
    /// last match and keeps its old value when nothing matches.
    /// </summary>
    private void ReturnDocObj()
    {
      ShellWindows shellWindows = new ShellWindows();
      objLstDoc.Clear();
      hwnd.Clear();
      foreach (SHDocVw.WebBrowser browser in shellWindows)
      {
        string filename = System.IO.Path.GetFileNameWithoutExtension(browser.FullName).ToLower();
        if (filename.Equals("iexplore"))
        {
          objLstDoc.Add((IHTMLDocument2)browser.Document);
          hwnd.Add((System.IntPtr)browser.HWND);
          objCurrentDoc = (IHTMLDocument2)browser.Document;
        }
      }
    }

    /// <summary>
    /// Copies the clicked cell into the text box; header clicks carry row index -1 and are ignored,
    /// and an empty cell's null value ends up as an empty string.
    /// </summary>
    private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      if (e.RowIndex >= 0)
      {
        try
        {
          if (e.ColumnIndex == 0)
          {
            txtGridValue.Text = dataGridView1["Cell1", e.RowIndex].Value.ToString();
          }
          else
          {
            txtGridValue.Text = dataGridView1["Cell2", e.RowIndex].Value.ToString();
          }
        }
        catch (Exception)
        {
          txtGridValue.Text = "";
        }
      }
    }

    private void btnCopy_Click(object sender, EventArgs e)
    {
      Clipboard.SetText(txtGridValue.Text);
    }

    /// <summary>
    /// Minimizes the form, then flashes a green border on the current element twice with 500 ms
    /// pauses before writing the saved border back; the pauses block the UI thread for about 1.5
    /// seconds.
    /// </summary>
    private void btnHighlight_Click(object sender, EventArgs e)
    {
      this.WindowState = FormWindowState.Minimized;
      objectBorder = gblele.style.border;
      gblele.style.border = "thin solid LimeGreen";
      Thread.Sleep(500);
      gblele.style.border = objectBorder;

      Thread.Sleep(500);
      gblele.style.border = "thin solid LimeGreen";
      Thread.Sleep(500);

      gblele.style.border = objectBorder;

      this.WindowState = FormWindowState.Normal;
    }

    /// <summary>
    /// Opens the modal editor with the generated XPaths and the element's document, then shows
    /// whatever XPath it holds once it closes.
    /// </summary>
    private void btnCustomXPath_Click(object sender, EventArgs e)
    {
      Custom_XPath cp = new Custom_XPath(strXPath, strSystemXPath, (IHTMLDocument2)gblele.document);
      cp.ShowDialog();
      txtCustomXPath.Text = cp.CustomXPath;
    }

    /// <summary>
    /// Lists the elements of one page as a tree. The per-kind lists and tree are reset, ObjRep.txt
    /// in the current directory is deleted, and every element under objCurrentDoc's body is
    /// classified. Only that last-found document is scanned, without its frames.
    /// </summary>
    private void btnInspectAll_Click(object sender, EventArgs e)
    {
      ReturnDocObj();
      if (objLstDoc.Count == 0)
      {
        MessageBox.Show("No Browser session is available. Please open the browser and then inspect.", "Session error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      dataGridView1.Rows.Clear();
      treObjectTree.Nodes.Clear();

      lstElements.Clear();
      lstButtons.Clear();
      lstEditBoxes.Clear();
      lstLinks.Clear();
      lstCombos.Clear();
      lstRadios.Clear();
      lstChecks.Clear();
      lstImages.Clear();
      lstTables.Clear();

      this.Cursor = Cursors.WaitCursor;
      plWaitBox.Visible = true;
      int i = 0;
      string strObjType = "";
      string strObjAlias = "";

      if (File.Exists(Path.Combine(System.Environment.CurrentDirectory, "ObjRep.txt")))
        File.Delete(Path.Combine(System.Environment.CurrentDirectory, "ObjRep.txt"));

      TreeNode btnNd = new TreeNode();
      TreeNode lnkNd = new TreeNode();
      TreeNode edtNd = new TreeNode();
      TreeNode imgNd = new TreeNode();
      TreeNode chkNd = new TreeNode();
      TreeNode radNd = new TreeNode();
      TreeNode cmbNd = new TreeNode();
      TreeNode tblNd = new TreeNode();
      TreeNode eltNd = new TreeNode();

      IHTMLElementCollection objCollection = objCurrentDoc.body.all;
      foreach (IHTMLElement ele in objCollection)
      {
        // Script and option tags and inputs whose type is exactly "hidden" are skipped; the type
        // comparison is case-sensitive here.
        if (ele.tagName.ToLower() != "script" && ele.tagName.ToLower() != "option" && GetAttributeValue(ele, "type") != "hidden")
        {
          strObjType = "";
          strObjAlias = "";
          if (ele.tagName.ToLower() == "img")
            strObjType = "IMAGE";
          // Unlike SetText, table cells and rows count as ELEMENT and table becomes TABLE.
          if (ele.tagName.ToLower() == "div" || ele.tagName.ToLower() == "h1" || ele.tagName.ToLower() == "h2" || ele.tagName.ToLower() == "h3" || ele.tagName.ToLower() == "h4" || ele.tagName.ToLower() == "h5" || ele.tagName.ToLower() == "h6" || ele.tagName.ToLower() == "span" || ele.tagName.ToLower() == "li" || ele.tagName.ToLower() == "p" || ele.tagName.ToLower() == "strong" || ele.tagName.ToLower() == "td" || ele.tagName.ToLower() == "tr")
            strObjType = "ELEMENT";
          if (ele.tagName.ToLower() == "input")
            if (GetAttributeValue(ele, "type").ToLower() == "button" || GetAttributeValue(ele, "type").ToLower() == "submit")
            {
              strObjType = "BUTTON";
            }
            else if (GetAttributeValue(ele, "type").ToLower() == "checkbox")
              strObjType = "CHECKBOX";
            else if (GetAttributeValue(ele, "type").ToLower() == "radio")
              strObjType = "RADIO";
            else if (GetAttributeValue(ele, "type").ToLower() == "image")
              strObjType = "IMAGE";
            else
              strObjType = "TEXTBOX";

          if (ele.tagName.ToLower() == "a" || ele.tagName.ToLower() == "link")
            strObjType = "LINK";
          if (ele.tagName.ToLower() == "button")
            strObjType = "BUTTON";
          if (ele.tagName.ToLower() == "table")
            strObjType = "TABLE";
          if (ele.tagName.ToLower() == "label")
            strObjType = "LABEL";

          if (ele.tagName.ToLower() == "select")
            strObjType = "COMBOBOX";
          // The tree label prefers name, then value, then alt, then src, and any non-empty inner
          // text replaces all of these; e.g. a button with name "go" and text "Search" is listed
          // as "Search".
          if (GetAttributeValue(ele, "name").Length != 0)
            strObjAlias = GetAttributeValue(ele, "name");
          else if (GetAttributeValue(ele, "value").Length != 0)
            strObjAlias = GetAttributeValue(ele, "value");
          else if (GetAttributeValue(ele, "alt").Length != 0)
            strObjAlias = GetAttributeValue(ele, "alt");
          else if (GetAttributeValue(ele, "src").Length != 0)
            strObjAlias = GetAttributeValue(ele, "src");

          try
          {
            if (ele.innerText.Length != 0)
            {
              strObjAlias = ele.innerText;
            }
          }
          catch (Exception)
          {
          }
          // The counter includes elements whose tag matched no kind; those get no tree node, so
          // the final total can exceed the number of leaves.
          i++;
          if (strObjType == "BUTTON")
          {
            // A kind's group node is added to the tree when its list is still empty, so groups
            // appear in the order their first element was found; the leaf's image index is the
            // running counter.
            if (lstButtons.Count == 0)
            {

              btnNd.Text = "BUTTON";
              btnNd.ForeColor = Color.Black;
              btnNd.BackColor = Color.White;
              btnNd.ImageIndex = 0;
              btnNd.ImageKey = "BUTTON";
              btnNd.SelectedImageIndex = 0;
              treObjectTree.Nodes.Add(btnNd);
            }
            lstButtons.Add(ele); TreeNode btnNd1 = new TreeNode();
            btnNd1.ToolTipText = "";
            btnNd1.Text = strObjAlias;
            btnNd1.ForeColor = Color.Black;
            btnNd1.BackColor = Color.White;
            btnNd1.ImageIndex = i;
            btnNd1.SelectedImageIndex = i;
            btnNd.Nodes.Add(btnNd1);
          }
          if (strObjType == "LINK")
          {
            if (lstLinks.Count == 0)
            {
              lnkNd.Text = "LINK";
              lnkNd.ForeColor = Color.Black;
              lnkNd.BackColor = Color.White;
              lnkNd.ImageIndex = 1;
              lnkNd.ImageKey = "LINK";
              lnkNd.SelectedImageIndex = 1;
              treObjectTree.Nodes.Add(lnkNd);
            }
            lstLinks.Add(ele); TreeNode lnkNd1 = new TreeNode();
            lnkNd1.Text = strObjAlias;
            lnkNd1.ForeColor = Color.Black;
            lnkNd1.BackColor = Color.White;
            lnkNd1.ImageIndex = i;
            lnkNd1.SelectedImageIndex = i;
            lnkNd.Nodes.Add(lnkNd1);
          }
          if (strObjType == "TEXTBOX")
          {
            if (lstEditBoxes.Count == 0)
            {
              edtNd.Text = "TEXTBOX";
              edtNd.ForeColor = Color.Black;
              edtNd.BackColor = Color.White;
              edtNd.ImageIndex = 2;
              edtNd.ImageKey = "TEXTBOX";
              edtNd.SelectedImageIndex = 2;
              treObjectTree.Nodes.Add(edtNd);

            }
            lstEditBoxes.Add(ele); TreeNode edtNd1 = new TreeNode();
            edtNd1.Text = strObjAlias;
            edtNd1.ForeColor = Color.Black;
            edtNd1.BackColor = Color.White;
            edtNd1.ImageIndex = i;
            edtNd1.SelectedImageIndex = i;
            edtNd.Nodes.Add(edtNd1);
          }
          if (strObjType == "IMAGE")
          {
            if (lstImages.Count == 0)
            {
              imgNd.Text = "IMAGE";
              imgNd.ForeColor = Color.Black;
              imgNd.BackColor = Color.White;
              imgNd.ImageIndex = 3;
              imgNd.ImageKey = "IMAGE";
              imgNd.SelectedImageIndex = 3;
              treObjectTree.Nodes.Add(imgNd);
            }
            lstImages.Add(ele); TreeNode imgNd1 = new TreeNode();
            imgNd1.Text = strObjAlias;
            imgNd1.ForeColor = Color.Black;
            imgNd1.BackColor = Color.White;
            imgNd1.ImageIndex = i;
            imgNd1.SelectedImageIndex = i;
            imgNd.Nodes.Add(imgNd1);
          }
          if (strObjType == "CHECKBOX")
          {
            if (lstChecks.Count == 0)
            {
              chkNd.Text = "CHECKBOX";
              chkNd.ForeColor = Color.Black;
              chkNd.BackColor = Color.White;
              chkNd.ImageIndex = 4;
              chkNd.ImageKey = "CHECKBOX";
              chkNd.SelectedImageIndex = 4;
              treObjectTree.Nodes.Add(chkNd);
            }
            lstChecks.Add(ele); TreeNode chkNd1 = new TreeNode();
            chkNd1.Text = strObjAlias;
            chkNd1.ForeColor = Color.Black;
            chkNd1.BackColor = Color.White;
            chkNd1.ImageIndex = i;
            chkNd1.SelectedImageIndex = i;
            chkNd.Nodes.Add(chkNd1);
          }
          if (strObjType == "RADIO")
          {
            if (lstRadios.Count == 0)
            {
              radNd.Text = "RADIO";
              radNd.ForeColor = Color.Black;
              radNd.BackColor = Color.White;
              radNd.ImageIndex = 5;
              radNd.ImageKey = "RADIO";
              radNd.SelectedImageIndex = 5;
              treObjectTree.Nodes.Add(radNd);
            }
            lstRadios.Add(ele); TreeNode radNd1 = new TreeNode();
            radNd1.Text = strObjAlias;
            radNd1.ForeColor = Color.Black;
            radNd1.BackColor = Color.White;
            radNd1.ImageIndex = i;
            radNd1.SelectedImageIndex = i;
            radNd.Nodes.Add(radNd1);
          }
          if (strObjType == "COMBOBOX")
          {
            if (lstCombos.Count == 0)
            {
              cmbNd.Text = "COMBOBOX";
              cmbNd.ForeColor = Color.Black;
              cmbNd.BackColor = Color.White;
              cmbNd.ImageIndex = 6;
              cmbNd.ImageKey = "COMBOBOX";
              cmbNd.SelectedImageIndex = 6;
              treObjectTree.Nodes.Add(cmbNd);
            }
            lstCombos.Add(ele); TreeNode cmbNd1 = new TreeNode();
            cmbNd1.Text = strObjAlias;
            cmbNd1.ForeColor = Color.Black;
            cmbNd1.BackColor = Color.White;
            cmbNd1.ImageIndex = i;
            cmbNd1.SelectedImageIndex = i;
            cmbNd.Nodes.Add(cmbNd1);
          }
          if (strObjType == "TABLE")
          {
            if (lstTables.Count == 0)
            {
              tblNd.Text = "TABLE";
              tblNd.ForeColor = Color.Black;
              tblNd.BackColor = Color.White;
              tblNd.ImageIndex = 7;
              tblNd.ImageKey = "TABLE";
              tblNd.SelectedImageIndex = 7;
              treObjectTree.Nodes.Add(tblNd);
            }
            lstTables.Add(ele); TreeNode tblNd1 = new TreeNode();
            tblNd1.Text = strObjAlias;
            tblNd1.ForeColor = Color.Black;
            tblNd1.BackColor = Color.White;
            tblNd1.ImageIndex = i;
            tblNd1.SelectedImageIndex = i;
            tblNd.Nodes.Add(tblNd1);
          }
          if (strObjType == "ELEMENT")
          {
            if (lstElements.Count == 0)
            {
              eltNd.Text = "ELEMENT";
              eltNd.ForeColor = Color.Black;
              eltNd.BackColor = Color.White;
              eltNd.ImageIndex = 8;
              eltNd.ImageKey = "ELEMENT";
              eltNd.SelectedImageIndex = 8;
              treObjectTree.Nodes.Add(eltNd);

            }
            lstElements.Add(ele); TreeNode eltNd1 = new TreeNode();
            eltNd1.ToolTipText = "";
            // Element labels are cut to their first 100 characters because inner text can hold a
            // whole section of the page.
            eltNd1.Text = strObjAlias.Length > 100 ? strObjAlias.Substring(0, 100) : strObjAlias;
            eltNd1.ForeColor = Color.Black;
            eltNd1.BackColor = Color.White;
            eltNd1.ImageIndex = i;
            eltNd1.SelectedImageIndex = i;
            eltNd.Nodes.Add(eltNd1);
          }
          lbWaitMessage.Text = "Loading " + i + " objects.....";
        }
      }
      plWaitBox.Visible = false;
      lblTotalObjFound.Visible = true;
      lblTotalObjFound.Text = "Total objects found: " + i;
      this.Cursor = Cursors.Arrow;
    }

    /// <summary>
    /// Passes the current element to the owner form for saving, or reports that nothing has been
    /// inspected yet.
    /// </summary>
    private void btnAddToLocal_Click(object sender, EventArgs e)
    {
      if (gblele != null)
      {
        ownerForm.saveToLocal(gblele);
      }
      else
      {
        MessageBox.Show("No object to save", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
      }
    }

    /// <summary>
    /// Enables the element actions once the grid holds rows.
    /// </summary>
    private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
      if (dataGridView1.Rows.Count != 0)
      {
        btnAddToLocal.Enabled = true;
        btnHighlight.Enabled = true;
        btnCustomXPath.Enabled = true;
      }
      else
      {
        btnAddToLocal.Enabled = false;
        btnHighlight.Enabled = false;
        btnCustomXPath.Enabled = false;
      }
    }

    /// <summary>
    /// Copy is enabled only while the value box has text.
    /// </summary>
    private void txtGridValue_TextChanged(object sender, EventArgs e)
    {
      if (txtGridValue.Text.Length != 0)
      {
        btnCopy.Enabled = true;
      }
      else
      {
        btnCopy.Enabled = false;
      }
    }

    /// <summary>
    /// Group nodes are recognised by their kind text and ignored. For a leaf, its index under its
    /// parent selects the element from the matching per-kind list, which SetText then shows and
    /// makes current.
    /// </summary>
    private void treObjectTree_AfterSelect(object sender, TreeViewEventArgs e)
    {
      if (e.Node.Text != "BUTTON" && e.Node.Text != "LINK" && e.Node.Text != "TEXTBOX" && e.Node.Text != "COMBOBOX" && e.Node.Text != "CHECKBOX" && e.Node.Text != "ELEMENT" && e.Node.Text != "RADIO" && e.Node.Text != "IMAGE" && e.Node.Text != "TABLE")
      {
        dataGridView1.Rows.Clear();
        switch (treObjectTree.SelectedNode.Parent.Text)
        {
          case "LINK":
            SetText(lstLinks[treObjectTree.SelectedNode.Index]);
            break;
          case "BUTTON":
            SetText(lstButtons[treObjectTree.SelectedNode.Index]);
            break;
          case "TEXTBOX":
            SetText(lstEditBoxes[treObjectTree.SelectedNode.Index]);
            break;
          case "COMBOBOX":
            SetText(lstCombos[treObjectTree.SelectedNode.Index]);
            break;
          case "CHECKBOX":
            SetText(lstChecks[treObjectTree.SelectedNode.Index]);
            break;
          case "ELEMENT":
            SetText(lstElements[treObjectTree.SelectedNode.Index]);
            break;
          case "RADIO":
            SetText(lstRadios[treObjectTree.SelectedNode.Index]);
            break;
          case "IMAGE":
            SetText(lstImages[treObjectTree.SelectedNode.Index]);
            break;
          case "TABLE":
            SetText(lstTables[treObjectTree.SelectedNode.Index]);
            break;
        }
      }
    }

    /// <summary>
    /// Brings the form to the foreground and restores it whenever it is activated, including when
    /// the hotkey handler brings it back.
    /// </summary>
    private void frmItInspect_Activated(object sender, EventArgs e)
    {
      SetForegroundWindow(this.Handle);
      this.WindowState = FormWindowState.Normal;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Disposes the designer's component container only on explicit disposal, then lets the base
      // form release its own resources.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      this.InspectMe = new System.Windows.Forms.Button();
      this.dataGridView1 = new System.Windows.Forms.DataGridView();
      this.txtGridValue = new System.Windows.Forms.TextBox();
      this.btnCopy = new System.Windows.Forms.Button();
      this.btnHighlight = new System.Windows.Forms.Button();
      this.btnCustomXPath = new System.Windows.Forms.Button();
      this.txtCustomXPath = new System.Windows.Forms.TextBox();
      this.btnInspectAll = new System.Windows.Forms.Button();
      this.plWaitBox = new System.Windows.Forms.Panel();
      this.lbWaitMessage = new System.Windows.Forms.Label();
      this.lblTotalObjFound = new System.Windows.Forms.Label();
      this.btnAddToLocal = new System.Windows.Forms.Button();
      this.treObjectTree = new System.Windows.Forms.TreeView();
      this.Cell1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Cell2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
      this.plWaitBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // InspectMe
      // 
      this.InspectMe.AutoSize = true;
      this.InspectMe.Location = new System.Drawing.Point(12, 12);
      this.InspectMe.Name = "InspectMe";
      this.InspectMe.Size = new System.Drawing.Size(73, 23);
      this.InspectMe.TabIndex = 0;
      this.InspectMe.Text = "Inspect";
      this.InspectMe.UseVisualStyleBackColor = true;
      this.InspectMe.Click += new System.EventHandler(this.InspectMe_Click);
      // 
      // dataGridView1
      // 
      this.dataGridView1.AllowUserToAddRows = false;
      this.dataGridView1.AllowUserToResizeColumns = false;
      this.dataGridView1.AllowUserToResizeRows = false;
      this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
      this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedHorizontal;
      this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cell1,
            this.Cell2});
      this.dataGridView1.Location = new System.Drawing.Point(12, 201);
      this.dataGridView1.MultiSelect = false;
      this.dataGridView1.Name = "dataGridView1";
      this.dataGridView1.ReadOnly = true;
      this.dataGridView1.RowHeadersVisible = false;
      this.dataGridView1.Size = new System.Drawing.Size(310, 176);
      this.dataGridView1.TabIndex = 2;
      this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
      this.dataGridView1.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView1_RowsAdded);
      // 
      // txtGridValue
      // 
      this.txtGridValue.Location = new System.Drawing.Point(13, 383);
      this.txtGridValue.Name = "txtGridValue";
      this.txtGridValue.ReadOnly = true;
      this.txtGridValue.Size = new System.Drawing.Size(228, 20);
      this.txtGridValue.TabIndex = 4;
      this.txtGridValue.TextChanged += new System.EventHandler(this.txtGridValue_TextChanged);
      // 
      // btnCopy
      // 
      this.btnCopy.Enabled = false;
      this.btnCopy.Location = new System.Drawing.Point(247, 383);
      this.btnCopy.Name = "btnCopy";
      this.btnCopy.Size = new System.Drawing.Size(75, 23);
      this.btnCopy.TabIndex = 5;
      this.btnCopy.Text = "Copy";
      this.btnCopy.UseVisualStyleBackColor = true;
      this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
      // 
      // btnHighlight
      // 
      this.btnHighlight.AutoSize = true;
      this.btnHighlight.Enabled = false;
      this.btnHighlight.Location = new System.Drawing.Point(91, 12);
      this.btnHighlight.Name = "btnHighlight";
      this.btnHighlight.Size = new System.Drawing.Size(73, 23);
      this.btnHighlight.TabIndex = 6;
      this.btnHighlight.Text = "Highlight";
      this.btnHighlight.UseVisualStyleBackColor = true;
      this.btnHighlight.Click += new System.EventHandler(this.btnHighlight_Click);
      // 
      // btnCustomXPath
      // 
      this.btnCustomXPath.Enabled = false;
      this.btnCustomXPath.Location = new System.Drawing.Point(221, 412);
      this.btnCustomXPath.Name = "btnCustomXPath";
      this.btnCustomXPath.Size = new System.Drawing.Size(101, 23);
      this.btnCustomXPath.TabIndex = 7;
      this.btnCustomXPath.Text = "Custom XPath";
      this.btnCustomXPath.UseVisualStyleBackColor = true;
      this.btnCustomXPath.Click += new System.EventHandler(this.btnCustomXPath_Click);
      // 
      // txtCustomXPath
      // 
      this.txtCustomXPath.Location = new System.Drawing.Point(12, 413);
      this.txtCustomXPath.Name = "txtCustomXPath";
      this.txtCustomXPath.ReadOnly = true;
      this.txtCustomXPath.Size = new System.Drawing.Size(203, 20);
      this.txtCustomXPath.TabIndex = 8;
      // 
      // btnInspectAll
      // 
      this.btnInspectAll.AutoSize = true;
      this.btnInspectAll.Location = new System.Drawing.Point(170, 12);
      this.btnInspectAll.Name = "btnInspectAll";
      this.btnInspectAll.Size = new System.Drawing.Size(73, 23);
      this.btnInspectAll.TabIndex = 10;
      this.btnInspectAll.Text = "Inspect All";
      this.btnInspectAll.UseVisualStyleBackColor = true;
      this.btnInspectAll.Click += new System.EventHandler(this.btnInspectAll_Click);
      // 
      // plWaitBox
      // 
      this.plWaitBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.plWaitBox.Controls.Add(this.lbWaitMessage);
      this.plWaitBox.Location = new System.Drawing.Point(60, 271);
      this.plWaitBox.Name = "plWaitBox";
      this.plWaitBox.Size = new System.Drawing.Size(200, 32);
      this.plWaitBox.TabIndex = 11;
      this.plWaitBox.Visible = false;
      // 
      // lbWaitMessage
      // 
      this.lbWaitMessage.AutoSize = true;
      this.lbWaitMessage.Location = new System.Drawing.Point(13, 8);
      this.lbWaitMessage.Name = "lbWaitMessage";
      this.lbWaitMessage.Size = new System.Drawing.Size(0, 13);
      this.lbWaitMessage.TabIndex = 0;
      // 
      // lblTotalObjFound
      // 
      this.lblTotalObjFound.AutoSize = true;
      this.lblTotalObjFound.Location = new System.Drawing.Point(12, 38);
      this.lblTotalObjFound.Name = "lblTotalObjFound";
      this.lblTotalObjFound.Size = new System.Drawing.Size(35, 13);
      this.lblTotalObjFound.TabIndex = 12;
      this.lblTotalObjFound.Text = "label1";
      this.lblTotalObjFound.Visible = false;
      // 
      // btnAddToLocal
      // 
      this.btnAddToLocal.AutoSize = true;
      this.btnAddToLocal.Enabled = false;
      this.btnAddToLocal.Location = new System.Drawing.Point(249, 12);
      this.btnAddToLocal.Name = "btnAddToLocal";
      this.btnAddToLocal.Size = new System.Drawing.Size(81, 23);
      this.btnAddToLocal.TabIndex = 13;
      this.btnAddToLocal.Text = "Add To Local";
      this.btnAddToLocal.UseVisualStyleBackColor = true;
      this.btnAddToLocal.Click += new System.EventHandler(this.btnAddToLocal_Click);
      // 
      // treObjectTree
      // 
      this.treObjectTree.Location = new System.Drawing.Point(12, 51);
      this.treObjectTree.Name = "treObjectTree";
      this.treObjectTree.Size = new System.Drawing.Size(309, 143);
      this.treObjectTree.TabIndex = 16;
      this.treObjectTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treObjectTree_AfterSelect);
      // 
      // Cell1
      // 
      this.Cell1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      this.Cell1.DefaultCellStyle = dataGridViewCellStyle1;
      this.Cell1.Frozen = true;
      this.Cell1.HeaderText = "Property Name";
      this.Cell1.Name = "Cell1";
      this.Cell1.ReadOnly = true;
      this.Cell1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.Cell1.Width = 102;
      // 
      // Cell2
      // 
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      this.Cell2.DefaultCellStyle = dataGridViewCellStyle2;
      this.Cell2.Frozen = true;
      this.Cell2.HeaderText = "Property Value";
      this.Cell2.Name = "Cell2";
      this.Cell2.ReadOnly = true;
      this.Cell2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.Cell2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.Cell2.Width = 300;
      // 
      // frmItInspect
      // 
      this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(334, 441);
      this.Controls.Add(this.treObjectTree);
      this.Controls.Add(this.btnAddToLocal);
      this.Controls.Add(this.lblTotalObjFound);
      this.Controls.Add(this.plWaitBox);
      this.Controls.Add(this.btnInspectAll);
      this.Controls.Add(this.txtCustomXPath);
      this.Controls.Add(this.btnCustomXPath);
      this.Controls.Add(this.btnHighlight);
      this.Controls.Add(this.btnCopy);
      this.Controls.Add(this.txtGridValue);
      this.Controls.Add(this.dataGridView1);
      this.Controls.Add(this.InspectMe);
      this.MaximumSize = new System.Drawing.Size(350, 479);
      this.MinimumSize = new System.Drawing.Size(350, 479);
      this.Name = "frmItInspect";
      this.Text = "itInspect";
      this.Activated += new System.EventHandler(this.frmItInspect_Activated);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmItInspect_FormClosed);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
      this.plWaitBox.ResumeLayout(false);
      this.plWaitBox.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
