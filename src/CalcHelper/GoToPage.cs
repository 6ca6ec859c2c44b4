using System;
using System.Windows.Forms;

namespace CalcHelper
{
    /// <summary>
    /// Asks for a page number from 1 to the page count of the document.
    /// </summary>
    public partial class GoToPage : Form
    {
        /// <summary>
        /// The chosen page. Only meaningful when DialogResult is OK.
        /// </summary>
        public uint selPage;

        public GoToPage(uint numPages)
        {
            InitializeComponent();

            goToPageNum.Maximum = numPages;
            goToPageLbl.Text = string.Format("Page (1 - {0}):", numPages);
        }

        private void goToPageOkBtn_Click(object sender, EventArgs e)
        {
            // Reading Value also takes a number typed but not yet confirmed with Tab or an arrow.
            selPage = (uint)goToPageNum.Value;
        }
    }
}
