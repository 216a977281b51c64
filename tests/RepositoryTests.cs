using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static ORManager.Tests.Ui;

namespace ORManager.Tests
{
    // Select, rename, edit, move, remove, the File menu and the single Spy window: the repository in the OR Manager window.
    public class RepositoryTests
    {
        private static string OpenRepository(TALROREL.ORManager manager)
        {
            // Each test works on a fresh temporary copy, so saving never touches the shared
            // repository.xml.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.Copy(Path.Combine(Dir, "repository.xml"), path);
            // FileName is typed into the open dialog that the menu item shows.
            FileName = path;
            Click(manager, "openToolStripMenuItem");
            return path;
        }

        private static void Handle(object form, string handler, params object[] args)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        private static void Rename(TALROREL.ORManager manager, string name)
        {
            Field<TextBox>(manager, "txtObjUniqName").Text = name;
            // The new name is applied in the Leave handler, so that handler is called after Text
            // is set.
            Handle(manager, "txtObjUniqName_Leave", manager, System.EventArgs.Empty);
        }

        private static XmlDocument Xml(TALROREL.ORManager manager) => Field<XmlDocument>(manager, "objXMLDoc");

        [Fact]
        public void OpenShowsTheRepositoryAndSelectingANodeFillsTheGrid() => Run(() =>
        {
            var manager = StartORManager();
            string path = OpenRepository(manager);
            Assert.Equal("OR Manager - [" + path + "]", manager.Text);
            var tree = Field<TreeView>(manager, "trepropTreeView");
            var grid = Field<DataGridView>(manager, "dtaObjProps");
            tree.SelectedNode = Node(tree, "TestObjects", "Form Page");
            Assert.Equal(new[] { "Form Page", "file:///pages/form.html" }, new[] { Grid(grid, "name"), Grid(grid, "url") });
            tree.SelectedNode = Node(tree, "TestObjects", "Frameset Page", "right.html");
            // Frame nodes carry src, name, target and xpath. Here target is empty.
            Assert.Equal(new[] { "right.html", "right", "", "//*[@src='right.html']" }, new[] { "src", "name", "target", "xpath" }.Select(p => Grid(grid, p)));
            tree.SelectedNode = Node(tree, "TestObjects", "Frameset Page", "right.html", "Right button");
            Assert.Equal("BUTTON", Grid(grid, "class name"));
            Assert.Equal("//html[1]//body[1]//input[1]", Grid(grid, "system xpath"));
        });

        [Fact]
        public void RenameFollowsInTheTreeAndTheXmlAndRefusesBadNames() => Run(() =>
        {
            var manager = StartORManager();
            OpenRepository(manager);
            var tree = Field<TreeView>(manager, "trepropTreeView");
            tree.SelectedNode = Node(tree, "TestObjects", "Form Page", "Go");
            Rename(manager, "Go button");
            Assert.Same(Node(tree, "TestObjects", "Form Page", "Go button"), tree.SelectedNode);
            // The new name is written to the object's strObjUniq attribute.
            Assert.NotNull(Xml(manager).SelectSingleNode("//Page[@strObjUniq='Form Page']/BUTTON[@strObjUniq='Go button']"));

            // These are a blank name, the root's name and a name another object on the page
            // already has. Each is refused and the textbox goes back to the old name.
            foreach (string bad in new[] { "", "TestObjects", "username" })
            {
                Rename(manager, bad);
                Assert.Equal("Go button", Field<TextBox>(manager, "txtObjUniqName").Text);
            }
            // The messages come in the same order, worded exactly as the program shows them.
            Assert.Equal("Error!: Object Name can not be blank\nError!: Cannot set the object name to the predefined parent name.\nDuplicate objectt: Element already exist. Try again.\n", Messages);
            Assert.Equal("Go button", tree.SelectedNode.Text);

            tree.SelectedNode = Node(tree, "TestObjects", "Frameset Page", "right.html", "Right button");
            Rename(manager, "Right");
            // Renaming also works on an object inside a frame.
            Assert.NotNull(Xml(manager).SelectSingleNode("//Frame[@strObjUniq='right.html']/BUTTON[@strObjUniq='Right']"));
        });

