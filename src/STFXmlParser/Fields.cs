using System.Drawing;

namespace STFXmlParser
{
    /// <summary>
    /// A box's rectangle on the PDF page, in points, with the origin at the bottom left.
    /// </summary>
    public class BBox
    {
        public float left;
        public float bottom;
        public float right;
        public float top;
    }

    /// <summary>
    /// One box of the form. sbox is its rectangle on screen, set by Pdf.ScaleRects; ctrlType is
    /// -1 until the script gives the box a control type; the Sel flags mark its selections.
    /// </summary>
    public class Field
    {
        public string ref_name;
        public BBox bbox = new BBox();
        public RectangleF sbox;
        public int ctrlType = -1;
        public bool leftBoxSel;
        public bool rightCtrlBoxSel;
        public bool rightCalcBoxSel;
        public bool isCalculated;
    }

    public class TextField : Field
    {
        public enum justification { left, right, center, dec, dec_np };

        public string font_name;
        public double font_size;
        public bool font_bold;
        public bool font_italic;
        public justification just;
        public bool checkbox;
        public bool multiline;
    }

    public class BarcodeField : Field
    {
        public enum barcodeKind { code39, int2of5, pdf417, qrcode };

        public barcodeKind kind;
    }

    public class CidField : Field
    {
        public enum justification { left, right, center };

        public string font_name;
        public double font_size;
        public bool font_bold;
        public bool font_italic;
        public justification just;
        // "0", "90", "180" or "270"
        public string rotation = "0";
    }
}
