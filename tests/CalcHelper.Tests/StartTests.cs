/*
 * Checks the window as a fresh start leaves it: the editor connection is made, the title and page
 * label are set, navigation is by boxed pages, the first page has an image and a box has a drawn
 * width.
 */
using System.Windows.Forms;
using Xunit;

namespace CalcHelper.Tests
{
    [Collection("App")]
    public class StartTests
    {
        private readonly App app;

        public StartTests(App app)
        {
            this.app = app;
            app.Reset();
        }

        [Fact]
        public void OpensTheFormOnItsFirstBoxedPageWithItsBoxes()
        {
            // Connected is a plain field that the server's listening thread sets once it accepts
            // the client.
            Assert.True(app.Server.Connected);
            app.Run(() =>
            {
                Assert.Equal("ABCD1234.zip - Calc Helper 1.0", app.Form.Text);
                Assert.Equal("Page 1 of 3", app.Ctl<Label>("pageLabel").Text);
                Assert.Equal(PdfDocument.Pdf.pageNavMode.boxedpages, app.Form.pdf1.pageNav);
                Assert.NotNull(app.Ctl<PictureBox>("pictureBox1").Image);
                Assert.True(app.Box("box1_3").sbox.Width > 0);
            });
            app.AssertNoMessage();
        }
    }
}
