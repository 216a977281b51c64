using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ORManager.Tests.Ui;

namespace ORManager.Tests
{
    // The Object Spy opened from OR Manager, with the form page open in the stand-in browser.
    public class ObjectSpyTests
    {
        private static Web_Sniffer.frmItInspect OpenSpy(TALROREL.ORManager manager)
        {
            // Only form.html, the first entry of Pages, is listed. The iframe part of the first
            // test widens it back to all three pages.
            Environment.SetEnvironmentVariable("IE_PAGES", Pages.Split(System.IO.Path.PathSeparator)[0]);
            Click(manager, "toolStSpy");
            // Single() throws if the spy did not open or opened twice, so this also checks that
            // exactly one is open.
            return Application.OpenForms.OfType<Web_Sniffer.frmItInspect>().Single();
        }

        private static Web_Sniffer.frmItInspect InspectAllAndSelect(TALROREL.ORManager manager, string kind, string name)
        {
            var spy = OpenSpy(manager);
            Click(spy, "btnInspectAll");
            var tree = Field<TreeView>(spy, "treObjectTree");
            // Setting SelectedNode raises the tree's selection events, so the grid is filled from
            // that node as after a user's click.
            tree.SelectedNode = Node(tree, kind, name);
            return spy;
        }

        [Fact]
        public void InspectHighlightsTheHoveredObjectAndShiftEscapeTakesIt() => Run(() =>
        {
            var spy = OpenSpy(StartORManager());
            Click(spy, "InspectMe");
            var browser = Browser("form.html");
            HoverOn(browser, Element("user"));
            Assert.Equal("LimeGreen", Element("user").style.backgroundColor);
            // Moving to another object must set the previous one back to transparent.
            HoverOn(browser, Element("go"));
            Assert.Equal("thin solid LimeGreen", Element("go").style.border);
            Assert.Equal("transparent", Element("user").style.backgroundColor);
            // Inspection is over once the hotkey handlers are unhooked. The last highlight must
            // then be gone.
            ShiftEscape(browser, () => HotKeyHandlers() == null);
            Assert.Null(Element("go").style.border);
            var grid = Field<DataGridView>(spy, "dataGridView1");
            // The spy's grid always lists these 17 properties in this order.
            Assert.Equal(new[] { "class name", "id", "class", "type", "html tag", "disabled", "name", "maxlength", "value", "alt", "href", "src", "text", "innerhtml", "outerhtml", "xpath", "system xpath" },
                grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            // input[3] counts inputs from the top of this page's body.
            Assert.Equal(new[] { "BUTTON", "INPUT", "go", "//*[@name='go']", "//html[1]//body[1]//input[3]" }, new[] { "class name", "html tag", "name", "xpath", "system xpath" }.Select(p => Grid(grid, p)));

            // An object in an iframe, with other browser windows open: its xpath is worked out on its own document.
            Environment.SetEnvironmentVariable("IE_PAGES", Pages);
            Click(spy, "InspectMe");
            HoverOn(Browser("iframe.html"), Element("innerbutton"));
            ShiftEscape(Browser("iframe.html"), () => HotKeyHandlers() == null);
            // input[1] is counted on the iframe's own document, not on iframe.html.
            Assert.Equal(new[] { "innerbutton", "//*[@name='innerbutton']", "//html[1]//body[1]//input[1]" }, new[] { "name", "xpath", "system xpath" }.Select(p => Grid(grid, p)));
        });

        [Fact]
        public void InspectAndInspectAllWithNoBrowserSaySo() => Run(() =>
        {
            var manager = StartORManager();
            // With no pages listed there is no browser session.
            Environment.SetEnvironmentVariable("IE_PAGES", "");
            Click(manager, "toolStSpy");
            var spy = Application.OpenForms.OfType<Web_Sniffer.frmItInspect>().Single();
            Click(spy, "InspectMe");
            Click(spy, "btnInspectAll");
            // Each button reports the missing session once, so the message appears twice.
            Assert.Equal(string.Concat(Enumerable.Repeat("Session error!: No Browser session is available. Please open the browser and then inspect.\n", 2)), Messages);
        });

        [Fact]
        public void InspectAllListsThePageObjectsByKindAndSelectingOneFillsTheGrid() => Run(() =>
        {
            var spy = InspectAllAndSelect(StartORManager(), "COMBOBOX", "RedBlue");
            var tree = Field<TreeView>(spy, "treObjectTree");
            Assert.Equal(new[] { "ELEMENT", "TEXTBOX", "BUTTON", "LINK", "IMAGE", "COMBOBOX", "CHECKBOX", "RADIO", "TABLE" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "username", "pwd" }, Node(tree, "TEXTBOX").Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "size" }, Node(tree, "RADIO").Nodes.Cast<TreeNode>().Select(n => n.Text));
            // The count covers all kinds together, not just the selected one.
            Assert.Equal("Total objects found: 16", Field<Label>(spy, "lblTotalObjFound").Text);
            Assert.Equal("SELECT", Grid(Field<DataGridView>(spy, "dataGridView1"), "html tag"));
        });

