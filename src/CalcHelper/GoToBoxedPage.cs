using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalcHelper
{
    /// <summary>
    /// Asks for one of the pages of the current navigation mode, such as the pages with boxes or
    /// the pages with QR codes.
    /// </summary>
    public partial class GoToBoxedPage : Form
    {
        /// <summary>
        /// The chosen page. Only meaningful when DialogResult is OK.
        /// </summary>
        public uint selBoxedPage;

        public GoToBoxedPage(PdfDocument.Pdf.pageNavMode pageNav, ref List<uint> boxedPageList)
        {
            InitializeComponent();

            switch (pageNav)
            {
                case PdfDocument.Pdf.pageNavMode.boxedpages:
                    this.Text = "Go To Boxed Page";
                    break;
                case PdfDocument.Pdf.pageNavMode.checkbox:
                    this.Text = "Go To Checkbox Page";
                    break;
                case PdfDocument.Pdf.pageNavMode.code39:
                    this.Text = "Go To Code39 Page";
                    break;
                case PdfDocument.Pdf.pageNavMode.int2of5:
                    this.Text = "Go To Int2of5 Page";
                    break;
                case PdfDocument.Pdf.pageNavMode.pdf417:
                    this.Text = "Go To Pdf417 Page";
                    break;
                case PdfDocument.Pdf.pageNavMode.qrcode:
                    this.Text = "Go To QR Code Page";
                    break;
            }

            foreach (uint page in boxedPageList)
            {
                goToBoxedPageCombo.Items.Add(page);
            }
            // The list of a navigation mode other than page is never empty, since its menu item is
            // only enabled when the mode has pages.
            goToBoxedPageCombo.SelectedIndex = 0;
        }

        private void goToBoxedPageOkBtn_Click(object sender, EventArgs e)
        {
            selBoxedPage = (uint)goToBoxedPageCombo.SelectedItem;
        }
    }
}
