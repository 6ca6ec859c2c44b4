using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.Net.Sockets;
using Newtonsoft.Json;
using WindowsUtilities;
namespace CalcHelper
{
    #region ----- TOOL BELT CLASSSES -----

    public class ToolBeltArgs : EventArgs
    {
        /// <summary>
        /// Which tool belt action occurred; eventMsg and boxSel carry its optional text and
        /// selected box names.
        /// </summary>
        public tbEvent eventType { get; set; }
        public string eventMsg { get; set; }
        public List<string> boxSel { get; set; }
    }

    /// <summary>
    /// Box name with its top and bottom positions, kept together as one selected form box.
    /// </summary>
    public class IndBoxed
    {
        public string box;
        public float top;
        public float bottom;
        public IndBoxed(string indBox, float indTop, float indBottom)
        {
            box = indBox;
            top = indTop;
            bottom = indBottom;
        }
    }
    #endregion
}
