/*
 * Opens a zip/vsc document pair into one or two viewer panes and keeps each pane's toolbar
 * buttons, menu items and labels in step with its page, navigation mode and zoom. Form-level state
 * is shared by all methods: docFile holds the open document, and pdf1/pa1 and pdf2/pa2 hold each
 * pane's viewer and page array. OpenFile closes any current document through ProcessFileClose,
 * extracts the files, sets up pane 1 with SetupPdf1, and sets up pane 2 with SetupPdf2 only in
 * split-screen mode, because pane 2 copies pane 1's navigation state. Each pane is told apart by
 * its id string, "pdf1" or "pdf2", and the helper methods switch on it to pick which set of
 * controls to change. Zoom and navigation handlers change the pane's page or scale, redraw with
 * ShowPage, and then refresh the nav and zoom-reset controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CalcHelper
{
    public partial class Form1 : Form
    {
        #region OPEN FILE

        /// <summary>
        /// Both arguments must be non-empty. If either is null or empty, a modal error dialog is
        /// shown and application exit is requested.
        /// </summary>
        public void OpenFile (string zipFile, string vscFile)
        {
            if (String.IsNullOrEmpty (zipFile))
            {
                using (MessageForm zf = new MessageForm (MessageForm.msgIcon.error,
                        "null or empty zipFile argument:\n\n" + 
                        "OpenFile() received a null or empty zipFile argument.\n\n" +
                        "Aborting application."))
                {
                    zf.ShowDialog (this);
                }
                Application.Exit ();
            }

            if (String.IsNullOrEmpty (vscFile))
            {
                using (MessageForm vf = new MessageForm (MessageForm.msgIcon.error,
                       "null or empty vscFile argument:\n\n" +
                       "OpenFile() received a null or empty vscFile argument.\n\n" +
                       "Aborting application."))
                {
                    vf.ShowDialog (this);
                }
                Application.Exit ();
            }
            
            // Closes the previous document first, so its extracted temp files are removed and both
            // panes' controls are reset. The guard is needed because ProcessFileClose reads
            // docFile without a null check.
            if (docFile != null) { ProcessFileClose (); }

            // Set the class-level Form1 data to the openFile args ...
            // (These class-level data are used throughout the app
            // as the aggregate set of data that is currently active.)
            docFile = new PdfDocument.DocFile (zipFile, vscFile);
            // Keeps the folder that holds the zip file, for example the docs folder for a zip
            // stored in docs.
            pdfCurDir = System.IO.Path.GetDirectoryName (zipFile);

            // If extraction fails, nothing is loaded and the user is told that both the .pdf and
            // the .xml files are required. The && chain below short-circuits: the pdf buffer must
            // load before pane 1 is set up, and pane 2 is built only after pane 1 succeeds.
            if (docFile.ExtractFiles ())
            {
                // Models use Setup1 and Setup2 to process the doc files.
                // Normally need Setup1 always and Setup2 only if given
                // the split screen option.
                if (docFile.SetPdfBuffer () && SetupPdf1 (zipFile) && splitScreen)
                {
                    // False skips the per-field box-selection sync, because pane 2 reads its
                    // selections from the same XML that pane 1 just read.
                    SetupPdf2 (zipFile, false);
                }
            }
            else
            {
                // The dialog names only the file part of the zip path, not its folder.
                using (MessageForm mf = new MessageForm (MessageForm.msgIcon.information, String.Format (
					   "Calc Helper can not open {0}:\n\n" +
					   "Calc Helper needs BOTH the .pdf and the .xml [boxes] files.\n\n" +
					   "Calc Helper will close.",
					   System.IO.Path.GetFileName (zipFile))))
                {
                    mf.ShowDialog (this);
                }
                
                // This app has become unstable at this point. Shut it down.
                Application.Exit ();
            }
        }

        #endregion

        #region SETUP PDF1

        //--------------------------------------------------------------

        public bool SetupPdf1 (string fileName)
        {
            // Stays false unless the XML loads, the rects scale, at least one page is present and
            // ProcessJSFile succeeds. On failure no buttons are enabled and the panel keeps its
            // previous look.
            bool result = false;
            // Binds pane 1 to panel1 and pictureBox1 under the id "pdf1". ProcessPageNum,
            // ProcessPageNavMode and the zoom-reset helpers use this id to choose pane-1 controls.
            pdf1 = new PdfDocument.Pdf ("pdf1", ref panel1, ref pictureBox1);

            // Left to right: fill pa1 from the XML, scale its rects in "OpenFile" mode, then
            // require a page count above zero. Any false ends setup without a redraw.
            if (docFile.GetXmlData (ref pa1) && pdf1.ScaleRects (ref docFile.hPdf, "OpenFile", ref pa1) && pdf1.numPages > 0)
            {
                // The document's box list is taken from pa1, so it reflects the XML as pane 1 read
                // it.
                docFile.docBoxList = pa1.GetDocBoxList ();

                // Both panes' objects are passed by ref, so the call can assign to pa2 and pdf2
                // before SetupPdf2 runs.
                if (docFile.ProcessJSFile (false, ref pa1, ref pdf1, ref pa2, ref pdf2))
                {
                    result = true;

                    // Now set the Code39, Int2of5, and Pdf417 nav lists for this doc, based in the js content ...
                    docFile.SetCodeNavLists ();

                    // Enable the navigation menu for whichever of these is non-empty ...
                    EnablePageNavMenuItems (pdf1.id, ref pa1);

                    // Set document and page navigation display values ...
                    this.Text = System.IO.Path.GetFileName (fileName) + " - Calc Helper 1.0";
                    // The window title shows only the file name, while this label shows the full
                    // path that was passed in.
                    docLabel.Text = fileName;
                    // The Control background marks a loaded pane. ProcessFileClose sets it back to
                    // ControlDark.
                    pdf1.panel.BackColor = SystemColors.Control;

                    // If document has boxedPage nav menu enabled, set book nav mode to it;
                    // otherwise set it to normal page nav mode ...
                    if (boxedPageToolStripMenuItem.Enabled)
                    {
                        // Boxed-page mode is chosen whenever its menu item was enabled by
                        // EnablePageNavMenuItems just above.
                        pdf1.pageNav = PdfDocument.Pdf.pageNavMode.boxedpages;
                        // The list is looked up by the mode's enum name, here "boxedpages".
                        pdf1.boxedPageList = pa1.GetBoxedPageList (pdf1.pageNav.ToString ());
                        // Boxed navigation uses a 0-based index into the list, while curPage holds
                        // the real page number.
                        pdf1.boxedPageIndex = 0;
                        // Opens on the first listed page. Indexing [0] relies on the list having
                        // at least one entry when boxed mode is enabled.
                        pdf1.curPage = pdf1.boxedPageList [0];
                    }
                    else
                    {
                        // Page mode counts pages from 1 to numPages.
                        pdf1.pageNav = PdfDocument.Pdf.pageNavMode.page;
                        // Opens on page 1.
                        pdf1.curPage = 1;
                    }

                    // The mode labels are set before the redraw. ProcessPageNum runs after it
                    // because it reads the pageNav and curPage values set above.
                    ProcessPageNavMode (pdf1.pageNav, pdf1.id);
                    // True is passed as the third argument to ShowPage. The int cast shows that
                    // curPage is held in a wider numeric type.
                    pdf1.ShowPage (ref docFile.hPdf, (int) pdf1.curPage, true, ref pa1);
                    // Sets next/last and prev/first for the starting position; for example, a
                    // one-page document ends with all four groups disabled.
                    ProcessPageNum (ref pdf1);

                    // Valid document; Enable Zoom Buttons ...
                    zoomInBtn.Enabled = true;
                    // Zoom reset stays off here. The zoom handlers turn it on only once the
                    // current page's zoom count is non-zero.
                    zoomInToolStripMenuItem.Enabled = true;
                    zoomOutBtn.Enabled = true;
                    zoomOutToolStripMenuItem.Enabled = true;
                    fullWidthBtn.Enabled = true;
                    fullWidthToolStripMenuItem.Enabled = true;
                    fullPageBtn.Enabled = true;
                    fullPageToolStripMenuItem.Enabled = true;

                    // Enable Page Nav Mode Button ...
                    pageNavigateModeBtn.Enabled = true;

                    // Enable Tools menu ...
                    toolsToolStripMenuItem.Enabled = true;

                    // Enable Splitscreen Buttons ...
                    if (!splitScreen)
                    {
                        // The split buttons are offered only while a single pane is shown; in
                        // split mode they are left as they are.
                        splitHorizBtn.Enabled = true;
                        splitScreenHorizontallyToolStripMenuItem.Enabled = true;
                        splitVertBtn.Enabled = true;
                        splitScreenVerticallyToolStripMenuItem.Enabled = true;
                    }
                }
            }

            return result;
        }

        #endregion

        #region SETUP PDF2

        //--------------------------------------------------------------
        
        public void SetupPdf2 (string fileName, bool setBoxSelCal)
        {
            // Pane 2 copies pane 1's navigation state, so without pdf1 setup stops after the error
            // dialog and pdf2 is not created.
            if (pdf1 == null)
            {
                using (MessageForm mf = new MessageForm (MessageForm.msgIcon.error,
                        "SetupPdf2(): pdf1 is null."))
                {
                    mf.ShowDialog (this);
                }
                return;
            }

            // Binds pane 2 to panel2 and pictureBox2 under the id "pdf2".
            pdf2 = new PdfDocument.Pdf ("pdf2", ref panel2, ref pictureBox2);

            // Pane 2 reads the XML into its own pa2, so each pane keeps separate per-page field
            // and zoom data. Unlike SetupPdf1, ProcessJSFile is not run here.
            if (docFile.GetXmlData (ref pa2) && pdf2.ScaleRects (ref docFile.hPdf, "OpenFile", ref pa2) && pdf2.numPages > 0)
            {
                // Enable the navigation menu for whichever of these is non-empty ...
                EnablePageNavMenuItems (pdf2.id, ref pa2);

                // Set document display values ...
                docLabel2.Text = fileName;
                // Marks the pane as loaded, as for pane 1.
                pdf2.panel.BackColor = SystemColors.Control;

                // Set page nav data from the first pdf ...
                pdf2.boxedPageList = pdf1.boxedPageList;
                // Pane 2 opens in the same navigation mode, list position and page as pane 1, so
                // both panes start side by side on the same page.
                pdf2.pageNav = pdf1.pageNav;
                pdf2.boxedPageIndex = pdf1.boxedPageIndex;
                pdf2.curPage = pdf1.curPage;

                // Synch the two PageArray lists with respect to leftBoxSel and rightBoxSel values ...
                if (setBoxSelCal && pa1 != null && pa2 != null)
                {
                    // When setBoxSelCal is true, the selection flags of every field on every page
                    // are copied from pa1 to pa2 by index. This needs pa2's list for each page to
                    // be at least as long as pa1's.
                    List<STFXmlParser.Field> flds1 = null;
                    List<STFXmlParser.Field> flds2 = null;
                    // pgIdx holds pa1's page count, and i walks the 0-based page indexes below it.
                    for (int pgIdx = pa1.Length(), i = 0; i < pgIdx; i++)
                    {
                        // The field list for page i arrives through the ref argument. A null list
                        // means the page is skipped.
                        pa1.GetFieldArrayRef (i, ref flds1);
                        if (flds1 != null)
                        {
                            pa2.GetFieldArrayRef (i, ref flds2);
                            for (int j = 0; j < flds1.Count; j++)
                            {
                                // The copied values are the left box selection, the calculated
                                // flag, both right-side selections and the control type. Other
                                // field data in pa2 is left as read from the XML.
                                flds2 [j].leftBoxSel = flds1 [j].leftBoxSel;
                                flds2 [j].isCalculated = flds1 [j].isCalculated;
                                flds2 [j].rightCalcBoxSel = flds1 [j].rightCalcBoxSel;
                                flds2 [j].rightCtrlBoxSel = flds1 [j].rightCtrlBoxSel;
                                flds2 [j].ctrlType = flds1 [j].ctrlType;
                            }
                        }
                    }
                }

                // Same order as pane 1: set the mode labels, redraw, then set the nav buttons.
                ProcessPageNavMode (pdf2.pageNav, pdf2.id);
                pdf2.ShowPage (ref docFile.hPdf, (int) pdf2.curPage, true, ref pa2);
                ProcessPageNum (ref pdf2);

                // Valid document; Enable Zoom Buttons ...
                zoomInBtn2.Enabled = true;
                // Only pane-2 zoom and nav controls are enabled. The tools menu and the split
                // buttons belong to pane 1's setup.
                zoomInToolStripMenuItem2.Enabled = true;
                zoomOutBtn2.Enabled = true;
                zoomOutToolStripMenuItem2.Enabled = true;
                fullWidthBtn2.Enabled = true;
                fullWidthToolStripMenuItem2.Enabled = true;
                fullPageBtn2.Enabled = true;
                fullPageToolStripMenuItem2.Enabled = true;

                // Enable Page Nav Mode Button ...
                pageNavigateModeBtn2.Enabled = true;
            }
        }

        #endregion

        #region PROCESS PAGENUM AND NAVMENU

        //--------------------------------------------------------------

        public void ProcessPageNum (ref PdfDocument.Pdf pdf)
        {
            // The pane's id decides which control set changes; an id other than "pdf1" or "pdf2"
            // matches no case and changes nothing.
            if (pdf == null)
            {
                using (MessageForm mf = new MessageForm (MessageForm.msgIcon.error,
                        "null ProcessPdf argument:\n\n" +
                        "ProcessPageNum() received a null pdf argument."))
                {
                    mf.ShowDialog (this);
                }
                return;
            }

            // Works out the position and its bounds in whichever scheme is active. Page mode uses
            // the 1-based curPage against 1..numPages. Every other mode uses the 0-based
            // boxedPageIndex against 0..Count-1.
            int pgNavIdx, lastPgNavIdx, firstPgNavIdx;
            if (pdf.pageNav == PdfDocument.Pdf.pageNavMode.page)
            {
                // Example: page 10 of 10 gives pgNavIdx 10 and lastPgNavIdx 10, so next/last are
                // disabled, while prev/first stay enabled.
                pgNavIdx = (int) pdf.curPage;
                lastPgNavIdx = (int) pdf.numPages;
                firstPgNavIdx = 1;
            }
            else
            {
                pgNavIdx = pdf.boxedPageIndex;
                // Example: a 4-entry list at index 3 gives last 3, so next/last turn off; at index
                // 0, prev/first turn off.
                lastPgNavIdx = pdf.boxedPageList.Count - 1;
                firstPgNavIdx = 0;
            }

            switch (pdf.id)
            {
                case "pdf1":
                    // set nav icons and tool strip menu items ...
                    if (pgNavIdx < lastPgNavIdx)
                    {
                        // The last button's state stands for its whole group, because these four
                        // controls are always switched together. The group is enabled only when it
                        // is currently off.
                        if (!lastPageBtn.Enabled)
                        {
                            nextPageBtn.Enabled = true;
                            nextPageToolStripMenuItem.Enabled = true;
                            lastPageBtn.Enabled = true;
                            lastPageToolStripMenuItem.Enabled = true;
                        }
                    }
                    else
                    {
                        nextPageBtn.Enabled = false;
                        nextPageToolStripMenuItem.Enabled = false;
                        lastPageBtn.Enabled = false;
                        lastPageToolStripMenuItem.Enabled = false;
                    }

                    // set nav icons and tool strip menu items ...
                    if (pgNavIdx > firstPgNavIdx)
                    {
                        // The first button likewise stands for the prev/first group.
                        if (!firstPageBtn.Enabled)
                        {
                            prevPageBtn.Enabled = true;
                            previousPageToolStripMenuItem.Enabled = true;
                            firstPageBtn.Enabled = true;
                            firstPageToolStripMenuItem.Enabled = true;
                        }
                    }
                    else
                    {
                        prevPageBtn.Enabled = false;
                        previousPageToolStripMenuItem.Enabled = false;
                        firstPageBtn.Enabled = false;
                        firstPageToolStripMenuItem.Enabled = false;
                    }

                    // set nav icons and tool strip menu items ...
                    if (pdf.numPages > 1)
                    {
                        // Go-to-page depends only on the page count, not on the navigation mode.
                        goToPageToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        goToPageToolStripMenuItem.Enabled = false;
                    }

                    // The label always shows the real page number and total page count, even when
                    // a boxed or barcode list is driving navigation.
                    pageLabel.Text = string.Format ("Page {0} of {1}",
                                                    pdf.curPage,
                                                    pdf.numPages);
                    break;

                // Same rules as for pane 1, applied to the pane-2 controls.
                case "pdf2":
                    // set nav icons and tool strip menu items ...
                    if (pgNavIdx < lastPgNavIdx)
                    {
                        if (!lastPageBtn2.Enabled)
                        {
                            nextPageBtn2.Enabled = true;
                            nextPageToolStripMenuItem2.Enabled = true;
                            lastPageBtn2.Enabled = true;
                            lastPageToolStripMenuItem2.Enabled = true;
                        }
                    }
                    else
                    {
                        nextPageBtn2.Enabled = false;
                        nextPageToolStripMenuItem2.Enabled = false;
                        lastPageBtn2.Enabled = false;
                        lastPageToolStripMenuItem2.Enabled = false;
                    }

                    // set nav icons and tool strip menu items ...
                    if (pgNavIdx > firstPgNavIdx)
                    {
                        if (!firstPageBtn2.Enabled)
                        {
                            prevPageBtn2.Enabled = true;
                            previousPageToolStripMenuItem2.Enabled = true;
                            firstPageBtn2.Enabled = true;
                            firstPageToolStripMenuItem2.Enabled = true;
                        }
                    }
                    else
                    {
                        prevPageBtn2.Enabled = false;
                        previousPageToolStripMenuItem2.Enabled = false;
                        firstPageBtn2.Enabled = false;
                        firstPageToolStripMenuItem2.Enabled = false;
                    }

                    // set nav icons and tool strip menu items ...
                    if (pdf.numPages > 1)
                    {
                        goToPageToolStripMenuItem2.Enabled = true;
                    }
                    else
                    {
                        goToPageToolStripMenuItem2.Enabled = false;
                    }

                    pageLabel2.Text = String.Format ("Page {0} of {1}",
                                                      pdf.curPage,
                                                      pdf.numPages);
                    break;
            }
        }

        //--------------------------------------------------------------

        public void ProcessPageNavMode (PdfDocument.Pdf.pageNavMode pageMode, string pdfId)
        {
            // All texts default to empty, so a mode not listed below blanks the captions and
            // tooltips.
            string  toolTip = "", toolStrip = "", 
                    firstTip = "", prevTip = "", nextTip = "", lastTip = "";

            // Each mode sets the mode button's tooltip, its short caption, and the wording shared
            // by the first/prev/next/last tooltips and menu items.
            switch (pageMode)
            {
                case PdfDocument.Pdf.pageNavMode.page:
                    toolTip = "Navigate: To Any Page";
                    toolStrip = "Page";
                    firstTip = "First Page";
                    prevTip = "Previous Page";
                    nextTip = "Next Page";
                    lastTip = "Last Page";
                    break;

                case PdfDocument.Pdf.pageNavMode.boxedpages:
                    toolTip = "Navigate: To Just Pages With Boxes";
                    toolStrip = "Boxed";
                    firstTip = "First Boxed Page";
                    prevTip = "Previous Boxed Page";
                    nextTip = "Next Boxed Page";
                    lastTip = "Last Boxed Page";
                    break;

                case PdfDocument.Pdf.pageNavMode.checkbox:
                    toolTip = "Navigate: To Just Pages With Checkboxes";
                    toolStrip = "Checkbox";
                    firstTip = "First Checkbox Page";
                    prevTip = "Previous Checkbox Page";
                    nextTip = "Next Checkbox Page";
                    lastTip = "Last Checkbox Page";
                    break;

                case PdfDocument.Pdf.pageNavMode.code39:
                    toolTip = "Navigate: To Just Pages With Code39 Barcodes";
                    toolStrip = "Code39";
                    firstTip = "First Code39 Page";
                    prevTip = "Previous Code39 Page";
                    nextTip = "Next Code39 Page";
                    lastTip = "Last Code39 Page";
                    break;

                case PdfDocument.Pdf.pageNavMode.int2of5:
                    toolTip = "Navigate: To Just Pages With Int2of5 Barcodes";
                    toolStrip = "Int2of5";
                    firstTip = "First Int2of5 Page";
                    prevTip = "Previous Int2of5 Page";
                    nextTip = "Next Int2of5 Page";
                    lastTip = "Last Int2of5 Page";
                    break;

                case PdfDocument.Pdf.pageNavMode.pdf417:
                    toolTip = "Navigate: To Just Pages With Pdf417 Barcodes";
                    toolStrip = "Pdf417";
                    firstTip = "First Pdf417 Page";
                    prevTip = "Previous Pdf417 Page";
                    nextTip = "Next Pdf417 Page";
                    lastTip = "Last Pdf417 Page";
                    break;

                case PdfDocument.Pdf.pageNavMode.qrcode:
                    toolTip = "Navigate: To Just Pages With QR Codes";
                    toolStrip = "QR Code";
                    firstTip = "First QR Code Page";
                    prevTip = "Previous QR Code Page";
                    nextTip = "Next QR Code Page";
                    lastTip = "Last QR Code Page";
                    break;
            }    
            
            // Each button's tooltip and its matching menu item get the same text, and the short
            // caption becomes the mode button's visible label.
            switch (pdfId)
            {
                case "pdf1":
                    // Set page nav mode display to whatever the current mode is ...
                    pageNavigateModeBtn.ToolTipText = toolTip;
                    pageNavigateModeBtn.Text = toolStrip;
                    firstPageBtn.ToolTipText = firstTip;
                    firstPageToolStripMenuItem.Text = firstTip;
                    prevPageBtn.ToolTipText = prevTip;
                    previousPageToolStripMenuItem.Text = prevTip;
                    nextPageBtn.ToolTipText = nextTip;
                    nextPageToolStripMenuItem.Text = nextTip;
                    lastPageBtn.ToolTipText = lastTip;
                    lastPageToolStripMenuItem.Text = lastTip;
                    break;

                case "pdf2":
                    // Set page nav mode display to whatever the current mode is ...
                    pageNavigateModeBtn2.ToolTipText = toolTip;
                    pageNavigateModeBtn2.Text = toolStrip;
                    firstPageBtn2.ToolTipText = firstTip;
                    firstPageToolStripMenuItem2.Text = firstTip;
                    prevPageBtn2.ToolTipText = prevTip;
                    previousPageToolStripMenuItem2.Text = prevTip;
                    nextPageBtn2.ToolTipText = nextTip;
                    nextPageToolStripMenuItem2.Text = nextTip;
                    lastPageBtn2.ToolTipText = lastTip;
                    lastPageToolStripMenuItem2.Text = lastTip;
                    break;
            }
        }

        #endregion

        #region PROCESS FILE CLOSE

        //--------------------------------------------------------------

        public void ProcessFileClose ()
        {
            // Clean up files left unzipped in Temp directory ...
            docFile.CleanupFiles ();
            // Set to null after cleanup, because OpenFile uses a non-null docFile to decide
            // whether a document is still open.
            docFile = null;

            // Cleanup Tools window ...
            if (toolBelt != null) { toolBelt.Close (); }
            // The tools menu is enabled again only when SetupPdf1 succeeds.
            toolsToolStripMenuItem.Enabled = false;

            // Clear Pdf1 fields ...
            if (pdf1 != null)
            {
                // Frees the pane's bitmaps, darkens the panel to mark it empty, and turns off its
                // zoom-reset control.
                pdf1.ClearBmaps ();
                pdf1.panel.BackColor = SystemColors.ControlDark;
                DisableZoomResetBtns (ref pdf1);

                // These screen-layout buttons are disabled here only when the window is not split.
                if (!splitScreen)
                {
                    // Disable single screen menu items ...
                    singleScrnBtn.Enabled = false;
                    singleScreenToolStripMenuItem.Enabled = false;
                    splitHorizBtn.Enabled = false;
                    splitScreenHorizontallyToolStripMenuItem.Enabled = false;
                    splitVertBtn.Enabled = false;
                    splitScreenVerticallyToolStripMenuItem.Enabled = false;
                }

                firstPageBtn.Enabled = false;
                firstPageToolStripMenuItem.Enabled = false;
                prevPageBtn.Enabled = false;
                previousPageToolStripMenuItem.Enabled = false;
                nextPageBtn.Enabled = false;
                nextPageToolStripMenuItem.Enabled = false;
                lastPageBtn.Enabled = false;
                lastPageToolStripMenuItem.Enabled = false;
                goToPageToolStripMenuItem.Enabled = false;
                pageNavigateModeBtn.Enabled = false;

                zoomInBtn.Enabled = false;
                zoomInToolStripMenuItem.Enabled = false;
                zoomOutBtn.Enabled = false;
                zoomOutToolStripMenuItem.Enabled = false;
                fullWidthBtn.Enabled = false;
                fullWidthToolStripMenuItem.Enabled = false;
                fullPageBtn.Enabled = false;
                fullPageToolStripMenuItem.Enabled = false;

                // Restores the title that has no file name in it.
                this.Text = "Calc Helper 1.0";
                docLabel.Text = "";
                pageLabel.Text = "";

                // Setting the pane and its page array to null makes the pane-1 zoom and nav
                // handlers stop at their null checks until SetupPdf1 builds new ones.
                pdf1 = null;
                pa1 = null;
            }

            if (pdf2 != null)
            {
                // Pane 2 is cleared the same way, but the window title and layout buttons are left
                // alone.
                pdf2.ClearBmaps ();
                pdf2.panel.BackColor = SystemColors.ControlDark;
                DisableZoomResetBtns (ref pdf2);

                firstPageBtn2.Enabled = false;
                firstPageToolStripMenuItem2.Enabled = false;
                prevPageBtn2.Enabled = false;
                previousPageToolStripMenuItem2.Enabled = false;
                nextPageBtn2.Enabled = false;
                nextPageToolStripMenuItem2.Enabled = false;
                lastPageBtn2.Enabled = false;
                lastPageToolStripMenuItem2.Enabled = false;
                goToPageToolStripMenuItem2.Enabled = false;
                pageNavigateModeBtn2.Enabled = false;

                zoomInBtn2.Enabled = false;
                zoomInToolStripMenuItem2.Enabled = false;
                zoomOutBtn2.Enabled = false;
                zoomOutToolStripMenuItem2.Enabled = false;
                fullWidthBtn2.Enabled = false;
                fullWidthToolStripMenuItem2.Enabled = false;
                fullPageBtn2.Enabled = false;
                fullPageToolStripMenuItem2.Enabled = false;

                docLabel2.Text = "";
                pageLabel2.Text = "";

                // With pdf2 null, SetupPdf2 must run again before pane 2 can be used.
                pdf2 = null;
                pa2 = null;
            }
        }

        #endregion

        #region PROCESS ZOOM

        #region BUTTONS

        //--------------------------------------------------------------

        public void EnableZoomResetBtns (ref PdfDocument.Pdf pdf)
        {
            // Turns on the zoom-reset button and its menu item for the given pane and swaps in the
            // "on" image. The Enabled check makes repeated calls change nothing.
            if (pdf == null)
            {
                using (MessageForm mf = new MessageForm (MessageForm.msgIcon.error,
                        "null ProcessPdf argument:\n\n" +
                        "EnableZoomResetBtns() received a null pdf argument."))
                {
                    mf.ShowDialog (this);
                }
                return;
            }

            switch (pdf.id)
            {
                case "pdf1":
                    if (!zoomResetBtn.Enabled)
                    {
                        zoomResetBtn.Image = Properties.Resources.ZoomResetOn;
                        zoomResetBtn.Enabled = true;
                        zoomResetToolStripMenuItem.Enabled = true;
                    }
                    break;

                case "pdf2":
                    if (!zoomResetBtn2.Enabled)
                    {
                        zoomResetBtn2.Image = Properties.Resources.ZoomResetOn;
                        zoomResetBtn2.Enabled = true;
                        zoomResetToolStripMenuItem2.Enabled = true;
                    }
                    break;
            }
        }

        //---------------------------------------------------------------

        public void DisableZoomResetBtns (ref PdfDocument.Pdf pdf)
        {
            // The reverse of EnableZoomResetBtns: the "off" image is shown and both controls are
            // disabled, only if they are currently enabled.
            if (pdf == null)
            {
                using (MessageForm mf = new MessageForm (MessageForm.msgIcon.error,
                        "null ProcessPdf argument:\n\n" +
                        "DisableZoomResetBtns() received a null pdf argument."))
                {
                    mf.ShowDialog (this);
                }
                return;
            }

            switch (pdf.id)
            {
                case "pdf1":
                    if (zoomResetBtn.Enabled)
                    {
                        zoomResetBtn.Image = Properties.Resources.ZoomResetOff;
                        zoomResetBtn.Enabled = false;
                        zoomResetToolStripMenuItem.Enabled = false;
                    }
                    break;

                case "pdf2":
                    if (zoomResetBtn2.Enabled)
                    {
                        zoomResetBtn2.Image = Properties.Resources.ZoomResetOff;
                        zoomResetBtn2.Enabled = false;
                        zoomResetToolStripMenuItem2.Enabled = false;
                    }
                    break;
            }
        }

        #endregion

        #region ZOOM IN

        //--------------------------------------------------------------

        public void ProcessZoomIn (ref PdfDocument.Pdf pdf, ref STFXmlParser.PageArray pa)
        {
            // Zoom in for one pane. Zoom-reset data is set up on first use, the rects are
            // rescaled, and if the current page's scale changed, the page is redrawn with its
            // scroll offsets scaled up and the reset button updated.
            if (pdf == null)
            {
                using (MessageForm mf = new MessageForm (MessageForm.msgIcon.error,
                        "null ProcessPdf argument:\n\n" +
                        "ProcessZoomIn() received a null pdf argument."))
                {
                    mf.ShowDialog (this);
                }
                return;
            }

            if (pa == null)
            {
                using (MessageForm mf = new MessageForm (MessageForm.msgIcon.error,
                        "null PageArray argument:\n\n" +
                        "ProcessZoomIn() received a null pa argument."))
                {
                    mf.ShowDialog (this);
                }
                return;
            }

            STFXmlParser.PgZoomData zd = null;

            // SetZoomResets runs only while initZoomReset is set, so this setup happens before the
            // first rescale.
            if (pdf.initZoomReset) { pdf.SetZoomResets (ref pdf, ref pa); }
            // ScaleRects in "ZoomIn" mode reports through curPageZoomDelta whether the current
            // page's scale changed. When it did not, nothing below runs.
            pdf.ScaleRects (ref docFile.hPdf, "ZoomIn", ref pa);

            if (pdf.curPageZoomDelta)
            {
                // Clears the flag so the next zoom only sees its own change.
                pdf.curPageZoomDelta = false;

                // Offsets are scaled before the redraw. For example, with a factor of 1.5, a
                // vertical offset of 200 becomes 300, which keeps the same content near the top of
                // the view. The cast truncates.
                pdf.vScrollPos = (int) (pdf.panel.VerticalScroll.Value * pdf.zoomInVal);
                pdf.hScrollPos = (int) (pdf.panel.HorizontalScroll.Value * pdf.zoomInVal);
                
                // Redraws at the new scale, so the panel's scroll range can hold the larger
                // offsets.
                pdf.ShowPage (ref docFile.hPdf, (int) pdf.curPage, true, ref pa);

                // Get zoomed page zoom data to derive the current scroll positions ...
                pa.GetPgZoomDataRef ((int) pdf.curPage - 1, ref zd);
                // Without zoom data the handler stops after the error dialog. The page has already
                // been redrawn, but the scroll offsets and reset button are left as they were.
                if (zd == null)
                {
                    using (MessageForm mf = new MessageForm (MessageForm.msgIcon.error,
                           string.Format ("ProcessZoomIn():\n\n" +
                                           "pa.GetPgZoomDataRef({0}, ref zd) " +
                                           "has returned a null PgZoomData.",
                                           pdf.curPage - 1)))
                    {
                        mf.ShowDialog (this);
                    }
                    return;
                }

                // Zoom data is kept per page at index curPage-1. A count of zero means this page
                // is back at its starting zoom, so there is nothing to reset.
                if (zd.zoomCnt == 0)
                {
                    DisableZoomResetBtns (ref pdf);
                }
                else
                {
                    EnableZoomResetBtns (ref pdf);
                }

                // Reset the scroll positions ...
                pdf.panel.VerticalScroll.Value = pdf.vScrollPos;
                pdf.panel.VerticalScroll.Value = pdf.vScrollPos;

                pdf.panel.HorizontalScroll.Value = pdf.hScrollPos;
                pdf.panel.HorizontalScroll.Value = pdf.hScrollPos;
            }
        }

        #endregion

        #region ZOOM OUT

        //--------------------------------------------------------------

        public void ProcessZoomOut (ref PdfDocument.Pdf pdf, ref STFXmlParser.PageArray pa)
        {
            // Zoom out mirrors ZoomIn, except that the offsets are captured unscaled and are
            // scaled only after the redraw, when the bitmap still overflows the panel.
            if (pdf == null)
            {
                using (MessageForm mf = new MessageForm (MessageForm.msgIcon.error,
                        "null ProcessPdf argument:\n\n" +
                        "ProcessZoomOut() received a null pdf argument."))
                {
                    mf.ShowDialog (this);
                }
                return;
            }

            if (pa == null)
            {
                using (MessageForm mf = new MessageForm (MessageForm.msgIcon.error,
                        "null PageArray argument:\n\n" +
                        "ProcessZoomOut() received a null pa argument."))
                {
                    mf.ShowDialog (this);
                }
                return;
            }

            STFXmlParser.PgZoomData zd = null;

            if (pdf.initZoomReset) { pdf.SetZoomResets (ref pdf, ref pa); }
            pdf.ScaleRects (ref docFile.hPdf, "ZoomOut", ref pa);

            if (pdf.curPageZoomDelta)
            {
                pdf.curPageZoomDelta = false;

                // Raw offsets are saved now, because the redraw below can change the scroll range.
                pdf.vScrollPos = pdf.panel.VerticalScroll.Value;
                pdf.hScrollPos = pdf.panel.HorizontalScroll.Value;

                pdf.ShowPage (ref docFile.hPdf, (int) pdf.curPage, true, ref pa);

                // Get zoomed page zoom data to derive the current scroll positions ...
                pa.GetPgZoomDataRef ((int) pdf.curPage - 1, ref zd);
                if (zd == null)
                {
                    using (MessageForm mf = new MessageForm (MessageForm.msgIcon.error,
                           string.Format ("ProcessZoomOut():\n\n" +
                                           "pa.GetPgZoomDataRef({0}, ref zd) " +
                                           "has returned a null PgZoomData.",
                                           pdf.curPage - 1)))
                    {
                        mf.ShowDialog (this);
                    }
                    return;
                }

                if (zd.zoomCnt == 0)
                {
                    DisableZoomResetBtns (ref pdf);
                }
                else
                {
                    EnableZoomResetBtns (ref pdf);
                }

                // Reset the scroll positions ...
                if (pdf.bMap.Width > pdf.panel.Width - 2)
                {
                    // Applied only when the bitmap is wider than the panel less 2 pixels, that is,
                    // when horizontal scrolling is still possible. Example: with a factor of 0.8,
                    // an offset of 400 becomes 320.
                    pdf.hScrollPos = (int) (pdf.hScrollPos * pdf.zoomOutVal);
                    pdf.panel.HorizontalScroll.Value = pdf.hScrollPos;
                    pdf.panel.HorizontalScroll.Value = pdf.hScrollPos;
                }

                if (pdf.bMap.Height > pdf.panel.Height - 2)
                {
                    // Same rule for height: a bitmap that now fits vertically keeps whatever
                    // offset the redraw left.
                    pdf.vScrollPos = (int) (pdf.vScrollPos * pdf.zoomOutVal);
                    pdf.panel.VerticalScroll.Value = pdf.vScrollPos;
                    pdf.panel.VerticalScroll.Value = pdf.vScrollPos;
                }
            }
        }

        #endregion

        #region ZOOM RESET

        //--------------------------------------------------------------

        public void ProcessZoomReset (ref PdfDocument.Pdf pdf, ref STFXmlParser.PageArray pa)
        {
            // Returns the current page to its starting zoom. The page's zoom count is read first,
            // and the saved scroll offsets are scaled back by the matching power of the zoom
            // factors.
            if (pdf == null)
            {
                using (MessageForm mf = new MessageForm (MessageForm.msgIcon.error,
                        "null ProcessPdf argument:\n\n" +
                        "ProcessZoomReset() received a null pdf argument."))
                {
                    mf.ShowDialog (this);
                }
                return;
            }

            if (pa == null)
            {
                using (MessageForm mf = new MessageForm (MessageForm.msgIcon.error,
                        "null PageArray argument:\n\n" +
                        "ProcessZoomReset() received a null pa argument."))
                {
                    mf.ShowDialog (this);
                }
                return;
            }

            STFXmlParser.PgZoomData zd = null;
            // curPage is 1-based and the zoom data is 0-based, so page 1 maps to index 0.
            pa.GetPgZoomDataRef ((int) pdf.curPage - 1, ref zd);
            if (zd == null)
            {
                using (MessageForm mf = new MessageForm (MessageForm.msgIcon.error,
                      string.Format ("ProcessZoomReset():\n\n" +
                                      "pa.GetPgZoomDataRef({0}, ref zd) " +
                                      "has returned a null PgZoomData.\n\n" +
                                      "Aborting Zoom Reset operation.",
                                      pdf.curPage - 1)))
                {
                    mf.ShowDialog (this);
                }
                return;
            }

            // The count is read before the "ZoomReset" rescale, so the number of steps being
            // undone is known after the data changes.
            int cntr = zd.zoomCnt;
            // Rescales the page's rects in "ZoomReset" mode before the scroll offsets are captured
            // and the page redrawn.
            pdf.ScaleRects (ref docFile.hPdf, "ZoomReset", ref pa);

            pdf.vScrollPos = pdf.panel.VerticalScroll.Value;
            pdf.hScrollPos = pdf.panel.HorizontalScroll.Value;

            pdf.ShowPage (ref docFile.hPdf, (int) pdf.curPage, true, ref pa);

            // Reset the scroll positions ...
            if (pdf.bMap.Width > pdf.panel.Width - 2)
            {
                // A negative count is undone with the zoom-in factor and a positive count with the
                // zoom-out factor. Example: a count of 2 with a factor of 0.8 gives 0.64, so
                // offset 500 becomes 320. A count of -3 with a factor of 1.25 gives about 1.95, so
                // offset 100 becomes 195. A count of 0 leaves the offset unchanged.
                if (cntr < 0) { pdf.hScrollPos = (int) (pdf.hScrollPos * Math.Pow (pdf.zoomInVal, Math.Abs (cntr))); }
                else { pdf.hScrollPos = (int) (pdf.hScrollPos * Math.Pow (pdf.zoomOutVal, cntr)); }
                // Only reached when the reset bitmap is still wider than the panel less 2 pixels.
                pdf.panel.HorizontalScroll.Value = pdf.hScrollPos;
                pdf.panel.HorizontalScroll.Value = pdf.hScrollPos;
            }

            if (pdf.bMap.Height > pdf.panel.Height - 2)
            {
                // Vertical offsets follow the same power rule as the horizontal ones.
                if (cntr < 0) { pdf.vScrollPos = (int) (pdf.vScrollPos * Math.Pow (pdf.zoomInVal, Math.Abs (cntr))); }
                else { pdf.vScrollPos = (int) (pdf.vScrollPos * Math.Pow (pdf.zoomOutVal, cntr)); }
                pdf.panel.VerticalScroll.Value = pdf.vScrollPos;
                pdf.panel.VerticalScroll.Value = pdf.vScrollPos;
            }

            // The page is now at its starting zoom, so the reset control goes off for this pane.
            DisableZoomResetBtns (ref pdf);
        }

        //--------------------------------------------------------------

        public void ProcessZoomResetBtns (ref PdfDocument.Pdf pdf, ref STFXmlParser.PageArray pa)
        {
            // Syncs the reset button with the current page's zoom state. The navigation handlers
            // call this after every page change, because zoom counts are kept per page.
            if (pdf == null)
            {
                using (MessageForm mf = new MessageForm (MessageForm.msgIcon.error,
                        "null ProcessPdf argument:\n\n" +
                        "ProcessZoomResetBtns() received a null pdf argument."))
                {
                    mf.ShowDialog (this);
                }
                return;
            }

            if (pa == null)
            {
                using (MessageForm mf = new MessageForm (MessageForm.msgIcon.error,
                        "null PageArray argument:\n\n" +
                        "ProcessZoomResetBtns() received a null pa argument."))
                {
                    mf.ShowDialog (this);
                }
                return;
            }

            STFXmlParser.PgZoomData zd = null;
            // Looks up the zoom data for the page now shown, at the 0-based index.
            pa.GetPgZoomDataRef ((int) pdf.curPage - 1, ref zd);

            // Unlike the zoom handlers, missing zoom data here is passed over without a dialog and
            // the buttons are left as they are.
            if (zd == null)
            {
                return;
            }

            // The button stays off while initZoomReset is still set, that is, before SetZoomResets
            // has run on a first zoom.
            if (zd.zoomCnt == 0 || pdf.initZoomReset)
            {
                DisableZoomResetBtns (ref pdf);
            }
            else
            {
                EnableZoomResetBtns (ref pdf);
            }
        }

        #endregion

        #endregion

        #region PROCESS PAGE NAV

        //--------------------------------------------------------------

        public void ProcessFirstPageNav (ref PdfDocument.Pdf pdf, ref STFXmlParser.PageArray pa)
        {
            // Jumps to the start of the active navigation scheme: page 1 in page mode, otherwise
            // the first list entry.
            if (pdf == null)
            {
                using (MessageForm mf = new MessageForm (MessageForm.msgIcon.error,
                        "null ProcessPdf argument:\n\n" +
                        "ProcessFirstPageNav() received a null pdf argument."))
                {
                    mf.ShowDialog (this);
                }
                return;
            }

            if (pa == null)
            {
                using (MessageForm mf = new MessageForm (MessageForm.msgIcon.error,
                        "null PageArray argument:\n\n" +
                        "ProcessFirstPageNav() received a null pa argument."))
                {
                    mf.ShowDialog (this);
                }
                return;
            }

            if (pdf.pageNav == PdfDocument.Pdf.pageNavMode.page)
            {
                // Page mode starts counting at 1.
                pdf.curPage = 1;
            }
            else
            {
                pdf.boxedPageIndex = 0;
                // Index 0 of the list gives the real page number to show.
                pdf.curPage = pdf.boxedPageList [0];
            }
            // Same order in every nav handler: redraw, then nav buttons, then the zoom-reset state
            // for the new page.
            pdf.ShowPage (ref docFile.hPdf, (int) pdf.curPage, true, ref pa);
            ProcessPageNum (ref pdf);
            ProcessZoomResetBtns (ref pdf, ref pa);
        }

        //--------------------------------------------------------------

        public void ProcessPrevPageNav (ref PdfDocument.Pdf pdf, ref STFXmlParser.PageArray pa)
        {
            // Steps back one position. There is no bounds check here, so callers rely on
            // ProcessPageNum having disabled prev at the first position.
            if (pdf == null)
            {
                using (MessageForm mf = new MessageForm (MessageForm.msgIcon.error,
                        "null ProcessPdf argument:\n\n" +
                        "ProcessPrevPageNav() received a null pdf argument."))
                {
                    mf.ShowDialog (this);
                }
                return;
            }

            if (pa == null)
            {
                using (MessageForm mf = new MessageForm (MessageForm.msgIcon.error,
                        "null PageArray argument:\n\n" +
                        "ProcessPrevPageNav() received a null pa argument."))
                {
                    mf.ShowDialog (this);
                }
                return;
            }

            if (pdf.pageNav == PdfDocument.Pdf.pageNavMode.page)
            {
                // In page mode the previous position is simply the page before.
                pdf.curPage--;
            }
            else
            {
                // In list modes the index moves back and curPage is looked up in the list, so
                // pages not in the list are skipped.
                pdf.boxedPageIndex--;
                pdf.curPage = pdf.boxedPageList [pdf.boxedPageIndex];
            }
            pdf.ShowPage (ref docFile.hPdf, (int) pdf.curPage, true, ref pa);
            ProcessPageNum (ref pdf);
            ProcessZoomResetBtns (ref pdf, ref pa);
        }

        //--------------------------------------------------------------

        public void ProcessNextPageNav (ref PdfDocument.Pdf pdf, ref STFXmlParser.PageArray pa)
        {
            // Steps forward one position. As with ProcessPrevPageNav, the upper bound is kept only
            // by ProcessPageNum disabling next/last at the end.
            if (pdf == null)
            {
                using (MessageForm mf = new MessageForm (MessageForm.msgIcon.error,
                        "null ProcessPdf argument:\n\n" +
                        "ProcessNextPageNav() received a null pdf argument."))
                {
                    mf.ShowDialog (this);
                }
                return;
            }

            if (pa == null)
            {
                using (MessageForm mf = new MessageForm (MessageForm.msgIcon.error,
                        "null PageArray argument:\n\n" +
                        "ProcessNextPageNav() received a null pa argument."))
                {
                    mf.ShowDialog (this);
                }
                return;
            }

            if (pdf.pageNav == PdfDocument.Pdf.pageNavMode.page)
            {
                // In page mode the next position is simply the following page.
                pdf.curPage++;
            }
            else
            {
                // Moves to the next list entry; for example, a list of pages 2, 5 and 9 at index 0
                // moves to index 1 and shows page 5.
                pdf.boxedPageIndex++;
                pdf.curPage = pdf.boxedPageList [pdf.boxedPageIndex];
            }
            // Redraws the new page, then refreshes the nav buttons and the zoom-reset state for
            // it.
            pdf.ShowPage (ref docFile.hPdf, (int) pdf.curPage, true, ref pa);
            ProcessPageNum (ref pdf);
            ProcessZoomResetBtns (ref pdf, ref pa);
        }

        #endregion
    }
}
