using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CalcHelper
{
    /// <summary>
    /// The modeless tool window of the Tools menu. Its tabs hold box selections waiting for an
    /// operator, the document's code navigation lists, the function pick list and the grouping
    /// keys. It works on the objects Form1 passes in, so Form1 sees every change it makes.
    /// </summary>
    public partial class ToolBelt : Form
    {
        /// <summary>
        /// The tab pages, in the order of the tab control.
        /// </summary>
        public enum tbTabPage
        {
            boxSel,
            codeNav,
            fcnPick,
            snipPick
        }

        /// <summary>
        /// A one-shot other than none makes the next box selection wait in the tool belt even
        /// when an operator lock is set or no boxes are waiting.
        /// </summary>
        public enum boxSelOneShot
        {
            none,
            hold
        }

        /// <summary>
        /// The code navigation lists that DocFile refills.
        /// </summary>
        public enum codeNavList
        {
            docFcns,
            comMrkrs,
            orphBoxes
        }

        /// <summary>
        /// Static, so Form1 can subscribe before any tool belt exists and keep its handler across
        /// tool belts; Form1.ToolBeltClosed removes it.
        /// </summary>
        public static event EventHandler<ToolBeltArgs> ToolBeltEvent;

        /// <summary>
        /// The page shown. It follows the user's tab clicks as well as SelectTabPage.
        /// </summary>
        public tbTabPage tabPage;

        public boxSelOneShot bsOneShotState = boxSelOneShot.none;

        private Selections.BoxSelections boxSel;
        private CTNet.CTClient ctClient;

        public ToolBelt(ref Selections.BoxSelections boxSel, ref CTNet.CTClient ctClient,
            ref PdfDocument.DocFile docFile, ref STFXmlParser.PageArray pa, tbTabPage tabPage)
        {
            InitializeComponent();

            this.boxSel = boxSel;
            this.ctClient = ctClient;

            // The lock's items are in the order of boxSelOpLock, so the index is the lock.
            tbOpLockCombo.SelectedIndex = (int)boxSel.bsOpLockState;
            tbFormatCombo.Items.AddRange(boxSel.boxSelFormats.ToArray());
            tbFormatCombo.SelectedIndex = boxSel.boxSelFormatsIndex;
            RefreshOpWaitList();

            // The function pick list shows the same functions as the code navigation list, but
            // it gets its own binding context. Sharing one would make a pick in either list move
            // the other one too, and so send it as well.
            tbFcnPickListBox.BindingContext = new BindingContext();

            // Binding selects the first entry of a filled list. Pick handling is off meanwhile
            // and the lists are left with nothing picked, as after a refill by DocFile.
            foreach (codeNavList list in Enum.GetValues(typeof(codeNavList)))
            {
                CodeNavListSelectMode(list, false);
            }
            tbDocFcnsListBox.DataSource = docFile.codeNavDocFcns;
            tbComMrkrsListBox.DataSource = docFile.codeNavComMarkers;
            tbOrphBoxesListBox.DataSource = docFile.codeNavOrphanBoxes;
            tbFcnPickListBox.DataSource = docFile.codeNavDocFcns;
            foreach (codeNavList list in Enum.GetValues(typeof(codeNavList)))
            {
                CodeNavListSelectMode(list, true);
                SetCodeNavListSel(list);
            }

            SelectTabPage(tabPage);

            // Form1.ToolBeltClosed removes these two handlers.
            Form1.BoxSel += Form1_CalcToolBoxSel;
            Selections.BoxSelections.BoxUnSelEvent += BoxSelections_UnSel;
        }

        public void SelectTabPage(tbTabPage tabPage)
        {
            this.tabPage = tabPage;
            tbTabControl.SelectedIndex = (int)tabPage;
        }

        private void tbTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabPage = (tbTabPage)tbTabControl.SelectedIndex;
        }

        protected virtual void OnToolBeltEvent(ToolBeltArgs e)
        {
            // This raises the event only when there are subscribers.
            if (ToolBeltEvent != null)
                ToolBeltEvent(this, e);
        }

        #region Box Selection

        /// <summary>
        /// Box selections that Form1 hands over to wait for an operator. A one-shot holds one
        /// selection and is then released.
        /// </summary>
        public void Form1_CalcToolBoxSel(object sender, Form1.BoxSelArgs e)
        {
            switch (e.cmd)
            {
                case "MultiBoxWait":
                case "SingleBoxWait":
                    boxSel.toolBeltOpWaitBoxes.AddRange(e.boxes);
                    break;
                case "SingleBoxOneShot":
                case "MultiBoxOpLockOneShot":
                    boxSel.toolBeltOpWaitBoxes.AddRange(e.boxes);
                    // Unchecking the box also sets bsOneShotState back to none.
                    tbOneShotChkBox.Checked = false;
                    break;
            }
            RefreshOpWaitList();
        }

        /// <summary>
        /// BoxSelections has already dropped the unselected boxes from toolBeltOpWaitBoxes, so the
        /// list only needs to show it again.
        /// </summary>
        public void BoxSelections_UnSel(object sender, Selections.BoxUnSelArgs e)
        {
            RefreshOpWaitList();
        }

        private void RefreshOpWaitList()
        {
            tbOpWaitListBox.Items.Clear();
            tbOpWaitListBox.Items.AddRange(boxSel.toolBeltOpWaitBoxes.ToArray());
        }

        private void tbOpLockCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            boxSel.bsOpLockState = (Selections.boxSelOpLock)tbOpLockCombo.SelectedIndex;
        }

        private void tbFormatCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            boxSel.boxSelFormatsIndex = tbFormatCombo.SelectedIndex;
        }

        private void tbOneShotChkBox_CheckedChanged(object sender, EventArgs e)
        {
            bsOneShotState = tbOneShotChkBox.Checked ? boxSelOneShot.hold : boxSelOneShot.none;
        }

        /// <summary>
        /// Joins the waiting boxes, each in the chosen format, with the operator picked in
        /// DescribeSelections and sends them as one selection, e.g. "box1_1 + box1_2". The boxes
        /// then stop waiting but stay selected on the page, as a directly sent selection does.
        /// Abort unselects them.
        /// </summary>
        private void tbOperatorBtn_Click(object sender, EventArgs e)
        {
            if (boxSel.toolBeltOpWaitBoxes.Count == 0)
                return;

            using (DescribeSelections ds = new DescribeSelections(
                string.Join(Environment.NewLine, boxSel.toolBeltOpWaitBoxes)))
            {
                DialogResult result = ds.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    string opStr = "";
                    switch (ds.mathOperator)
                    {
                        case DescribeSelections.desSelOperator.div:
                            opStr = " / ";
                            break;
                        case DescribeSelections.desSelOperator.mult:
                            opStr = " * ";
                            break;
                        case DescribeSelections.desSelOperator.sub:
                            opStr = " - ";
                            break;
                        case DescribeSelections.desSelOperator.add:
                            opStr = " + ";
                            break;
                    }
                    string selFormatStr = boxSel.boxSelFormats[boxSel.boxSelFormatsIndex];
                    ctClient.SendBoxSelections(string.Join(opStr,
                        boxSel.toolBeltOpWaitBoxes.Select(box => string.Format(selFormatStr, box))));
                    boxSel.toolBeltOpWaitBoxes.Clear();
                    RefreshOpWaitList();
                }
                else if (result == DialogResult.Abort)
                {
                    OnToolBeltEvent(new ToolBeltArgs { eventType = tbEvent.clearOpWaitSel });
                }
            }
        }

        private void tbClearAllBtn_Click(object sender, EventArgs e)
        {
            OnToolBeltEvent(new ToolBeltArgs { eventType = tbEvent.clearAllSel });
        }

        private void tbClearWaitBtn_Click(object sender, EventArgs e)
        {
            OnToolBeltEvent(new ToolBeltArgs { eventType = tbEvent.clearOpWaitSel });
        }

        /// <summary>
        /// Unselects only the waiting boxes picked in the list.
        /// </summary>
        private void tbClearPickedBtn_Click(object sender, EventArgs e)
        {
            if (tbOpWaitListBox.SelectedItems.Count == 0)
                return;

            OnToolBeltEvent(new ToolBeltArgs
            {
                eventType = tbEvent.clearBoxSel,
                boxSel = tbOpWaitListBox.SelectedItems.Cast<string>().ToList()
            });
        }

        #endregion

        #region Code Navigation And Function Pick

        /// <summary>
        /// Turns a list's pick handler off or on, so DocFile can refill its bound list without
        /// the refill sending picks. docFcns covers the function pick list too, since it shows
        /// the same list.
        /// </summary>
        public void CodeNavListSelectMode(codeNavList list, bool on)
        {
            switch (list)
            {
                case codeNavList.docFcns:
                    // Removing first keeps a repeated "on" from adding the handler twice.
                    tbDocFcnsListBox.SelectedIndexChanged -= tbDocFcnsListBox_SelectedIndexChanged;
                    tbFcnPickListBox.SelectedIndexChanged -= tbFcnPickListBox_SelectedIndexChanged;
                    if (on)
                    {
                        tbDocFcnsListBox.SelectedIndexChanged += tbDocFcnsListBox_SelectedIndexChanged;
                        tbFcnPickListBox.SelectedIndexChanged += tbFcnPickListBox_SelectedIndexChanged;
                    }
                    break;
                case codeNavList.comMrkrs:
                    tbComMrkrsListBox.SelectedIndexChanged -= tbComMrkrsListBox_SelectedIndexChanged;
                    if (on)
                        tbComMrkrsListBox.SelectedIndexChanged += tbComMrkrsListBox_SelectedIndexChanged;
                    break;
                case codeNavList.orphBoxes:
                    tbOrphBoxesListBox.SelectedIndexChanged -= tbOrphBoxesListBox_SelectedIndexChanged;
                    if (on)
                        tbOrphBoxesListBox.SelectedIndexChanged += tbOrphBoxesListBox_SelectedIndexChanged;
                    break;
            }
        }

        /// <summary>
        /// Leaves a refilled list with nothing picked, so its first entry is not taken as a pick.
        /// Pick handling is off while the pick is cleared.
        /// </summary>
        public void SetCodeNavListSel(codeNavList list)
        {
            CodeNavListSelectMode(list, false);
            switch (list)
            {
                case codeNavList.docFcns:
                    ClearPick(tbDocFcnsListBox);
                    ClearPick(tbFcnPickListBox);
                    break;
                case codeNavList.comMrkrs:
                    ClearPick(tbComMrkrsListBox);
                    break;
                case codeNavList.orphBoxes:
                    ClearPick(tbOrphBoxesListBox);
                    break;
            }
            CodeNavListSelectMode(list, true);
        }

        /// <summary>
        /// A closed tool belt lets go of DocFile's lists with pick handling off. On Mono a disposed
        /// list box stays bound, so a later refill by DocFile would otherwise pick in it and send.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            foreach (codeNavList list in Enum.GetValues(typeof(codeNavList)))
            {
                CodeNavListSelectMode(list, false);
            }
            tbDocFcnsListBox.DataSource = tbComMrkrsListBox.DataSource = tbOrphBoxesListBox.DataSource = tbFcnPickListBox.DataSource = null;
            base.OnFormClosed(e);
        }

        /// <summary>
        /// A bound list box follows the position of its list, which stays on an entry while the
        /// list has any. On Mono, clearing from another entry moves that position to the first
        /// entry and so picks it again. Going to the first entry before clearing leaves nothing
        /// picked on both runtimes. Callers turn pick handling off around this.
        /// </summary>
        private void ClearPick(ListBox listBox)
        {
            if (listBox.Items.Count > 0)
                listBox.SelectedIndex = 0;
            listBox.ClearSelected();
        }

        /// <summary>
        /// Goes to the function's header: an entry "calc(a, b)" finds "function calc(a, b) {".
        /// </summary>
        private void tbDocFcnsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tbDocFcnsListBox.SelectedIndex < 0)
                return;

            string searchPatt = @"^\s*function\s+" + Regex.Escape((string)tbDocFcnsListBox.SelectedItem) + @"\s*\{";
            ctClient.GotoCode(false, false, searchPatt);
        }

        /// <summary>
        /// Goes to the comment marker's line, e.g. "// Global Variables", alone on its line.
        /// </summary>
        private void tbComMrkrsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tbComMrkrsListBox.SelectedIndex < 0)
                return;

            string searchPatt = @"^\s*" + Regex.Escape((string)tbComMrkrsListBox.SelectedItem) + @"\s*$";
            ctClient.GotoCode(false, false, searchPatt);
        }

        /// <summary>
        /// Searches for the orphan box's bare name, as Form1.GotoControlCode does for a plain box.
        /// </summary>
        private void tbOrphBoxesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tbOrphBoxesListBox.SelectedIndex < 0)
                return;

            ctClient.GotoCode(true, true, (string)tbOrphBoxesListBox.SelectedItem);
        }

        /// <summary>
        /// Sends the function's call text, e.g. "calc(a, b)", as a box selection is sent in
        /// Document mode. The pick is cleared so the same function can be picked again.
        /// </summary>
        private void tbFcnPickListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tbFcnPickListBox.SelectedIndex < 0)
                return;

            if (ctClient.boxSelClient == CTNet.boxSelDest.document)
            {
                ctClient.SendBoxSelections((string)tbFcnPickListBox.SelectedItem);
            }
            else
            {
                string msg = "Function Pick Error:\n\nCalc Helper must be in Document Box Selection Mode " +
                    "before you can pick a function to send.";
                using (MessageForm mf = new MessageForm(MessageForm.msgIcon.error, msg))
                {
                    mf.ShowDialog(this);
                }
            }
            tbFcnPickListBox.SelectedIndexChanged -= tbFcnPickListBox_SelectedIndexChanged;
            ClearPick(tbFcnPickListBox);
            tbFcnPickListBox.SelectedIndexChanged += tbFcnPickListBox_SelectedIndexChanged;
        }

        #endregion

        #region Snippet Pick

        /// <summary>
        /// Each grouping key button's text is the key it sends.
        /// </summary>
        private void tbGrpKeyBtn_Click(object sender, EventArgs e)
        {
            ctClient.SendGroupingKey(((Button)sender).Text);
        }

        #endregion
    }
}
