/*
 * The main window of a two-pane document viewer. Each pane pairs a PdfDocument.Pdf with an
 * STFXmlParser.PageArray (pdf1/pa1 and pdf2/pa2). Every button, menu item, shortcut key and mouse
 * handler here only picks a pane and passes that pair by ref to a shared Process* helper. Window
 * resizes, splitter drags and minimize/maximize/restore commands all lead to ProcessResize or
 * ProcessMinMaxRestore for each pane that has a document; WndProc raises the minMaxRestore flag,
 * and Form1_Resize reads it and clears it. Closing the window cleans up the document's files,
 * saves the window bounds to settings and stops the CTClient.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace CalcHelper
{
    public partial class Form1 : Form
    {
        private static EventHandler<BoxSelArgs> boxSelHandler;

        /// <summary>
        /// Controls for the window. Names ending in 2 belong to the second pane and mirror the
        /// first pane's set, so handlers for the 2 controls pass pdf2/pa2 wherever the first-pane
        /// handlers pass pdf1/pa1.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MenuStrip menuStrip1;
        private Panel panel1;
        private PictureBox pictureBox1;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem fullPageToolStripMenuItem;
        private ToolStripMenuItem fullWidthToolStripMenuItem;
        private Label docLabel;
        private Label pageLabel;
        private TableLayoutPanel tableLayoutPanel1;
        private ToolStrip toolStrip1;
        private ToolStripButton refreshBtn;
        private ToolStripButton singleScrnBtn;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton firstPageBtn;
        private ToolStripButton prevPageBtn;
        private ToolStripButton nextPageBtn;
        private ToolStripButton lastPageBtn;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton zoomInBtn;
        private ToolStripButton zoomOutBtn;
        private ToolStripButton fullWidthBtn;
        private ToolStripButton fullPageBtn;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton zoomResetBtn;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripDropDownButton pageNavigateModeBtn;
        private ToolStripMenuItem pageToolStripMenuItem;
        private ToolStripMenuItem boxedPageToolStripMenuItem;
        private ToolStripMenuItem goToPageToolStripMenuItem;
        private ToolStripMenuItem firstPageToolStripMenuItem;
        private ToolStripMenuItem previousPageToolStripMenuItem;
        private ToolStripMenuItem nextPageToolStripMenuItem;
        private ToolStripMenuItem lastPageToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem zoomInToolStripMenuItem;
        private ToolStripMenuItem zoomOutToolStripMenuItem;
        private ToolStripMenuItem zoomResetToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private SplitContainer splitContainer1;
        private Label docLabel2;
        private Panel panel2;
        private Label pageLabel2;
        private PictureBox pictureBox2;
        private ToolStrip toolStrip2;
        private ToolStripButton firstPageBtn2;
        private ToolStripButton prevPageBtn2;
        private ToolStripButton nextPageBtn2;
        private ToolStripButton lastPageBtn2;
        private ToolStripDropDownButton pageNavigateModeBtn2;
        private ToolStripMenuItem pageToolStripMenuItem2;
        private ToolStripMenuItem boxedPageToolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton zoomInBtn2;
        private ToolStripButton zoomOutBtn2;
        private ToolStripButton zoomResetBtn2;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripButton fullWidthBtn2;
        private ToolStripButton fullPageBtn2;
        private ToolStripSeparator toolStripSeparator14;
        private MenuStrip menuStrip2;
        private ToolStripMenuItem viewToolStripMenuItem2;
        private ToolStripMenuItem firstPageToolStripMenuItem2;
        private ToolStripMenuItem previousPageToolStripMenuItem2;
        private ToolStripMenuItem nextPageToolStripMenuItem2;
        private ToolStripMenuItem lastPageToolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem goToPageToolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem zoomInToolStripMenuItem2;
        private ToolStripMenuItem zoomOutToolStripMenuItem2;
        private ToolStripMenuItem zoomResetToolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem fullWidthToolStripMenuItem2;
        private ToolStripMenuItem fullPageToolStripMenuItem2;
        private TableLayoutPanel tableLayoutPanel2;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripButton splitHorizBtn;
        private ToolStripButton splitVertBtn;
        private ToolStripMenuItem singleScreenToolStripMenuItem;
        private ToolStripMenuItem splitScreenHorizontallyToolStripMenuItem;
        private ToolStripMenuItem splitScreenVerticallyToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem boxSelToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripLabel vsCodeIconLbl;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem chkboxPageToolStripMenuItem;
        private ToolStripMenuItem code39ToolStripMenuItem;
        private ToolStripMenuItem int2of5ToolStripMenuItem;
        private ToolStripMenuItem pdf417ToolStripMenuItem;
        private ToolStripMenuItem qrCodesToolStripMenuItem;
        private ToolStripMenuItem chkboxToolStripMenuItem2;
        private ToolStripMenuItem code39ToolStripMenuItem2;
        private ToolStripMenuItem int2of5ToolStripMenuItem2;
        private ToolStripMenuItem pdf417ToolStripMenuItem2;
        private ToolStripMenuItem qrCodesToolStripMenuItem2;
        private ToolStripMenuItem codeNavToolStripMenuItem;
        private ToolStripMenuItem fcnPickToolStripMenuItem;
        private ToolStripMenuItem snipPickToolStripMenuItem;
        private ToolStripDropDownButton boxSelModeDropDwnBtn;
        private ToolStripMenuItem docBoxSelToolStripMenuItem;
        private ToolStripMenuItem chkBoxCtrlToolStripMenuItem;
        private ToolStripMenuItem dfRetToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem docBoxSelModeAtStartupToolStripMenuItem;

        /// <summary>
        /// Document state for the first pane. Null means that pane has no document; the resize,
        /// WndProc and mouse handlers check for null and then skip the pane.
        /// </summary>
        public PdfDocument.Pdf pdf1 = null;
        /// <summary>
        /// Document state for the second pane, handled the same way as pdf1 by the handlers whose
        /// names end in 2 and by the Alt shortcuts.
        /// </summary>
        public PdfDocument.Pdf pdf2 = null;
        /// <summary>
        /// Page arrays that go with pdf1 and pdf2. The click and mouse-up handlers also need these
        /// to be non-null before they forward anything.
        /// </summary>
        public STFXmlParser.PageArray pa1 = null;
        public STFXmlParser.PageArray pa2 = null;

        public bool splitScreen = false;

        /// <summary>
        /// Set by SplitterMoving and cleared by SplitterMoved, so a resize runs only after a real
        /// drag and not on every SplitterMoved event.
        /// </summary>
        public bool splitterMoving = false;
        /// <summary>
        /// Set by WndProc for minimize, maximize and restore commands. Form1_Resize uses it to pick
        /// ProcessMinMaxRestore instead of ProcessResize, then clears it.
        /// </summary>
        public bool minMaxRestore = false;

        /// <summary>
        /// Holds the hPdf handle that the go-to dialogs pass to ShowPage, and is told to clean up
        /// its files on close. NavToPageNum and NavToBoxedPageNum use it without a null check, so
        /// it must be set whenever a pane shows a document.
        /// </summary>
        public PdfDocument.DocFile docFile = null;

        public ToolBelt toolBelt;
        public Selections.BoxSelections boxSel;

        /// <summary>
        /// When this is null, right clicks in pane 1 do nothing. When it is set, vscodeLock decides
        /// whether they are forwarded, and the client is stopped when the form closes.
        /// </summary>
        public CTNet.CTClient ctClient;

        public bool isConnected;

        public Form1(string[] args)
        {
            InitializeComponent();

            // Reparenting docLabel into tableLayoutPanel1 makes that layout panel position and
            // size the label.
            docLabel.Parent = tableLayoutPanel1;
            // The window starts in single-screen mode with the second pane hidden. The
            // split-screen handlers change this later.
            splitContainer1.Panel2Collapsed = true;
        }

        /// <summary>
        /// Each pane with a document is handled on its own, so a missing pdf1 does not stop pdf2
        /// from resizing. Both panes see the same minMaxRestore value, because the flag is cleared
        /// only after both have been processed.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            if (pdf1 != null)
            {
                if (minMaxRestore)
                {
                    ProcessMinMaxRestore(ref pdf1, ref pa1);
                }
                else
                {
                    ProcessResize(ref pdf1, ref pa1);
                }
            }
            if (pdf2 != null)
            {
                if (minMaxRestore)
                {
                    ProcessMinMaxRestore(ref pdf2, ref pa2);
                }
                else
                {
                    ProcessResize(ref pdf2, ref pa2);
                }
            }
            // Clearing the flag here means that only the resize pass that follows a system command
            // counts as min/max/restore. Later plain resizes go back to ProcessResize.
            if (minMaxRestore)
            {
                minMaxRestore = false;
            }
        }

        private void fitInWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProcessFullPage(ref pdf1, ref pa1);
        }

        /// <summary>
        /// Document files are cleaned up first. Then the window placement is saved, and the client
        /// is stopped last.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (docFile != null)
            {
                docFile.CleanupFiles();
            }

            // When the window is maximized or minimized, Location and Size describe that state, so
            // RestoreBounds is saved instead. For example, a window maximized from a normal
            // 800x600 size saves 800x600 with Maximized = true, so the next start can restore to
            // that size before maximizing.
            if (WindowState == FormWindowState.Maximized)
            {
                Properties.Settings.Default.Location = RestoreBounds.Location;
                Properties.Settings.Default.Size = RestoreBounds.Size;
                Properties.Settings.Default.Maximized = true;
                Properties.Settings.Default.Minimized = false;
            }
            else if (WindowState == FormWindowState.Normal)
            {
                Properties.Settings.Default.Location = Location;
                Properties.Settings.Default.Size = Size;
                Properties.Settings.Default.Maximized = false;
                Properties.Settings.Default.Minimized = false;
            }
            else
            {
                Properties.Settings.Default.Location = RestoreBounds.Location;
                Properties.Settings.Default.Size = RestoreBounds.Size;
                Properties.Settings.Default.Maximized = false;
                Properties.Settings.Default.Minimized = true;
            }
            // Nothing assigned above is persisted until Save is called. Save runs on every close,
            // whatever the window state.
            Properties.Settings.Default.Save();

            if (ctClient != null)
            {
                ctClient.StopClient();
            }
        }

        private void nextPageBtn_Click(object sender, EventArgs e)
        {
            ProcessNextPageNav(ref pdf1, ref pa1);
        }

        private void prevPageBtn_Click(object sender, EventArgs e)
        {
            ProcessPrevPageNav(ref pdf1, ref pa1);
        }

        private void firstPageBtn_Click(object sender, EventArgs e)
        {
            ProcessFirstPageNav(ref pdf1, ref pa1);
        }

        private void lastPageBtn_Click(object sender, EventArgs e)
        {
            ProcessLastPageNav(ref pdf1, ref pa1);
        }

        private void fullWidthBtn_Click(object sender, EventArgs e)
        {
            ProcessFullWidth(ref pdf1, ref pa1);
        }

        private void fullPageBtn_Click(object sender, EventArgs e)
        {
            ProcessFullPage(ref pdf1, ref pa1);
        }

        /// <summary>
        /// System commands are inspected only while at least one pane has a document. Otherwise
        /// every message passes straight to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (pdf1 != null || pdf2 != null )
            {
                // WM_SYSCOMMAND
                if (m.Msg == 0x0112)
                {
                    // The low four bits of the SC_* wParam are used by the system, so they are
                    // masked off before comparing. For example, 0xF032 becomes 0xF030, which is
                    // SC_MAXIMIZE.
                    int wparam = m.WParam.ToInt32() & 0xFFF0;
                    bool visible = true;
                    switch (wparam)
                    {
                        case 0xF020: // SC_MINIMIZE
                        case 0xF030: // SC_MAXIMIZE
                        case 0xF120: // SC_RESTORE
                            // The flag is set before base.WndProc runs. The resize events raised
                            // while the base handles the command therefore already see
                            // minMaxRestore as true.
                            minMaxRestore = true;
                            // Only maximize hides the pane panels. Minimize and restore set them
                            // visible, so a restore after a maximize shows them again.
                            if (wparam == 0xF030)
                            {
                                visible = false;
                            }
                            if (pdf1 != null)
                            {
                                pdf1.panel.Visible = visible;
                            }
                            if (pdf2 != null)
                            {
                                pdf2.panel.Visible = visible;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // The base handler always runs, so the command itself is never blocked here. This
            // method only marks it and changes panel visibility.
            base.WndProc(ref m);
        }

        private void zoomOutBtn_Click(object sender, EventArgs e)
        {
            ProcessZoomOut(ref pdf1, ref pa1);
        }

        private void zoomInBtn_Click(object sender, EventArgs e)
        {
            ProcessZoomIn(ref pdf1, ref pa1);
        }

        private void zoomResetBtn_Click(object sender, EventArgs e)
        {
            ProcessZoomReset(ref pdf1, ref pa1);
        }

        /// <summary>
        /// The mode is switched only when it differs from the current pageNav, so choosing the mode
        /// that is already active does nothing.
        /// </summary>
        private void pageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pdf1.pageNav != PdfDocument.Pdf.pageNavMode.page)
            {
                ProcessPageNavToolStripClick(PdfDocument.Pdf.pageNavMode.page, ref pdf1, ref pa1);
            }
        }

        private void boxedPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pdf1.pageNav != PdfDocument.Pdf.pageNavMode.boxedpages)
            {
                ProcessPageNavToolStripClick(PdfDocument.Pdf.pageNavMode.boxedpages, ref pdf1, ref pa1);
            }
        }

        /// <summary>
        /// Only left-button presses are forwarded, and only when pane 1 has a document. Together
        /// with the MouseMove and MouseUp handlers, this makes up a left-drag sequence.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (pdf1 == null)
            {
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                ProcessLeftMouseDown(ref pdf1, e.Location);
            }
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (pdf1 == null)
            {
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                ProcessLeftMouseMove(ref pdf1, e.Location);
            }
        }

        /// <summary>
        /// A left click counts as a click only if the press did not turn into a lasso move
        /// (mLassoMove). Otherwise the button release after a drag would also register as a click.
        /// </summary>
        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            if (pdf1 == null || pa1 == null)
            {
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                if (!pdf1.mLassoMove)
                {
                    ProcessLeftMouseClick(ref pdf1, ref pa1, e.Location);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // Right clicks need a client. A locked client gets an error dialog instead, naming
                // the vscFile it was started from.
                if (ctClient != null)
                {
                    if (!ctClient.vscodeLock)
                    {
                        ProcessRightMouseClick(ref pdf1, ref pa1, e.Location);
                    }
                    else
                    {
                        string msg = string.Format("Right Mouse Clicks Are Disabled:\n\nThe Visual Studio Code file that Calc Helper launched from:\n\n{0}" +
                        "\n\nIs no longer the active Visual Studio Code file.", ctClient.vscFile);
                        using (MessageForm messageForm = new MessageForm(MessageForm.msgIcon.error, msg))
                        {
                            messageForm.ShowDialog(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The button release goes to ProcessLeftMouseUp even after a lasso drag, so the helper can
        /// end whatever ProcessLeftMouseDown and ProcessLeftMouseMove started.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (pdf1 == null || pa1 == null)
            {
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                ProcessLeftMouseUp(ref pdf1, ref pa1);
            }
        }

        /// <summary>
        /// Prompts for an absolute page number between 1 and numPages (range enforced by GoToPage)
        /// and shows that page. A null argument produces an error dialog and no navigation.
        /// </summary>
        public void NavToPageNum(ref PdfDocument.Pdf pdf, ref STFXmlParser.PageArray pa)
        {
            if (pdf == null)
            {
                using (MessageForm messageForm = new MessageForm(MessageForm.msgIcon.error, "\nNavToPageNum() received a null pdf argument."))
                {
                    messageForm.ShowDialog(this);
                }
                return;
            }

            if (pa == null)
            {
                using (MessageForm messageForm = new MessageForm(MessageForm.msgIcon.error, "\nNavToPageNum() received a null pa argument."))
                {
                    messageForm.ShowDialog(this);
                }
                return;
            }

            // The dialog is built from pdf.numPages, so its choices follow the pane's own
            // document. Cancel leaves curPage unchanged.
            using (GoToPage goToPage = new GoToPage(pdf.numPages))
            {
                DialogResult result = goToPage.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    // curPage is updated before ShowPage so the two stay in step. ProcessPageNum
                    // then runs after the page is shown.
                    pdf.curPage = goToPage.selPage;
                    pdf.ShowPage(ref docFile.hPdf, (int)pdf.curPage, true, ref pa);
                    ProcessPageNum(ref pdf);
                }
            }
        }

        /// <summary>
        /// Like NavToPageNum, but the choice is limited to pages in boxedPageList, which goes to
        /// the dialog by ref together with the current pageNav mode.
        /// </summary>
        public void NavToBoxedPageNum(ref PdfDocument.Pdf pdf, ref STFXmlParser.PageArray pa)
        {
            if (pdf == null)
            {
                using (MessageForm messageForm = new MessageForm(MessageForm.msgIcon.error, "\nNavToBoxedPageNum() received a null pdf argument."))
                {
                    messageForm.ShowDialog(this);
                }
                return;
            }

            if (pa == null)
            {
                using (MessageForm messageForm = new MessageForm(MessageForm.msgIcon.error, "\nNavToBoxedPageNum() received a null pa argument."))
                {
                    messageForm.ShowDialog(this);
                }
                return;
            }

            using (GoToBoxedPage goToBoxedPage = new GoToBoxedPage(pdf.pageNav, ref pdf.boxedPageList))
            {
                // TopMost keeps the picker above other top-level windows while it is open.
                goToBoxedPage.TopMost = true;
                DialogResult result = goToBoxedPage.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    pdf.curPage = goToBoxedPage.selBoxedPage;
                    // boxedPageIndex is recalculated from the chosen page so that later boxed-page
                    // steps continue from it. IndexOf returns -1 if curPage is not in the list.
                    pdf.boxedPageIndex = pdf.boxedPageList.IndexOf(pdf.curPage);
                    pdf.ShowPage(ref docFile.hPdf, (int)pdf.curPage, true, ref pa);
                    ProcessPageNum(ref pdf);
                }
            }
        }

        /// <summary>
        /// Go To Page uses the prompt that fits the pane's current mode: a plain page number in
        /// page mode, and a choice from the boxed-page list otherwise.
        /// </summary>
        private void goToPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pdf1.pageNav == PdfDocument.Pdf.pageNavMode.page)
            {
                NavToPageNum(ref pdf1, ref pa1);
            }
            else
            {
                NavToBoxedPageNum(ref pdf1, ref pa1);
            }
        }

        /// <summary>
        /// Ctrl combinations act on pane 1 and Alt combinations on pane 2. Each shortcut runs only
        /// if its toolbar button is enabled, so a disabled button also disables its key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keys)
        {
            switch (keys)
            {
                // Both the numeric keypad key and the main-keyboard key are accepted for zoom in,
                // and likewise for zoom out below.
                case Keys.Add | Keys.Control:
                case Keys.Oemplus | Keys.Control:
                    if (zoomInBtn.Enabled)
                    {
                        ProcessZoomIn(ref pdf1, ref pa1);
                    }
                    // Returning true marks the key as handled even when the button is disabled.
                    // The combination therefore never reaches the focused control or the base
                    // handling.
                    return true;
                case Keys.Subtract | Keys.Control:
                case Keys.OemMinus | Keys.Control:
                    if (zoomOutBtn.Enabled)
                    {
                        ProcessZoomOut(ref pdf1, ref pa1);
                    }
                    return true;
                case Keys.Add | Keys.Alt:
                case Keys.Oemplus | Keys.Alt:
                    if (zoomInBtn2.Enabled)
                    {
                        ProcessZoomIn(ref pdf2, ref pa2);
                    }
                    return true;
                case Keys.Subtract | Keys.Alt:
                case Keys.OemMinus | Keys.Alt:
                    if (zoomOutBtn2.Enabled)
                    {
                        ProcessZoomOut(ref pdf2, ref pa2);
                    }
                    return true;
                // Zoom reset is bound only to NumPad0, not to the main-keyboard 0.
                case Keys.NumPad0 | Keys.Control:
                    if (zoomResetBtn.Enabled)
                    {
                        ProcessZoomReset(ref pdf1, ref pa1);
                    }
                    return true;
                case Keys.NumPad0 | Keys.Alt:
                    if (zoomResetBtn2.Enabled)
                    {
                        ProcessZoomReset(ref pdf2, ref pa2);
                    }
                    return true;
                // Home, PageDown and PageUp with Ctrl or Alt map to first, next and previous page
                // for the matching pane.
                case Keys.Home | Keys.Control:
                    if (firstPageBtn.Enabled)
                    {
                        ProcessFirstPageNav(ref pdf1, ref pa1);
                    }
                    return true;
                case Keys.Home | Keys.Alt:
                    if (firstPageBtn2.Enabled)
                    {
                        ProcessFirstPageNav(ref pdf2, ref pa2);
                    }
                    return true;
                case Keys.PageDown | Keys.Control:
                    if (nextPageBtn.Enabled)
                    {
                        ProcessNextPageNav(ref pdf1, ref pa1);
                    }
                    return true;
                case Keys.PageDown | Keys.Alt:
                    if (nextPageBtn2.Enabled)
                    {
                        ProcessNextPageNav(ref pdf2, ref pa2);
                    }
                    return true;
                case Keys.PageUp | Keys.Control:
                    if (prevPageBtn.Enabled)
                    {
                        ProcessPrevPageNav(ref pdf1, ref pa1);
                    }
                    return true;
                case Keys.PageUp | Keys.Alt:
                    if (prevPageBtn2.Enabled)
                    {
                        ProcessPrevPageNav(ref pdf2, ref pa2);
                    }
                    return true;
            }

            // Keys not listed above go on to the standard processing.
            return base.ProcessCmdKey(ref msg, keys);
        }

        private void firstPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProcessFirstPageNav(ref pdf1, ref pa1);
        }

        private void previousPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProcessPrevPageNav(ref pdf1, ref pa1);
        }

        private void nextPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProcessNextPageNav(ref pdf1, ref pa1);
        }

        private void lastPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProcessLastPageNav(ref pdf1, ref pa1);
        }

        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProcessZoomIn(ref pdf1, ref pa1);
        }

        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProcessZoomOut(ref pdf1, ref pa1);
        }

        private void zoomResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProcessZoomReset(ref pdf1, ref pa1);
        }

        private void fullWidthToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProcessFullWidth(ref pdf1, ref pa1);
        }

        /// <summary>
        /// The toolbar buttons and the matching menu items below call the same three layout
        /// helpers, so both kinds of control give the same result.
        /// </summary>
        private void singleScrnBtn_Click(object sender, EventArgs e)
        {
            ProcessSingleScrnCLick();
        }

        private void splitHorizBtn_Click(object sender, EventArgs e)
        {
            ProcessSplitHorScrnCLick();
        }

        private void splitVertBtn_Click(object sender, EventArgs e)
        {
            ProcessSplitVerScrnCLick();
        }

        /// <summary>
        /// Marks that a splitter drag is under way. SplitterMoved checks this mark before doing any
        /// resize work.
        /// </summary>
        private void splitContainer1_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            splitterMoving = true;
        }

        /// <summary>
        /// Both panes are resized after a drag, because moving the splitter changes the size of
        /// each pane. The mark is then cleared so that a SplitterMoved without a drag does nothing.
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (splitterMoving)
            {
                if (pdf1 != null)
                {
                    ProcessResize(ref pdf1, ref pa1);
                }
                if (pdf2 != null)
                {
                    ProcessResize(ref pdf2, ref pa2);
                }
                splitterMoving = false;
            }
        }

        /// <summary>
        /// This handler and the ones after it are the second-pane versions of the first-pane menu
        /// and toolbar handlers, and pass pdf2/pa2 to the same helpers.
        /// </summary>
        private void firstPageToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ProcessFirstPageNav(ref pdf2, ref pa2);
        }

        private void previousPageToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ProcessPrevPageNav(ref pdf2, ref pa2);
        }

        private void nextPageToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ProcessNextPageNav(ref pdf2, ref pa2);
        }

        private void lastPageToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ProcessLastPageNav(ref pdf2, ref pa2);
        }

        /// <summary>
        /// Go To Page for the second pane uses pdf2's own pageNav mode, which is separate from pane
        /// 1's mode.
        /// </summary>
        private void goToPageToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (pdf2.pageNav == PdfDocument.Pdf.pageNavMode.page)
            {
                NavToPageNum(ref pdf2, ref pa2);
            }
            else
            {
                NavToBoxedPageNum(ref pdf2, ref pa2);
            }
        }

        private void zoomInToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ProcessZoomIn(ref pdf2, ref pa2);
        }

        private void zoomOutToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ProcessZoomOut(ref pdf2, ref pa2);
        }

        private void zoomResetToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ProcessZoomReset(ref pdf2, ref pa2);
        }

        private void fullWidthToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ProcessFullWidth(ref pdf2, ref pa2);
        }

        private void fullPageToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ProcessFullPage(ref pdf2, ref pa2);
        }

        private void firstPageBtn2_Click(object sender, EventArgs e)
        {
            ProcessFirstPageNav(ref pdf2, ref pa2);
        }

        private void prevPageBtn2_Click(object sender, EventArgs e)
        {
            ProcessPrevPageNav(ref pdf2, ref pa2);
        }

        private void nextPageBtn2_Click(object sender, EventArgs e)
        {
            ProcessNextPageNav(ref pdf2, ref pa2);
        }

        private void lastPageBtn2_Click(object sender, EventArgs e)
        {
            ProcessLastPageNav(ref pdf2, ref pa2);
        }

        /// <summary>
        /// As in pane 1, the mode changes only when it differs from pdf2.pageNav.
        /// </summary>
        private void pageToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (pdf2.pageNav != PdfDocument.Pdf.pageNavMode.page)
            {
                ProcessPageNavToolStripClick(PdfDocument.Pdf.pageNavMode.page, ref pdf2, ref pa2);
            }
        }

        private void boxedPageToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (pdf2.pageNav != PdfDocument.Pdf.pageNavMode.boxedpages)
            {
                ProcessPageNavToolStripClick(PdfDocument.Pdf.pageNavMode.boxedpages, ref pdf2, ref pa2);
            }
        }

        private void zoomInBtn2_Click(object sender, EventArgs e)
        {
            ProcessZoomIn(ref pdf2, ref pa2);
        }

        private void zoomOutBtn2_Click(object sender, EventArgs e)
        {
            ProcessZoomOut(ref pdf2, ref pa2);
        }

        private void zoomResetBtn2_Click(object sender, EventArgs e)
        {
            ProcessZoomReset(ref pdf2, ref pa2);
        }

        private void fullWidthBtn2_Click(object sender, EventArgs e)
        {
            ProcessFullWidth(ref pdf2, ref pa2);
        }

        private void fullPageBtn2_Click(object sender, EventArgs e)
        {
            ProcessFullPage(ref pdf2, ref pa2);
        }

        private void singleScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProcessSingleScrnCLick();
        }

        private void splitScreenHorizontallyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProcessSplitHorScrnCLick();
        }

        private void splitScreenVerticallyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProcessSplitVerScrnCLick();
        }

        /// <summary>
        /// Left-button press in pane 2. It is ignored until pdf2 holds a document, and the pa2
        /// check is left to the click and mouse-up stages.
        /// </summary>
        private void pictureBox2_MouseDown(object sender, MouseEventArgs e)
        {
            if (pdf2 == null)
            {
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                ProcessLeftMouseDown(ref pdf2, e.Location);
            }
        }

        /// <summary>
        /// Moving the mouse with no button held is ignored. Only left-button drags reach
        /// ProcessLeftMouseMove, which keeps the mLassoMove state of the pane that was pressed.
        /// </summary>
        private void pictureBox2_MouseMove(object sender, MouseEventArgs e)
        {
            if (pdf2 == null)
            {
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                ProcessLeftMouseMove(ref pdf2, e.Location);
            }
        }
    }
}
