/*
 * Turns the bytes of doc.xml into pages of typed boxes and appends them to the PageArray given to
 * the constructor. Parse walks each page element's field elements in order. ReadField builds a
 * TextField, BarcodeField or CidField from each one's attributes through Required, Optional,
 * Number and Flag. Any missing or unreadable value throws out of ReadField, and Parse turns that
 * into false, so one bad field rejects the whole document. The pages go to the PageArray only
 * after every field has been read, so a failed parse adds nothing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace STFXmlParser
{
    /// <summary>
    /// Reads doc.xml into a PageArray: a document element holding one page element a PDF page, in
    /// page order, and in each page one field element a box:
    /// &lt;field type="text|barcode|cid" ref_name="box1_1" left="72" bottom="700" right="300"
    /// top="716" .../&gt;. Text fields add font_name, font_size, font_bold, font_italic, just
    /// (left, right, center, dec, dec_np), checkbox and multiline; barcode fields add kind
    /// (code39, int2of5, pdf417, qrcode); cid fields add font_name, font_size, font_bold,
    /// font_italic, just (left, right, center) and rotation (0, 90, 180, 270).
    /// </summary>
    public class XmlParser
    {
        /// <summary>
        /// The constructor keeps the caller's object, so the pages added here appear in the
        /// PageArray the caller holds.
        /// </summary>
        private PageArray pa;
        private byte[] xml;

        public XmlParser(ref PageArray pageArray, byte[] xmlBytes)
        {
            pa = pageArray;
            xml = xmlBytes;
        }

        // Fills the PageArray; false, with the PageArray left as it was, for XML it cannot read.
        public bool Parse()
        {
            List<List<Field>> pages = new List<List<Field>>();
            try
            {
                XDocument doc;
                using (MemoryStream ms = new MemoryStream(xml))
                    doc = XDocument.Load(ms);
                // Only the root's local name is checked, so a namespace on it does not matter. Any
                // other root gives false with nothing added.
                if (doc.Root.Name.LocalName != "document")
                    return false;
                // A page element with no field elements still adds a page, and AddPage stores its
                // empty list as null, so the later pages keep their PDF page positions.
                foreach (XElement page in doc.Root.Elements("page"))
                {
                    List<Field> fields = new List<Field>();
                    foreach (XElement fe in page.Elements("field"))
                        fields.Add(ReadField(fe));
                    pages.Add(fields);
                }
            }
            catch (Exception)
            {
                return false;
            }
            // A second call to Parse appends after the pages already in pa rather than replacing
            // them.
            foreach (List<Field> fields in pages)
                pa.AddPage(fields);
            return true;
        }

        private static Field ReadField(XElement fe)
        {
            Field f;
            switch (Required(fe, "type"))
            {
                case "text":
                    TextField tf = new TextField();
                    tf.font_name = Optional(fe, "font_name", "Arial");
                    tf.font_size = Number(Optional(fe, "font_size", "10"));
                    tf.font_bold = Flag(fe, "font_bold");
                    tf.font_italic = Flag(fe, "font_italic");
                    // Enum.Parse matches names case-sensitively, so "Left" throws and fails the
                    // whole parse. A missing just means left.
                    tf.just = (TextField.justification)Enum.Parse(typeof(TextField.justification), Optional(fe, "just", "left"));
                    tf.checkbox = Flag(fe, "checkbox");
                    tf.multiline = Flag(fe, "multiline");
                    f = tf;
                    break;
                case "barcode":
                    BarcodeField bf = new BarcodeField();
                    bf.kind = (BarcodeField.barcodeKind)Enum.Parse(typeof(BarcodeField.barcodeKind), Required(fe, "kind"));
                    f = bf;
                    break;
                case "cid":
                    CidField cf = new CidField();
                    cf.font_name = Optional(fe, "font_name", "Arial");
                    cf.font_size = Number(Optional(fe, "font_size", "10"));
                    cf.font_bold = Flag(fe, "font_bold");
                    cf.font_italic = Flag(fe, "font_italic");
                    cf.just = (CidField.justification)Enum.Parse(typeof(CidField.justification), Optional(fe, "just", "left"));
                    cf.rotation = Optional(fe, "rotation", "0");
                    // The rotation is compared as text, so "90.0" or " 90" is rejected.
                    if (cf.rotation != "0" && cf.rotation != "90" && cf.rotation != "180" && cf.rotation != "270")
                        throw new FormatException("rotation");
                    f = cf;
                    break;
                default:
                    throw new FormatException("type");
            }
            f.ref_name = Required(fe, "ref_name");
            // Each coordinate is parsed as a double and narrowed to float, e.g. "700.25" becomes
            // 700.25f.
            f.bbox.left = (float)Number(Required(fe, "left"));
            f.bbox.bottom = (float)Number(Required(fe, "bottom"));
            f.bbox.right = (float)Number(Required(fe, "right"));
            f.bbox.top = (float)Number(Required(fe, "top"));
            return f;
        }

        private static string Required(XElement fe, string name)
        {
            XAttribute a = fe.Attribute(name);
            if (a == null)
                throw new FormatException(name);
            return a.Value;
        }

        private static string Optional(XElement fe, string name, string defaultValue)
        {
            XAttribute a = fe.Attribute(name);
            return (a == null) ? defaultValue : a.Value;
        }

        private static double Number(string s)
        {
            // The invariant culture keeps "10.5" meaning ten and a half under any system locale.
            // Float allows a sign, an exponent such as "1e2" and surrounding spaces, but not
            // thousands separators.
            return double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static bool Flag(XElement fe, string name)
        {
            // bool.Parse takes "true" or "false" in any case. A value such as "1" or "yes" throws
            // and fails the parse, and an absent attribute gives false.
            return bool.Parse(Optional(fe, name, "false"));
        }
    }
}
