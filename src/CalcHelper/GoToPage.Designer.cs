namespace CalcHelper
{
    partial class GoToPage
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
            this.goToPageLbl = new System.Windows.Forms.Label();
            this.goToPageNum = new System.Windows.Forms.NumericUpDown();
            this.goToPageOkBtn = new System.Windows.Forms.Button();
            this.goToPageCancBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.goToPageNum)).BeginInit();
            this.SuspendLayout();
            // 
            // goToPageLbl
            // 
            this.goToPageLbl.AutoSize = true;
            this.goToPageLbl.Location = new System.Drawing.Point(12, 16);
            this.goToPageLbl.Name = "goToPageLbl";
            this.goToPageLbl.Size = new System.Drawing.Size(35, 13);
            this.goToPageLbl.TabIndex = 0;
            this.goToPageLbl.Text = "Page:";
            // 
            // goToPageNum
            // 
            this.goToPageNum.Location = new System.Drawing.Point(116, 12);
            this.goToPageNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.goToPageNum.Name = "goToPageNum";
            this.goToPageNum.Size = new System.Drawing.Size(80, 20);
            this.goToPageNum.TabIndex = 1;
            this.goToPageNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // goToPageOkBtn
            // 
            this.goToPageOkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.goToPageOkBtn.Location = new System.Drawing.Point(40, 48);
            this.goToPageOkBtn.Name = "goToPageOkBtn";
            this.goToPageOkBtn.Size = new System.Drawing.Size(75, 23);
            this.goToPageOkBtn.TabIndex = 2;
            this.goToPageOkBtn.Text = "OK";
            this.goToPageOkBtn.UseVisualStyleBackColor = true;
            this.goToPageOkBtn.Click += new System.EventHandler(this.goToPageOkBtn_Click);
            // 
            // goToPageCancBtn
            // 
            this.goToPageCancBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.goToPageCancBtn.Location = new System.Drawing.Point(121, 48);
            this.goToPageCancBtn.Name = "goToPageCancBtn";
            this.goToPageCancBtn.Size = new System.Drawing.Size(75, 23);
            this.goToPageCancBtn.TabIndex = 3;
            this.goToPageCancBtn.Text = "Cancel";
            this.goToPageCancBtn.UseVisualStyleBackColor = true;
            // 
            // GoToPage
            // 
            this.AcceptButton = this.goToPageOkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.goToPageCancBtn;
            this.ClientSize = new System.Drawing.Size(208, 83);
            this.Controls.Add(this.goToPageCancBtn);
            this.Controls.Add(this.goToPageOkBtn);
            this.Controls.Add(this.goToPageNum);
            this.Controls.Add(this.goToPageLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GoToPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Go To Page";
            ((System.ComponentModel.ISupportInitialize)(this.goToPageNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label goToPageLbl;
        private System.Windows.Forms.NumericUpDown goToPageNum;
        private System.Windows.Forms.Button goToPageOkBtn;
        private System.Windows.Forms.Button goToPageCancBtn;
    }
}