        [Fact]
        public void EditingAValueChangesTheXmlButClassNameAndUrlAreReadOnly() => Run(() =>
        {
            var manager = StartORManager();
            OpenRepository(manager);
            var tree = Field<TreeView>(manager, "trepropTreeView");
            var grid = Field<DataGridView>(manager, "dtaObjProps");
            tree.SelectedNode = Node(tree, "TestObjects", "Form Page", "username");
            foreach (DataGridViewRow row in grid.Rows)
            {
                Handle(manager, "dtaObjProps_CellClick", grid, new DataGridViewCellEventArgs(1, row.Index));
                // Among an object's rows, only "class name" makes the value column read-only.
                Assert.Equal((string)row.Cells[0].Value == "class name", grid.Columns["PropVal"].ReadOnly);
            }
            grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "html tag").Cells[1].Value = "TEXTAREA";
            // A space in a property name is stored as "0x20" in the attribute name: "html tag"
            // becomes "html0x20tag".
            Assert.Equal("TEXTAREA", ((XmlElement)Xml(manager).SelectSingleNode("//TEXTBOX[@strObjUniq='username']")).GetAttribute("html0x20tag"));

            tree.SelectedNode = Node(tree, "TestObjects", "Form Page");
            // On a page, row 1 is "url" (rows: name, url), which is read-only.
            Handle(manager, "dtaObjProps_CellClick", grid, new DataGridViewCellEventArgs(1, 1));
            Assert.True(grid.Columns["PropVal"].ReadOnly);
        });