        [Fact]
        public void HighlightBlinksTheCurrentObject() => Run(() =>
        {
            var spy = InspectAllAndSelect(StartORManager(), "LINK", "Next page");
            // The cast keeps the call to Blinks statically bound; a dynamic argument would make it
            // dynamic.
            Assert.True(Blinks((object)Element("next"), () => Click(spy, "btnHighlight")));
        });

        [Fact]
        public void ClickingACellShowsItsValueAndCopyPutsItOnTheClipboard() => Run(() =>
        {
            var spy = InspectAllAndSelect(StartORManager(), "IMAGE", "Logo");
            var grid = Field<DataGridView>(spy, "dataGridView1");
            // The row is found by name rather than by index; column 1 holds the value.
            int row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "alt").Index;
            spy.GetType().GetMethod("dataGridView1_CellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(spy, new object[] { grid, new DataGridViewCellEventArgs(1, row) });
            Assert.Equal("Logo", Field<TextBox>(spy, "txtGridValue").Text);
            Click(spy, "btnCopy");
            // Clipboard access works because the tests run on an STA thread.
            Assert.Equal("Logo", Clipboard.GetText());
        });

        [Fact]
        public void CustomXPathRefusesEmptyInvalidAndUnmatchedXPathsAndShowsTheAcceptedOne() => Run(() =>
        {
            var spy = InspectAllAndSelect(StartORManager(), "CHECKBOX", "agree");
            // The tries are taken in this order, one per showing of the dialog: empty, malformed,
            // no match, then one that is accepted.
            var tries = new Queue<string>(new[] { "", "//input[", "//input[@name='nothing']", "//input[@type='checkbox']" });
            OnDialog = dialog =>
            {
                // Every showing starts from the object's own xpath.
                Assert.Equal("//*[@name='agree']", Field<TextBox>(dialog, "txtXPath").Text);
                Field<TextBox>(dialog, "txtCustomXPath").Text = tries.Dequeue();
                Click(dialog, "btnOK");
            };
            Click(spy, "btnCustomXPath");
            Assert.Equal("Error: Enter an XPath for the object.\nError: Invalid XPath.\nError: No object found on the page for this XPath.\n", Messages);
            Assert.Equal("//input[@type='checkbox']", Field<TextBox>(spy, "txtCustomXPath").Text);
        });

        [Fact]
        public void AddToLocalRecordsTheObjectInTheRepository() => Run(() =>
        {
            var manager = StartORManager();
            var spy = OpenSpy(manager);
            // Called before anything is inspected, so there is no current object to save.
            spy.GetType().GetMethod("btnAddToLocal_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(spy, new object[] { spy, EventArgs.Empty });
            Assert.Equal("Error!: No object to save\n", Messages);
            Click(spy, "btnInspectAll");
            var spyTree = Field<TreeView>(spy, "treObjectTree");
            spyTree.SelectedNode = Node(spyTree, "RADIO", "size");
            Click(spy, "btnAddToLocal");
            var tree = Field<TreeView>(manager, "trepropTreeView");
            // The object goes under the page it came from and becomes the selected node.
            Assert.Same(Node(tree, "TestObjects", "Form Page", "size"), tree.SelectedNode);
        });

        [Fact]
        public void ClosingTheSpyLetsItOpenAgain() => Run(() =>
        {
            var manager = StartORManager();
            OpenSpy(manager).Close();
            Assert.Empty(Application.OpenForms.OfType<Web_Sniffer.frmItInspect>());
            OpenSpy(manager);
            // Reopening after a close must not report a duplicate window.
            Assert.Equal("", Messages);
        });
    }
}
