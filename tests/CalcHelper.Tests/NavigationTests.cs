using System.Reflection;
using System.Windows.Forms;
using CalcHelper;
using PdfDocument;
using Xunit;

namespace CalcHelper.Tests
{
    [Collection("App")]
    public class NavigationTests
    {
        private readonly App app;

        public NavigationTests(App app)
        {
            this.app = app;
            app.Reset();
        }

        private string PageLabel()
        {
            return app.Run(() => app.Ctl<Label>("pageLabel").Text);
        }

        private bool Enabled(string item)
        {
            return app.Run(() => app.Ctl<ToolStripItem>(item).Enabled);
        }

        [Fact]
        public void BoxedModeSkipsThePageWithoutBoxesAndPageModeDoesNot()
        {
            app.Perform("nextPageBtn");
            Assert.Equal("Page 3 of 3", PageLabel());
            Assert.False(Enabled("nextPageBtn"));
            Assert.False(Enabled("lastPageToolStripMenuItem"));
            app.Perform("firstPageToolStripMenuItem");
            Assert.Equal("Page 1 of 3", PageLabel());
            Assert.False(Enabled("prevPageBtn"));

            app.Perform("pageToolStripMenuItem");
            app.Perform("nextPageToolStripMenuItem");
            Assert.Equal("Page 2 of 3", PageLabel());
            app.Perform("lastPageBtn");
            Assert.Equal("Page 3 of 3", PageLabel());
            app.Perform("previousPageToolStripMenuItem");
            Assert.Equal("Page 2 of 3", PageLabel());
            Assert.Equal("Next Page", app.Run(() => app.Ctl<ToolStripItem>("nextPageBtn").ToolTipText));
        }

        [Fact]
        public void EachModeThatTheFormHoldsIsEnabledAndStepsThroughItsPages()
        {
            foreach (string item in new[] { "boxedPageToolStripMenuItem", "chkboxPageToolStripMenuItem",
                "code39ToolStripMenuItem", "int2of5ToolStripMenuItem", "pdf417ToolStripMenuItem", "qrCodesToolStripMenuItem" })
                Assert.True(Enabled(item), item);

            app.Perform("pageToolStripMenuItem");
            app.Perform("nextPageBtn");
            // From page 2, a mode whose pages all lie after it goes to its first page ...
            app.Perform("int2of5ToolStripMenuItem");
            Assert.Equal("Page 3 of 3", PageLabel());
            Assert.Equal("Int2of5", app.Run(() => app.Ctl<ToolStripItem>("pageNavigateModeBtn").Text));
            Assert.False(Enabled("nextPageBtn"));
            Assert.False(Enabled("prevPageBtn"));
            // ... one whose pages all lie before it goes to its last page ...
            app.Perform("code39ToolStripMenuItem");
            Assert.Equal("Page 1 of 3", PageLabel());
            // ... and one with pages on both sides goes to the nearer, the lower on a tie.
            app.Perform("pageToolStripMenuItem");
            app.Perform("nextPageBtn");
            app.Perform("chkboxPageToolStripMenuItem");
            Assert.Equal("Page 1 of 3", PageLabel());
            app.Perform("nextPageBtn");
            Assert.Equal("Page 3 of 3", PageLabel());
        }

        [Fact]
        public void APageThatFailsToDrawLeavesTheLastPictureShown()
        {
            // A font size of 0 (auto size in a PDF form) cannot make a Font, so page 3 fails.
            app.Run(() => ((STFXmlParser.TextField)app.Box("box3_1")).font_size = 0);
            app.Perform("nextPageBtn");
            Assert.Equal("unexpected dialog: ShowPage():", app.TakeMessage());
            app.Run(() =>
            {
                PictureBox picture = app.Ctl<PictureBox>("pictureBox1");
                Assert.True(picture.Image.Width > 0);
                picture.Refresh();
            });
            app.AssertNoMessage();
        }

        [Fact]
        public void GoToPageMovesToTheChosenPageAndCancelChangesNothing()
        {
            app.Perform("pageToolStripMenuItem");
            app.Answer = f =>
            {
                App.Find<NumericUpDown>(f).Value = 2;
                f.AcceptButton.PerformClick();
            };
            app.Perform("goToPageToolStripMenuItem");
            Assert.Equal("Page 2 of 3", PageLabel());

            app.Answer = f => f.CancelButton.PerformClick();
            app.Perform("goToPageToolStripMenuItem");
            Assert.Equal("Page 2 of 3", PageLabel());
            app.AssertNoMessage();
        }

        [Fact]
        public void GoToInABoxedModeOffersOnlyThatModesPages()
        {
            string caption = null;
            object[] offered = null;
            app.Perform("chkboxPageToolStripMenuItem");
            app.Answer = f =>
            {
                caption = f.Text;
                ComboBox pages = App.Find<ComboBox>(f);
                offered = new object[pages.Items.Count];
                pages.Items.CopyTo(offered, 0);
                pages.SelectedIndex = 1;
                f.AcceptButton.PerformClick();
            };
            app.Perform("goToPageToolStripMenuItem");
            Assert.Equal("Go To Checkbox Page", caption);
            Assert.Equal(new object[] { 1u, 3u }, offered);
            Assert.Equal("Page 3 of 3", PageLabel());
            // The boxed index follows the chosen page, so previous goes back to page 1.
            app.Perform("prevPageBtn");
            Assert.Equal("Page 1 of 3", PageLabel());
        }

        [Fact]
        public void CtrlShortcutsActOnTheFirstPaneOnlyWhileTheirButtonIsEnabled()
        {
            MethodInfo cmdKey = typeof(Form1).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);
            app.Run(() =>
            {
                Message m = new Message();
                object[] args = { m, Keys.Control | Keys.PageDown };
                Assert.True((bool)cmdKey.Invoke(app.Form, args));
                Assert.Equal("Page 3 of 3", app.Ctl<Label>("pageLabel").Text);
                // At the last page next is disabled: the key is taken and nothing moves.
                Assert.True((bool)cmdKey.Invoke(app.Form, args));
                Assert.Equal("Page 3 of 3", app.Ctl<Label>("pageLabel").Text);
                args[1] = Keys.Control | Keys.Home;
                cmdKey.Invoke(app.Form, args);
                Assert.Equal("Page 1 of 3", app.Ctl<Label>("pageLabel").Text);
            });
            app.AssertNoMessage();
        }
    }
}
