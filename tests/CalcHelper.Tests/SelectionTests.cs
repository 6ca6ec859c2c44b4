using System.Reflection;
using System.Windows.Forms;
using CTNet;
using Newtonsoft.Json.Linq;
using Selections;
using Xunit;

namespace CalcHelper.Tests
{
    // Left clicks, lassos, right clicks and the box selection modes.
    [Collection("App")]
    public class SelectionTests
    {
        private readonly App app;

        public SelectionTests(App app)
        {
            this.app = app;
            // xUnit builds a new instance of this class for every test, but the App comes from the
            // "App" collection and is shared with the other classes in it, so each test starts by
            // resetting it.
            app.Reset();
        }

        /// <summary>
        /// Pane 1 is the default; pane 2 exists only while the screen is split.
        /// </summary>
        private bool Selected(string box, int pane = 1)
        {
            return app.Run(() => app.Box(box, pane).leftBoxSel);
        }

        /// <summary>
        /// The menu item toggles. Performed while already in Document mode it turns selection off
        /// (see the mode-menu test), so call this only from another mode.
        /// </summary>
        private void DocumentMode()
        {
            app.Perform("docBoxSelToolStripMenuItem");
            Assert.Equal(boxSelDest.document, app.Form.ctClient.boxSelClient);
        }

        [Fact]
        public void DocumentModeClickSendsTheBoxAndASecondClickUnselectsIt()
        {
            DocumentMode();
            app.Click("box1_3");
            app.Server.Expect("BoxSelDOC");
            Assert.Equal("box1_3", app.ClipboardText());
            Assert.True(Selected("box1_3"));

            // A second left click on a selected box unselects it and sends nothing.
            app.Click("box1_3");
            Assert.False(Selected("box1_3"));
            app.Server.AssertNothingSent();
            app.AssertNoMessage();
        }

        [Fact]
        public void AClickWithTheSelectionModeOffIsRefused()
        {
            // After a reset the selection mode is off, so a left click only raises a message.
            app.Click("box1_3");
            Assert.Contains("Box Selection Mode is OFF", app.TakeMessage());
            Assert.False(Selected("box1_3"));
            app.Server.AssertNothingSent();
        }

        [Fact]
        public void CheckboxControlModeTakesOnlyUncontrolledCheckboxes()
        {
            // The editor switches the mode, not the menu. The acknowledgement is not taken as
            // proof of the switch, so the mode itself is waited for.
            app.Server.Send("CBCBoxSel", app.Script);
            app.Server.Expect("CBCBoxSelAck");
            app.WaitFor(() => app.Form.ctClient.boxSelClient == boxSelDest.chkBoxCtrl, "Checkbox Control mode");

            app.Click("box1_10");
            JObject sel = app.Server.Expect("BoxSelCBC");
            Assert.Equal("box1_10", (string)sel["Data"]);
            // box1_9 is controlled and is refused with a message. box1_3 is not a checkbox and
            // stays unselected without one.
            app.Click("box1_9");
            Assert.Contains("You cannot select a controlled checkbox", app.TakeMessage());
            app.Click("box1_3");
            Assert.False(Selected("box1_9"));
            Assert.False(Selected("box1_3"));
            app.Server.AssertNothingSent();
        }

        [Fact]
        public void DataflowRetrieverModeSendsALassoAsAList()
        {
            app.Server.Send("DFRBoxSel", app.Script);
            app.Server.Expect("DFRBoxSelAck");
            app.WaitFor(() => app.Form.ctClient.boxSelClient == boxSelDest.dfRetriever, "Dataflow Retriever mode");

            app.Lasso("box1_3", "box1_5");
            // The lasso takes the box between its ends too: box1_3 to box1_5 gives three names,
            // comma-joined with no spaces.
            Assert.Equal("box1_3,box1_4,box1_5", (string)app.Server.Expect("BoxSelDFR")["Data"]);
            Assert.True(Selected("box1_4"));
        }

        [Fact]
        public void ALassoWithTheOperatorLockSendsTheBoxesJoined()
        {
            DocumentMode();
            // With an operator lock a lasso is sent at once, joined by the lock's operator.
            // Without a lock it waits in the tool belt instead.
            app.Form.boxSel.bsOpLockState = boxSelOpLock.add;
            app.Lasso("box1_3", "box1_4");
            app.Server.Expect("BoxSelDOC");
            Assert.Equal("box1_3 + box1_4", app.ClipboardText());

            // A lasso over selected and unselected boxes is refused and changes nothing.
            app.Lasso("box1_4", "box1_5");
            Assert.Contains("All boxes must be either selected or unselected", app.TakeMessage());
            Assert.True(Selected("box1_4"));
            Assert.False(Selected("box1_5"));
            app.Server.AssertNothingSent();
        }

