using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using STFXPdfDotNET;
using STFXmlParser;

namespace PdfDocument
{
	// define member variables and functions used for PDF processing in a class 
    // different instances of which can used for separate TabPage controls in calculator software.
    public class Pdf
    {
		// zoom in and out values used when zooming in and out....
        // 08-21-19 jump up these zoom out and in values to 0.8 and 0.25 for quicker zooms in and out for those who want to see 
        // the whole IRS tax form in tab control window.
        public double zoomOutVal = 0.8;        // zooms out slower for zoomOutVal close to 1.0, or faster for zoomOutVal smaller than 0.5
        /// <summary>
        /// Multiplies the stored bitmap size and dpi on each zoom in step. With 1.25, two steps
        /// from a 600 pixel wide page give 750 and then 937.5.
        /// </summary>
        public double zoomInVal = 1.25;        // zooms in slower for zoomInVal close to 1.0, or faster for zoomINVal bigger than 1.5
        /// <summary>
        /// Upper bound on a page's zd.zoomCnt. ZoomIn adds no more steps once the count reaches
        /// this value.
        /// </summary>
        public int zoomCntMax = 5;            // Max number of zooms in and out
		/// <summary>
		/// Per page counts live in PgZoomData.zoomCnt, and only those are read by ScaleRects. This
		/// field is never read.
		/// </summary>
		public int zoomCnt;                   // used to limit zooms, shows whether we're zoomed in or out and how far.                
		// < 1 ZoomOut Mode, > 1 ZoomIn Mode
		// mDown can be used for pan mode (shift-l-click-and_move...)
		public bool initZoomReset;			// true when about to zoom first time and just before ScaleRects called to store dpi, width and height
		/// <summary>
		/// Set only when a zoom or resize changes the page held in curPage. Nothing in this class
		/// clears it, so the caller must reset it.
		/// </summary>
		public bool curPageZoomDelta;			// true indicates that zoom changed on current page
		public int vScrollPos, hScrollPos;	    // true vert and horizontal scroll positions on panel, negative if moved up and to left by user.
		public Point mDown;					// Location where mouse clicked down in picture box
		public bool mLassoDown = false;		// attempt to do away with previous lassoDown/Move vars 10-2023
		public bool mLassoMove = false;		// ditto
		public Rectangle lassoRect;			// ditto
		public int boxedPageIndex;			// Used as we progressively change from page to boxedPage and back....

        // 10-17-19 added to allow multi-page PDF navigation
        public uint numPages;           // total pdf page count
        public uint curPage;            // and current tab page
        /// <summary>
        /// Navigation mode for the tab page. Only page and boxed-page browsing or the barcode and
        /// checkbox kinds are listed.
        /// </summary>
        public enum pageNavMode { page, boxedpages, checkbox, code39, int2of5, pdf417, qrcode };  // 08-31-19 replaces mPage to be used for navigation...
        public pageNavMode pageNav = pageNavMode.page;
        /// <summary>
        /// Stays null until a caller fills it.
        /// </summary>
        public List<uint> boxedPageList = null;   // 09-01-19 holds page numbers of pages with boxed fields (with fillsigs)
        public bool refreshPage = false;          // 09-01-19 added to force refresh after box fill...

		public string id = "";				// File name identifier passed as argument on instantiation and not changed thereafter.
		/// <summary>
		/// Unannotated page render kept between calls, so ShowPage with newBase false can redraw
		/// the fields onto a fresh copy without converting the PDF again.
		/// </summary>
		private Bitmap _bMapBase;			// Bitmap being resized for display
        /// <summary>
        /// Annotated copy of _bMapBase. After ShowPage it is also pictureBox.Image, so disposing
        /// either one disposes the other.
        /// </summary>
        public Bitmap bMap;                 //  10-04-19 made public for use with SigRegion PDF calculator support

		// multiple TabPage support
		// This class is designed to run with a separate instance per tab page  
		public Panel panel;
        public PictureBox pictureBox;
		/// <summary>
		/// Read once at construction. A later change to the system scroll bar width is not seen.
		/// </summary>
		private int _vertScrollW = System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
		private int _horScrollH = System.Windows.Forms.SystemInformation.HorizontalScrollBarHeight;

		// Color for CtrlField outlines
        // 12-23-17 added yellow for use with RightCalcBoxSelected fields
        public bool centerPic = true;
		public bool resetScrollBars = true;
        /// <summary>
        /// Indexed by Field.ctrlType, so ctrlType must be -1 for no fill or between 0 and 3. Any
        /// other value throws inside ShowPage.
        /// </summary>
        public Brush[] ctrlColors = { Brushes.Silver, Brushes.Lavender, Brushes.Cyan, Brushes.GreenYellow };

		// need an overloaded constructor to allow pdfControls to pass on
        // its id value upon instantiation...
        public Pdf (string pdfId, ref Panel pnl, ref PictureBox picBox)
		{
			id = pdfId;
			panel = pnl;
			pictureBox = picBox;
		}

