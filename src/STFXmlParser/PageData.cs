namespace STFXmlParser
{
    // The PDF page's size in points and its rotation in degrees.
    public class PageData
    {
        public double pageH;
        public double pageW;
        public int rotation;
    }

    // The dpi that the page is rendered at and the scale from points to screen pixels.
    public class PageScale
    {
        public double dpi;
        public double xScale;
        public double yScale;
    }

    // The size of the page's bitmap on screen.
    public class PgBMapData
    {
        public double pgBmapH;
        public double pgBmapW;
    }

    // The page's size and dpi to zoom back to, and its zoom state since.
    public class PgZoomData
    {
        public double dpi;
        public double pgBmapH;
        public double pgBmapW;
        public int zoomCnt;
        public bool curDpiAutoDelta;
        public bool mstrDpiAutoDelta;
    }
}
