/*
 * Modal dialog that shows the selected box names read-only and asks for one of four arithmetic
 * operators or an abort. Each operator button or keypad key stores its choice in mathOperator and
 * closes with DialogResult.OK. Abort and the keypad decimal key close with Abort. Any other close
 * leaves the result at Cancel, so the user is asked to confirm, and a confirmed close becomes
 * Abort.
 */
using System;
using System.Windows.Forms;

namespace CalcHelper
{
    public partial class DescribeSelections : Form
    {
        public enum desSelOperator : int
        {
            div,
            mult,
            sub,
            add
        }

        /// <summary>
        /// Starts as div (value 0) and keeps it after an abort, so it only means something when
        /// DialogResult is OK.
        /// </summary>
        public desSelOperator mathOperator;

        public DescribeSelections(string selectedBoxes)
        {
            InitializeComponent();

            // On a modal dialog a button with a DialogResult closes it with that result, and
            // FormClosing depends on Abort here to skip its confirmation prompt.
            descSelAbortBtn.DialogResult = DialogResult.Abort;
            descBoxSelDivBtn.DialogResult = DialogResult.OK;
            descBoxSelMultBtn.DialogResult = DialogResult.OK;
            descBoxSelMinusBtn.DialogResult = DialogResult.OK;
            descBoxSelPlusBtn.DialogResult = DialogResult.OK;

            descSelBoxes.Text = selectedBoxes;
        }
 
        private void descBoxSelDiv_Click(object sender, EventArgs e)
        {
            mathOperator = desSelOperator.div;
            Close();
        }

        private void descBoxSelMult_Click(object sender, EventArgs e)
        {
            mathOperator = desSelOperator.mult;
            Close();
        }

        private void descBoxSelMinus_Click(object sender, EventArgs e)
        {
            mathOperator = desSelOperator.sub;
            Close();
        }

        private void descBoxSelPlus_Click(object sender, EventArgs e)
        {
            mathOperator = desSelOperator.add;
            Close();
        }

        private void descSelCancBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DescribeSelections_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.WindowsShutDown)
            {
                return;
            }

            // Cancel is what remains when the dialog is closed by the title-bar close box instead
            // of one of its buttons.
            if (this.DialogResult == DialogResult.Cancel)
            {
                DialogResult dlgResult = MessageBox.Show(this, "Are you sure?", "Abort the box selection(s)?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgResult == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                this.DialogResult = DialogResult.Abort;
            }
        }

        private void DescribeSelections_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Divide:
                    // DialogResult is set before Close so FormClosing sees OK rather than Cancel
                    // and closes without prompting.
                    this.DialogResult = DialogResult.OK;
                    mathOperator = desSelOperator.div;
                    Close();
                    break;
                case Keys.Multiply:
                    this.DialogResult = DialogResult.OK;
                    mathOperator = desSelOperator.mult;
                    Close();
                    break;
                case Keys.Subtract:
                    this.DialogResult = DialogResult.OK;
                    mathOperator = desSelOperator.sub;
                    Close();
                    break;
                case Keys.Add:
                    this.DialogResult = DialogResult.OK;
                    mathOperator = desSelOperator.add;
                    Close();
                    break;
                case Keys.Decimal:
                    this.DialogResult = DialogResult.Abort;
                    Close();
                    break;
            }
        }
    }
}
