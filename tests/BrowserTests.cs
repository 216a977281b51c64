using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static ORManager.Tests.Ui;

namespace ORManager.Tests
{
    // Start, Add by click, Shift+Esc and Locate: the OR Manager window with the pages of the stand-in browser.
    public class BrowserTests
    {
        [Fact]
        public void StartShowsTheTestObjectsRoot() => Run(() =>
        {
            var manager = StartORManager();
            var tree = Field<TreeView>(manager, "trepropTreeView");
            Assert.Equal("TestObjects", Assert.Single(tree.Nodes.Cast<TreeNode>()).Text);
            Assert.Equal("", Messages);
        });

        [Fact]
        public void AddRecordsTheClickedObjectUnderItsPageAndSelectsIt() => Run(() =>
        {
            var manager = StartORManager();
            Click(manager, "toolstAdd");
            ClickOn(Browser("form.html"), Element("go"));
            var tree = Field<TreeView>(manager, "trepropTreeView");
            Assert.Same(Node(tree, "TestObjects", "Form Page", "go"), tree.SelectedNode);
            var button = (XmlElement)Field<XmlDocument>(manager, "objXMLDoc").SelectSingleNode("/TestObjects/Page[@name='Form Page']/BUTTON");
            Assert.Equal("go", button.GetAttribute("name"));
            Assert.Equal("//input[@type='button']", button.GetAttribute("xpath"));
            Assert.Equal("//html[1]//body[1]//input[3]", button.GetAttribute("system0x20xpath"));
        });

        [Fact]
        public void AddInAFrameRecordsPageFrameAndObjectAndRenamesADuplicate() => Run(() =>
        {
            var manager = StartORManager();
            dynamic right = Element("rightbutton").document;
            try
            {
                // The second add of the same button must not clash: it gets the _1 name and the
                // duplicate message.
                for (int i = 0; i < 2; i++)
                {
                    Click(manager, "toolstAdd");
                    ClickOn(Browser("frameset.html"), Element("rightbutton"));
                    right.domain = "right.example"; // as a frame's script may set it: the frame's page is still found
                }
            }
            finally
            {
                right.domain = "frameset.html";
            }
            var tree = Field<TreeView>(manager, "trepropTreeView");
            Assert.Same(Node(tree, "TestObjects", "Frameset Page", "right.html", "rightbutton_1"), tree.SelectedNode);
            Assert.Contains("Element already exist: Element already exist. An alternate name has been set.", Messages);
            Assert.Equal(2, Field<XmlDocument>(manager, "objXMLDoc").SelectNodes("/TestObjects/Page/Frame[@src='right.html']/BUTTON").Count);
        });

        [Fact]
        public void AddTakesTheXPathFromAnAttributeOrTheTextEvenWithApostrophes() => Run(() =>
        {
            var manager = StartORManager();
            var browser = Browser("iframe.html");
            var elements = ((IEnumerable)((dynamic)browser.Document).body.all).Cast<object>().ToList();
            foreach (int i in new[] { 2, 3, 5 })
            {
                Click(manager, "toolstAdd");
                ClickOn(browser, elements[i]);
            }
            var page = Field<XmlDocument>(manager, "objXMLDoc").SelectSingleNode("/TestObjects/Page[@name='Iframe Page']");
            // A text or attribute holding an apostrophe is quoted with double quotes; the second
            // element gets a positional path.
            Assert.Equal(new[] { "//p[text()=\"Don't stop\"]", "/html[1]/body[1]/p[3]", "//input[@onclick=\"go('x')\"]" }, page.ChildNodes.Cast<XmlElement>().Select(e => e.GetAttribute("xpath")));

            var tree = Field<TreeView>(manager, "trepropTreeView");
            tree.SelectedNode = Node(tree, "TestObjects", "Iframe Page", "Don't stop");
            // Editing the id cell in the grid must write through to the XML element.
            Field<DataGridView>(manager, "dtaObjProps").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "id").Cells[1].Value = "stop";
            Assert.Equal("stop", ((XmlElement)page.FirstChild).GetAttribute("id"));
        });

        [Fact]
        public void AddWithNoBrowserSaysSo() => Run(() =>
        {
            var manager = StartORManager();
            // Cleared after start-up, so only the ShellWindows made by Add sees no pages; each
            // ShellWindows reads IE_PAGES when it is made.
            System.Environment.SetEnvironmentVariable("IE_PAGES", "");
            Click(manager, "toolstAdd");
            Assert.Equal("No Browser available: No Browser session is available. Please open the browser and then select add.\n", Messages);
        });

        [Fact]
        public void ShiftEscapeLeavesPickModeWithoutAdding() => Run(() =>
        {
            var manager = StartORManager();
            Click(manager, "toolstAdd");
            // Shift+Esc must leave pick mode, seen as no hot key handlers left.
            ShiftEscape(Browser("form.html"), () => HotKeyHandlers() == null);
            Assert.Null(HotKeyHandlers());
            // A click after leaving pick mode must record no page.
            ClickOn(Browser("form.html"), Element("go"));
            Assert.Empty(Field<XmlDocument>(manager, "objXMLDoc").SelectNodes("//Page"));
        });

        [Fact]
        public void LocateBlinksTheObjectOrThePageBodyOrSaysItIsNotFound() => Run(() =>
        {
            var manager = StartORManager();
            Click(manager, "toolstAdd");
            ClickOn(Browser("iframe.html"), Element("top"));
            Assert.True(Blinks((object)Element("top"), () => Click(manager, "toolStFind")));

            var tree = Field<TreeView>(manager, "trepropTreeView");
            tree.SelectedNode = Node(tree, "TestObjects", "Iframe Page");
            // With a page node selected, Locate blinks the page's body.
            Assert.True(Blinks((object)((dynamic)Browser("iframe.html").Document).body, () => Click(manager, "toolStFind")));

            tree.SelectedNode = Node(tree, "TestObjects", "Iframe Page", "Outside the iframe");
            var grid = Field<DataGridView>(manager, "dtaObjProps");
            // Pointing the stored xpath at no element makes Locate report the object missing.
            grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "xpath").Cells[1].Value = "//input[@name='missing']";
            Click(manager, "toolStFind");
            Assert.Equal("Object not found: Object could not be found in the browser\n", Messages);
        });
    }
}
