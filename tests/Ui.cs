using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using SHDocVw;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ORManager.Tests
{
    // Runs every test on one UI thread, as the program runs, with the test pages open in the stand-in browser,
    // and answers the modal dialogs the program opens: message boxes, file dialogs and forms given to OnDialog.
    public static class Ui
    {
        /// <summary>
        /// Folder of the test assembly, which holds repository.xml and pages/.
        /// </summary>
        public static readonly string Dir = Path.GetDirectoryName(typeof(Ui).Assembly.Location);
        /// <summary>
        /// For example
        /// "&lt;Dir&gt;/pages/form.html;&lt;Dir&gt;/pages/iframe.html;&lt;Dir&gt;/pages/frameset.html",
        /// with ':' in place of ';' where that is the path separator.
        /// </summary>
        public static readonly string Pages = string.Join(Path.PathSeparator.ToString(), new[] { "form.html", "iframe.html", "frameset.html" }.Select(p => Path.Combine(Dir, "pages", p)));
        public static string Messages = "";
        public static DialogResult Answer = DialogResult.No;
        public static string FileName;
        public static Action<Form> OnDialog;
        /// <summary>
        /// Set while an OnDialog call is queued or running, so a later tick cannot start a second
        /// one.
        /// </summary>
        private static bool answering;
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            // Relative names such as "repository.xls" are resolved in Dir.
            Environment.CurrentDirectory = Dir;
            Thread thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                // Checked every 50 ms. The timer still ticks inside ShowDialog's modal loop, which
                // pumps this same thread's messages.
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(CloseDialog);
                timer.Start();
                // Tests run one after another here, and the loop waits between them.
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            // STA is needed by Windows Forms, the clipboard and the browser's COM objects.
            thread.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the test process alive after the last test.
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Run(Action test)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                // These statics outlive a test, so each test starts from the same defaults.
                Messages = "";
                Answer = DialogResult.No;
                FileName = null;
                OnDialog = null;
                Environment.SetEnvironmentVariable("IE_PAGES", Pages);
                // A hotkey handler or mouse hook left by an earlier test could otherwise fire
                // during this one.
                typeof(TALROREL.HotKeyManager).GetField("HotKeyPressed", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
                TALROREL.MouseHook.Stop();
                try { test(); }
                catch (Exception e) { error = e; }
                finally
                {
                    // ToList is needed because closing changes OpenForms. Answer is No, so
                    // unsaved-data prompts let each window close without saving.
                    Application.OpenForms.Cast<Form>().Where(f => !(f is BrowserWindow)).ToList().ForEach(f => { Answer = DialogResult.No; f.Close(); f.Dispose(); });
                    done.Set();
                }
            });
            done.Wait();
            if (error != null)
            {
                // The failure is rethrown on xUnit's thread with its original stack trace.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        private static void CloseDialog(Form dialog)
        {
            Type type = dialog.GetType();
            // Message boxes and file dialogs are recognised by type name, and their private fields
            // are read by name.
            if (type.Name == "MessageBoxForm")
            {
                Messages += dialog.Text + ": " + Field<string>(dialog, "msgbox_text") + "\n";
                // OK-only boxes get OK; any other box gets Answer, No unless the test set it.
                dialog.DialogResult = Field<MessageBoxButtons>(dialog, "msgbox_buttons") == MessageBoxButtons.OK ? DialogResult.OK : Answer;
            }
            else if (type.Name == "DialogForm" && Field<CommonDialog>(dialog, "owner") is FileDialog files)
            {
                if (FileName == null)
                {
                    dialog.DialogResult = DialogResult.Cancel;
                    return;
                }
                Field<ComboBox>(files, "fileNameComboBox").Text = FileName;
                // The name is typed and the Open or Save button pressed, as a user would.
                Field<Button>(files, "openSaveButton").PerformClick();
            }
            else if (!answering && OnDialog != null)
            {
                // Answered from the message loop, not from the timer, which does not tick again while it runs.
                answering = true;
                dialog.BeginInvoke(new Action(() =>
                {
                    try { OnDialog(dialog); }
                    finally { answering = false; }
                }));
            }
        }

        public static T Field<T>(object owner, string name)
        {
            // Base types are walked because GetField never returns a base class's private fields.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            // A renamed field fails loudly instead of yielding a default value.
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Click(object form, string button)
        {
            object control = Field<object>(form, button);
            // Tool strip items and buttons both have PerformClick but share no type declaring it.
            if (control is ToolStripItem item) item.PerformClick(); else ((Button)control).PerformClick();
        }

        public static void Pump(Func<bool> until, int milliseconds = 15000)
        {
            var watch = Stopwatch.StartNew();
            // Returns after the time limit even if until never holds, so callers check the outcome
            // themselves.
            while (!until() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static Delegate HotKeyHandlers()
        {
            return (Delegate)typeof(TALROREL.HotKeyManager).GetField("HotKeyPressed", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        public static TALROREL.ORManager StartORManager()
        {
            var manager = new TALROREL.ORManager();
            manager.Show();
            Pump(() => manager.Visible, 2000);
            return manager;
        }

        public static BrowserWindow Browser(string page)
        {
            // Matching on "/" + page keeps "form.html" from matching a longer name ending the same
            // way.
            return new ShellWindows().Cast<BrowserWindow>().First(b => b.LocationURL.EndsWith("/" + page));
        }

        // The element of that name in the open pages or their frames.
        public static dynamic Element(string name)
        {
            foreach (BrowserWindow browser in new ShellWindows())
            {
                object found = Element(browser.Document, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private static object Element(dynamic doc, string name)
        {
            // The page body is searched first, then each frame depth first. Null is returned if
            // nothing matches.
            foreach (dynamic element in doc.body.all)
            {
                if (element.id == name || element.getAttribute("name") == name)
                {
                    return element;
                }
            }
            object found = null;
            for (int i = 0; found == null && i < doc.frames.length; i++)
            {
                // item takes its index by ref as an object, so it is boxed into a local first.
                object index = i;
                found = Element(doc.frames.item(ref index).document, name);
            }
            return found;
        }

        // A user's left click on an element's row: the pointer goes there, the button goes down and up.
        public static void ClickOn(BrowserWindow browser, object element)
        {
            var point = browser.PointOf(element);
            Cursor.Position = browser.PointToScreen(point);
            browser.MouseDownAt(point);
            browser.MouseUpAt(point);
        }

        public static void HoverOn(BrowserWindow browser, object element)
        {
            var point = browser.PointOf(element);
            Cursor.Position = browser.PointToScreen(point);
            browser.MouseOver(point);
        }

        // Shift+Esc pressed in a browser window, then the messages pumped until done() holds.
        public static void ShiftEscape(BrowserWindow browser, Func<bool> done)
        {
            Assert.True(browser.PressKey(Keys.Shift | Keys.Escape));
            Pump(done);
        }

        // Whether the element's border turns LimeGreen and back while the action runs.
        public static bool Blinks(object target, Action action)
        {
            dynamic element = target;
            string seen = "";
            var watch = System.Threading.Tasks.Task.Run(() =>
            {
                // Polls up to 200 times, 10 ms apart (about 2 s), and stops once LimeGreen has
                // been seen.
                for (int i = 0; i < 200 && !seen.Contains("LimeGreen"); i++, Thread.Sleep(10))
                {
                    seen += element.style.border;
                }
            });
            action();
            watch.Wait();
            // The border must be cleared again by the time the action returns.
            return seen.Contains("LimeGreen") && element.style.border == null;
        }

        public static TreeNode Node(TreeView tree, params string[] path)
        {
            TreeNodeCollection nodes = tree.Nodes;
            TreeNode node = null;
            foreach (string text in path)
            {
                node = nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == text);
                Assert.True(node != null, "no node " + text + " in " + string.Join(",", nodes.Cast<TreeNode>().Select(n => n.Text)));
                nodes = node.Nodes;
            }
            return node;
        }

        public static string Grid(DataGridView grid, string property)
        {
            // Null when no row has that property or its value cell is empty.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[0].Value?.ToString() == property).Select(r => r.Cells[1].Value?.ToString()).FirstOrDefault();
        }
    }
}
