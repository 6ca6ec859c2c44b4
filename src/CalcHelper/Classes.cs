using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.Net.Sockets;
using Newtonsoft.Json;
using WindowsUtilities;
namespace CalcHelper
{
    #region ----- TOOL BELT CLASSSES -----

    public enum tbEvent
    {
        clearAllSel,
        clearOpWaitSel,
        clearBoxSel
    }

    /// <summary>
    /// Control types of a box, in the order of the ctrlType values that DocFile gives
    /// (chkBoxCtrl 0, blueField 1, dataflow 2, calcs 3) and that index Pdf.ctrlColors.
    /// </summary>
    public enum boxTypes
    {
        empty,
        calculation,
        dataflow,
        selectedDFret
    }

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
