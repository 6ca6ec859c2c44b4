namespace CalcHelper
{
    partial class GoToBoxedPage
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
            this.goToBoxedPageLbl = new System.Windows.Forms.Label();
            this.goToBoxedPageCombo = new System.Windows.Forms.ComboBox();
            this.goToBoxedPageOkBtn = new System.Windows.Forms.Button();
            this.goToBoxedPageCancBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // goToBoxedPageLbl
            // 
            this.goToBoxedPageLbl.AutoSize = true;
            this.goToBoxedPageLbl.Location = new System.Drawing.Point(12, 16);
            this.goToBoxedPageLbl.Name = "goToBoxedPageLbl";
            this.goToBoxedPageLbl.Size = new System.Drawing.Size(35, 13);
            this.goToBoxedPageLbl.TabIndex = 0;
            this.goToBoxedPageLbl.Text = "Page:";
            // 
            // goToBoxedPageCombo
            // 
            this.goToBoxedPageCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.goToBoxedPageCombo.FormattingEnabled = true;
            this.goToBoxedPageCombo.Location = new System.Drawing.Point(116, 12);
            this.goToBoxedPageCombo.Name = "goToBoxedPageCombo";
            this.goToBoxedPageCombo.Size = new System.Drawing.Size(80, 21);
            this.goToBoxedPageCombo.TabIndex = 1;
            // 
            // goToBoxedPageOkBtn
            // 
            this.goToBoxedPageOkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.goToBoxedPageOkBtn.Location = new System.Drawing.Point(40, 48);
            this.goToBoxedPageOkBtn.Name = "goToBoxedPageOkBtn";
            this.goToBoxedPageOkBtn.Size = new System.Drawing.Size(75, 23);
            this.goToBoxedPageOkBtn.TabIndex = 2;
            this.goToBoxedPageOkBtn.Text = "OK";
            this.goToBoxedPageOkBtn.UseVisualStyleBackColor = true;
            this.goToBoxedPageOkBtn.Click += new System.EventHandler(this.goToBoxedPageOkBtn_Click);
            // 
            // goToBoxedPageCancBtn
            // 
            this.goToBoxedPageCancBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.goToBoxedPageCancBtn.Location = new System.Drawing.Point(121, 48);
            this.goToBoxedPageCancBtn.Name = "goToBoxedPageCancBtn";
            this.goToBoxedPageCancBtn.Size = new System.Drawing.Size(75, 23);
            this.goToBoxedPageCancBtn.TabIndex = 3;
            this.goToBoxedPageCancBtn.Text = "Cancel";
            this.goToBoxedPageCancBtn.UseVisualStyleBackColor = true;
            // 
            // GoToBoxedPage
            // 
            this.AcceptButton = this.goToBoxedPageOkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.goToBoxedPageCancBtn;
            this.ClientSize = new System.Drawing.Size(208, 83);
            this.Controls.Add(this.goToBoxedPageCancBtn);
            this.Controls.Add(this.goToBoxedPageOkBtn);
            this.Controls.Add(this.goToBoxedPageCombo);
            this.Controls.Add(this.goToBoxedPageLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GoToBoxedPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Go To Boxed Page";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label goToBoxedPageLbl;
        private System.Windows.Forms.ComboBox goToBoxedPageCombo;
        private System.Windows.Forms.Button goToBoxedPageOkBtn;
        private System.Windows.Forms.Button goToBoxedPageCancBtn;
    }
}