        [Fact]
        public void DragMovesAnObjectToAnotherPageButNotAPageNorOntoTheRoot() => Run(() =>
        {
            var manager = StartORManager();
            OpenRepository(manager);
            var tree = Field<TreeView>(manager, "trepropTreeView");
            // Dragging a page is refused as soon as the drag starts.
            Handle(manager, "trepropTreeView_ItemDrag", tree, new ItemDragEventArgs(MouseButtons.Left, Node(tree, "TestObjects", "Form Page")));
            Assert.Equal("Invalid action: Page or its parent node cannot be moved\n", Messages);

            var link = tree.SelectedNode = Node(tree, "TestObjects", "Form Page", "Next page");
            // The drop acts on NodeToBeDeleted. It is set here because no drag was started for the
            // link.
            typeof(TALROREL.ORManager).GetField("NodeToBeDeleted", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(manager, link);
            // The root is refused as a target, and the link stays where it was.
            DropOn(manager, tree, Node(tree, "TestObjects"));
            Assert.Contains("Invalid action: Element cannot be dropped here\n", Messages);
            DropOn(manager, tree, Node(tree, "TestObjects", "Frameset Page"));
            // The same TreeNode instance is moved; no copy is made.
            Assert.Same(link, Node(tree, "TestObjects", "Frameset Page", "Next page"));
            Assert.NotNull(Xml(manager).SelectSingleNode("//Page[@strObjUniq='Frameset Page']/LINK[@strObjUniq='Next page']"));
            Assert.Null(Xml(manager).SelectSingleNode("//Page[@strObjUniq='Form Page']/LINK"));

            tree.SelectedNode = link;
            // Dropping onto an object puts the link beside it, under that object's frame.
            DropOn(manager, tree, Node(tree, "TestObjects", "Frameset Page", "right.html", "Right button"));
            Assert.Same(link, Node(tree, "TestObjects", "Frameset Page", "right.html", "Next page"));
            Assert.NotNull(Xml(manager).SelectSingleNode("//Frame[@strObjUniq='right.html']/LINK[@strObjUniq='Next page']"));
            tree.SelectedNode = link;
            DropOn(manager, tree, Node(tree, "TestObjects", "Form Page"));
            Assert.Same(link, Node(tree, "TestObjects", "Form Page", "Next page"));
            Assert.Null(Xml(manager).SelectSingleNode("//Frame/LINK"));
        });

        private static void DropOn(TALROREL.ORManager manager, TreeView tree, TreeNode target)
        {
            // DragEventArgs takes screen coordinates, so a point 2 px inside the target's bounds
            // is converted. The target must be shown, or its Bounds are empty.
            var point = tree.PointToScreen(new System.Drawing.Point(target.Bounds.X + 2, target.Bounds.Y + 2));
            Handle(manager, "trepropTreeView_DragDrop", tree, new DragEventArgs(null, 0, point.X, point.Y, DragDropEffects.Move, DragDropEffects.Move));
        }

        [Fact]
        public void RemoveTakesOffAnObjectOrAPageButNotTheRoot() => Run(() =>
        {
            var manager = StartORManager();
            OpenRepository(manager);
            var tree = Field<TreeView>(manager, "trepropTreeView");
            tree.SelectedNode = Node(tree, "TestObjects", "Frameset Page", "right.html", "Right button");
            Click(manager, "toolstrRemove");
            // The frame stays in the tree with no children.
            Assert.Empty(Node(tree, "TestObjects", "Frameset Page", "right.html").Nodes);
            Assert.Null(Xml(manager).SelectSingleNode("//Frame/BUTTON"));
            tree.SelectedNode = Node(tree, "TestObjects", "Form Page");
            Click(manager, "toolstrRemove");
            Assert.Equal(new[] { "Frameset Page" }, Node(tree, "TestObjects").Nodes.Cast<TreeNode>().Select(n => n.Text));
            // Removing a page also removes its Page element from the XML.
            Assert.Equal(1, Xml(manager).SelectNodes("//Page").Count);
            tree.SelectedNode = Node(tree, "TestObjects");
            Click(manager, "toolstrRemove");
            Assert.Equal("Error occured while removing node: Cannot delete root node\n", Messages);
        });

        [Fact]
        public void SaveWritesTheOpenedFileAndSaveAsAsksForAName() => Run(() =>
        {
            var manager = StartORManager();
            string path = OpenRepository(manager);
            var tree = Field<TreeView>(manager, "trepropTreeView");
            tree.SelectedNode = Node(tree, "TestObjects", "Form Page", "Go");
            Rename(manager, "Go button");
            // Save of an opened file must write without asking. A dialog shown here would be
            // cancelled and nothing written.
            FileName = null;
            Click(manager, "saveToolStripMenuItem");
            Assert.Contains("strObjUniq=\"Go button\"", File.ReadAllText(path));

            string copy = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            FileName = copy;
            Click(manager, "saveAsToolStripMenuItem");
            // Save As writes the same content and retitles the window with the new path.
            Assert.Equal(File.ReadAllText(path), File.ReadAllText(copy));
            Assert.Equal("OR Manager - [" + copy + "]", manager.Text);
            Assert.Equal("", Messages);
        });

        [Fact]
        public void OpenCancelledOrOfAFileThatIsNotXmlKeepsTheRepository() => Run(() =>
        {
            var manager = StartORManager();
            string path = OpenRepository(manager);
            // The first open is cancelled. The second gets HTML, which is not XML.
            FileName = null;
            Click(manager, "openToolStripMenuItem");
            FileName = Path.Combine(Dir, "pages", "form.html");
            Click(manager, "openToolStripMenuItem");
            Assert.Contains(": Unable to open the OR at given document path.\n", Messages);
            Assert.Equal("OR Manager - [" + path + "]", manager.Text);
            // xmlDocEle must still belong to the old document, so no half-loaded state is left.
            Assert.Same(Xml(manager), Field<XmlElement>(manager, "xmlDocEle").OwnerDocument);
            Assert.Equal(2, Xml(manager).SelectNodes("//Page").Count);
        });

        [Fact]
        public void NewOpenAndClosingAskAboutUnsavedDataAndCancelKeepsTheWindow() => Run(() =>
        {
            var manager = StartORManager();
            OpenRepository(manager);
            var tree = Field<TreeView>(manager, "trepropTreeView");
            tree.SelectedNode = Node(tree, "TestObjects", "Form Page");
            // Removing a page leaves unsaved data. Answer is No, so New discards it.
            Click(manager, "toolstrRemove");
            Click(manager, "newToolStripMenuItem");
            Assert.Equal("Unsaved Data: You have unsaved data. Do you want to save it now?\n", Messages);
            Assert.Equal("OR Manager", manager.Text);
            Assert.Equal("TestObjects", Assert.Single(tree.Nodes.Cast<TreeNode>()).Text);

            OpenRepository(manager);
            Messages = "";
            tree.SelectedNode = Node(tree, "TestObjects", "Form Page");
            Click(manager, "toolstrRemove");
            // Cancel keeps the window open, and No then closes it without saving.
            Answer = DialogResult.Cancel;
            Click(manager, "closeToolStripMenuItem");
            Assert.Equal("Unsaved Data: You might lost unsaved data. Do you want to save it now?\n", Messages);
            Assert.True(manager.Visible);
            Answer = DialogResult.No;
            Click(manager, "closeToolStripMenuItem");
            Assert.False(manager.Visible);
        });

        [Fact]
        public void SpyOpensOnlyOnce() => Run(() =>
        {
            var manager = StartORManager();
            Click(manager, "toolStSpy");
            Assert.Single(Application.OpenForms.OfType<Web_Sniffer.frmItInspect>());
            Click(manager, "toolStSpy");
            Assert.Equal("Duplicate Window: Inspect window is already open.\n", Messages);
            Assert.Single(Application.OpenForms.OfType<Web_Sniffer.frmItInspect>());
        });
    }
}