        // sets PdfHandle, losslessly converts PdfHandle base page to PDFBitmap and draws 
        //its bmap into PictureBox
        public void ShowPage(ref PdfHandle hPdf, int page, bool newBase, ref PageArray pa)
      {
            CSTFPdf CSTFP = new CSTFPdf();
            RectangleF[] rects = new RectangleF[1];
            Pen pen = new Pen(Color.Blue, 2);
            SolidBrush sbrush = new SolidBrush(Color.Blue);
            List<Field> fieldArrayREF = null;
            FontStyle fstyle;
            StringFormat frmt = new StringFormat(StringFormat.GenericTypographic);
            PageScale psf;
            Font ft;

            // Checkbox and button fields flag...
            bool fChkBox = false;
            bool fMultLine = false;
            bool fRotated = false;
            double dpi;
            string fontName = "";
            string strValue = "";
            // The single characters are drawn in the wingdings font further down, where they give
            // glyphs instead of letters.
            char[] chChkBox = { 'ü' };		// X in wingdings font (fstyle = plain)
            char[] chChkd = { '2' };		// SQUARE with X

            float fontHite = 0;

            if (hPdf == null)
                return;

            try
            {
                psf = pa.GetPageScale(page - 1);
                if (psf == null)
                {
                    MessageBox.Show(string.Format("pa.GetPageScale({0}) has returned a null ScaleField.", page - 1),
                        "ShowPage():", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (newBase == true)
                {
                    // The dpi saved by ScaleRects sets the size of the rendered bitmap.
                    dpi = psf.dpi;

                    // get the "lossless" image  of the pdf and set it to pictureBox.Image
                    if (_bMapBase != null)
                        _bMapBase.Dispose();
                    _bMapBase = CSTFP.ConvertPageToBitmap(hPdf, (uint)page, dpi, false, false, true);
                }

                // The bitmap shown by pictureBox stays until Image is replaced further down, so a
                // page that fails to draw leaves the last one in place. Only a bMap that never
                // reached pictureBox is disposed here.
                if (bMap != null && bMap != pictureBox.Image)
                    bMap.Dispose();
                bMap = new Bitmap(_bMapBase);

                pa.GetFieldArrayRef(page - 1, ref fieldArrayREF);
                if (fieldArrayREF != null)
                {
                    // Font heights are scaled by yScale. ScaleRects stores 0 for pages with no
                    // fields, so a zero here means the scale does not match the field array.
                    if (psf.yScale == 0)
                    {
                        MessageBox.Show(string.Format("pa.GetPageScale({0}) has returned a yScale of 0.0.", page - 1),
                            "ShowPage():", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // NoClip together with Far line alignment places text on the bottom edge of
                    // each sbox and lets long values spill outside it rather than vanish.
                    frmt.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
                    frmt.LineAlignment = StringAlignment.Far;
                    frmt.Trimming = StringTrimming.None;
                    using (Graphics g = Graphics.FromImage(bMap))
                    {
                        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                        for (int i = 0; i < fieldArrayREF.Count; i++)
                        {
                            // pen, sbrush, frmt, fontName and fontHite are reused across fields. A
                            // field type or justification that sets none of them draws with the
                            // previous field's values.
                            Field f = fieldArrayREF[i];

                            // The whole-page outline field would cover the page with one large
                            // rectangle, so it is skipped.
                            if (f.ref_name == "box1_65535")		// 12-10-17 box1_65535 refers to whole page outline
                                continue;

                            fstyle = FontStyle.Regular;
                            if (f is BarcodeField)
                            {
                                pen.Color = Color.FromArgb(255, 128, 000);
                                sbrush.Color = Color.FromArgb(255, 128, 000);
                                frmt.Alignment = StringAlignment.Near;
                                fontName = "Courier New";
                                fontHite = 12 * (float)psf.yScale;
                                // Substring(3) assumes ref_name has at least three characters. A
                                // shorter name throws and stops drawing the whole page.
                                strValue = f.ref_name.Substring(3);  // remove box code, e.g. box15_486, remove "box"
                            }
                            else if (f is TextField)
                            {
                                fChkBox = ((TextField)f).checkbox;
                                fMultLine = ((TextField)f).multiline;
                                fontName = ((TextField)f).font_name;
                                fontHite = (float)((TextField)f).font_size * (float)psf.yScale;
                                strValue = f.ref_name.Substring(3);   // remove box code, e.g. box15_486, remove "box"
                                if (((TextField)f).font_bold)
                                    fstyle = FontStyle.Bold;
                                if (((TextField)f).font_italic)
                                    fstyle |= FontStyle.Italic;

                                switch (((TextField)f).just)
                                {
                                    case TextField.justification.left:
                                        pen.Color = Color.Blue;
                                        sbrush.Color = Color.Blue;
                                        frmt.Alignment = StringAlignment.Near;
                                        break;
                                    case TextField.justification.right:
                                        pen.Color = Color.Red;
                                        sbrush.Color = Color.Red;
                                        frmt.Alignment = StringAlignment.Far;
                                        break;
                                    case TextField.justification.center:
                                        pen.Color = Color.Magenta;
                                        sbrush.Color = Color.Magenta;
                                        frmt.Alignment = StringAlignment.Center;
                                        break;
                                    case TextField.justification.dec:
                                        pen.Color = Color.FromArgb(000, 192, 000);
                                        sbrush.Color = Color.FromArgb(000, 192, 000);
                                        frmt.Alignment = StringAlignment.Far;
                                        break;
                                    case TextField.justification.dec_np:        // no-precede (dec_np)
                                        pen.Color = Color.FromArgb(000, 100, 000);
                                        sbrush.Color = Color.FromArgb(000, 100, 000);
                                        frmt.Alignment = StringAlignment.Far;
                                        break;
                                }
                            }
                            else if (f is CidField)
                            {
                                fontName = ((CidField)f).font_name;
                                fontHite = (float)((CidField)f).font_size * (float)psf.yScale;
                                strValue = f.ref_name;
                                if (((CidField)f).font_bold)
                                    fstyle = FontStyle.Bold;
                                if (((CidField)f).font_italic)
                                    fstyle |= FontStyle.Italic;
                                switch (((CidField)f).just)
                                {
                                    case CidField.justification.left:
                                        pen.Color = Color.Blue;
                                        sbrush.Color = Color.Blue;
                                        frmt.Alignment = StringAlignment.Near;
                                        break;
                                    case CidField.justification.right:
                                        pen.Color = Color.Red;
                                        sbrush.Color = Color.Red;
                                        frmt.Alignment = StringAlignment.Far;
                                        break;
                                    case CidField.justification.center:
                                        pen.Color = Color.Magenta;
                                        sbrush.Color = Color.Magenta;
                                        frmt.Alignment = StringAlignment.Center;
                                        break;
                                }
                                if (((CidField)f).rotation != "0")
                                    fRotated = true;
                            }

                            rects[0] = f.sbox;
                            // A control colour fill takes precedence over the yellow calculator
                            // selection fill, and both are drawn before the outline so that the
                            // outline stays visible.
                            if (f.ctrlType > -1)
                                g.FillRectangle(ctrlColors[f.ctrlType], rects[0]);
                            else if (f.rightCalcBoxSel)
                                g.FillRectangle(Brushes.Yellow, rects[0]);
                            g.DrawRectangles(pen, rects);
                            // Left or calculator selections get a dotted outline, and control
                            // selections get a solid one. Outset puts the 4 pixel pen outside sbox
                            // so it does not cover the field text.
                            if (f.leftBoxSel == true || f.rightCalcBoxSel == true)
                            {
                                using (Pen selboxpen = new Pen(Color.Black, 4))    // set width to 2 or 3 for wider outline
                                {
                                    selboxpen.Alignment = System.Drawing.Drawing2D.PenAlignment.Outset;             // center - go wide over the box outline
                                    selboxpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                                    g.DrawRectangles(selboxpen, rects);
                                }
                            }
                            else if (f.rightCtrlBoxSel == true)
                            {
                                using (Pen selboxpen = new Pen(Color.Black, 4))    // set width to 2 or 3 for wider outline
                                {
                                    selboxpen.Alignment = System.Drawing.Drawing2D.PenAlignment.Outset;             // center - go wide over the box outline
                                    selboxpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                                    g.DrawRectangles(selboxpen, rects);
                                }
                            }

                            // A new Font is made for every field and disposed once its text is
                            // drawn.
                            ft = new Font(fontName, fontHite, fstyle, GraphicsUnit.Pixel);
                            // The flag is cleared straight away because it carries over between
                            // loop passes. Without that, later unrotated fields would be drawn
                            // rotated.
                            if (fRotated)
                            {
                                fRotated = false;
                                // Rotation codes other than 90, 180 and 270 leave the origin at
                                // 0,0 with no transform, so the text is drawn at the page corner.
                                PointF pnt = new Point(0, 0);
                                switch (((CidField)f).rotation)
                                {                    //***********************************
                                    case "90":
                                        // Need to rotate CW 90 degrees around upper right-hand corner of sbox
                                        pnt.X = f.sbox.X + f.sbox.Width;
                                        // DrawString for MicrosoftPhagss font: last digit in rotation code (0-3) is passed to 
                                        // emf_to_bmap java converter and sent towards PdfBitMap where it is used to rotate the bitmap
                                        // in cstfpdf.cs class_CsCatchHandler().  Sadly, apparently has not been implemented for the nonmicrosoft fonts....
                                        switch (((CidField)f).just)
                                        {
                                            case CidField.justification.left:
                                                pnt.Y = f.sbox.Y + f.sbox.Height;
                                                break;
                                            case CidField.justification.right:
                                                pnt.Y = f.sbox.Y;
                                                break;
                                            case CidField.justification.center:
                                                pnt.Y = f.sbox.Y + f.sbox.Height / 2;
                                                break;
                                        }
                                        // The origin is moved to the anchor corner before
                                        // rotating, so the text is drawn at 0,0 in rotated space.
                                        // RotateTransform(270) turns counter-clockwise on screen,
                                        // giving text that reads bottom to top.
                                        g.TranslateTransform(pnt.X, pnt.Y);
                                        g.RotateTransform(270.0f);
                                        break;

                                    //***********************************
                                    case "180":
                                        // Rotate another 90 degrees CW around lower left-hand corner of sbox
                                        pnt.Y = f.sbox.Y;
                                        switch (((CidField)f).just)
                                        {
                                            case CidField.justification.left:
                                                pnt.X = f.sbox.X + f.sbox.Width;
                                                break;
                                            case CidField.justification.right:
                                                pnt.X = f.sbox.X;
                                                break;
                                            case CidField.justification.center:
                                                pnt.X = f.sbox.X + f.sbox.Width / 2;
                                                break;
                                        }
                                        g.TranslateTransform(pnt.X, pnt.Y);
                                        g.RotateTransform(180.0f);
                                        break;

                                    //***********************************
                                    case "270":
                                        // Rotate another 90 degrees CW around upper left-hand corner of sbox
                                        pnt.X = f.sbox.X;
                                        switch (((CidField)f).just)
                                        {
                                            case CidField.justification.left:
                                                pnt.Y = f.sbox.Y;
                                                break;
                                            case CidField.justification.right:
                                                pnt.Y = f.sbox.Y + f.sbox.Height;
                                                break;
                                            case CidField.justification.center:
                                                pnt.Y = f.sbox.Y + f.sbox.Height / 2;
                                                break;
                                        }
                                        g.TranslateTransform(pnt.X, pnt.Y);
                                        g.RotateTransform(90.0f);
                                        break;
                                }
                                g.DrawString(strValue, ft, sbrush, 0, 0, frmt);
                                // The transform must be reset before the next field, or every
                                // later rectangle and string would be drawn rotated.
                                g.ResetTransform();
                            }
                            else
                                g.DrawString(strValue, ft, sbrush, f.sbox, frmt);
                            ft.Dispose();
                            // For checkbox fields a wingdings glyph is drawn over the name. A
                            // multiline field with no checkbox gets the other glyph. Both flags are
                            // cleared once used because they carry over to the next field.
                            if (fChkBox || fMultLine)
                            {
                                fstyle = FontStyle.Regular;
                                ft = new System.Drawing.Font("wingdings", fontHite, fstyle, GraphicsUnit.Pixel);
                                if (fChkBox)
                                {
                                    strValue = new string(chChkBox);
                                    fChkBox = false;
                                    fMultLine = false;
                                }
                                else
                                {
                                    strValue = new string(chChkd);
                                    fMultLine = false;
                                }
                                g.DrawString(strValue, ft, sbrush, f.sbox, frmt);
                                ft.Dispose();
                            }
                        }
                    }
                }
                // This disposes the previous image, the old bMap, before the new bMap is handed
                // to the control.
                if (pictureBox.Image != null)
                    pictureBox.Image.Dispose();
                pictureBox.Image = bMap;
                pictureBox.Refresh();

                // centerPic also decides where the picture box sits after each redraw.
                if (centerPic)
                    CenterPicPanel();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), "ShowPage():", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                pen.Dispose();
                sbrush.Dispose();
                frmt.Dispose();
            }
        }



		// Recalculates PageScale field and field sbox rectangles for all pages in PDF, zooming in or out if 
		// mode is ZoomIn or ZoomOut, but still to scale, readjusting CurAutoDpiDelta as necessary.
		public bool ScaleRects(ref PdfHandle hPdf, string mode, ref PageArray pa)
		{
			bool fRet = true;
            CSTFPdf CSTFP = new CSTFPdf();
			List<Field> fieldArrayREF = null;
			PageData page;
			PageScale psf = null;
			PgBMapData bmd = null;
			PgZoomData zd = null;
			double pgBmapH = 0, pgBmapW = 0, pgBmapDpi = 0;
			double fyScale, fxScale;
			double pageH = 0, pageW = 0;
			double cr;

			if (pa == null)
			{	MessageBox.Show ("ScaleRects() received a null pa argument.",  "null PageArray argument:", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			if (hPdf == null)
				return fRet;

			try
			{   int zoomDelta, totZoomDelta;
				bool boundsCheck;
                // OpenFile is the only mode that reads numPages from the document. Other modes
                // rely on an earlier OpenFile call on this instance.
                if (mode == "OpenFile")
					numPages = CSTFP.GetPageCount(hPdf);
				for (uint pg = 1; pg <= numPages; pg++)
				{	if (mode != "OpenFile")
					{	page = pa.GetPageData((int)(pg)-1);
						if (page == null)
						{	MessageBox.Show(string.Format("pa.GetPageData({0}) has returned a null PageData.", pg-1),
								string.Format("ScaleRects({0}):", mode), MessageBoxButtons.OK, MessageBoxIcon.Error);
							return false;
						}
						pageH = page.pageH; pageW = page.pageW;
						// FullWidth and FullPage use only the page size, so they skip these
						// lookups. Resize skips psf because it builds dpi from the panel size.
						if (mode == "ZoomIn" || mode == "ZoomOut" || mode == "ZoomReset" || mode == "Resize")
						{	if (mode != "Resize")
							{	psf = pa.GetPageScale((int)(pg)-1);
								if (psf == null)
								{	MessageBox.Show(string.Format("pa.GetPageScale({0}) has returned a null ScaleField.", pg-1),
										string.Format("ScaleRects({0}):", mode), MessageBoxButtons.OK, MessageBoxIcon.Error);
									return false;
								}
							}
							bmd = pa.GetPgBMapData((int)(pg)-1);
							if (bmd == null)
							{	MessageBox.Show(string.Format("pa.GetPgBMapData({0}) has returned a null PgBMapData.", pg-1),
									string.Format("ScaleRects({0}):", mode), MessageBoxButtons.OK, MessageBoxIcon.Error);
								return false;
							}
						}
					}

					switch (mode)
					{                           //************************************
						case "OpenFile":		// Entering only dimensions...
							pageH = CSTFP.GetPageHeight(hPdf, pg);
							pageW = CSTFP.GetPageWidth (hPdf, pg);
                            int nRotate = CSTFP.GetPageRotation(hPdf, pg);
							pa.SetPageData((int)(pg) - 1, pageH, pageW, nRotate);			// Get openfile dims into pa...
                            // Decide how to fit a full page in panel space available.....
                            if (nRotate == 90 || nRotate == 270 || pageW > pageH)
                            {
                                pgBmapH = panel.Width - 2;
                                pgBmapW = pgBmapH / pageH * pageW;
                                pgBmapDpi = 72 * (pgBmapH / pageH);
                            }
                            else
                            {
                                // Portrait pages fill the panel width less 2 pixels for the
                                // border. If the height then overflows, the width is reduced by
                                // the scroll bar width so a vertical scroll bar does not force a
                                // horizontal one.
                                pgBmapW = panel.Width - 2;					// For initial view, keep bmp.width == panel`width....
                                pgBmapH = pgBmapW / pageW * pageH;			// ...and height proportional to the PDF page....
                                if (pgBmapH > panel.Height - 2)                      // if the resulting height is too tall then reduce the width to allow space for the vertical scroll
                                {
                                    pgBmapW = panel.Width - (2 + _vertScrollW);
                                    pgBmapH = pgBmapW / pageW * pageH;
                                }
                                // At 72 dpi one PDF point is one pixel, so the dpi is 72 times the
                                // pixel-to-point ratio. For example, 600 pixels over a 612 point
                                // width gives about 70.6.
                                pgBmapDpi = 72 * (pgBmapW / pageW);
                            }

                            // if we're not using a real wide window, we might be showing a page sideways....
                            CheckFullWidthPage(ref pgBmapW, ref pgBmapH, ref pgBmapDpi, pageW, pageH);
                            break;

                        //************************************
                            case "FullWidth":
                                initZoomReset = true;
                                pgBmapW = panel.Width - 2;                  // set bitmap width to full width minus 2 for the border
                                pgBmapH = pgBmapW / pageW * pageH;
                                // The check is on height, but the shrink is by the vertical scroll
                                // bar width, because a taller page needs a vertical bar.
                                if (pgBmapH > panel.Height - 2)                      // if the resulting width is too wide then reduce the width to allow space for the horizontal scroll
                                {
                                    pgBmapW = panel.Width - (2 + _vertScrollW);
                                    pgBmapH = pgBmapW / pageW * pageH;
                                }
                                // pgBmap dpi when pictureBox width = pdfW is chosen so PdfBitmap width exactly matches PdfPage width in CSTFPDF.ConvertPageToBitmap()
                                // as mupdf outputs an emf at 72 dpi....
                                // so set pdfDpi used to adjust both to 72.0...
                                pgBmapDpi = 72 * (pgBmapW / pageW);

                                // we may not have a full width window, so we need to check for that
                                CheckFullWidthPage (ref pgBmapW, ref pgBmapH, ref pgBmapDpi, pageW, pageH);
                                break;

                        //************************************
                            case "FullPage":
                                initZoomReset = true;
                                pgBmapH = panel.Height - 2;                  // set bitmap width to full width minus 2 for the border
                                pgBmapW = pgBmapH / pageH * pageW;
                                // The page fills the panel height. If the width then overflows, a
                                // horizontal scroll bar will appear, so the height is reduced by
                                // its thickness.
                                if (pgBmapW > panel.Width - 2)                      // if the resulting width is too wide then reduce the width to allow space for the horizontal scroll
                                {
                                    pgBmapH = panel.Height - (2 + _horScrollH);
                                    pgBmapW = pgBmapH / pageH * pageW;
                                }
                                // pgBmap dpi when pictureBox width = pdfW is chosen so PdfBitmap width exactly matches PdfPage width in CSTFPDF.ConvertPageToBitmap()
                                // as mupdf outputs an emf at 72 dpi....
                                // so set pdfDpi used to adjust both to 72.0...
                                pgBmapDpi = 72 * (pgBmapH / pageH);

                                // we may not have a full width window, so we need to check for that
                                CheckFullWidthPage (ref pgBmapW, ref pgBmapH, ref pgBmapDpi, pageW, pageH);
                                break;

                        //************************************
						    case "ZoomOut":
							    zoomDelta = 0;
                                boundsCheck = false;
								pa.GetPgZoomDataRef((int)(pg)-1, ref zd);
								if (zd == null)
								{	MessageBox.Show(string.Format("pa.GetPgZoomDataRef({0}, ref zd) has returned a null PgZoomData\n\n" +
									"Page will not be Zoomed Out.", pg-1), "ScaleRects(ZoomOut)", MessageBoxButtons.OK, MessageBoxIcon.Error);
									continue;
								}
                                // 08-21-19 also adjusted multiplier to use zoomOutVal variable...
                                // ZoomOut2 check to zoom out from FullWith/FullPage...
                                if (zd.curDpiAutoDelta)
                                    continue;

								// Still in zoom in mode....
								if (bmd.pgBmapH > panel.Height - 2) zoomDelta = 10;
								if (bmd.pgBmapW > panel.Width - 2) zoomDelta++;
								if (zoomDelta <= 0)
									continue;

								switch (zoomDelta) {
							    	case 1:				// Horizontal case....
										pgBmapW = bmd.pgBmapW * zoomOutVal;	// Change the displayed size of the picturebox....
										// While the shrunk width still overflows, the page scales
										// by zoomOutVal. Otherwise the width snaps to the panel,
										// so zoom out never makes the page narrower than the panel
										// here.
										if (pgBmapW > panel.Width - 2) {
											pgBmapH = bmd.pgBmapH * zoomOutVal;
											pgBmapDpi = psf.dpi * zoomOutVal;
										}
										else {										// Need to set to go back to startup dpi....
											pgBmapW = panel.Width - 2;				// For initial view, keep bmp.width == panel`width....
											pgBmapH = pgBmapW / pageW * pageH; // ...and height proportional to the PDF page....
											pgBmapDpi = 72 * (pgBmapW / pageW);
                                            boundsCheck = true;
										}
								  		break;
									case 10:			// Veriticle case....
										pgBmapH = bmd.pgBmapH * zoomOutVal;	// Change the displayed size of the picturebox....
										if (pgBmapH > panel.Height - 2) {
											pgBmapW = bmd.pgBmapW * zoomOutVal;
											pgBmapDpi = psf.dpi * zoomOutVal;
										}
										else {										// Need to set to go back to startup dpi....
											pgBmapH = panel.Height - 2;				// For initial view, keep bmp.width == panel`width....
											pgBmapW = pgBmapH / pageH * pageW; // ...and width proportional to the PDF page....
											pgBmapDpi = 72 * (pgBmapH / pageH);
                                            boundsCheck = true;
										}
							            break;
									// Both axes are shrunk and checked again. Only if neither
									// overflows does CheckFullWidthPage snap the page to fit,
									// which may set the full view flags.
									case 11:			// Both dimensions would fit if not zoomed in, so start zoom from base dpi...
										zoomDelta = 0;
										pgBmapH = bmd.pgBmapH * zoomOutVal;
										pgBmapW = bmd.pgBmapW * zoomOutVal;
										if (pgBmapH > panel.Height - 2) zoomDelta = 10;
										if (pgBmapW > panel.Width - 2) zoomDelta++;
										if (zoomDelta > 0)
											pgBmapDpi = psf.dpi * zoomOutVal;
                                        else if (CheckFullWidthPage(ref pgBmapW, ref pgBmapH, ref pgBmapDpi, pageW, pageH))
                                                boundsCheck = true;                             // check if resulting page still needs boundsCheck...
										break;
								}
                                // The full view flags are set only once the count has reached zero
                                // or below. After this the page ignores further zoom outs until it
                                // is zoomed in again.
                                if (boundsCheck && zd.zoomCnt < 1) {
                                    // only do this if we've zoomed out past the zoom in point into FullWidth or FullPage display.
                                    zd.curDpiAutoDelta = true;
                                    zd.mstrDpiAutoDelta = true;
                                }

								// The count goes down even on the step that snapped back to full
								// view, so a negative count means zoomed out past the saved start
								// size.
								zd.zoomCnt--;
								if (curPage == pg)				// Only ever return true to indicate a change to a visible page...
									curPageZoomDelta = true;	
								break;

							case "ZoomIn":
								totZoomDelta = 0;
								pa.GetPgZoomDataRef((int)(pg)-1, ref zd);
								if (zd == null)
								{	MessageBox.Show(string.Format("pa.GetPgZoomDataRef({0}, ref zd) has returned a null PgZoomData\n\n" +
									"Page will not be Zoomed In.", pg-1), "ScaleRects(ZoomIn)", MessageBoxButtons.OK, MessageBoxIcon.Error);
									continue;
								}

								 // Adjust for crossover from zoomOut.....
								if (zd.zoomCnt < 0) {
									if (zd.zoomCnt < -1) {
										totZoomDelta = 1;
										zd.curDpiAutoDelta = false;
									}
									else if (zd.mstrDpiAutoDelta) {
										totZoomDelta = 2;
										zd.mstrDpiAutoDelta = false;
										zd.curDpiAutoDelta = false;
									}
									else
										totZoomDelta = 1;
								}
								else if (zd.zoomCnt < zoomCntMax)
									totZoomDelta = 1;
								
								if (totZoomDelta <= 0)
									continue;

								// A normal step scales the current size. Case 2 restores the size
								// and dpi saved by SetZoomResets.
								if (totZoomDelta == 1) {
									pgBmapH = bmd.pgBmapH * zoomInVal;	// Change the displayed size of the picturebox....
									pgBmapW = bmd.pgBmapW * zoomInVal;
									pgBmapDpi = psf.dpi * zoomInVal;
								}
								else {						// Need to set to go back to startup dpi....
									pgBmapH = zd.pgBmapH;				
									pgBmapW = zd.pgBmapW;
									pgBmapDpi = zd.dpi;
								}										
								zd.zoomCnt++;				// Go maximum limit of zoomCntMax to zoom in....
								if (curPage == pg)			// Only ever return true to indicate a change to a visible page...
									curPageZoomDelta = true;
								break;

							//************************************
							case "ZoomReset":
								pa.GetPgZoomDataRef((int)(pg)-1, ref zd);
								if (zd == null)
								{	MessageBox.Show(string.Format("pa.GetPgZoomDataRef({0}, ref zd) has returned a null PgZoomData\n\n" +
									"Aborting Zoom Reset for this Page.", pg-1), "ScaleRects(ZoomReset)", MessageBoxButtons.OK, MessageBoxIcon.Error);
									continue;
								}
								pgBmapH = zd.pgBmapH;				
								pgBmapW = zd.pgBmapW;
								pgBmapDpi = zd.dpi;
								zd.zoomCnt = 0;
								zd.mstrDpiAutoDelta = false;
								zd.curDpiAutoDelta = false;
								break;

							//************************************
                                // 0911-14 Added to adjust dpi to new size if window is selected smaller....
							case "Resize":
                                // Resize only grows the page. If the new panel is larger on both
                                // axes, the page is fitted to the axis with less spare room.
                                // Otherwise the loop continues and keeps the current scale and
                                // field boxes.
                                cr = panel.Width - 2 - bmd.pgBmapW;
                                if (panel.Width - 2 > bmd.pgBmapW)                  // Setting width first...
                                {
                                    if (panel.Height - 2 > bmd.pgBmapH)            // ...then height...
                                    {
                                        double ch = panel.Height - 2 - bmd.pgBmapH;
                                        // Let thumbnail size based on smallest remainder of window space:
                                        if (cr < ch)	
                                        {
                                            pgBmapW = panel.Width - 2;
                                            pgBmapH = pgBmapW / pageW * pageH;
                                            pgBmapDpi = 72 * (pgBmapW / pageW);
                                        }
                                        else
                                        {
                                            pgBmapH = panel.Height - 2;
                                            pgBmapW = pgBmapH / pageH * pageW;
                                            pgBmapDpi = 72 * (pgBmapH / pageH);
                                        }
                                        initZoomReset = true;					// Immediately go back to base dpi so we can adjust...

                                        if (curPage == pg)							// Only ever return true to indicate a change to a visible page...
                                            curPageZoomDelta = true;
                                        break;
                                    }
                                }
                                continue;

							default:
								break;
						}

					// The new bitmap size and scale are always saved before field boxes are
					// rebuilt, so ShowPage must render with the same dpi. If a mode keeps the old
					// values, they are written again unchanged.
					pa.SetPgBMapData((int)(pg)-1, pgBmapH, pgBmapW);
					pa.GetFieldArrayRef((int)(pg)-1, ref fieldArrayREF);
					if (fieldArrayREF == null)
						pa.SetPageScale((int)(pg)-1, pgBmapDpi, 0, 0);
					else
					{	fxScale = pgBmapW / pageW;
						fyScale = pgBmapH / pageH;
						pa.SetPageScale((int)(pg)-1, pgBmapDpi, fxScale, fyScale);
						for (int i = 0; i < fieldArrayREF.Count; i++)
						{	Field f = fieldArrayREF[i];
							float fx = (float)(f.bbox.left * fxScale);
							// PDF y runs upward from the bottom, and screen y downward. The top in
							// pixels is (pageH - bbox.top) * yScale. For example, on a 792 point
							// page, top 700 at scale 1 gives y 92.
							float fy = (float)((pageH - f.bbox.bottom - (f.bbox.top - f.bbox.bottom)) * fyScale);
							float fw = (float)(((double)f.bbox.right - (double)f.bbox.left) * fxScale);
							float fh = (float)(((double)f.bbox.top - (double)f.bbox.bottom) * fyScale);
							f.sbox = new RectangleF(fx, fy, fw, fh);
						}
					}
                }
			}
			catch(Exception e)
			{	fRet = false;
				MessageBox.Show(e.ToString(), "ScaleRects():", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{   if (mode == "OpenFile")
                {   if (fRet)
                        initZoomReset = true; 
                }
			}
			return fRet;
		}
        // 08-24-19 added CheckFullWidthPage() as part of zoom out to restore startup view of page in FullWidth or FullPage mode
        // changed pageW, and pageH to doubles from int for compatibility with stf page definitions....
        public bool CheckFullWidthPage(ref double pgBmapW, ref double pgBmapH, ref double dpi, double stfPageW, double stfPageH) {
            double cr, ch;
            bool bRet = false;

            if (panel.Width - 2 > pgBmapW) {        // Setting width first...
                cr = panel.Width - 2 - pgBmapW;
                if (panel.Height - 2 > pgBmapH) {   // ...then height...                   
                    ch = panel.Height - 2 - pgBmapH;
                    if (cr < ch) {                  // Let thumbnail size based on smallest remainder of window space:
                        pgBmapW = panel.Width - 2;
                        pgBmapH = pgBmapW / stfPageW * stfPageH;
                        dpi = 72 * (pgBmapW / stfPageW);
                    }
                    else {
                        pgBmapH = panel.Height - 2;
                        pgBmapW = pgBmapH / stfPageH * stfPageW;
                        dpi = 72 * (pgBmapH / stfPageH);
                    }
                    bRet = true;
                }
            }
            return bRet;
        }
		// Checks to see if picture box is smaller than panel, if so centers it in the panel...
		public void CenterPicPanel()
		{
			System.Drawing.Point pt = new System.Drawing.Point(0, 0);
			
            if (resetScrollBars)
			{	panel.VerticalScroll.Value = 0;	panel.VerticalScroll.Value = 0;
				panel.HorizontalScroll.Value = 0; panel.HorizontalScroll.Value = 0;			
			}
			else
                pt = pictureBox.Location;		// start from where we scrolled it currently to...

            int panelH, panelW;
			// The space left by a scroll bar is subtracted when the other axis overflows. bMap
			// must be non-null here, or this throws.
			panelH =   (bMap.Width > panel.Width - 2)  ? (panel.Height - (2 + this._horScrollH)) : (panel.Height - 2);
			panelW =   (bMap.Height > panel.Height - 2) ? (panel.Width - (2 + this._vertScrollW)) : (panel.Width - 2);
			// Only an axis smaller than the panel is centred. An axis that overflows keeps 0, or
			// its scrolled position when resetScrollBars is false.
			if (panelH > bMap.Height)
                pt.Y = (int)((float)(panelH - bMap.Height) / 2);
			if (panelW > bMap.Width)
                pt.X = (int)((float)(panelW - bMap.Width) / 2);

			pictureBox.Location = pt;
		}

		/// <summary>
		/// The disposed bitmaps are not set to null. ShowPage must be called with newBase true
		/// before it uses _bMapBase again.
		/// </summary>
		public void ClearBmaps()
		{
            if (pictureBox.Image != null)
            {
                pictureBox.Image.Dispose();
                pictureBox.Image = null;
                // Shrinks the box so a stale size does not keep scroll bars showing after the
                // image is cleared.
                pictureBox.Size = new Size(5, 5);
            }
			if (bMap != null)
				bMap.Dispose();
			if (_bMapBase != null)
				_bMapBase.Dispose();
		}

		// Init Zoom control values on open file...
		public void SetZoomResets(ref Pdf pdf, ref PageArray pa)
		{
			int pg;
			PageScale psf = null;
			PgBMapData bmd = null;

            // This keeps the upper left corner of the PDF longest axis on screen
            // just after the PDF is opened so PDF will fit within the panel space as screen
            // space as is....
            // Fills in zoom defaults for each page and restores the startup screen space dimensions
            // so the zoomed PDF still reflects the same size part of the PDF fromthe upper left
            // corner, except when we're zooming back in from after zooming out.
            for (pg = 0; pg <= numPages-1; pg++)
			{	psf = pa.GetPageScale(pg);
				if (psf == null)
				{	MessageBox.Show(string.Format("pa.GetPageScale({0}) has returned a null ScaleField.", pg),
					"SetZoomResets()", MessageBoxButtons.OK, MessageBoxIcon.Error);
					continue;
				}
				bmd = pa.GetPgBMapData(pg);
				if (bmd == null)
				{	MessageBox.Show(string.Format("pa.GetPgBMapData({0}) has returned a null PgBMapData.", pg),
					"SetZoomResets()", MessageBoxButtons.OK, MessageBoxIcon.Error);
					continue;
				}
				pa.SetPgZoomData(pg, psf.dpi, bmd.pgBmapH, bmd.pgBmapW);			
			}
			initZoomReset = false;
		}
    
    }
}
