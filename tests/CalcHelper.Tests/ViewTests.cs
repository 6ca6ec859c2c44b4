/*
 * Checks zoom, full-page and full-width fitting, split screen and relayout after size changes. It
 * presses toolbar and menu items, sends keys and reads the size of each pane's page bitmap. Width
 * reads bMap of the first or second pane, and Enabled reads a toolbar item's state. Key calls the
 * form's private ProcessCmdKey through reflection with an empty Message, so shortcuts run without
 * keyboard input. Sizes are compared with a few pixels of slack for rounding to whole pixels.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CalcHelper.Tests
{
    // Zoom, split screen and the window's layout.
    [Collection("App")]
    public class ViewTests
    {
        private readonly App app;

        public ViewTests(App app)
        {
            this.app = app;
            app.Reset();
        }

        private int Width(int pane = 1)
        {
            return app.Run(() => (pane == 1 ? app.Form.pdf1 : app.Form.pdf2).bMap.Width);
        }

        private bool Enabled(string item)
        {
            return app.Run(() => app.Ctl<ToolStripItem>(item).Enabled);
        }

        private void Key(Keys keys)
        {
            app.Run(() =>
            {
                typeof(Form1).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(app.Form, new object[] { new Message(), keys });
            });
        }

        [Fact]
        public void ZoomInOutAndResetScaleThePageAndItsBoxes()
        {
            int start = Width();
            float boxStart = app.Run(() => app.Box("box1_3").sbox.Width);
            // At the start scale the reset button is disabled, and a zoom step enables it.
            Assert.False(Enabled("zoomResetBtn"));

            app.Perform("zoomInBtn");
            // One zoom step scales by 1.25: a 600-pixel page becomes 750, within 2 pixels.
            Assert.InRange(Width(), (int)(start * 1.25) - 2, (int)(start * 1.25) + 2);
            Assert.InRange(app.Run(() => app.Box("box1_3").sbox.Width), boxStart * 1.24f, boxStart * 1.26f);
            Assert.True(Enabled("zoomResetBtn"));
            Key(Keys.Control | Keys.Add);
            // Ctrl+Add zooms again from the zoomed size: 1.25 × 1.25 = 1.5625, so 600 becomes 937.
            Assert.InRange(Width(), (int)(start * 1.5625) - 3, (int)(start * 1.5625) + 3);

            app.Perform("zoomOutToolStripMenuItem");
            Assert.InRange(Width(), (int)(start * 1.25) - 3, (int)(start * 1.25) + 3);
            app.Perform("zoomResetToolStripMenuItem");
            // Zooming out and then resetting returns to the exact start width, and the reset
            // button is disabled again.
            Assert.Equal(start, Width());
            Assert.False(Enabled("zoomResetBtn"));
            app.AssertNoMessage();
        }

        [Fact]
        public void ZoomInStopsAtItsLimitAndZoomOutAtTheFullPage()
        {
            // Five steps reach the zoom limit, and a sixth leaves the width as it was.
            for (int i = 0; i < 5; i++)
                app.Perform("zoomInBtn");
            int max = Width();
            app.Perform("zoomInBtn");
            Assert.Equal(max, Width());

            for (int i = 0; i < 9; i++)
                app.Perform("zoomOutBtn");
            int min = Width();
            // At the low end the page is fitted to the panel: its bitmap is the panel's height
            // less 2 pixels, and a further zoom out changes nothing.
            Assert.Equal(app.Run(() => app.Ctl<Panel>("panel1").Height - 2), app.Run(() => app.Form.pdf1.bMap.Height));
            app.Perform("zoomOutBtn");
            Assert.Equal(min, Width());
            app.AssertNoMessage();
        }

        [Fact]
        public void FullPageAfterTheZoomLimitIsTheNewSizeToZoomInFrom()
        {
            for (int i = 0; i < 5; i++)
                app.Perform("zoomInBtn");
            app.Perform("fullPageBtn");
            int full = Width();
            // Five steps of 1.25 again (1.25^5 = 3.052) from the full-page size; the sixth is refused.
            for (int i = 0; i < 6; i++)
                app.Perform("zoomInBtn");
            Assert.InRange(Width(), (int)(full * 3.05), (int)(full * 3.06));
            // Reset goes back to the full-page size set above, not to the width the form opened
            // with.
            app.Perform("zoomResetBtn");
            Assert.Equal(full, Width());
            app.AssertNoMessage();
        }

        [Fact]
        public void FullWidthAndFullPageFitThePageToThePanel()
        {
            app.Perform("fullPageBtn");
            app.Run(() =>
            {
                Panel panel = app.Ctl<Panel>("panel1");
                // Full page fits the height: up to 2 pixels under the panel, or 3 plus a
                // horizontal scrollbar's height under it when one shows.
                Assert.InRange(app.Form.pdf1.bMap.Height, panel.Height - 3 - SystemInformation.HorizontalScrollBarHeight, panel.Height - 2);
                Assert.True(app.Form.pdf1.bMap.Width < panel.Width - 2);
            });
            app.Perform("fullWidthToolStripMenuItem");
            app.Run(() =>
            {
                Panel panel = app.Ctl<Panel>("panel1");
                // Full width does the same for the width, allowing for a vertical scrollbar.
                Assert.InRange(app.Form.pdf1.bMap.Width, panel.Width - 3 - SystemInformation.VerticalScrollBarWidth, panel.Width - 2);
            });
        }

        [Fact]
        public void SplitScreenOpensASecondPaneWithItsOwnNavigationAndZoom()
        {
            app.Perform("splitHorizBtn");
            app.Run(() =>
            {
                Assert.NotNull(app.Form.pdf2);
                Assert.False(app.Ctl<SplitContainer>("splitContainer1").Panel2Collapsed);
                Assert.Equal(Orientation.Horizontal, app.Ctl<SplitContainer>("splitContainer1").Orientation);
                Assert.Equal("Page 1 of 3", app.Ctl<Label>("pageLabel2").Text);
            });
            Assert.False(Enabled("splitHorizBtn"));
            Assert.True(Enabled("singleScrnBtn"));

            // The second pane's page button and Alt+Add act on that pane only. Its label reaches
            // page 3 and its zoom reset lights, while the first pane's label and reset button stay
            // as they were.
            app.Perform("nextPageBtn2");
            Key(Keys.Alt | Keys.Add);
            app.Run(() =>
            {
                Assert.Equal("Page 3 of 3", app.Ctl<Label>("pageLabel2").Text);
                Assert.Equal("Page 1 of 3", app.Ctl<Label>("pageLabel").Text);
                Assert.True(app.Ctl<ToolStripItem>("zoomResetBtn2").Enabled);
                Assert.False(app.Ctl<ToolStripItem>("zoomResetBtn").Enabled);
            });

            app.Perform("splitScreenVerticallyToolStripMenuItem");
            Assert.Equal(Orientation.Vertical, app.Run(() => app.Ctl<SplitContainer>("splitContainer1").Orientation));
            Assert.True(Enabled("splitHorizBtn"));
            // Dragging the splitter to the right lays the first pane's page out in its wider panel.
            app.Run(() =>
            {
                SplitContainer split = app.Ctl<SplitContainer>("splitContainer1");
                // No mouse drag takes place, so the moving and moved handlers are raised by hand
                // around the distance change, with empty event arguments.
                split.OnSplitterMoving(new SplitterCancelEventArgs(0, 0, 0, 0));
                split.SplitterDistance += 200;
                split.OnSplitterMoved(new SplitterEventArgs(0, 0, 0, 0));
                // Split evenly on both sides of the page, the 200 extra pixels put its left edge
                // near 100, checked as 80 to 120.
                Assert.InRange(app.Form.pdf1.pictureBox.Left, 80, 120);
            });

            app.Perform("singleScrnBtn");
            app.Run(() =>
            {
                Assert.Null(app.Form.pdf2);
                Assert.True(app.Ctl<SplitContainer>("splitContainer1").Panel2Collapsed);
            });
            Assert.True(Enabled("splitVertBtn"));
            app.AssertNoMessage();
        }

        [Fact]
        public void ResizingMaximizingAndRestoringLayThePageOutAgain()
        {
            app.Perform("fullPageBtn");
            int height = app.Run(() => app.Form.pdf1.bMap.Height);
            app.Run(() => app.Form.Height += 150);
            // This is waited for rather than checked at once: 150 more pixels of window should
            // give at least 140 more of page.
            app.WaitFor(() => app.Form.pdf1.bMap.Height >= height + 140, "a taller window gives a taller page");
            app.Run(() => app.Form.Width += 300);
            app.WaitFor(() => app.Form.pdf1.pictureBox.Left > 100, "the page is centred in the wider panel");

            // A restore from the title bar flags the next resize as a min/max/restore, which fits
            // the page to the panel's width again, as when the form opened. (With no window
            // manager under Xvfb the window itself is not maximized, so the restore is followed by
            // a plain size change.)
            MethodInfo wndProc = typeof(Form1).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            app.Run(() =>
            {
                // The message sets minMaxRestore, and the width change that follows is the resize
                // that reads and clears it.
                wndProc.Invoke(app.Form, new object[] { Message.Create(app.Form.Handle, 0x0112, (IntPtr)0xF122, IntPtr.Zero) });
                Assert.True(app.Form.minMaxRestore);
                app.Form.Width -= 300;
            });
            // Fitted to the width again means within 2 pixels of the panel, or within 3 plus a
            // vertical scrollbar's width when one shows.
            app.WaitFor(() => !app.Form.minMaxRestore && app.Form.pdf1.panel.Visible
                && app.Form.pdf1.bMap.Width >= app.Form.pdf1.panel.Width - 3 - SystemInformation.VerticalScrollBarWidth
                && app.Form.pdf1.bMap.Width <= app.Form.pdf1.panel.Width - 2, "the page fits the panel's width");
            app.AssertNoMessage();
        }
    }
}
