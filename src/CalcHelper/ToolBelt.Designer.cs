namespace CalcHelper
{
    partial class ToolBelt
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
            this.tbTabControl = new System.Windows.Forms.TabControl();
            this.tbBoxSelPage = new System.Windows.Forms.TabPage();
            this.tbClearAllBtn = new System.Windows.Forms.Button();
            this.tbClearWaitBtn = new System.Windows.Forms.Button();
            this.tbClearPickedBtn = new System.Windows.Forms.Button();
            this.tbOperatorBtn = new System.Windows.Forms.Button();
            this.tbOpWaitListBox = new System.Windows.Forms.ListBox();
            this.tbOpWaitLbl = new System.Windows.Forms.Label();
            this.tbOneShotChkBox = new System.Windows.Forms.CheckBox();
            this.tbFormatCombo = new System.Windows.Forms.ComboBox();
            this.tbFormatLbl = new System.Windows.Forms.Label();
            this.tbOpLockCombo = new System.Windows.Forms.ComboBox();
            this.tbOpLockLbl = new System.Windows.Forms.Label();
            this.tbCodeNavPage = new System.Windows.Forms.TabPage();
            this.tbOrphBoxesListBox = new System.Windows.Forms.ListBox();
            this.tbOrphBoxesLbl = new System.Windows.Forms.Label();
            this.tbComMrkrsListBox = new System.Windows.Forms.ListBox();
            this.tbComMrkrsLbl = new System.Windows.Forms.Label();
            this.tbDocFcnsListBox = new System.Windows.Forms.ListBox();
            this.tbDocFcnsLbl = new System.Windows.Forms.Label();
            this.tbFcnPickPage = new System.Windows.Forms.TabPage();
            this.tbFcnPickListBox = new System.Windows.Forms.ListBox();
            this.tbFcnPickLbl = new System.Windows.Forms.Label();
            this.tbSnipPickPage = new System.Windows.Forms.TabPage();
            this.tbBracketBtn = new System.Windows.Forms.Button();
            this.tbParenBtn = new System.Windows.Forms.Button();
            this.tbCurlyBtn = new System.Windows.Forms.Button();
            this.tbSnipPickLbl = new System.Windows.Forms.Label();
            this.tbTabControl.SuspendLayout();
            this.tbBoxSelPage.SuspendLayout();
            this.tbCodeNavPage.SuspendLayout();
            this.tbFcnPickPage.SuspendLayout();
            this.tbSnipPickPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbTabControl
            // 
            this.tbTabControl.Controls.Add(this.tbBoxSelPage);
            this.tbTabControl.Controls.Add(this.tbCodeNavPage);
            this.tbTabControl.Controls.Add(this.tbFcnPickPage);
            this.tbTabControl.Controls.Add(this.tbSnipPickPage);
            this.tbTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTabControl.Location = new System.Drawing.Point(0, 0);
            this.tbTabControl.Name = "tbTabControl";
            this.tbTabControl.SelectedIndex = 0;
            this.tbTabControl.Size = new System.Drawing.Size(304, 381);
            this.tbTabControl.TabIndex = 0;
            this.tbTabControl.SelectedIndexChanged += new System.EventHandler(this.tbTabControl_SelectedIndexChanged);
            // 
            // tbBoxSelPage
            // 
            this.tbBoxSelPage.Controls.Add(this.tbClearAllBtn);
            this.tbBoxSelPage.Controls.Add(this.tbClearWaitBtn);
            this.tbBoxSelPage.Controls.Add(this.tbClearPickedBtn);
            this.tbBoxSelPage.Controls.Add(this.tbOperatorBtn);
            this.tbBoxSelPage.Controls.Add(this.tbOpWaitListBox);
            this.tbBoxSelPage.Controls.Add(this.tbOpWaitLbl);
            this.tbBoxSelPage.Controls.Add(this.tbOneShotChkBox);
            this.tbBoxSelPage.Controls.Add(this.tbFormatCombo);
            this.tbBoxSelPage.Controls.Add(this.tbFormatLbl);
            this.tbBoxSelPage.Controls.Add(this.tbOpLockCombo);
            this.tbBoxSelPage.Controls.Add(this.tbOpLockLbl);
            this.tbBoxSelPage.Location = new System.Drawing.Point(4, 22);
            this.tbBoxSelPage.Name = "tbBoxSelPage";
            this.tbBoxSelPage.Padding = new System.Windows.Forms.Padding(3);
            this.tbBoxSelPage.Size = new System.Drawing.Size(296, 355);
            this.tbBoxSelPage.TabIndex = 0;
            this.tbBoxSelPage.Text = "Box Selection";
            this.tbBoxSelPage.UseVisualStyleBackColor = true;
            // 
            // tbClearAllBtn
            // 
            this.tbClearAllBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbClearAllBtn.Location = new System.Drawing.Point(151, 319);
            this.tbClearAllBtn.Name = "tbClearAllBtn";
            this.tbClearAllBtn.Size = new System.Drawing.Size(139, 23);
            this.tbClearAllBtn.TabIndex = 10;
            this.tbClearAllBtn.Text = "Clear All";
            this.tbClearAllBtn.UseVisualStyleBackColor = true;
            this.tbClearAllBtn.Click += new System.EventHandler(this.tbClearAllBtn_Click);
            // 
            // tbClearWaitBtn
            // 
            this.tbClearWaitBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbClearWaitBtn.Location = new System.Drawing.Point(6, 319);
            this.tbClearWaitBtn.Name = "tbClearWaitBtn";
            this.tbClearWaitBtn.Size = new System.Drawing.Size(139, 23);
            this.tbClearWaitBtn.TabIndex = 9;
            this.tbClearWaitBtn.Text = "Clear Waiting";
            this.tbClearWaitBtn.UseVisualStyleBackColor = true;
            this.tbClearWaitBtn.Click += new System.EventHandler(this.tbClearWaitBtn_Click);
            // 
            // tbClearPickedBtn
            // 
            this.tbClearPickedBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbClearPickedBtn.Location = new System.Drawing.Point(151, 290);
            this.tbClearPickedBtn.Name = "tbClearPickedBtn";
            this.tbClearPickedBtn.Size = new System.Drawing.Size(139, 23);
            this.tbClearPickedBtn.TabIndex = 8;
            this.tbClearPickedBtn.Text = "Clear Picked";
            this.tbClearPickedBtn.UseVisualStyleBackColor = true;
            this.tbClearPickedBtn.Click += new System.EventHandler(this.tbClearPickedBtn_Click);
            // 
            // tbOperatorBtn
            // 
            this.tbOperatorBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbOperatorBtn.Location = new System.Drawing.Point(6, 290);
            this.tbOperatorBtn.Name = "tbOperatorBtn";
            this.tbOperatorBtn.Size = new System.Drawing.Size(139, 23);
            this.tbOperatorBtn.TabIndex = 7;
            this.tbOperatorBtn.Text = "Operator...";
            this.tbOperatorBtn.UseVisualStyleBackColor = true;
            this.tbOperatorBtn.Click += new System.EventHandler(this.tbOperatorBtn_Click);
            // 
            // tbOpWaitListBox
            // 
            this.tbOpWaitListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbOpWaitListBox.FormattingEnabled = true;
            this.tbOpWaitListBox.ItemHeight = 13;
            this.tbOpWaitListBox.Location = new System.Drawing.Point(6, 102);
            this.tbOpWaitListBox.Name = "tbOpWaitListBox";
            this.tbOpWaitListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.tbOpWaitListBox.Size = new System.Drawing.Size(284, 173);
            this.tbOpWaitListBox.TabIndex = 6;
            // 
            // tbOpWaitLbl
            // 
            this.tbOpWaitLbl.AutoSize = true;
            this.tbOpWaitLbl.Location = new System.Drawing.Point(6, 86);
            this.tbOpWaitLbl.Name = "tbOpWaitLbl";
            this.tbOpWaitLbl.Size = new System.Drawing.Size(140, 13);
            this.tbOpWaitLbl.TabIndex = 5;
            this.tbOpWaitLbl.Text = "Boxes Waiting For Operator";
            // 
            // tbOneShotChkBox
            // 
            this.tbOneShotChkBox.AutoSize = true;
            this.tbOneShotChkBox.Location = new System.Drawing.Point(9, 62);
            this.tbOneShotChkBox.Name = "tbOneShotChkBox";
            this.tbOneShotChkBox.Size = new System.Drawing.Size(68, 17);
            this.tbOneShotChkBox.TabIndex = 4;
            this.tbOneShotChkBox.Text = "One-shot";
            this.tbOneShotChkBox.UseVisualStyleBackColor = true;
            this.tbOneShotChkBox.CheckedChanged += new System.EventHandler(this.tbOneShotChkBox_CheckedChanged);
            // 
            // tbFormatCombo
            // 
            this.tbFormatCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFormatCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tbFormatCombo.FormattingEnabled = true;
            this.tbFormatCombo.Location = new System.Drawing.Point(90, 33);
            this.tbFormatCombo.Name = "tbFormatCombo";
            this.tbFormatCombo.Size = new System.Drawing.Size(200, 21);
            this.tbFormatCombo.TabIndex = 3;
            this.tbFormatCombo.SelectedIndexChanged += new System.EventHandler(this.tbFormatCombo_SelectedIndexChanged);
            // 
            // tbFormatLbl
            // 
            this.tbFormatLbl.AutoSize = true;
            this.tbFormatLbl.Location = new System.Drawing.Point(6, 36);
            this.tbFormatLbl.Name = "tbFormatLbl";
            this.tbFormatLbl.Size = new System.Drawing.Size(42, 13);
            this.tbFormatLbl.TabIndex = 2;
            this.tbFormatLbl.Text = "Format:";
            // 
            // tbOpLockCombo
            // 
            this.tbOpLockCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tbOpLockCombo.FormattingEnabled = true;
            this.tbOpLockCombo.Items.AddRange(new object[] {
            "none",
            "/",
            "*",
            "-",
            "+"});
            this.tbOpLockCombo.Location = new System.Drawing.Point(90, 6);
            this.tbOpLockCombo.Name = "tbOpLockCombo";
            this.tbOpLockCombo.Size = new System.Drawing.Size(60, 21);
            this.tbOpLockCombo.TabIndex = 1;
            this.tbOpLockCombo.SelectedIndexChanged += new System.EventHandler(this.tbOpLockCombo_SelectedIndexChanged);
            // 
            // tbOpLockLbl
            // 
            this.tbOpLockLbl.AutoSize = true;
            this.tbOpLockLbl.Location = new System.Drawing.Point(6, 9);
            this.tbOpLockLbl.Name = "tbOpLockLbl";
            this.tbOpLockLbl.Size = new System.Drawing.Size(77, 13);
            this.tbOpLockLbl.TabIndex = 0;
            this.tbOpLockLbl.Text = "Operator Lock:";
            // 
            // tbCodeNavPage
            // 
            this.tbCodeNavPage.Controls.Add(this.tbOrphBoxesListBox);
            this.tbCodeNavPage.Controls.Add(this.tbOrphBoxesLbl);
            this.tbCodeNavPage.Controls.Add(this.tbComMrkrsListBox);
            this.tbCodeNavPage.Controls.Add(this.tbComMrkrsLbl);
            this.tbCodeNavPage.Controls.Add(this.tbDocFcnsListBox);
            this.tbCodeNavPage.Controls.Add(this.tbDocFcnsLbl);
            this.tbCodeNavPage.Location = new System.Drawing.Point(4, 22);
            this.tbCodeNavPage.Name = "tbCodeNavPage";
            this.tbCodeNavPage.Padding = new System.Windows.Forms.Padding(3);
            this.tbCodeNavPage.Size = new System.Drawing.Size(296, 355);
            this.tbCodeNavPage.TabIndex = 1;
            this.tbCodeNavPage.Text = "Code Nav";
            this.tbCodeNavPage.UseVisualStyleBackColor = true;
            // 
            // tbOrphBoxesListBox
            // 
            this.tbOrphBoxesListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbOrphBoxesListBox.FormattingEnabled = true;
            this.tbOrphBoxesListBox.ItemHeight = 13;
            this.tbOrphBoxesListBox.Location = new System.Drawing.Point(6, 230);
            this.tbOrphBoxesListBox.Name = "tbOrphBoxesListBox";
            this.tbOrphBoxesListBox.Size = new System.Drawing.Size(284, 108);
            this.tbOrphBoxesListBox.TabIndex = 5;
            this.tbOrphBoxesListBox.SelectedIndexChanged += new System.EventHandler(this.tbOrphBoxesListBox_SelectedIndexChanged);
            // 
            // tbOrphBoxesLbl
            // 
            this.tbOrphBoxesLbl.AutoSize = true;
            this.tbOrphBoxesLbl.Location = new System.Drawing.Point(6, 214);
            this.tbOrphBoxesLbl.Name = "tbOrphBoxesLbl";
            this.tbOrphBoxesLbl.Size = new System.Drawing.Size(71, 13);
            this.tbOrphBoxesLbl.TabIndex = 4;
            this.tbOrphBoxesLbl.Text = "Orphan Boxes";
            // 
            // tbComMrkrsListBox
            // 
            this.tbComMrkrsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbComMrkrsListBox.FormattingEnabled = true;
            this.tbComMrkrsListBox.ItemHeight = 13;
            this.tbComMrkrsListBox.Location = new System.Drawing.Point(6, 126);
            this.tbComMrkrsListBox.Name = "tbComMrkrsListBox";
            this.tbComMrkrsListBox.Size = new System.Drawing.Size(284, 82);
            this.tbComMrkrsListBox.TabIndex = 3;
            this.tbComMrkrsListBox.SelectedIndexChanged += new System.EventHandler(this.tbComMrkrsListBox_SelectedIndexChanged);
            // 
            // tbComMrkrsLbl
            // 
            this.tbComMrkrsLbl.AutoSize = true;
            this.tbComMrkrsLbl.Location = new System.Drawing.Point(6, 110);
            this.tbComMrkrsLbl.Name = "tbComMrkrsLbl";
            this.tbComMrkrsLbl.Size = new System.Drawing.Size(92, 13);
            this.tbComMrkrsLbl.TabIndex = 2;
            this.tbComMrkrsLbl.Text = "Comment Markers";
            // 
            // tbDocFcnsListBox
            // 
            this.tbDocFcnsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDocFcnsListBox.FormattingEnabled = true;
            this.tbDocFcnsListBox.ItemHeight = 13;
            this.tbDocFcnsListBox.Location = new System.Drawing.Point(6, 22);
            this.tbDocFcnsListBox.Name = "tbDocFcnsListBox";
            this.tbDocFcnsListBox.Size = new System.Drawing.Size(284, 82);
            this.tbDocFcnsListBox.TabIndex = 1;
            this.tbDocFcnsListBox.SelectedIndexChanged += new System.EventHandler(this.tbDocFcnsListBox_SelectedIndexChanged);
            // 
            // tbDocFcnsLbl
            // 
            this.tbDocFcnsLbl.AutoSize = true;
            this.tbDocFcnsLbl.Location = new System.Drawing.Point(6, 6);
            this.tbDocFcnsLbl.Name = "tbDocFcnsLbl";
            this.tbDocFcnsLbl.Size = new System.Drawing.Size(83, 13);
            this.tbDocFcnsLbl.TabIndex = 0;
            this.tbDocFcnsLbl.Text = "Script Functions";
            // 
            // tbFcnPickPage
            // 
            this.tbFcnPickPage.Controls.Add(this.tbFcnPickListBox);
            this.tbFcnPickPage.Controls.Add(this.tbFcnPickLbl);
            this.tbFcnPickPage.Location = new System.Drawing.Point(4, 22);
            this.tbFcnPickPage.Name = "tbFcnPickPage";
            this.tbFcnPickPage.Padding = new System.Windows.Forms.Padding(3);
            this.tbFcnPickPage.Size = new System.Drawing.Size(296, 355);
            this.tbFcnPickPage.TabIndex = 2;
            this.tbFcnPickPage.Text = "Function Pick";
            this.tbFcnPickPage.UseVisualStyleBackColor = true;
            // 
            // tbFcnPickListBox
            // 
            this.tbFcnPickListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFcnPickListBox.FormattingEnabled = true;
            this.tbFcnPickListBox.ItemHeight = 13;
            this.tbFcnPickListBox.Location = new System.Drawing.Point(6, 22);
            this.tbFcnPickListBox.Name = "tbFcnPickListBox";
            this.tbFcnPickListBox.Size = new System.Drawing.Size(284, 316);
            this.tbFcnPickListBox.TabIndex = 1;
            this.tbFcnPickListBox.SelectedIndexChanged += new System.EventHandler(this.tbFcnPickListBox_SelectedIndexChanged);
            // 
            // tbFcnPickLbl
            // 
            this.tbFcnPickLbl.AutoSize = true;
            this.tbFcnPickLbl.Location = new System.Drawing.Point(6, 6);
            this.tbFcnPickLbl.Name = "tbFcnPickLbl";
            this.tbFcnPickLbl.Size = new System.Drawing.Size(179, 13);
            this.tbFcnPickLbl.TabIndex = 0;
            this.tbFcnPickLbl.Text = "Script Functions (pick one to send it)";
            // 
            // tbSnipPickPage
            // 
            this.tbSnipPickPage.Controls.Add(this.tbBracketBtn);
            this.tbSnipPickPage.Controls.Add(this.tbParenBtn);
            this.tbSnipPickPage.Controls.Add(this.tbCurlyBtn);
            this.tbSnipPickPage.Controls.Add(this.tbSnipPickLbl);
            this.tbSnipPickPage.Location = new System.Drawing.Point(4, 22);
            this.tbSnipPickPage.Name = "tbSnipPickPage";
            this.tbSnipPickPage.Padding = new System.Windows.Forms.Padding(3);
            this.tbSnipPickPage.Size = new System.Drawing.Size(296, 355);
            this.tbSnipPickPage.TabIndex = 3;
            this.tbSnipPickPage.Text = "Snippet Pick";
            this.tbSnipPickPage.UseVisualStyleBackColor = true;
            // 
            // tbBracketBtn
            // 
            this.tbBracketBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBracketBtn.Location = new System.Drawing.Point(108, 24);
            this.tbBracketBtn.Name = "tbBracketBtn";
            this.tbBracketBtn.Size = new System.Drawing.Size(45, 30);
            this.tbBracketBtn.TabIndex = 3;
            this.tbBracketBtn.Text = "[";
            this.tbBracketBtn.UseVisualStyleBackColor = true;
            this.tbBracketBtn.Click += new System.EventHandler(this.tbGrpKeyBtn_Click);
            // 
            // tbParenBtn
            // 
            this.tbParenBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbParenBtn.Location = new System.Drawing.Point(57, 24);
            this.tbParenBtn.Name = "tbParenBtn";
            this.tbParenBtn.Size = new System.Drawing.Size(45, 30);
            this.tbParenBtn.TabIndex = 2;
            this.tbParenBtn.Text = "(";
            this.tbParenBtn.UseVisualStyleBackColor = true;
            this.tbParenBtn.Click += new System.EventHandler(this.tbGrpKeyBtn_Click);
            // 
            // tbCurlyBtn
            // 
            this.tbCurlyBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCurlyBtn.Location = new System.Drawing.Point(6, 24);
            this.tbCurlyBtn.Name = "tbCurlyBtn";
            this.tbCurlyBtn.Size = new System.Drawing.Size(45, 30);
            this.tbCurlyBtn.TabIndex = 1;
            this.tbCurlyBtn.Text = "{";
            this.tbCurlyBtn.UseVisualStyleBackColor = true;
            this.tbCurlyBtn.Click += new System.EventHandler(this.tbGrpKeyBtn_Click);
            // 
            // tbSnipPickLbl
            // 
            this.tbSnipPickLbl.AutoSize = true;
            this.tbSnipPickLbl.Location = new System.Drawing.Point(6, 6);
            this.tbSnipPickLbl.Name = "tbSnipPickLbl";
            this.tbSnipPickLbl.Size = new System.Drawing.Size(74, 13);
            this.tbSnipPickLbl.TabIndex = 0;
            this.tbSnipPickLbl.Text = "Grouping Keys";
            // 
            // ToolBelt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 381);
            this.Controls.Add(this.tbTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "ToolBelt";
            this.ShowInTaskbar = false;
            this.Text = "Tool Belt";
            this.tbTabControl.ResumeLayout(false);
            this.tbBoxSelPage.ResumeLayout(false);
            this.tbBoxSelPage.PerformLayout();
            this.tbCodeNavPage.ResumeLayout(false);
            this.tbCodeNavPage.PerformLayout();
            this.tbFcnPickPage.ResumeLayout(false);
            this.tbFcnPickPage.PerformLayout();
            this.tbSnipPickPage.ResumeLayout(false);
            this.tbSnipPickPage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tbTabControl;
        private System.Windows.Forms.TabPage tbBoxSelPage;
        private System.Windows.Forms.Label tbOpLockLbl;
        private System.Windows.Forms.ComboBox tbOpLockCombo;
        private System.Windows.Forms.Label tbFormatLbl;
        private System.Windows.Forms.ComboBox tbFormatCombo;
        private System.Windows.Forms.CheckBox tbOneShotChkBox;
        private System.Windows.Forms.Label tbOpWaitLbl;
        private System.Windows.Forms.ListBox tbOpWaitListBox;
        private System.Windows.Forms.Button tbOperatorBtn;
        private System.Windows.Forms.Button tbClearPickedBtn;
        private System.Windows.Forms.Button tbClearWaitBtn;
        private System.Windows.Forms.Button tbClearAllBtn;
        private System.Windows.Forms.TabPage tbCodeNavPage;
        private System.Windows.Forms.Label tbDocFcnsLbl;
        private System.Windows.Forms.ListBox tbDocFcnsListBox;
        private System.Windows.Forms.Label tbComMrkrsLbl;
        private System.Windows.Forms.ListBox tbComMrkrsListBox;
        private System.Windows.Forms.Label tbOrphBoxesLbl;
        private System.Windows.Forms.ListBox tbOrphBoxesListBox;
        private System.Windows.Forms.TabPage tbFcnPickPage;
        private System.Windows.Forms.Label tbFcnPickLbl;
        private System.Windows.Forms.ListBox tbFcnPickListBox;
        private System.Windows.Forms.TabPage tbSnipPickPage;
        private System.Windows.Forms.Label tbSnipPickLbl;
        private System.Windows.Forms.Button tbCurlyBtn;
        private System.Windows.Forms.Button tbParenBtn;
        private System.Windows.Forms.Button tbBracketBtn;
    }
}
