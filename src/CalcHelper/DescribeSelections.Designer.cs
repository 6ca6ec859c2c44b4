namespace CalcHelper
{
    partial class DescribeSelections
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.descSelLbl1 = new System.Windows.Forms.Label();
            this.descSelBoxes = new System.Windows.Forms.TextBox();
            this.descSelGrpOper = new System.Windows.Forms.GroupBox();
            this.descBoxSelPlusBtn = new System.Windows.Forms.Button();
            this.descBoxSelMinusBtn = new System.Windows.Forms.Button();
            this.descBoxSelMultBtn = new System.Windows.Forms.Button();
            this.descBoxSelDivBtn = new System.Windows.Forms.Button();
            this.descSelLbl2 = new System.Windows.Forms.Label();
            this.descSelGrpCanc = new System.Windows.Forms.GroupBox();
            this.descSelAbortBtn = new System.Windows.Forms.Button();
            this.descSelGrpOper.SuspendLayout();
            this.descSelGrpCanc.SuspendLayout();
            this.SuspendLayout();
            // 
            // descSelLbl1
            // 
            this.descSelLbl1.BackColor = System.Drawing.SystemColors.Info;
            this.descSelLbl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.descSelLbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descSelLbl1.Location = new System.Drawing.Point(0, 0);
            this.descSelLbl1.Margin = new System.Windows.Forms.Padding(0);
            this.descSelLbl1.Name = "descSelLbl1";
            this.descSelLbl1.Size = new System.Drawing.Size(351, 23);
            this.descSelLbl1.TabIndex = 0;
            this.descSelLbl1.Text = "Click an Operator Button or Abort to Cancel Selection(s)";
            this.descSelLbl1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // descSelBoxes
            // 
            this.descSelBoxes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.descSelBoxes.BackColor = System.Drawing.SystemColors.Window;
            this.descSelBoxes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descSelBoxes.Location = new System.Drawing.Point(0, 46);
            this.descSelBoxes.Margin = new System.Windows.Forms.Padding(0);
            this.descSelBoxes.Multiline = true;
            this.descSelBoxes.Name = "descSelBoxes";
            this.descSelBoxes.ReadOnly = true;
            this.descSelBoxes.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.descSelBoxes.Size = new System.Drawing.Size(351, 91);
            this.descSelBoxes.TabIndex = 1;
            this.descSelBoxes.TabStop = false;
            // 
            // descSelGrpOper
            // 
            this.descSelGrpOper.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.descSelGrpOper.Controls.Add(this.descBoxSelPlusBtn);
            this.descSelGrpOper.Controls.Add(this.descBoxSelMinusBtn);
            this.descSelGrpOper.Controls.Add(this.descBoxSelMultBtn);
            this.descSelGrpOper.Controls.Add(this.descBoxSelDivBtn);
            this.descSelGrpOper.Location = new System.Drawing.Point(33, 150);
            this.descSelGrpOper.Name = "descSelGrpOper";
            this.descSelGrpOper.Size = new System.Drawing.Size(154, 51);
            this.descSelGrpOper.TabIndex = 2;
            this.descSelGrpOper.TabStop = false;
            this.descSelGrpOper.Text = "Operator Button";
            // 
            // descBoxSelPlusBtn
            // 
            this.descBoxSelPlusBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descBoxSelPlusBtn.Location = new System.Drawing.Point(116, 19);
            this.descBoxSelPlusBtn.Name = "descBoxSelPlusBtn";
            this.descBoxSelPlusBtn.Size = new System.Drawing.Size(31, 23);
            this.descBoxSelPlusBtn.TabIndex = 3;
            this.descBoxSelPlusBtn.Text = "+";
            this.descBoxSelPlusBtn.UseVisualStyleBackColor = true;
            this.descBoxSelPlusBtn.Click += new System.EventHandler(this.descBoxSelPlus_Click);
            // 
            // descBoxSelMinusBtn
            // 
            this.descBoxSelMinusBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descBoxSelMinusBtn.Location = new System.Drawing.Point(79, 20);
            this.descBoxSelMinusBtn.Name = "descBoxSelMinusBtn";
            this.descBoxSelMinusBtn.Size = new System.Drawing.Size(31, 23);
            this.descBoxSelMinusBtn.TabIndex = 2;
            this.descBoxSelMinusBtn.Text = "-";
            this.descBoxSelMinusBtn.UseVisualStyleBackColor = true;
            this.descBoxSelMinusBtn.Click += new System.EventHandler(this.descBoxSelMinus_Click);
            // 
            // descBoxSelMultBtn
            // 
            this.descBoxSelMultBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descBoxSelMultBtn.Location = new System.Drawing.Point(42, 20);
            this.descBoxSelMultBtn.Name = "descBoxSelMultBtn";
            this.descBoxSelMultBtn.Size = new System.Drawing.Size(31, 23);
            this.descBoxSelMultBtn.TabIndex = 1;
            this.descBoxSelMultBtn.Text = "*";
            this.descBoxSelMultBtn.UseVisualStyleBackColor = true;
            this.descBoxSelMultBtn.Click += new System.EventHandler(this.descBoxSelMult_Click);
            // 
            // descBoxSelDivBtn
            // 
            this.descBoxSelDivBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descBoxSelDivBtn.Location = new System.Drawing.Point(7, 20);
            this.descBoxSelDivBtn.Margin = new System.Windows.Forms.Padding(0);
            this.descBoxSelDivBtn.Name = "descBoxSelDivBtn";
            this.descBoxSelDivBtn.Size = new System.Drawing.Size(31, 23);
            this.descBoxSelDivBtn.TabIndex = 0;
            this.descBoxSelDivBtn.Text = "/";
            this.descBoxSelDivBtn.UseVisualStyleBackColor = true;
            this.descBoxSelDivBtn.Click += new System.EventHandler(this.descBoxSelDiv_Click);
            // 
            // descSelLbl2
            // 
            this.descSelLbl2.BackColor = System.Drawing.SystemColors.Info;
            this.descSelLbl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.descSelLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descSelLbl2.Location = new System.Drawing.Point(0, 23);
            this.descSelLbl2.Margin = new System.Windows.Forms.Padding(0);
            this.descSelLbl2.Name = "descSelLbl2";
            this.descSelLbl2.Size = new System.Drawing.Size(351, 23);
            this.descSelLbl2.TabIndex = 3;
            this.descSelLbl2.Text = "You may also use the keypad - use <Del> for Cancel";
            this.descSelLbl2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // descSelGrpCanc
            // 
            this.descSelGrpCanc.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.descSelGrpCanc.Controls.Add(this.descSelAbortBtn);
            this.descSelGrpCanc.Location = new System.Drawing.Point(210, 150);
            this.descSelGrpCanc.Name = "descSelGrpCanc";
            this.descSelGrpCanc.Size = new System.Drawing.Size(105, 51);
            this.descSelGrpCanc.TabIndex = 4;
            this.descSelGrpCanc.TabStop = false;
            this.descSelGrpCanc.Text = "Abort Selection(s)";
            // 
            // descSelAbortBtn
            // 
            this.descSelAbortBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descSelAbortBtn.Location = new System.Drawing.Point(15, 19);
            this.descSelAbortBtn.Name = "descSelAbortBtn";
            this.descSelAbortBtn.Size = new System.Drawing.Size(75, 23);
            this.descSelAbortBtn.TabIndex = 0;
            this.descSelAbortBtn.Text = "Abort";
            this.descSelAbortBtn.UseVisualStyleBackColor = true;
            this.descSelAbortBtn.Click += new System.EventHandler(this.descSelCancBtn_Click);
            // 
            // DescribeSelections
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(349, 212);
            this.Controls.Add(this.descSelGrpCanc);
            this.Controls.Add(this.descSelLbl2);
            this.Controls.Add(this.descSelGrpOper);
            this.Controls.Add(this.descSelBoxes);
            this.Controls.Add(this.descSelLbl1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "DescribeSelections";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose A Mathematical Operation For Box Selection(s)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DescribeSelections_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DescribeSelections_KeyDown);
            this.descSelGrpOper.ResumeLayout(false);
            this.descSelGrpCanc.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label descSelLbl1;
        private System.Windows.Forms.TextBox descSelBoxes;
        private System.Windows.Forms.GroupBox descSelGrpOper;
        private System.Windows.Forms.Button descBoxSelDivBtn;
        private System.Windows.Forms.Label descSelLbl2;
        private System.Windows.Forms.Button descBoxSelPlusBtn;
        private System.Windows.Forms.Button descBoxSelMinusBtn;
        private System.Windows.Forms.Button descBoxSelMultBtn;
        private System.Windows.Forms.GroupBox descSelGrpCanc;
        private System.Windows.Forms.Button descSelAbortBtn;
    }
}
