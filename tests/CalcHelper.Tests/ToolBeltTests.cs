/*
 * Drives the tool belt through its private controls and checks what it queues, what it puts on the
 * clipboard and which command reaches the test server. Tb reads a ToolBelt field by name through
 * reflection. Waiting and Press touch those controls inside app.Run. The tests cover box
 * selection, the one-shot lock, code navigation, refreshes, function picks and snippet keys.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Selections;
using Xunit;

namespace CalcHelper.Tests
{
    [Collection("App")]
    public class ToolBeltTests
    {
        private readonly App app;

        public ToolBeltTests(App app)
        {
            this.app = app;
            app.Reset();
        }

        private T Tb<T>(string name)
        {
            // Only non-public instance fields are found, so the name must match the field exactly.
            // A wrong name gives null from GetField, and the GetValue call then throws.
            return (T)typeof(ToolBelt).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app.Form.toolBelt);
        }

        private string[] Waiting()
        {
            return app.Run(() => Tb<ListBox>("tbOpWaitListBox").Items.Cast<string>().ToArray());
        }

        private void Press(string button)
        {
            app.Run(() => Tb<Button>(button).PerformClick());
        }

        [Fact]
        public void ALassoWithNoOperatorWaitsForTheOperatorDialog()
        {
            app.Perform("docBoxSelToolStripMenuItem");
            // A lasso from box1_3 to box1_5 takes in the box between them too, so three names
            // wait. With no operator locked, nothing is sent yet.
            app.Lasso("box1_3", "box1_5");
            Assert.Equal(ToolBelt.tbTabPage.boxSel, app.Run(() => app.Form.toolBelt.tabPage));
            Assert.Equal(new[] { "box1_3", "box1_4", "box1_5" }, Waiting());
            app.Server.AssertNothingSent();

            // A single box joins the boxes already waiting.
            app.Click("box1_7");
            // Clicking the same box toggles it: 3 waiting become 4, then 3 again.
            Assert.Equal(4, Waiting().Length);
            app.Click("box1_7");
            Assert.Equal(3, Waiting().Length);

            // Answer is given the operator dialog's form and presses its + button, so the three
            // waiting names are joined with " + ".
            app.Answer = f => App.Find<Button>(f, b => b.Text == "+").PerformClick();
            Press("tbOperatorBtn");
            app.Server.Expect("BoxSelDOC");
            Assert.Equal("box1_3 + box1_4 + box1_5", app.ClipboardText());
            Assert.Empty(Waiting());
            // After the send the box stays marked as selected on the page, though the wait list is
            // empty.
            Assert.True(app.Run(() => app.Box("box1_4").leftBoxSel));
            app.AssertNoMessage();
        }

        [Fact]
        public void AbortClearsAndClosingUnselectTheWaitingBoxes()
        {
            app.Perform("docBoxSelToolStripMenuItem");
            app.Lasso("box1_3", "box1_5");
            app.Answer = f => App.Find<Button>(f, b => b.Text == "Abort").PerformClick();
            Press("tbOperatorBtn");
            Assert.Empty(Waiting());
            Assert.False(app.Run(() => app.Box("box1_4").leftBoxSel));

            app.Lasso("box1_3", "box1_5");
            // Index 1 is box1_4, so clearing the picked entries removes only it and leaves the two
            // ends waiting.
            app.Run(() => Tb<ListBox>("tbOpWaitListBox").SetSelected(1, true));
            Press("tbClearPickedBtn");
            Assert.Equal(new[] { "box1_3", "box1_5" }, Waiting());
            Assert.False(app.Run(() => app.Box("box1_4").leftBoxSel));

            app.Run(() => app.Form.toolBelt.Close());
            // Closing sets the form's toolBelt reference to null and unmarks the boxes still
            // waiting.
            Assert.Null(app.Form.toolBelt);
            Assert.False(app.Run(() => app.Box("box1_3").leftBoxSel || app.Box("box1_5").leftBoxSel));
            app.Server.AssertNothingSent();
        }

        [Fact]
        public void TheOneShotHoldsTheNextLockedSelectionOnce()
        {
            app.Perform("docBoxSelToolStripMenuItem");
            app.Perform("boxSelToolStripMenuItem");
            app.Run(() =>
            {
                // Locks subtraction and picks format 1, which quotes each name, as the expected
                // clipboard text below shows.
                Tb<ComboBox>("tbOpLockCombo").SelectedIndex = (int)boxSelOpLock.sub;
                Tb<ComboBox>("tbFormatCombo").SelectedIndex = 1;
                Tb<CheckBox>("tbOneShotChkBox").Checked = true;
            });
            // With the one-shot checked, this first locked lasso waits instead of sending, and the
            // one-shot state goes back to none.
            app.Lasso("box1_3", "box1_4");
            Assert.Equal(new[] { "box1_3", "box1_4" }, Waiting());
            Assert.Equal(ToolBelt.boxSelOneShot.none, app.Form.toolBelt.bsOneShotState);
            app.Server.AssertNothingSent();

            Press("tbClearAllBtn");
            // After Clear All, a lasso is sent at once with the locked operator: box1_5 to box1_7
            // becomes three quoted names joined by " - ".
            app.Lasso("box1_5", "box1_7");
            app.Server.Expect("BoxSelDOC");
            Assert.Equal("'box1_5' - 'box1_6' - 'box1_7'", app.ClipboardText());
            Assert.False(app.Run(() => app.Box("box1_3").leftBoxSel));
        }

        private void SaveAndRefresh(string script)
        {
            File.WriteAllText(app.Script, script);
            app.Server.Send("SaveDoc", app.Script);
            // The SaveDoc message arms the refresh button, and it is pressed only once it is
            // enabled.
            app.WaitFor(() => app.Ctl<ToolStripItem>("refreshBtn").Enabled, "the refresh is armed");
            app.Perform("refreshBtn");
        }

        [Fact]
        public void ACodeNavigationPickJumpsToThatCode()
        {
            app.Perform("codeNavToolStripMenuItem");
            Assert.Equal(ToolBelt.tbTabPage.codeNav, app.Run(() => app.Form.toolBelt.tabPage));
            string script = File.ReadAllText(app.Script);

            app.Run(() => Tb<ListBox>("tbDocFcnsListBox").SelectedItem = "totalIncome(wages, interest, carryover)");
            app.Server.Expect("GotoCode");
            // The clipboard holds a multiline regular expression that must match a line of the
            // script.
            Assert.Matches(new Regex(app.ClipboardText(), RegexOptions.Multiline), script);
            app.Run(() => Tb<ListBox>("tbComMrkrsListBox").SelectedItem = "// Form Calcs");
            app.Server.Expect("GotoCode");
            Assert.Matches(new Regex(app.ClipboardText(), RegexOptions.Multiline), script);
            // An orphan box pick sends a different command and puts the bare box name on the
            // clipboard.
            app.Run(() => Tb<ListBox>("tbOrphBoxesListBox").SelectedIndex = 0);
            app.Server.Expect("GotoCodeCloseFind");
            Assert.Equal("box1_99", app.ClipboardText());

            // After a saved change and a refresh the list shows the script's functions.
            SaveAndRefresh(script.Replace("function addAmounts(a, b)", "function sumAmounts(a, b)"));
            app.Run(() =>
            {
                ListBox fcns = Tb<ListBox>("tbDocFcnsListBox");
                Assert.Contains("sumAmounts(a, b)", fcns.Items.Cast<string>());
                Assert.DoesNotContain("addAmounts(a, b)", fcns.Items.Cast<string>());
                Assert.Equal(-1, fcns.SelectedIndex);
            });
            app.Server.AssertNothingSent();
        }

        [Fact]
        public void ARefreshAfterTheToolBeltClosedSendsNothing()
        {
            app.Perform("codeNavToolStripMenuItem");
            app.Run(() => app.Form.toolBelt.Close());
            // The appended lines add a function and use box1_98, which the orphan box list then
            // shows.
            string script = File.ReadAllText(app.Script) + "function half(value) {\n}\nbox1_12 = half(box1_98);\n";
            SaveAndRefresh(script);
            app.Perform("docBoxSelToolStripMenuItem");
            SaveAndRefresh(script + "function twice(value) {\n}\nbox1_12 = twice(box1_97);\n");
            app.Server.AssertNothingSent();
            app.AssertNoMessage();

            // A tool belt opened afterwards shows the new lists, and a pick in it is sent.
            app.Perform("codeNavToolStripMenuItem");
            app.Run(() =>
            {
                // Skip(3) steps past the three earlier entries. The two added functions come last,
                // in the order they were appended.
                Assert.Equal(new[] { "half(value)", "twice(value)" }, Tb<ListBox>("tbDocFcnsListBox").Items.Cast<string>().Skip(3));
                Assert.Equal(new[] { "box1_99", "box1_98", "box1_97" }, Tb<ListBox>("tbOrphBoxesListBox").Items.Cast<string>());
                Tb<ListBox>("tbOrphBoxesListBox").SelectedItem = "box1_97";
            });
            app.Server.Expect("GotoCodeCloseFind");
            Assert.Equal("box1_97", app.ClipboardText());
        }

        [Fact]
        public void AFunctionPickIsSentInDocumentModeOnly()
        {
            // An open tool belt switches to the tab asked for.
            app.Perform("codeNavToolStripMenuItem");
            app.Perform("fcnPickToolStripMenuItem");
            Assert.Equal((int)ToolBelt.tbTabPage.fcnPick, app.Run(() => Tb<TabControl>("tbTabControl").SelectedIndex));
            // Before document box selection is on, the pick brings up a message instead of the
            // BoxSelDOC send expected later.
            app.Run(() => Tb<ListBox>("tbFcnPickListBox").SelectedIndex = 0);
            Assert.Contains("Document Box Selection Mode", app.TakeMessage());

            app.Perform("docBoxSelToolStripMenuItem");
            app.Run(() => Tb<ListBox>("tbFcnPickListBox").SelectedIndex = 0);
            app.Server.Expect("BoxSelDOC");
            Assert.Equal("addAmounts(a, b)", app.ClipboardText());
            app.AssertNoMessage();
        }

        [Fact]
        public void ASnippetPickSendsItsKeyToTheEditor()
        {
            app.Perform("snipPickToolStripMenuItem");
            Assert.Equal(ToolBelt.tbTabPage.snipPick, app.Run(() => app.Form.toolBelt.tabPage));
            // Mono's SendKeys refuses the escaped keys that .NET types ("{(}" for "("), so what
            // can be seen here is the key handed to it.
            Exception e = Assert.Throws<TargetInvocationException>(() => Press("tbParenBtn")).InnerException;
            // The key string handed to SendKeys comes back as the exception's parameter name.
            Assert.Equal("{(}", ((ArgumentException)e).ParamName);
        }
    }
}
