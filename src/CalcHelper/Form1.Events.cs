/*
 * Handles Form1's events: mouse clicks on the second document picture box, the tool belt closing,
 * messages from the CTClient connection, menu and button clicks, and form load. Most handlers
 * change shared form state: pdf1/pa1 and pdf2/pa2 (passed by ref to helpers), boxSel, docFile,
 * toolBelt and ctClient. Client messages are moved onto the UI thread and then routed by event
 * type to box selection mode changes, checkbox set and unselect processing, document lock changes,
 * refresh enabling or application exit. Form1_Load must run first, because it creates and starts
 * the ctClient whose events the other handlers rely on.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CTNet;
using PdfDocument;
using Selections;
using STFXmlParser;

namespace CalcHelper
{
    #region Event Processing Code

    public partial class Form1
    {
        #region Document Pictureboxes

        /// <summary>
        /// A left click is handled only while pdf2.mLassoMove is false. A right click needs a
        /// non-null ctClient. If that client's vscodeLock is set, an error dialog naming the
        /// client's vscFile is shown instead of processing the click. A right click with a null
        /// ctClient does nothing.
        /// </summary>
        private void pictureBox2_MouseClick(object sender, MouseEventArgs e)
        {
            // Both pdf2 and pa2 must exist because they are passed by ref to the click processors.
            if (pdf2 == null || pa2 == null)
                return;
            // A left click during a lasso move matches neither branch and is ignored.
            if ((e.Button == MouseButtons.Left) && (!pdf2.mLassoMove))
                ProcessLeftMouseClick(ref pdf2, ref pa2, e.Location);
            else if (e.Button == MouseButtons.Right)
                if (ctClient != null)
                    if (!ctClient.vscodeLock)
                        ProcessRightMouseClick(ref pdf2, ref pa2, e.Location);
                    else
                        using (var form = new MessageForm(
                            MessageForm.msgIcon.error,
                            "Right Mouse Clicks Are Disabled:\n\nThe Visual Studio Code file that " +
                            "Calc Helper launched from:\n\n" + ctClient.vscFile + "\n\nIs no longer " +
                            "the active Visual Studio Code file."
                        ))
                            form.ShowDialog(this);
        }

        /// <summary>
        /// Only the left button is forwarded. This pairs with the left click handling in
        /// pictureBox2_MouseClick.
        /// </summary>
        private void pictureBox2_MouseUp(object sender, MouseEventArgs e)
        {
            if (pdf2 == null || pa2 == null)
                return;
            if (e.Button == MouseButtons.Left)
                ProcessLeftMouseUp(ref pdf2, ref pa2);
        }

        #endregion

        #region Toolbelt Handlers

        /// <summary>
        /// Unsubscribes the tool belt's handlers from the static BoxSel and BoxUnSelEvent events
        /// and from ToolBeltEvent before disposing it. Otherwise those events would still reference
        /// and call into the disposed tool belt. Then it clears both toolBelt and the document
        /// file's tb reference.
        /// </summary>
        private void ToolBeltClosed(object sender, FormClosedEventArgs e)
        {
            BoxSel -= toolBelt.Form1_CalcToolBoxSel;
            Selections.BoxSelections.BoxUnSelEvent -= toolBelt.BoxSelections_UnSel;
            ToolBelt.ToolBeltEvent -= toolBelt_ToolBeltEvent;
            toolBelt.Dispose();
            toolBelt = null;
            if (docFile != null)
                docFile.tb = null;
            // Selections are reset only when some boxes are still listed in toolBeltOpWaitBoxes. A
            // true result from Pa1OrPdf1AreNull skips the reset and the panel refresh.
            if (boxSel.toolBeltOpWaitBoxes.Count > 0)
                if (!Pa1OrPdf1AreNull("ToolBeltClosed", "Selection resets will not be possible."))
                {
                    boxSel.ResetSelections(
                        boxSelTypes.leftToolBeltOpWaits,
                        ref pa1, ref pdf1, ref pa2, ref pdf2
                    );
                    RefreshPanels();
                }
        }

        #endregion
        #region Cbcontrol Event Processing

        /// <summary>
        /// This is a static event backed by the field boxSelHandler, so subscribers are shared across all Form1
        /// instances and must unsubscribe themselves, as ToolBeltClosed does.
        /// </summary>
        public static event EventHandler<BoxSelArgs> BoxSel
        {
            add    { boxSelHandler += value; }
            remove { boxSelHandler -= value; }
        }

        /// <summary>
        /// Raises the static event with this form as sender. When no subscriber is attached,
        /// boxSelHandler is null and nothing is called.
        /// </summary>
        protected virtual void OnBoxSel(BoxSelArgs e)
        {
            if (boxSelHandler != null)
                boxSelHandler(this, e);
        }

        /// <summary>
        /// Routes every client message by eventType. A null argument is ignored, and an eventType
        /// with no matching case falls through the switch with no effect.
        /// </summary>
        private void ctClient_CtClientEvent(object sender, CtClientArgs e)
        {
            if (e == null)
                return;
            // Received messages are raised on a socket thread. They are handled on the UI thread,
            // so that no page is redrawn there while the UI thread paints it.
            if (InvokeRequired)
            {
                // Invoke runs this same method on the UI thread, where InvokeRequired is false, so
                // the switch runs once. The calling thread waits until that handling, including
                // any modal dialog, has finished.
                Invoke(new EventHandler<CtClientArgs>(ctClient_CtClientEvent), sender, e);
                return;
            }
            switch (e.eventType)
            {
                // If the data field retriever currently owns box selection, it is switched off
                // first. Checkbox control mode is then switched on, so only one client holds box
                // selection at a time.
                case ctEvent.cbcBoxSelReq:
                    if (ctClient.boxSelClient == boxSelDest.dfRetriever)
                        ProcessDFRetMode(false, true, false);
                    ProcessChkBoxCtrlMode(true, false, true);
                    break;
                // Needs docFile, pa1 and pdf1. The first null one found gets its own focused error
                // dialog and stops processing. Panels are redrawn only when ProcessChkBoxCtrlSets
                // returns true.
                case ctEvent.cbcBoxSets:
                    if (docFile == null)
                    {
                        Focus();
                        using (MessageForm form = new MessageForm(
                            MessageForm.msgIcon.error,
                            "null docFile:\n\nctClient_CtClientEvent() has detected a null docFile " +
                            "while processing Checkbox Sets from Checkbox Control.\n\n" +
                            "Processing  Will Be Aborted."
                        ))
                            form.ShowDialog(this);
                    }
                    else if (pa1 == null)
                    {
                        Focus();
                        using (MessageForm form = new MessageForm(
                            MessageForm.msgIcon.error,
                            "null pa1:\n\nctClient_CtClientEvent() has detected a null pa1 " +
                            "while processing Checkbox Sets from Checkbox Control.\n\n" +
                            "Processing  Will Be Aborted."
                        ))
                            form.ShowDialog(this);
                    }
                    else if (pdf1 == null)
                    {
                        Focus();
                        using (MessageForm form = new MessageForm(
                            MessageForm.msgIcon.error,
                            "null pdf1:\n\nctClient_CtClientEvent() has detected a null pdf1 " +
                            "while processing Checkbox Sets from Checkbox Control.\n\n" +
                            "Processing  Will Be Aborted."
                        ))
                            form.ShowDialog(this);
                    }
                    else if (docFile.ProcessChkBoxCtrlSets(e.eventMsg, ref pa1, ref pdf1,
                                                                       ref pa2, ref pdf2))
                        RefreshPanels();
                    break;
                // Runs the same three null checks as the checkbox sets case, each with its own
                // dialog.
                case ctEvent.cbcBoxUnSel:
                    if (docFile == null)
                    {
                        Focus();
                        using (MessageForm form = new MessageForm(
                            MessageForm.msgIcon.error,
                            "null docFile:\n\nctClient_CtClientEvent() has detected a null docFile " +
                            "while processing Checkbox Unselections from Checkbox Control.\n\n" +
                            "Processing  Will Be Aborted."
                        ))
                            form.ShowDialog(this);
                    }
                    else if (pa1 == null)
                    {
                        Focus();
                        using (MessageForm form = new MessageForm(
                            MessageForm.msgIcon.error,
                            "null pa1:\n\nctClient_CtClientEvent() has detected a null pa1 " +
                            "while processing Checkbox Unselections from Checkbox Control.\n\n" +
                            "Processing  Will Be Aborted."
                        ))
                            form.ShowDialog(this);
                    }
                    else if (pdf1 == null)
                    {
                        Focus();
                        using (MessageForm form = new MessageForm(
                            MessageForm.msgIcon.error,
                            "null pdf1:\n\nctClient_CtClientEvent() has detected a null pdf1 " +
                            "while processing Checkbox Unselections from Checkbox Control.\n\n" +
                            "Processing  Will Be Aborted."
                        ))
                            form.ShowDialog(this);
                    }
                    else
                    {
                        // The message is split on commas with empty entries dropped, so "a,,b,"
                        // gives ["a", "b"]. The resulting list replaces unselLeftBoxes and is
                        // assigned before ResetSelections is called with leftSel.
                        char[] splitter = { ',' };
                        boxSel.unselLeftBoxes = e.eventMsg.Split(
                            splitter, StringSplitOptions.RemoveEmptyEntries).ToList();
                        boxSel.ResetSelections(boxSelTypes.leftSel, ref pa1, ref pdf1,
                                                                    ref pa2, ref pdf2);
                        RefreshPanels();
                    }
                    break;
                // The negative acknowledgement text arrives in eventMsg and is shown as is in an
                // error dialog.
                case ctEvent.cbcBoxSetsFileNack:
                    Focus();
                    using (MessageForm form = new MessageForm(
                        MessageForm.msgIcon.error, e.eventMsg))
                        form.ShowDialog(this);
                    break;
                // Mirrors the cbcBoxSelReq case: checkbox control mode is switched off first if it
                // owns box selection, then data field retriever mode is switched on.
                case ctEvent.dfrBoxSelReq:
                    if (ctClient.boxSelClient == boxSelDest.chkBoxCtrl)
                        ProcessChkBoxCtrlMode(false, true, false);
                    ProcessDFRetMode(true, false, true);
                    break;
                // Turns off whichever client mode currently owns box selection. Any other
                // boxSelClient value leaves everything unchanged.
                case ctEvent.boxSelOff:
                    switch (ctClient.boxSelClient)
                    {
                        case boxSelDest.chkBoxCtrl:    ProcessChkBoxCtrlMode(false, false, true); break;
                        case boxSelDest.dfRetriever:   ProcessDFRetMode(false, false, true); break;
                    }
                    break;
                // A fresh BoxSelections replaces any earlier selections before OpenFile loads the
                // client's zipFile and vscFile. If the DocBoxSelMode setting is on, the menu text
                // offers to disable it and PerformClick runs docBoxSelToolStripMenuItem_Click to
                // enter document box selection mode.
                case ctEvent.connected:
                    isConnected = true;
                    vsCodeIconLbl.Image = CalcHelper.Properties.Resources.VscodeGreen;
                    vsCodeIconLbl.ToolTipText = "Connected To Vscode File";
                    boxSel = new BoxSelections();
                    OpenFile(ctClient.zipFile, ctClient.vscFile);
                    if (CalcHelper.Properties.Settings.Default.DocBoxSelMode)
                    {
                        docBoxSelModeAtStartupToolStripMenuItem.Text =
                            "Disable 'Document Box Selection Mode' At Startup";
                        docBoxSelToolStripMenuItem.PerformClick();
                    }
                    else
                        docBoxSelModeAtStartupToolStripMenuItem.Text =
                            "Enable 'Document Box Selection Mode' At Startup";
                    break;
                // Both a failed connection and a shutdown message exit the application.
                case ctEvent.connectFail:  Application.Exit(); break;
                case ctEvent.shutdown:     Application.Exit(); break;
                // Saving re-enables the refresh button that refreshBtn_Click disabled. The
                // saveUnlockDoc case also unlocks the document first.
                case ctEvent.saveDoc:
                    refreshBtn.Enabled = true;
                    refreshBtn.Image = CalcHelper.Properties.Resources.RefreshOn;
                    break;
                case ctEvent.saveUnlockDoc:
                    ProcessDocLock(false);
                    refreshBtn.Enabled = true;
                    refreshBtn.Image = CalcHelper.Properties.Resources.RefreshOn;
                    break;
                // The document is locked before the warning dialog is shown, so the lock already
                // applies while the dialog is open.
                case ctEvent.docLock:
                    ProcessDocLock(true);
                    Focus();
                    using (MessageForm form = new MessageForm(
                        MessageForm.msgIcon.warning, e.eventMsg))
                        form.ShowDialog(this);
                    break;
                case ctEvent.docUnLock:  ProcessDocLock(false); break;
            }
        }
        #endregion
        #region Menu Clicks

        private void exitToolStripMenuItem_Click(object sender, EventArgs e) { Application.Exit(); }

        /// <summary>
        /// Each of these ten page navigation handlers calls ProcessPageNavToolStripClick only when
        /// the chosen mode differs from the current one, so choosing the active mode again does
        /// nothing. Handlers without the "2" suffix act on pdf1/pa1.
        /// </summary>
        private void chkboxPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pdf1.pageNav != Pdf.pageNavMode.checkbox)
                ProcessPageNavToolStripClick(Pdf.pageNavMode.checkbox, ref pdf1, ref pa1);
        }

        private void code39ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pdf1.pageNav != Pdf.pageNavMode.code39)
                ProcessPageNavToolStripClick(Pdf.pageNavMode.code39, ref pdf1, ref pa1);
        }

        private void int2of5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pdf1.pageNav != Pdf.pageNavMode.int2of5)
                ProcessPageNavToolStripClick(Pdf.pageNavMode.int2of5, ref pdf1, ref pa1);
        }

        private void pdf417ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pdf1.pageNav != Pdf.pageNavMode.pdf417)
                ProcessPageNavToolStripClick(Pdf.pageNavMode.pdf417, ref pdf1, ref pa1);
        }

        private void qrCodesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pdf1.pageNav != Pdf.pageNavMode.qrcode)
                ProcessPageNavToolStripClick(Pdf.pageNavMode.qrcode, ref pdf1, ref pa1);
        }

        /// <summary>
        /// The handlers with the "2" suffix act on pdf2/pa2, the same pair the picture box mouse
        /// handlers use.
        /// </summary>
        private void chkboxToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (pdf2.pageNav != Pdf.pageNavMode.checkbox)
                ProcessPageNavToolStripClick(Pdf.pageNavMode.checkbox, ref pdf2, ref pa2);
        }

        private void code39ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (pdf2.pageNav != Pdf.pageNavMode.code39)
                ProcessPageNavToolStripClick(Pdf.pageNavMode.code39, ref pdf2, ref pa2);
        }

        private void int2of5ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (pdf2.pageNav != Pdf.pageNavMode.int2of5)
                ProcessPageNavToolStripClick(Pdf.pageNavMode.int2of5, ref pdf2, ref pa2);
        }

        private void pdf417ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (pdf2.pageNav != Pdf.pageNavMode.pdf417)
                ProcessPageNavToolStripClick(Pdf.pageNavMode.pdf417, ref pdf2, ref pa2);
        }

        private void qrCodesToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (pdf2.pageNav != Pdf.pageNavMode.qrcode)
                ProcessPageNavToolStripClick(Pdf.pageNavMode.qrcode, ref pdf2, ref pa2);
        }

        /// <summary>
        /// Each of these four tool belt handlers starts the tool belt on the requested tab when
        /// none is open. Otherwise it switches tabs only when a different tab is showing.
        /// </summary>
        private void boxSelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (toolBelt == null)
                ToolBeltStartUp(ToolBelt.tbTabPage.boxSel);
            else if (toolBelt.tabPage != ToolBelt.tbTabPage.boxSel)
                toolBelt.SelectTabPage(ToolBelt.tbTabPage.boxSel);
        }

        private void codeNavToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (toolBelt == null)
                ToolBeltStartUp(ToolBelt.tbTabPage.codeNav);
            else if (toolBelt.tabPage != ToolBelt.tbTabPage.codeNav)
                toolBelt.SelectTabPage(ToolBelt.tbTabPage.codeNav);
        }

        private void fcnPickToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (toolBelt == null)
                ToolBeltStartUp(ToolBelt.tbTabPage.fcnPick);
            else if (toolBelt.tabPage != ToolBelt.tbTabPage.fcnPick)
                toolBelt.SelectTabPage(ToolBelt.tbTabPage.fcnPick);
        }

        private void snipPickToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (toolBelt == null)
                ToolBeltStartUp(ToolBelt.tbTabPage.snipPick);
            else if (toolBelt.tabPage != ToolBelt.tbTabPage.snipPick)
                toolBelt.SelectTabPage(ToolBelt.tbTabPage.snipPick);
        }
        /// <summary>
        /// The button is turned off before any checks, so it stays off even when the refresh is
        /// aborted. It is turned back on by the saveDoc and saveUnlockDoc client events.
        /// </summary>
        private void refreshBtn_Click(object sender, EventArgs e)
        {
            refreshBtn.Image = CalcHelper.Properties.Resources.RefreshOff;
            refreshBtn.Enabled = false;
            if (docFile == null)
                using (var form = new MessageForm(
                    MessageForm.msgIcon.error,
                    "null docFile:\n\nrefreshBtn_Click() has detected a null docFile." +
                    "\n\nRefresh will not be possible."
                ))
                    form.ShowDialog(this);
            else if (!Pa1OrPdf1AreNull("refreshBtn_Click", "Refresh will not be possible."))
                if (this.docFile.ProcessJSFile(true, ref pa1, ref pdf1, ref pa2, ref pdf2))
                {
                    boxSel.ResetSelections(boxSelTypes.allSel, ref pa1, ref pdf1, ref pa2, ref pdf2);
                    RefreshPanels();
                    docFile.SetCodeNavLists();
                }
        }

        /// <summary>
        /// Acts as a toggle for document box selection. Starting from off, one click gives document
        /// mode and a second click returns to off. When checkbox control or the data field
        /// retriever owns box selection, that mode is switched off before document mode is entered.
        /// </summary>
        private void docBoxSelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ctClient == null)
                using (var form = new MessageForm(
                    MessageForm.msgIcon.error,
                    "null ctClient:\n\ndocBoxSelToolStripMenuItem_Click() has detected a null " +
                    "ctClient.\n\nThe 'Document' Box Selection button click cannot be acted upon."
                ))
                    form.ShowDialog(this);
            else
                switch (ctClient.boxSelClient)
                {
                    case boxSelDest.chkBoxCtrl:
                        ProcessChkBoxCtrlMode(false, true, false);
                        ProcessBoxSelMode(boxSelDest.document);
                        break;
                    case boxSelDest.dfRetriever:
                        ProcessDFRetMode(false, true, false);
                        ProcessBoxSelMode(boxSelDest.document);
                        break;
                    case boxSelDest.off:
                        ProcessBoxSelMode(boxSelDest.document);
                        break;
                    // Any other owner, including document mode itself, switches box selection off.
                    default:
                        ProcessBoxSelMode(boxSelDest.off);
                        break;
                }
        }

        /// <summary>
        /// The checkbox control and data field retriever menu items pass fixed flags straight to
        /// their mode processors.
        /// </summary>
        private void chkBoxCtrlToolStripMenuItem_Click(object sender, EventArgs e)
        { ProcessChkBoxCtrlMode(false, true, true); }

        private void dfRetToolStripMenuItem_Click(object sender, EventArgs e)
        { ProcessDFRetMode(false, true, true); }

        /// <summary>
        /// Stores the opposite of the current DocBoxSelMode setting. For example, true leads to
        /// ProcessDocBoxSelStartupMode(false).
        /// </summary>
        private void docBoxSelModeAtStartupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CalcHelper.Properties.Settings.Default.DocBoxSelMode)
                ProcessDocBoxSelStartupMode(false);
            else
                ProcessDocBoxSelStartupMode(true);
        }
        #endregion
    }
    #endregion
    #region Members & Routines

    public partial class Form1
    {
        /// <summary>
        /// Location and Size come from settings in every case. In the maximized and minimized
        /// branches, WindowState is set between the Location and Size assignments.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            if (CalcHelper.Properties.Settings.Default.Maximized)
            {
                Location = CalcHelper.Properties.Settings.Default.Location;
                WindowState = FormWindowState.Maximized;
                Size = CalcHelper.Properties.Settings.Default.Size;
            }
            else if (CalcHelper.Properties.Settings.Default.Minimized)
            {
                Location = CalcHelper.Properties.Settings.Default.Location;
                WindowState = FormWindowState.Minimized;
                Size = CalcHelper.Properties.Settings.Default.Size;
            }
            else
            {
                Location = CalcHelper.Properties.Settings.Default.Location;
                Size = CalcHelper.Properties.Settings.Default.Size;
            }
            // The handler is attached before StartClient, so events raised once the client starts
            // reach ctClient_CtClientEvent.
            ctClient = new CTClient(vscFileInfo);
            ctClient.CtClientEvent += ctClient_CtClientEvent;
            ctClient.StartClient();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only when disposing is true. The base
            // class Dispose is called in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
    #endregion
}