        [Fact]
        public void InSplitScreenASelectionShowsInBothPanes()
        {
            DocumentMode();
            app.Perform("splitVertBtn");
            // The third argument is the pane. Selecting in pane 2 shows in pane 1, and unselecting
            // in pane 1 clears pane 2.
            app.Click("box1_4", MouseButtons.Left, 2);
            app.Server.Expect("BoxSelDOC");
            Assert.True(Selected("box1_4", 1));
            Assert.True(Selected("box1_4", 2));
            app.Click("box1_4");
            Assert.False(Selected("box1_4", 2));
        }

        [Fact]
        public void RightClickOnAControlledBoxJumpsToItsCode()
        {
            app.Click("box1_7", MouseButtons.Right);
            app.Server.Expect("GotoCode");
            // The clipboard holds a pattern for an assignment to box1_7 at a line's start. (?!=)
            // keeps "==" comparisons from matching.
            Assert.Equal(@"^\s*box1_7\s*=(?!=).+", app.ClipboardText());
            Assert.True(app.Run(() => app.Box("box1_7").rightCtrlBoxSel));

            // A checkbox-controlled box is searched by its bare name, closing the find widget.
            app.Click("box1_9", MouseButtons.Right);
            Assert.Equal("ToFirstLine", (string)app.Server.Expect("GotoCodeCloseFind")["Data"]);
            Assert.Equal("box1_9", app.ClipboardText());
            // Only one right-click control selection is kept: picking box1_9 drops box1_7's.
            Assert.False(app.Run(() => app.Box("box1_7").rightCtrlBoxSel));

            // The same box again unselects it and jumps nowhere.
            app.Click("box1_9", MouseButtons.Right);
            Assert.False(app.Run(() => app.Box("box1_9").rightCtrlBoxSel));
            app.Server.AssertNothingSent();
        }

        [Fact]
        public void RightClickOnAPlainBoxIsTheCalculatedBoxSelection()
        {
            app.Click("box1_3", MouseButtons.Right);
            // With the mode off, a right click on a plain box is refused.
            Assert.Contains("must be in Document Box Selection Mode", app.TakeMessage());

            DocumentMode();
            app.Click("box1_3", MouseButtons.Right);
            app.Server.Expect("BoxSelDOC");
            Assert.Equal("box1_3", app.ClipboardText());
            Assert.True(app.Run(() => app.Box("box1_3").rightCalcBoxSel));
            app.Click("box1_3", MouseButtons.Right);
            Assert.False(app.Run(() => app.Box("box1_3").rightCalcBoxSel));
            app.Server.AssertNothingSent();
        }

        [Fact]
        public void TheSelectionModeMenuSwitchesModesAndClearsEverySelection()
        {
            // Checkbox Control can be chosen only after the editor has asked for it.
            Assert.False(app.Run(() => app.Ctl<ToolStripItem>("chkBoxCtrlToolStripMenuItem").Enabled));
            DocumentMode();
            app.Click("box1_3");
            app.Server.Expect("BoxSelDOC");
            app.Server.Send("CBCBoxSel", app.Script);
            app.Server.Expect("CBCBoxSelAck");
            app.WaitFor(() => app.Form.ctClient.boxSelClient == boxSelDest.chkBoxCtrl, "Checkbox Control mode");
            // Changing mode clears every selection made in the previous one.
            Assert.False(Selected("box1_3"));
            Assert.True(app.Run(() => app.Ctl<ToolStripItem>("chkBoxCtrlToolStripMenuItem").Enabled));

            // Choosing Document leaves Checkbox Control, which is told so.
            DocumentMode();
            app.Server.Expect("CHBoxSelOffCBC");
            app.Perform("docBoxSelToolStripMenuItem");
            Assert.Equal(boxSelDest.off, app.Form.ctClient.boxSelClient);
        }

        [Fact]
        public void DocumentModeAtStartupIsKeptAndAppliedOnConnect()
        {
            app.Perform("docBoxSelModeAtStartupToolStripMenuItem");
            // The setting is persisted, so the test turns it off again at the end to keep it from
            // carrying into later tests.
            Assert.True(Properties.Settings.Default.DocBoxSelMode);
            Assert.StartsWith("Disable", app.Run(() => app.Ctl<ToolStripItem>("docBoxSelModeAtStartupToolStripMenuItem").Text));

            // The connect event is raised by hand, with a null sender, so the startup setting is
            // applied without reconnecting to the server.
            app.Run(() => typeof(Form1).GetMethod("ctClient_CtClientEvent", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(app.Form, new object[] { null, new CtClientArgs { eventType = ctEvent.connected } }));
            Assert.Equal(boxSelDest.document, app.Form.ctClient.boxSelClient);

            app.Perform("docBoxSelModeAtStartupToolStripMenuItem");
            Assert.False(Properties.Settings.Default.DocBoxSelMode);
        }
    }
}
