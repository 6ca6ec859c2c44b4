namespace CalcHelper
{
    partial class MessageForm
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
            this.msgFormPicBox = new System.Windows.Forms.PictureBox();
            this.msgFormText = new System.Windows.Forms.TextBox();
            this.msgFormOkBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.msgFormPicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // msgFormPicBox
            // 
            this.msgFormPicBox.Location = new System.Drawing.Point(12, 12);
            this.msgFormPicBox.Name = "msgFormPicBox";
            this.msgFormPicBox.Size = new System.Drawing.Size(32, 32);
            this.msgFormPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.msgFormPicBox.TabIndex = 0;
            this.msgFormPicBox.TabStop = false;
            // 
            // msgFormText
            // 
            this.msgFormText.BackColor = System.Drawing.SystemColors.Control;
            this.msgFormText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.msgFormText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.msgFormText.Location = new System.Drawing.Point(56, 12);
            this.msgFormText.Multiline = true;
            this.msgFormText.Name = "msgFormText";
            this.msgFormText.ReadOnly = true;
            this.msgFormText.Size = new System.Drawing.Size(366, 60);
            this.msgFormText.TabIndex = 2;
            this.msgFormText.TabStop = false;
            // 
            // msgFormOkBtn
            // 
            this.msgFormOkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.msgFormOkBtn.Location = new System.Drawing.Point(347, 84);
            this.msgFormOkBtn.Name = "msgFormOkBtn";
            this.msgFormOkBtn.Size = new System.Drawing.Size(75, 23);
            this.msgFormOkBtn.TabIndex = 1;
            this.msgFormOkBtn.Text = "OK";
            this.msgFormOkBtn.UseVisualStyleBackColor = true;
            // 
            // MessageForm
            // 
            this.AcceptButton = this.msgFormOkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 119);
            this.Controls.Add(this.msgFormOkBtn);
            this.Controls.Add(this.msgFormText);
            this.Controls.Add(this.msgFormPicBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Calc Helper";
            ((System.ComponentModel.ISupportInitialize)(this.msgFormPicBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox msgFormPicBox;
        private System.Windows.Forms.TextBox msgFormText;
        private System.Windows.Forms.Button msgFormOkBtn;
    }
}
