using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalcHelper
{
    /// <summary>
    /// The dialog that shows every error, warning and information message of Calc Helper, with
    /// the icon of its kind and an OK button.
    /// </summary>
    public partial class MessageForm : Form
    {
        public enum msgIcon
        {
            error,
            warning,
            information
        }

        public MessageForm(msgIcon icon, string msg)
        {
            InitializeComponent();

            switch (icon)
            {
                case msgIcon.error:
                    this.Text = "Calc Helper Error";
                    msgFormPicBox.Image = SystemIcons.Error.ToBitmap();
                    break;
                case msgIcon.warning:
                    this.Text = "Calc Helper Warning";
                    msgFormPicBox.Image = SystemIcons.Warning.ToBitmap();
                    break;
                case msgIcon.information:
                    this.Text = "Calc Helper Information";
                    msgFormPicBox.Image = SystemIcons.Information.ToBitmap();
                    break;
            }

            // Callers separate lines with "\n", but a Windows text box only breaks lines at
            // "\r\n".
            msgFormText.Text = msg.Replace("\r\n", "\n").Replace("\n", "\r\n");

            // The text box grows to the height of the wrapped text and the OK button moves below
            // it, so a long message, full paths included, is read whole without scrolling.
            // TextBoxControl wraps a word longer than the width the way the text box does. The
            // width is measured a little narrower and one line is added, to allow for the text
            // box margins.
            Size textSize = TextRenderer.MeasureText(msgFormText.Text, msgFormText.Font,
                new Size(msgFormText.Width - 8, 0), TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl);
            msgFormText.Height = textSize.Height + msgFormText.Font.Height;
            msgFormOkBtn.Top = Math.Max(msgFormText.Bottom, msgFormPicBox.Bottom) + 12;
            this.ClientSize = new Size(this.ClientSize.Width, msgFormOkBtn.Bottom + 12);
        }
    }
}
