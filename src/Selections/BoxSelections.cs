using System;
using System.Collections.Generic;
using PdfDocument;
using STFXmlParser;

namespace Selections
{
    /// <summary>
    /// The kinds of selection that ResetSelections clears.
    /// </summary>
    public enum boxSelTypes { leftSel, leftToolBeltOpWaits, rightCtrlSel, allSel };

    /// <summary>
    /// The operator that joins several left selections when they are sent to the editor, or none
    /// when they go to the tool belt to wait for one.
    /// </summary>
    public enum boxSelOpLock { none, div, mult, sub, add };

    /// <summary>
    /// Every box selection of the open document. The selections are drawn from the flags on the
    /// fields of each pane's PageArray, so this class sets them alike in both panes. Only
    /// ProcessRightCtrlBoxSel redraws; the other methods set refreshPage on each pane whose shown
    /// page changed, and the caller redraws with Form1.RefreshPanels.
    /// </summary>
    public class BoxSelections
    {
        // Names of left selections queued for the next leftSel reset to unselect.
        public List<string> unselLeftBoxes = new List<string>();
        // Names of left selections waiting in the tool belt for an operator. The tool belt adds to it.
        public List<string> toolBeltOpWaitBoxes = new List<string>();
        // The one control-box selection, or null.
        public RightCtrlBoxSel rightCtrlBoxSel = null;
        public boxSelOpLock bsOpLockState = boxSelOpLock.none;
        // Formats for a box name sent to the editor; boxSelFormatsIndex picks the one in use.
        public List<string> boxSelFormats = new List<string> { "{0}", "'{0}'", "\"{0}\"" };
        public int boxSelFormatsIndex = 0;
        // Set when a box is newly selected for calculation, so Form1 sends its name and clears it.
        public bool toVscode = false;

        // The calculated-box selection, or null.
        private RightCalcBoxSel _calcBoxSel = null;

        /// <summary>
        /// Raised with the names of the left selections that a reset unselected, so the tool belt
        /// drops them from its list. It is static, so subscribers must unsubscribe themselves, as
        /// Form1.ToolBeltClosed does.
        /// </summary>
        public static event EventHandler<BoxUnSelArgs> BoxUnSelEvent;

        protected virtual void OnBoxUnSel(List<string> boxes)
        {
            // Nothing is raised when no box was unselected.
            if (boxes.Count > 0 && BoxUnSelEvent != null)
                BoxUnSelEvent(this, new BoxUnSelArgs { boxes = boxes });
        }

        /// <summary>
        /// Marks each box of sels as left-selected in pa1 and, when the second pane is open (pdf2
        /// and pa2 not null), in pa2. Returns true when it marked any box.
        /// </summary>
        public bool ProcessLeftBoxSel(ref List<LeftBoxSel> sels, ref Pdf pdf1, ref PageArray pa1,
            ref Pdf pdf2, ref PageArray pa2)
        {
            bool marked = false;

            foreach (LeftBoxSel sel in sels)
                marked |= ChangeBox(sel.pg, sel.idx, f => SetFlag(ref f.leftBoxSel, true),
                    pdf1, pa1, pdf2, pa2);
            return marked;
        }

