namespace Selections
{
    /// <summary>
    /// A box selected with the left mouse button or a lasso: its name, its 0-based page and its
    /// index in that page's field list.
    /// </summary>
    public class LeftBoxSel
    {
        public string box;
        public int pg;
        public int idx;

        public LeftBoxSel(string box, int pg, int idx)
        {
            this.box = box;
            this.pg = pg;
            this.idx = idx;
        }
    }

    /// <summary>
    /// A controlled box selected with the right mouse button. ctrlType is the box's control type,
    /// which decides the code that Form1.GotoControlCode looks for.
    /// </summary>
    public class RightCtrlBoxSel
    {
        public string box;
        public int pg;
        public int idx;
        public int ctrlType;

        public RightCtrlBoxSel(string box, int pg, int idx, int ctrlType)
        {
            this.box = box;
            this.pg = pg;
            this.idx = idx;
            this.ctrlType = ctrlType;
        }
    }

    /// <summary>
    /// A plain box selected with the right mouse button in Document box selection mode, as the
    /// box to calculate.
    /// </summary>
    public class RightCalcBoxSel
    {
        public string box;
        public int pg;
        public int idx;

        public RightCalcBoxSel(string box, int pg, int idx)
        {
            this.box = box;
            this.pg = pg;
            this.idx = idx;
        }
    }
}
