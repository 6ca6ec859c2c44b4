using System.Collections.Generic;
using System.Linq;

namespace STFXmlParser
{
    /// <summary>
    /// The form's pages in PDF page order, each with its boxes and its display data. Pages are
    /// 0-based here; the page lists that GetBoxedPageList gives are 1-based page numbers.
    /// </summary>
    public class PageArray
    {
        private class Page
        {
            public List<Field> fields;
            public PageData pageData;
            public PageScale pageScale;
            public PgBMapData bmapData;
            public PgZoomData zoomData;
        }

        private List<Page> pages = new List<Page>();

        public int Length()
        {
            return pages.Count;
        }

        // Adds a page with the given boxes (null for none) after the last one.
        internal void AddPage(List<Field> fields)
        {
            pages.Add(new Page { fields = (fields != null && fields.Count > 0) ? fields : null });
        }

        private Page GetPage(int page)
        {
            return (page >= 0 && page < pages.Count) ? pages[page] : null;
        }

        // The PDF may have more pages than doc.xml lists; those are added without boxes.
        private Page SetPage(int page)
        {
            while (pages.Count <= page)
                AddPage(null);
            return pages[page];
        }

        public void GetFieldArrayRef(int page, ref List<Field> fields)
        {
            Page p = GetPage(page);
            fields = (p == null) ? null : p.fields;
        }

        public PageData GetPageData(int page)
        {
            Page p = GetPage(page);
            return (p == null) ? null : p.pageData;
        }

        public void SetPageData(int page, double pageH, double pageW, int rotation)
        {
            SetPage(page).pageData = new PageData { pageH = pageH, pageW = pageW, rotation = rotation };
        }

        public PageScale GetPageScale(int page)
        {
            Page p = GetPage(page);
            return (p == null) ? null : p.pageScale;
        }

        public void SetPageScale(int page, double dpi, double xScale, double yScale)
        {
            SetPage(page).pageScale = new PageScale { dpi = dpi, xScale = xScale, yScale = yScale };
        }

        public PgBMapData GetPgBMapData(int page)
        {
            Page p = GetPage(page);
            return (p == null) ? null : p.bmapData;
        }

        public void SetPgBMapData(int page, double pgBmapH, double pgBmapW)
        {
            SetPage(page).bmapData = new PgBMapData { pgBmapH = pgBmapH, pgBmapW = pgBmapW };
        }

        public void GetPgZoomDataRef(int page, ref PgZoomData zd)
        {
            Page p = GetPage(page);
            zd = (p == null) ? null : p.zoomData;
        }

        // Sets the page's size and dpi to zoom back to, as its new baseline: the zoom count is 0
        // and the auto-delta flags are off, as after a zoom reset.
        public void SetPgZoomData(int page, double dpi, double pgBmapH, double pgBmapW)
        {
            SetPage(page).zoomData = new PgZoomData { dpi = dpi, pgBmapH = pgBmapH, pgBmapW = pgBmapW };
        }

        // Every box name of the form.
        public List<string> GetDocBoxList()
        {
            return pages.Where(p => p.fields != null).SelectMany(p => p.fields).Select(f => f.ref_name).ToList();
        }

        /// <summary>
        /// The page numbers, from 1, of the pages that hold a box of the kind that mode names:
        /// "boxedpages" any box, "checkbox" a checkbox, or a barcode kind ("code39", "int2of5",
        /// "pdf417", "qrcode"). Any other mode gives an empty list.
        /// </summary>
        public List<uint> GetBoxedPageList(string mode)
        {
            List<uint> list = new List<uint>();
            for (int i = 0; i < pages.Count; i++)
            {
                if (pages[i].fields != null && pages[i].fields.Any(f => IsOfMode(f, mode)))
                    list.Add((uint)i + 1);
            }
            return list;
        }

        public int GetBoxedPageListCount(string mode)
        {
            return GetBoxedPageList(mode).Count;
        }

        private static bool IsOfMode(Field f, string mode)
        {
            switch (mode)
            {
                case "boxedpages":
                    return true;
                case "checkbox":
                    return f is TextField && ((TextField)f).checkbox;
                default:
                    return f is BarcodeField && ((BarcodeField)f).kind.ToString() == mode;
            }
        }
    }
}