        /// <summary>
        /// Clears the selections of the given kind. leftSel unselects the boxes queued in
        /// unselLeftBoxes and leftToolBeltOpWaits those in toolBeltOpWaitBoxes; both empty their
        /// list, drop the boxes from the tool belt's list and raise BoxUnSelEvent with them.
        /// rightCtrlSel clears the control-box selection. allSel clears every selection in the
        /// panes and raises BoxUnSelEvent with the left selections and waiting boxes it cleared.
        /// pa1 is where boxes are looked up by name, so it must not be null; pa2 and pdf2 may be.
        /// </summary>
        public void ResetSelections(boxSelTypes type, ref PageArray pa1, ref Pdf pdf1,
            ref PageArray pa2, ref Pdf pdf2)
        {
            List<string> boxes;

            switch (type)
            {
                case boxSelTypes.leftSel:
                    boxes = new List<string>(unselLeftBoxes);
                    unselLeftBoxes.Clear();
                    UnselLeftBoxes(boxes, pdf1, pa1, pdf2, pa2);
                    toolBeltOpWaitBoxes.RemoveAll(b => boxes.Contains(b));
                    OnBoxUnSel(boxes);
                    break;
                case boxSelTypes.leftToolBeltOpWaits:
                    boxes = new List<string>(toolBeltOpWaitBoxes);
                    toolBeltOpWaitBoxes.Clear();
                    UnselLeftBoxes(boxes, pdf1, pa1, pdf2, pa2);
                    OnBoxUnSel(boxes);
                    break;
                case boxSelTypes.rightCtrlSel:
                    if (rightCtrlBoxSel != null)
                    {
                        ChangeBox(rightCtrlBoxSel.pg, rightCtrlBoxSel.idx,
                            f => SetFlag(ref f.rightCtrlBoxSel, false), pdf1, pa1, pdf2, pa2);
                        rightCtrlBoxSel = null;
                    }
                    break;
                case boxSelTypes.allSel:
                    boxes = new List<string>(toolBeltOpWaitBoxes);
                    toolBeltOpWaitBoxes.Clear();
                    ClearPane(pdf1, pa1, boxes);
                    ClearPane(pdf2, pa2, boxes);
                    rightCtrlBoxSel = null;
                    _calcBoxSel = null;
                    OnBoxUnSel(boxes);
                    break;
            }
        }

        /// <summary>
        /// Gives a controlled box the solid outline of the control-box selection, in the clicked
        /// pane and in the other one when it is open (pdfOther and paOther not null). A new
        /// selection replaces the old one, and selecting the same box again unselects it. The
        /// panes whose shown page changed are redrawn here, since Form1 does not refresh after
        /// this. Returns true when the box is now selected, so Form1 jumps to its code.
        /// </summary>
        public bool ProcessRightCtrlBoxSel(RightCtrlBoxSel sel, ref Pdf pdf, ref PageArray pa,
            ref Pdf pdfOther, ref PageArray paOther, ref DocFile docFile)
        {
            bool same = rightCtrlBoxSel != null && rightCtrlBoxSel.box == sel.box;

            if (rightCtrlBoxSel != null)
                ChangeBox(rightCtrlBoxSel.pg, rightCtrlBoxSel.idx,
                    f => SetFlag(ref f.rightCtrlBoxSel, false), pdf, pa, pdfOther, paOther);
            rightCtrlBoxSel = same ? null : sel;
            if (!same)
                ChangeBox(sel.pg, sel.idx, f => SetFlag(ref f.rightCtrlBoxSel, true),
                    pdf, pa, pdfOther, paOther);

            Redraw(pdf, pa, docFile);
            Redraw(pdfOther, paOther, docFile);
            return !same;
        }

        /// <summary>
        /// Gives a plain box the yellow fill of the calculated-box selection, in pa1 and in pa2
        /// when the second pane is open. Only one box is selected at a time, so a new selection
        /// clears the previous one, and selecting the same box again unselects it. A newly
        /// selected box sets toVscode, so Form1 sends its name. Returns true when a selection
        /// changed, so Form1 redraws the panes.
        /// </summary>
        public bool ProcessRightCalcBoxSel(RightCalcBoxSel sel, ref Pdf pdf1, ref PageArray pa1,
            ref Pdf pdf2, ref PageArray pa2)
        {
            bool same = _calcBoxSel != null && _calcBoxSel.box == sel.box;
            bool changed = false;

            if (_calcBoxSel != null)
                changed = ChangeBox(_calcBoxSel.pg, _calcBoxSel.idx,
                    f => SetFlag(ref f.rightCalcBoxSel, false) | SetFlag(ref f.isCalculated, false),
                    pdf1, pa1, pdf2, pa2);
            _calcBoxSel = same ? null : sel;
            if (!same)
            {
                changed |= ChangeBox(sel.pg, sel.idx,
                    f => SetFlag(ref f.rightCalcBoxSel, true) | SetFlag(ref f.isCalculated, true),
                    pdf1, pa1, pdf2, pa2);
                toVscode = true;
            }
            return changed;
        }

