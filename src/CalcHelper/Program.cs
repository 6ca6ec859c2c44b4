using System;
using System.Windows.Forms;
using CTNet;

namespace CalcHelper
{
    static class Program
    {
        /// <summary>
        /// The editor's extension starts Calc Helper with the path of the form's script, such as
        /// abcd1234.js. A path that does not verify is reported and the program ends.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string path = args.Length > 0 ? args[0] : null;
            VSCFileInfo fileInfo = new VSCFileInfo();
            fileInfo.VerifyFileInfo(path, true);
            if (fileInfo.verifyResult != verifyFile.fileOk)
            {
                using (MessageForm mf = new MessageForm(MessageForm.msgIcon.error,
                    string.Format("Calc Helper can not open:\n\n{0}\n\nFile verification result: {1}.\n\nCalc Helper will close.",
                    path, fileInfo.verifyResult)))
                {
                    mf.ShowDialog();
                }
                return;
            }

            Form1.vscFileInfo = fileInfo;
            Application.Run(new Form1(args));
        }
    }
}
