/*
 * Tests how Calc Helper answers commands from the editor, which app.Server sends, and the refresh
 * that follows a save. xunit makes a new instance for each test, and the constructor resets the
 * shared App, so every test starts with the sample form reopened and selection off. A test sends
 * commands and then does one of three things: it Expects a named reply, it WaitFors a state read
 * on the UI thread, or it TakeMessages a dialog text the fixture captured. Four of the five end by
 * checking that no other dialog was shown.
 */
using System.IO;
using System.Windows.Forms;
using CTNet;
using Xunit;

namespace CalcHelper.Tests
{
    // Messages from the editor, and the refresh after a save.
    [Collection("App")]
    public class EditorTests
    {
        private readonly App app;

        public EditorTests(App app)
        {
            this.app = app;
            // Reset runs for every test, because the App and its Form1 are shared across the whole
            // collection.
            app.Reset();
        }

        private void CheckboxControlMode()
        {
            app.Server.Send("CBCBoxSel", app.Script);
            // Waits for the acknowledgement, and then for the mode flag itself, which is read on
            // the UI thread.
            app.Server.Expect("CBCBoxSelAck");
            app.WaitFor(() => app.Form.ctClient.boxSelClient == boxSelDest.chkBoxCtrl, "Checkbox Control mode");
        }

        [Fact]
        public void CheckboxControlSetsUnselectionsAndSelectionOff()
        {
            CheckboxControlMode();
            app.Server.Send("CBCBoxSets", app.Script, "box1_10,box3_6");
            // After the sets are applied, box1_10 from the list reads 0, while box1_9, which is
            // not in the list, stays at -1.
            app.WaitFor(() => app.Box("box1_10").ctrlType == 0 && app.Box("box1_9").ctrlType == -1, "the sets were applied");

            // A click on box1_9 selects it, and the server sees BoxSelCBC; the unselect that
            // follows uses a list with a trailing comma.
            app.Click("box1_9");
            app.Server.Expect("BoxSelCBC");
            app.Server.Send("CBCBoxUnSel", app.Script, "box1_9,");
            app.WaitFor(() => !app.Box("box1_9").leftBoxSel, "the box was unselected");

            app.Server.Send("CBCBoxSelOff");
            app.WaitFor(() => app.Form.ctClient.boxSelClient == boxSelDest.off, "selection is off");
            // Nothing beyond the expected replies reached the server.
            app.Server.AssertNothingSent();
            app.AssertNoMessage();
        }

        [Fact]
        public void RequestsAndSetsForAnotherFileOrModeAreRefused()
        {
            // Another script in the same folder, not the one Form1 opened.
            string other = Path.Combine(app.Folder, "wxyz9876.js");
            app.Server.Send("CBCBoxSel", other);
            // The refusal carries the client's own file name.
            Assert.Equal(app.Form.ctClient.vscFile, (string)app.Server.Expect("CBCBoxSelFileNack")["FileName"]);
            app.Server.Send("DFRBoxSel", other);
            app.Server.Expect("DFRBoxSelFileNack");
            Assert.Equal(boxSelDest.off, app.Form.ctClient.boxSelClient);

            // Sets are refused before Checkbox Control mode is on, and again once it is on but
            // they name another file; box1_10 keeps -1 either way.
            app.Server.Send("CBCBoxSets", app.Script, "box1_10");
            Assert.Contains("is not 'Checkbox Control Tool'", app.TakeMessage());
            CheckboxControlMode();
            app.Server.Send("CBCBoxSets", other, "box1_10");
            Assert.Contains("for a different file", app.TakeMessage());
            Assert.Equal(-1, app.Run(() => app.Box("box1_10").ctrlType));
        }

        [Fact]
        public void AMessageThatDoesNotParseIsDroppedAndTheNextIsHandled()
        {
            // A truncated JSON body; the full exchange that follows succeeding shows the client
            // kept reading after it.
            app.Server.SendBody("{\"Id\":\"VSC\",\"Command\":");
            CheckboxControlMode();
            app.AssertNoMessage();
        }

        [Fact]
        public void AnotherFileInTheEditorLocksTheDocumentUntilItsOwnComesBack()
        {
            app.Perform("docBoxSelToolStripMenuItem");
            app.Server.Send("OpenDoc", Path.Combine(app.Folder, "wxyz9876.js"));
            Assert.Contains("Editor opened a different file", app.TakeMessage());
            app.Run(() =>
            {
                Assert.True(app.Form.ctClient.vscodeLock);
                Assert.Equal(boxSelDest.off, app.Form.ctClient.boxSelClient);
                // While the lock holds, the Tools menu and document box selection are both
                // disabled.
                Assert.False(app.Ctl<ToolStripItem>("toolsToolStripMenuItem").Enabled);
                Assert.False(app.Ctl<ToolStripItem>("docBoxSelToolStripMenuItem").Enabled);
            });
            // A right click is refused while the lock holds.
            app.Click("box1_7", MouseButtons.Right);
            Assert.Contains("Right Mouse Clicks Are Disabled", app.TakeMessage());

            // The editor switching back to its own script lifts the lock.
            app.Server.Send("ActiveTextEditorDelta", app.Script);
            app.WaitFor(() => !app.Form.ctClient.vscodeLock && app.Ctl<ToolStripItem>("toolsToolStripMenuItem").Enabled, "unlocked");

            app.Server.Send("CloseDoc", app.Script);
            // Closing its own script shows a dialog that the fixture captures.
            Assert.Contains("Has just been closed", app.TakeMessage());
            // Saving its own file lifts the lock and arms the refresh.
            app.Server.Send("SaveDoc", app.Script);
            app.WaitFor(() => !app.Form.ctClient.vscodeLock && app.Ctl<ToolStripItem>("refreshBtn").Enabled, "unlocked by the save");
            app.AssertNoMessage();
        }

        [Fact]
        public void RefreshAfterASaveReadsTheScriptAgain()
        {
            Assert.False(app.Run(() => app.Ctl<ToolStripItem>("refreshBtn").Enabled));
            // The edit makes box1_3, not box3_4, take the addAmounts result and adds a blankText
            // function after the "// 1D Barcodes" line; Reset restores the script for the next
            // test.
            File.WriteAllText(app.Script, File.ReadAllText(app.Script)
                .Replace("box3_4 = addAmounts(box3_2, box3_3);", "box1_3 = addAmounts(box3_2, box3_3);")
                .Replace("// 1D Barcodes", "// 1D Barcodes\nfunction blankText(value) {\n    return '';\n}"));
            app.Server.Send("SaveDoc", app.Script);
            app.WaitFor(() => app.Ctl<ToolStripItem>("refreshBtn").Enabled, "the refresh is armed");

            app.Perform("refreshBtn");
            app.Run(() =>
            {
                // After the refresh box1_3 reads 3 and box3_4 reads -1, the new function is
                // listed, and the refresh is disabled again.
                Assert.Equal(3, app.Box("box1_3").ctrlType);
                Assert.Equal(-1, app.Box("box3_4").ctrlType);
                Assert.Contains("blankText(value)", app.Form.docFile.codeNavDocFcns);
                Assert.False(app.Ctl<ToolStripItem>("refreshBtn").Enabled);
            });
            app.AssertNoMessage();
        }
    }
}