        // Sets flag to value and tells whether that changed it.
        private static bool SetFlag(ref bool flag, bool value)
        {
            bool changed = flag != value;
            flag = value;
            return changed;
        }

        // Flags the pane for a redraw when it shows the page; curPage is 1-based and pg 0-based.
        private static void RefreshIfShown(Pdf pdf, int pg)
        {
            if (pdf.curPage == pg + 1)
                pdf.refreshPage = true;
        }

        /// <summary>
        /// Applies change to the box at pg and idx in both panes, skipping a pane whose Pdf or
        /// PageArray is null. The fields are matched by position, as Form1.SetupPdf2 does, since
        /// both PageArrays come from the same doc.xml. Returns true when change reports that it
        /// changed the box in either pane.
        /// </summary>
        private static bool ChangeBox(int pg, int idx, Func<Field, bool> change,
            Pdf pdf1, PageArray pa1, Pdf pdf2, PageArray pa2)
        {
            bool changed = false;
            List<Field> fields = null;

            if (pdf1 != null && pa1 != null)
            {
                pa1.GetFieldArrayRef(pg, ref fields);
                if (fields != null && change(fields[idx]))
                {
                    RefreshIfShown(pdf1, pg);
                    changed = true;
                }
            }
            if (pdf2 != null && pa2 != null)
            {
                pa2.GetFieldArrayRef(pg, ref fields);
                if (fields != null && change(fields[idx]))
                {
                    RefreshIfShown(pdf2, pg);
                    changed = true;
                }
            }
            return changed;
        }

        // Clears the left selection of each named box in both panes; the boxes are found by name
        // in pa1.
        private static void UnselLeftBoxes(List<string> boxes, Pdf pdf1, PageArray pa1,
            Pdf pdf2, PageArray pa2)
        {
            List<Field> fields = null;

            for (int pg = 0; pg < pa1.Length(); pg++)
            {
                pa1.GetFieldArrayRef(pg, ref fields);
                if (fields == null)
                    continue;
                for (int idx = 0; idx < fields.Count; idx++)
                {
                    if (boxes.Contains(fields[idx].ref_name))
                        ChangeBox(pg, idx, f => SetFlag(ref f.leftBoxSel, false), pdf1, pa1, pdf2, pa2);
                }
            }
        }

        // Clears every selection flag in one pane and adds the names of the left selections it
        // cleared to unselected. A pane whose Pdf or PageArray is null is skipped.
        private static void ClearPane(Pdf pdf, PageArray pa, List<string> unselected)
        {
            List<Field> fields = null;

            if (pdf == null || pa == null)
                return;
            for (int pg = 0; pg < pa.Length(); pg++)
            {
                pa.GetFieldArrayRef(pg, ref fields);
                if (fields == null)
                    continue;
                foreach (Field f in fields)
                {
                    if (f.leftBoxSel && !unselected.Contains(f.ref_name))
                        unselected.Add(f.ref_name);
                    if (SetFlag(ref f.leftBoxSel, false) | SetFlag(ref f.rightCtrlBoxSel, false) |
                        SetFlag(ref f.rightCalcBoxSel, false) | SetFlag(ref f.isCalculated, false))
                        RefreshIfShown(pdf, pg);
                }
            }
        }

        // Redraws the pane when its shown page changed, with centering off as Form1.RefreshPanels
        // does. A pane whose Pdf or PageArray is null is skipped.
        private static void Redraw(Pdf pdf, PageArray pa, DocFile docFile)
        {
            if (pdf == null || pa == null || !pdf.refreshPage)
                return;
            pdf.centerPic = false;
            pdf.ShowPage(ref docFile.hPdf, (int)pdf.curPage, false, ref pa);
            pdf.centerPic = true;
            pdf.refreshPage = false;
        }
    }
}
