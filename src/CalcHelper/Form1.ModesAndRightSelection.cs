/*
 * Switches the form between box selection modes and handles right-clicks on fields in the PDF
 * panels, pdf1 and, in split screen, pdf2. A mode change stores the destination in
 * ctClient.boxSelClient, updates the toolbar button, clears every selection and redraws. The
 * checkbox and dataflow modes also lock the tools menu and change panel display modes by clicking
 * menu items. A right-click on a control field searches its code through ctClient, while a click
 * on a plain box goes to boxSel, which may flag panels for refresh and results to send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using System.Resources;

using PdfDocument;
using CTNet;

namespace CalcHelper
{
    public partial class Form1 : Form
    {
        public static string pdfCurDir = @"C:\temp\Work\";
        public static VSCFileInfo vscFileInfo = null;

        /// <summary>
        /// Orders box names by the number that starts after the first three characters, then by the
        /// number after the first underscore, so "box2_9" comes before "box2_10" and "box10_1"
        /// after both, unlike plain string order. Names need an underscore after the third
        /// character, or Substring throws.
        /// </summary>
        public class BoxCompare : IComparer<string>
        {
            public int Compare(string p1, string p2)
            {
                int side1, side2, row1, row2;
                // TryParse writes 0 when a part is not a number, so such a name sorts as side or
                // row 0.
                side1 = side2 = row1 = row2 = 0;

                // Chk p1
                int.TryParse(p1.Substring(3, p1.Substring(3).IndexOf('_')), out side1);
                // Row is everything after the first underscore in the whole name: "5" for
                // "box12_5".
                int.TryParse(p1.Substring(p1.IndexOf('_') + 1), out row1);

                // Chk p2
                int.TryParse(p2.Substring(3, p2.Substring(3).IndexOf('_')), out side2);
                int.TryParse(p2.Substring(p2.IndexOf('_') + 1), out row2);

                // Side decides first, and row only breaks ties.
                if (side1 == side2)
                {
                    if (row1 == row2)
                    {
                        return 0;
                    }
                    else if (row1 < row2)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
                else if (side1 < side2)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
        }

        public class BoxSelArgs : EventArgs
        {
            public string cmd { get; set; }
            public List<string> boxes { get; set; }
        }

        /// <summary>
        /// Stores the new destination on ctClient and shows its icon and tooltip. Any value other
        /// than the three named ones, off included, shows the no-selection icon.
        /// </summary>
        public void ProcessBoxSelMode(CTNet.boxSelDest boxSelDest)
        {
            ctClient.boxSelClient = boxSelDest;
            switch (boxSelDest)
            {
                case CTNet.boxSelDest.chkBoxCtrl:
                    boxSelModeDropDwnBtn.Image = CalcHelper.Properties.Resources.boxSelChkBoxCtrl;
                    boxSelModeDropDwnBtn.ToolTipText = "Box Selection Mode: Checkbox Control Tool";
                    break;
                case CTNet.boxSelDest.dfRetriever:
                    boxSelModeDropDwnBtn.Image = CalcHelper.Properties.Resources.boxSelDFRet;
                    boxSelModeDropDwnBtn.ToolTipText = "Box Selection Mode: Dataflow Retriever Tool";
                    break;
                case CTNet.boxSelDest.document:
                    boxSelModeDropDwnBtn.Image = CalcHelper.Properties.Resources.boxSelDoc;
                    boxSelModeDropDwnBtn.ToolTipText = "Box Selection Mode: Document's Vscode File";
                    break;
                default:
                    boxSelModeDropDwnBtn.Image = CalcHelper.Properties.Resources.boxSelOff;
                    boxSelModeDropDwnBtn.ToolTipText = "Box Selection Mode: No Selection";
                    break;
            }

            // Clearing and redrawing need pdf1 and pa1. If either is null an error is shown, but
            // the new mode and icon stay in place.
            if (!Pa1OrPdf1AreNull("ProcessBoxSelMode", "Selection resets will not be possible."))
            {
                boxSel.ResetSelections(Selections.boxSelTypes.allSel, ref pa1, ref pdf1, ref pa2, ref pdf2);
                RefreshPanels();
            }
        }

        /// <summary>
        /// Turns Checkbox Control selection on or off. setBoxSelMode decides whether
        /// ProcessBoxSelMode also runs, which resets all selections. informTool only matters when
        /// turning off, where BoxSelOff tells the tool.
        /// </summary>
        public void ProcessChkBoxCtrlMode(bool status, bool informTool, bool setBoxSelMode)
        {
            if (ctClient == null)
            {
                // With no ctClient nothing changes, not even the menu item.
                using (MessageForm mf = new MessageForm(MessageForm.msgIcon.error, "null ctClient:\n\n" +
                    "ProcessChkBoxCtrlMode() has detected a null ctClient.\n\n" +
                    "The Checkbox Control box selection mode cannot be processed."))
                {
                    mf.ShowDialog(this);
                }
                return;
            }
            if (status)
            {
                // Set menu items
                chkBoxCtrlToolStripMenuItem.Enabled = true;
                if (setBoxSelMode)
                {
                    ProcessBoxSelMode(CTNet.boxSelDest.chkBoxCtrl);
                }
                // Close toolBelt, set toolsToolStripMenu
                if (toolBelt != null)
                {
                    // While the mode is on the tool belt is closed and the tools menu disabled.
                    // The off path re-enables the menu only when vscodeLock is clear.
                    toolBelt.Close();
                }
                toolsToolStripMenuItem.Enabled = false;

                // Chg display modes but to make them 'boxed'
                if (pdf1 != null && chkboxPageToolStripMenuItem.Enabled)
                {
                    // PerformClick runs the menu item's own handler, so the panel changes mode
                    // just as if the user picked it. Disabled items are skipped, and the second
                    // panel is only touched in split screen with pdf2 loaded.
                    chkboxPageToolStripMenuItem.PerformClick();
                }
                if (splitScreen && pdf2 != null && chkboxToolStripMenuItem2.Enabled)
                {
                    chkboxToolStripMenuItem2.PerformClick();
                }
            }
            else
            {
                // Set menu items
                chkBoxCtrlToolStripMenuItem.Enabled = false;
                if (setBoxSelMode)
                {
                    ProcessBoxSelMode(CTNet.boxSelDest.off);
                }
                // Chg display modes from boxed to normal
                if (pdf1 != null && boxedPageToolStripMenuItem.Enabled)
                {
                    boxedPageToolStripMenuItem.PerformClick();
                }
                if (splitScreen && pdf2 != null && boxedPageToolStripMenuItem2.Enabled)
                {
                    boxedPageToolStripMenuItem2.PerformClick();
                }
                // Let tool know we don't want selections
                if (informTool)
                {
                    ctClient.BoxSelOff(CTNet.boxSelDest.chkBoxCtrl);
                }
                // Allow user to use toolsToolStripMenu
                if (!ctClient.vscodeLock)
                {
                    // A set vscodeLock keeps the tools menu disabled even after the mode ends.
                    toolsToolStripMenuItem.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Follows the same steps as ProcessChkBoxCtrlMode for the Dataflow Retriever destination,
        /// with two differences: turning on selects the boxed page display, and turning off leaves
        /// the display mode as it is.
        /// </summary>
        public void ProcessDFRetMode(bool status, bool informTool, bool setBoxSelMode)
        {
            if (ctClient == null)
            {
                using (MessageForm mf = new MessageForm(MessageForm.msgIcon.error, "null ctClient:\n\n" +
                        "ProcessDFRetMode() has detected a null ctClient.\n\n" +
                        "The Dataflow Retriever box selection mode cannot be processed."))
                {
                    mf.ShowDialog(this);
                }
                return;
            }
            if (status)
            {
                // Set menu items
                dfRetToolStripMenuItem.Enabled = true;
                if (setBoxSelMode)
                {
                    ProcessBoxSelMode(CTNet.boxSelDest.dfRetriever);
                }
                // Close toolBelt, set toolsToolStripMenu
                if (toolBelt != null)
                {
                    toolBelt.Close();
                }
                toolsToolStripMenuItem.Enabled = false;
                // Chg display modes but to make them 'boxed'
                if (pdf1 != null && boxedPageToolStripMenuItem.Enabled)
                {
                    boxedPageToolStripMenuItem.PerformClick();
                }
                if (splitScreen && pdf2 != null && boxedPageToolStripMenuItem2.Enabled)
                {
                    boxedPageToolStripMenuItem2.PerformClick();
                }
            }
            else
            {
                dfRetToolStripMenuItem.Enabled = false;
                if (setBoxSelMode)
                {
                    ProcessBoxSelMode(CTNet.boxSelDest.off);
                }
                // Let tool know we don't want selections
                if (informTool)
                {
                    ctClient.BoxSelOff(CTNet.boxSelDest.dfRetriever);
                }
                // Allow user to use toolsToolStripMenu
                if (!ctClient.vscodeLock)
                {
                    toolsToolStripMenuItem.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Redraws each panel whose refreshPage flag was set elsewhere, then clears the flag so the
        /// next call skips it. pdf1 must not be null; pdf2 is redrawn only in split screen when it
        /// and pa2 exist.
        /// </summary>
        public void RefreshPanels()
        {
            if (pdf1.refreshPage)
            {
                // Centering is switched off only for this redraw and set back to true afterwards,
                // so later page loads still center.
                pdf1.centerPic = false;
                pdf1.ShowPage(ref docFile.hPdf, (int)pdf1.curPage, false, ref pa1);
                pdf1.centerPic = true;
                pdf1.refreshPage = false;
            }
            if (splitScreen && pdf2 != null && pa2 != null && pdf2.refreshPage)
            {
                pdf2.centerPic = false;
                pdf2.ShowPage(ref docFile.hPdf, (int)pdf2.curPage, false, ref pa2);
                pdf2.centerPic = true;
                pdf2.refreshPage = false;
            }
        }

        /// <summary>
        /// Acts only on the first field on the current page whose screen box holds the point.
        /// ctrlType 0 or more marks a control, which leads to its code. A negative ctrlType marks a
        /// plain box, which becomes a calculation selection only in Document mode.
        /// </summary>
        public void ProcessRightMouseClick(ref Pdf pdf, ref STFXmlParser.PageArray pa, Point location)
        {
            Selections.RightCtrlBoxSel ctrlBoxSel;
            Selections.RightCalcBoxSel calcBoxSel;
            bool retVal = false;
            bool recordDone = false;

            List<STFXmlParser.Field> fields = null;
            // curPage counts from 1 and the field arrays from 0, so page 3 reads index 2.
            int pg = (int)pdf.curPage - 1;
            pa.GetFieldArrayRef(pg, ref fields);

            if (fields != null)
            {
                for (int i = 0; i < fields.Count; i++)
                {
                    // Find field

                    if (fields[i].sbox.Contains(location))
                    {
                        if (fields[i].ctrlType >= 0)
                        {
                            // Field is a checkbox or dflow

                            ctrlBoxSel = new Selections.RightCtrlBoxSel(fields[i].ref_name, pg, i, fields[i].ctrlType);

                            if (pdf.id == "pdf1")
                            {
                                // The clicked panel goes first and the other panel second, so both
                                // can be updated.
                                retVal = boxSel.ProcessRightCtrlBoxSel(ctrlBoxSel, ref pdf, ref pa, ref pdf2, ref pa2, ref docFile);
                            }
                            else
                            {
                                retVal = boxSel.ProcessRightCtrlBoxSel(ctrlBoxSel, ref pdf, ref pa, ref pdf1, ref pa1, ref docFile);
                            }
                            // Code is searched only when boxSel accepted the selection.
                            if (retVal) GotoControlCode(ctrlBoxSel);

                            break;
                        }
                        else
                        {
                            // Field is a box

                            if (ctClient.boxSelClient == CTNet.boxSelDest.document)
                            {
                                calcBoxSel = new Selections.RightCalcBoxSel(fields[i].ref_name, pg, i);

                                // Calculation selections always take pdf1 first and pdf2 second,
                                // whichever panel was clicked. A click on pdf2 therefore puts it
                                // in the second slot and needs pdf1 and pa1.
                                if (pdf.id == "pdf1")
                                {
                                    recordDone = boxSel.ProcessRightCalcBoxSel(calcBoxSel, ref pdf, ref pa, ref pdf2, ref pa2);
                                }
                                else
                                {
                                    if (Pa1OrPdf1AreNull("ProcessRightMouseClick", "Cannot process right calc box selection."))
                                    {
                                        return;
                                    }
                                    recordDone = boxSel.ProcessRightCalcBoxSel(calcBoxSel, ref pdf1, ref pa1, ref pdf, ref pa);
                                }
                                if (recordDone)
                                {
                                    // Refresh panels if single calc box selection was determined
                                    RefreshPanels();
                                }

                                // The flag is cleared before sending so a later click doesn't send
                                // again. Only the box just clicked is passed to SendBoxSelections.
                                if (recordDone && boxSel.toVscode)
                                {
                                    // Have the recorded selection(s) been mathematically processed ?
                                    //     If so send them to the vscode and reset for a new selection(s) 
                                    boxSel.toVscode = false;
                                    ctClient.SendBoxSelections(calcBoxSel.box);
                                }
                            }
                            else
                            {
                                string msg = "Calculating Box Selection Error:\n\nCalc Helper must be in Document Box Selection Mode " +
                                    "before you can select a box to calculate.";
                                using (MessageForm mf = new MessageForm(MessageForm.msgIcon.error, msg))
                                {
                                    mf.ShowDialog(this);
                                }
                            }

                            // With overlapping fields only the first match in the list is handled.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a regex from the control's box name and asks ctClient to find it in the code. An
        /// unlisted ctrlType leaves the pattern empty, and nothing is searched.
        /// </summary>
        public void GotoControlCode(Selections.RightCtrlBoxSel ctrlBoxSel)
        {
            string searchPatt = "";

            switch (ctrlBoxSel.ctrlType)
            {
                case (int)boxTypes.empty:
                    // Empty boxes search for the bare name, and they are the only case that passes
                    // true, true to GotoCode.
                    searchPatt = ctrlBoxSel.box;
                    break;
                case (int)boxTypes.calculation:
                    // Matches a line that starts by assigning to the box: "box3_2 = a + b"
                    // matches, but "box3_2 == x" does not, because (?!=) rejects a second equals
                    // sign.
                    searchPatt = string.Format(@"^\s*{0}\s*=(?!=).+", ctrlBoxSel.box);
                    break;
                case (int)boxTypes.dataflow:
                    // First alternative: a setValue(formInstanceId, 'box') call where the quoted
                    // name isn't followed by a comma and then the bare name or an empty "" pair.
                    // Second alternative: a ternary choosing between this box and another boxN_M
                    // name, not followed by a comma and another box name. The name is inserted as
                    // is; names like box3_2 hold no regex metacharacters.
                    searchPatt = string.Format(@"\s*SFForms\.StorageManager\.setValue\(\s*formInstanceId\s*,(\s*[""']{0}[""'](?!\s*,\s*({0}|"""")))|(((.+\?\s*[""']{0}[""']\s*:\s*[""']box\d+_\d+[""'])|(.+\?\s*[""']box\d+_\d+[""']\s*:\s*[""']{0}[""']))(?!\s*\)?\s*,\s*box\d+_\d+))", ctrlBoxSel.box);
                    break;
                case (int)boxTypes.selectedDFret:
                    searchPatt = string.Format(@"^\s*{0}\s*=(?!=).+", ctrlBoxSel.box);
                    break;
            }
            if (searchPatt.Length > 0)
            {
                if (ctrlBoxSel.ctrlType > (int)boxTypes.empty)
                {
                    ctClient.GotoCode(false, false, searchPatt);
                }
                else
                {
                    ctClient.GotoCode(true, true, searchPatt);
                }
            }
        }

        /// <summary>
        /// Clears selections for the tool belt. Every non-null event ends with a redraw, even one
        /// of a type not handled here.
        /// </summary>
        private void toolBelt_ToolBeltEvent(object sender, ToolBeltArgs e)
        {
            if (e != null)
            {
                if (Pa1OrPdf1AreNull("toolBelt_ToolBeltEvent", "Can not handle the Tool Belt event."))
                {
                    return;
                }
                switch (e.eventType)
                {
                    case tbEvent.clearAllSel:
                        boxSel.ResetSelections(Selections.boxSelTypes.allSel, ref pa1, ref pdf1, ref pa2, ref pdf2);
                        break;
                    case tbEvent.clearOpWaitSel:
                        boxSel.ResetSelections(Selections.boxSelTypes.leftToolBeltOpWaits, ref pa1, ref pdf1, ref pa2, ref pdf2);
                        break;
                    case tbEvent.clearBoxSel:
                        // The boxes to unselect are added to unselLeftBoxes before the leftSel
                        // reset runs, so ResetSelections finds them there.
                        boxSel.unselLeftBoxes.AddRange(e.boxSel);
                        boxSel.ResetSelections(Selections.boxSelTypes.leftSel, ref pa1, ref pdf1, ref pa2, ref pdf2);
                        break;
                }

                RefreshPanels();
            }
        }

        /// <summary>
        /// Returns true, after one error naming the caller and the consequence in arg1, when pa1 or
        /// pdf1 is null. pa1 is checked first, so only one message appears even if both are null.
        /// Callers stop on true.
        /// </summary>
        public bool Pa1OrPdf1AreNull(string fcnName, string arg1)
        {
            bool retVal = false;
            string err = "";

            if (pa1 == null)
            {
                err = string.Format("null pa1:\n\n" +
                    "{0}() has detected a null pa1.\n\n" +
                    "{1}", fcnName, arg1);
                using (MessageForm mf = new MessageForm(MessageForm.msgIcon.error, err))
                {
                    mf.ShowDialog(this);
                }
                retVal = true;
            }
            else if (pdf1 == null)
            {
                err = string.Format("null pdf1:\n\n" +
                    "{0}() has detected a null pdf1.\n\n" +
                    "{1}", fcnName, arg1);
                using (MessageForm mf = new MessageForm(MessageForm.msgIcon.error, err))
                {
                    mf.ShowDialog(this);
                }
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Stores whether Document Box Selection Mode starts enabled and relabels the menu item to
        /// offer the opposite action. Save persists the setting, so the choice survives a restart.
        /// </summary>
        public void ProcessDocBoxSelStartupMode(bool enable)
        {
            if (enable)
            {
                Properties.Settings.Default.DocBoxSelMode = true;
                docBoxSelModeAtStartupToolStripMenuItem.Text = "Disable 'Document Box Selection Mode' At Startup";
            }
            else
            {
                Properties.Settings.Default.DocBoxSelMode = false;
                docBoxSelModeAtStartupToolStripMenuItem.Text = "Enable 'Document Box Selection Mode' At Startup";
            }
            Properties.Settings.Default.Save();
        }
    }
}
