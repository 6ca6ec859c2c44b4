/*
 * Builds a running Calc Helper for the xunit tests and drives it the way a user would. The
 * constructor copies the samples into a fresh temp folder and has TestServer write its port file
 * there. It then starts an STA UI thread that owns a hidden invoker control, the window titled
 * like the editor's, and a 50 ms dialog-answering timer. Only after that does it set the window
 * settings and file info and create Form1 on that thread. Each call that touches a form goes
 * through Run, which marshals onto the UI thread through the invoker, and the mouse helpers find a
 * box by ref_name in a pane's pages and raise the picture box's protected handlers at its centre.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CTNet;
using STFXmlParser;
using Xunit;

// BoxSelections.BoxUnSelEvent and CTClient's socket are static, and the program tests look for
// windows by title, so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalcHelper.Tests
{
    /// <summary>
    /// Ties the App fixture to every class marked [Collection("App")], so xunit builds one App for
    /// all of them and disposes it after the last test.
    /// </summary>
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<App> { }

    /// <summary>
    /// Calc Helper as the editor starts it: a copy of the sample form in a temp folder, the
    /// editor's server (TestServer) and window, and Form1 on its own UI thread. CTClient keeps
    /// its socket in static fields, so one Form1 serves every test of the collection; Reset
    /// opens the form again between tests. Dialogs are answered on a timer: a MessageForm's text
    /// goes to Messages and it is closed with OK; any other dialog goes to Answer, or is
    /// cancelled and noted in Messages when no answer waits.
    /// </summary>
    public sealed class App : IDisposable
    {
        /// <summary>
        /// Each file here is copied into Folder by the constructor, and Reset copies the script
        /// back, so tests only ever change the copies.
        /// </summary>
        public static readonly string Samples = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "samples");
        public readonly string Folder = NewFolder();
        public readonly string Script;
        public readonly TestServer Server = new TestServer();
        public readonly Form1 Form;
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// A one-shot handler: AnswerDialogs clears it as soon as it hands it to a dialog, so each
        /// assignment answers exactly one non-MessageForm dialog.
        /// </summary>
        public Action<Form> Answer;
        /// <summary>
        /// The timer fires every 50 ms while a dialog stays open, so this set keeps a dialog from
        /// being answered again on later ticks; it is touched only on the UI thread.
        /// </summary>
        private readonly HashSet<Form> answered = new HashSet<Form>();
        /// <summary>
        /// Assigned on the UI thread before ready is set, so Run calls made later in the
        /// constructor never see it null.
        /// </summary>
        private Control invoker;

        public App()
        {
            foreach (string f in Directory.GetFiles(Samples))
                File.Copy(f, Path.Combine(Folder, Path.GetFileName(f)));
            Script = Path.Combine(Folder, "abcd1234.js");
            Server.WritePortFile(Folder);

            ManualResetEvent ready = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                invoker = new Control();
                // Forces the handle to be created, since Invoke needs one to post to this thread.
                invoker.CreateControl();
                // The editor's window, titled as CTClient.SetVscodeFocus looks for it.
                string folder = Path.GetDirectoryName(Script);
                // For script C:\Temp\calchelper-tests-x\abcd1234.js the title is "abcd1234.js -
                // calchelper-tests-x - Visual Studio Code"; when the folder holds no backslash,
                // LastIndexOf gives -1 and the whole folder path is used.
                new Form { Text = string.Format("{0} - {1} - Visual Studio Code", Path.GetFileName(Script),
                    folder.Substring(folder.LastIndexOf('\\') + 1)), ShowInTaskbar = false }.Show();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => AnswerDialogs();
                timer.Start();
                ready.Set();
                // Runs a message loop with no main form; it keeps going until Dispose calls
                // ExitThread on this thread.
                Application.Run();
            });
            // Windows Forms and the clipboard need an STA thread, and IsBackground keeps a missed
            // Dispose from holding the test process open.
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            ready.WaitOne();

            // Fixed window placement and modes, set before Form1 is created below.
            Properties.Settings.Default.Location = new Point(0, 0);
            Properties.Settings.Default.Size = new Size(1024, 768);
            Properties.Settings.Default.Maximized = false;
            Properties.Settings.Default.Minimized = false;
            Properties.Settings.Default.DocBoxSelMode = false;
            VSCFileInfo info = new VSCFileInfo();
            info.VerifyFileInfo(Script, true);
            Form1.vscFileInfo = info;
            // Created and shown on the UI thread, so its controls belong to that thread's message
            // loop.
            Form = Run(() => { Form1 f = new Form1(new[] { Script }); f.Show(); return f; });
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "calchelper-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Control.Invoke blocks until the delegate has run on the UI thread and rethrows its
        /// exception, so a failing Assert inside Run fails the calling test.
        /// </summary>
        public T Run<T>(Func<T> f) { return (T)invoker.Invoke(f); }

        public void Run(Action a) { invoker.Invoke(a); }

        public void WaitFor(Func<bool> condition, string what)
        {
            // Polls about 200 times at 50 ms, roughly 10 s, evaluating the condition on the UI
            // thread each time; the Assert checks once more, so a condition that becomes true late
            // still passes.
            for (int i = 0; i < 200 && !Run(condition); i++)
                Thread.Sleep(50);
            Assert.True(Run(condition), what);
        }

        // The sample form opened afresh, in single screen, with box selection off.
        public void Reset()
        {
            // Restores the sample script, so edits made by a test such as
            // RefreshAfterASaveReadsTheScriptAgain do not carry over.
            File.Copy(Path.Combine(Samples, "abcd1234.js"), Script, true);
            // All the steps run in one UI-thread call, so the answering timer cannot tick between
            // them.
            Run(() =>
            {
                Form.WindowState = FormWindowState.Normal;
                Form.Size = new Size(1024, 768);
                Form.ProcessSingleScrnCLick();
                Form.ctClient.vscodeLock = false;
                Form.ProcessDocLock(false);
                Form.ctClient.boxSelClient = boxSelDest.off;
                Ctl<ToolStripItem>("chkBoxCtrlToolStripMenuItem").Enabled = false;
                Ctl<ToolStripItem>("dfRetToolStripMenuItem").Enabled = false;
                Form.boxSel = new Selections.BoxSelections();
                Form.OpenFile(Form.ctClient.zipFile, Form.ctClient.vscFile);
                Form.ProcessBoxSelMode(boxSelDest.off);
                Properties.Settings.Default.DocBoxSelMode = false;
                Clipboard.Clear();
            });
            // Drops whatever the server has received so far, so the next test's Expect sees only
            // its own traffic.
            DrainReceived();
            lock (Messages)
                Messages.Clear();
            // Cleared last, so a handler left unused by the previous test cannot answer a dialog
            // in the next one.
            Answer = null;
        }

        private void DrainReceived()
        {
            Newtonsoft.Json.Linq.JObject msg;
            while (Server.Received.TryTake(out msg)) { }
        }

        public string TakeMessage()
        {
            // Fails the test if no message appears within WaitFor's limit; otherwise it removes
            // and returns the oldest one.
            WaitFor(() => { lock (Messages) return Messages.Count > 0; }, "a message was shown");
            lock (Messages)
            {
                string m = Messages[0];
                Messages.RemoveAt(0);
                return m;
            }
        }

        public void AssertNoMessage()
        {
            lock (Messages)
                Assert.Empty(Messages);
        }

        private void AnswerDialogs()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Forms that are not modal, such as Form1 and the editor window, are skipped.
                if (!f.Modal || !f.Visible || answered.Contains(f))
                    continue;
                answered.Add(f);
                // Taken into a local and cleared before posting, so the posted action uses this
                // handler even if a test sets a new one meanwhile.
                Action<Form> answer = Answer;
                Answer = null;
                // BeginInvoke runs the answer after this tick returns, inside the dialog's own
                // modal loop.
                f.BeginInvoke((Action)(() =>
                {
                    if (f is MessageForm)
                    {
                        lock (Messages)
                            Messages.Add(Find<TextBox>(f).Text.Replace("\r\n", "\n"));
                        // Setting DialogResult on a modal form closes it.
                        f.DialogResult = DialogResult.OK;
                    }
                    else if (answer != null)
                        answer(f);
                    else
                    {
                        lock (Messages)
                            Messages.Add("unexpected dialog: " + f.Text);
                        f.DialogResult = DialogResult.Cancel;
                    }
                }));
            }
        }

        /// <summary>
        /// Searches depth first in Controls order, checking each control before its children, and
        /// returns the first match, or null when none matches.
        /// </summary>
        public static T Find<T>(Control root, Func<T, bool> match = null) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                T t = c as T;
                if (t != null && (match == null || match(t)))
                    return t;
                t = Find(c, match);
                if (t != null)
                    return t;
            }
            return null;
        }

        // A control or other private field of Form1.
        public T Ctl<T>(string name)
        {
            // A misspelt name makes GetField return null, and the call then throws a
            // NullReferenceException here.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public Field Box(string name, int pane = 1)
        {
            // Pane 1 uses pa1; any other value uses pa2.
            PageArray pa = pane == 1 ? Form.pa1 : Form.pa2;
            List<Field> fields = null;
            // Pages are searched in order and the first box with the ref_name wins; an
            // ArgumentException names the box when no page holds it.
            for (int pg = 0; pg < pa.Length(); pg++)
            {
                pa.GetFieldArrayRef(pg, ref fields);
                Field f = fields == null ? null : fields.FirstOrDefault(x => x.ref_name == name);
                if (f != null)
                    return f;
            }
            throw new ArgumentException(name);
        }

        private static Point Center(Field f)
        {
            // Truncates to int: with X 100 and Width 51 the centre X is 100 + 25.5, which gives
            // 125.
            return new Point((int)(f.sbox.X + f.sbox.Width / 2), (int)(f.sbox.Y + f.sbox.Height / 2));
        }

        // Raises a picture box's mouse event as Windows Forms does, through its handlers.
        private void Mouse(PictureBox pb, string evt, MouseButtons button, Point p)
        {
            // Calls Control's protected OnMouseDown, OnMouseClick and similar methods, which raise
            // the event to the handlers attached to the picture box, with a click count of 1 and a
            // wheel delta of 0.
            typeof(Control).GetMethod("On" + evt, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(pb, new object[] { new MouseEventArgs(button, 1, p.X, p.Y, 0) });
        }

        private PictureBox Picture(int pane)
        {
            return Ctl<PictureBox>(pane == 1 ? "pictureBox1" : "pictureBox2");
        }

        // A click on the box shown in the given pane: down, click, up.
        public void Click(string box, MouseButtons button = MouseButtons.Left, int pane = 1)
        {
            // The three handlers run in this order within one UI call, so nothing else on that
            // thread runs between them.
            Run(() =>
            {
                Point p = Center(Box(box, pane));
                Mouse(Picture(pane), "MouseDown", button, p);
                Mouse(Picture(pane), "MouseClick", button, p);
                Mouse(Picture(pane), "MouseUp", button, p);
            });
        }

        // A lasso drawn from the centre of the first box to the centre of the last.
        public void Lasso(string first, string last, int pane = 1)
        {
            Run(() =>
            {
                Point p1 = Center(Box(first, pane)), p2 = Center(Box(last, pane));
                Mouse(Picture(pane), "MouseDown", MouseButtons.Left, p1);
                // A single move straight to the end point, with the left button reported as held
                // down.
                Mouse(Picture(pane), "MouseMove", MouseButtons.Left, p2);
                Mouse(Picture(pane), "MouseClick", MouseButtons.Left, p2);
                Mouse(Picture(pane), "MouseUp", MouseButtons.Left, p2);
            });
        }

        public void Perform(string item)
        {
            Run(() => Ctl<ToolStripItem>(item).PerformClick());
        }

        public string ClipboardText()
        {
            // The clipboard is read on the UI thread because it needs an STA thread.
            return Run(() => Clipboard.GetText());
        }

        public void Dispose()
        {
            Run(() =>
            {
                Form.Close();
                // Ends the Application.Run loop started in the constructor, which lets the UI
                // thread finish.
                Application.ExitThread();
            });
            Server.Dispose();
            try
            {
                // An IOException, for example a file in the folder that cannot yet be deleted, is
                // ignored; any other exception is rethrown.
                Directory.Delete(Folder, true);
            }
            catch (IOException) { }
        }
    }
}
