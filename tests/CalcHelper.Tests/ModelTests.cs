using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CTNet;
using Ionic.Zip;
using PdfDocument;
using Selections;
using STFXmlParser;
using Xunit;

namespace CalcHelper.Tests
{
    // The page model, the script path check, the box order, the script's control types and the
    // box selections, without the main window. Each test gets its own temp folder.
    public class ModelTests : IDisposable
    {
        private static readonly string Samples = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "samples");
        private readonly string dir = Path.Combine(Path.GetTempPath(), "calchelper-model-" + Guid.NewGuid().ToString("N"));

        public ModelTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private static PageArray Pages()
        {
            PageArray pa = new PageArray();
            using (ZipFile zip = ZipFile.Read(Path.Combine(Samples, "ABCD1234.zip")))
            using (MemoryStream ms = new MemoryStream())
            {
                zip["doc.xml"].Extract(ms);
                Assert.True(new XmlParser(ref pa, ms.ToArray()).Parse());
            }
            return pa;
        }

        // In the sample, box<p>_<n> is field n-1 of page p-1.
        private static Field Box(PageArray pa, string box)
        {
            List<Field> fields = null;
            pa.GetFieldArrayRef(Pg(box), ref fields);
            return fields.Single(f => f.ref_name == box);
        }

        private static int Pg(string box) { return int.Parse(box.Substring(3, box.IndexOf('_') - 3)) - 1; }

        private static int Idx(string box) { return int.Parse(box.Substring(box.IndexOf('_') + 1)) - 1; }

        private static Pdf NewPdf(uint page)
        {
            Panel panel = new Panel();
            PictureBox pictureBox = new PictureBox();
            return new Pdf("pdf", ref panel, ref pictureBox) { curPage = page };
        }

        #region ----- doc.xml page model -----

        [Fact]
        public void ParseReadsThePagesAndTheFieldKinds()
        {
            PageArray pa = Pages();
            List<Field> fields = new List<Field>();
            pa.GetFieldArrayRef(1, ref fields);

            Assert.Equal(3, pa.Length());
            Assert.Null(fields);
            Assert.True(((TextField)Box(pa, "box1_9")).checkbox);
            Assert.Equal(BarcodeField.barcodeKind.code39, ((BarcodeField)Box(pa, "box1_11")).kind);
            Assert.Equal("90", ((CidField)Box(pa, "box3_8")).rotation);
            BBox b = Box(pa, "box1_1").bbox;
            Assert.Equal(new[] { 230f, 684f, 540f, 700f }, new[] { b.left, b.bottom, b.right, b.top });
        }

        [Theory]
        [InlineData("not xml")]
        [InlineData("<document><page><field type=\"radio\" ref_name=\"box1_1\" left=\"1\" bottom=\"1\" right=\"2\" top=\"2\"/></page></document>")]
        [InlineData("<document><page><field type=\"text\" ref_name=\"box1_1\" left=\"1\" bottom=\"1\" right=\"2\"/></page></document>")]
        public void ParseFailsOnXmlItCannotReadAndAddsNoPage(string xml)
        {
            PageArray pa = new PageArray();

            Assert.False(new XmlParser(ref pa, Encoding.UTF8.GetBytes(xml)).Parse());
            Assert.Equal(0, pa.Length());
        }

        [Theory]
        [InlineData("boxedpages", new uint[] { 1, 3 })]
        [InlineData("int2of5", new uint[] { 3 })]
        public void BoxedPageListGivesThePagesHoldingTheModesBoxes(string mode, uint[] pages)
        {
            Assert.Equal(pages, Pages().GetBoxedPageList(mode));
        }

        [Fact]
        public void CheckboxModeSkipsPagesWithOnlyPlainTextBoxes()
        {
            PageArray pa = Pages();
            ((TextField)Box(pa, "box3_6")).checkbox = false;
            Assert.Equal(new uint[] { 1 }, pa.GetBoxedPageList("checkbox"));
        }

        [Fact]
        public void GetForAPageThatIsNotThereGivesNull()
        {
            PageArray pa = Pages();
            List<Field> fields = new List<Field>();
            PgZoomData zd = new PgZoomData();
            pa.GetFieldArrayRef(3, ref fields);
            pa.GetPgZoomDataRef(-1, ref zd);

            Assert.Null(fields);
            Assert.Null(zd);
            Assert.Null(pa.GetPageData(3));
            Assert.Null(pa.GetPageScale(3));
        }

        [Fact]
        public void SetPgZoomDataStartsAFreshZoomStateAndAddsMissingPages()
        {
            PageArray pa = Pages();
            PgZoomData zd = null;
            pa.SetPgZoomData(4, 96, 1100, 850);
            pa.GetPgZoomDataRef(4, ref zd);
            zd.zoomCnt = 2;
            zd.curDpiAutoDelta = true;

            pa.SetPgZoomData(4, 120, 1375, 1062);
            pa.GetPgZoomDataRef(4, ref zd);

            Assert.Equal(5, pa.Length());
            Assert.Equal(new[] { 120.0, 0 }, new[] { zd.dpi, zd.zoomCnt });
            Assert.False(zd.curDpiAutoDelta);
        }

        #endregion

        #region ----- script path check -----

        [Theory]
        [InlineData("abcd1234.js", true, true, verifyFile.fileOk)]
        [InlineData("notaform.js", true, true, verifyFile.notDocFile)]
        [InlineData("abcd1234.js", false, true, verifyFile.noPortFile)]
        [InlineData("abcd1234.js", true, false, verifyFile.noZipFile)]
        [InlineData("", true, true, verifyFile.nullEmptyPath)]
        public void VerifyFileInfoChecksTheScriptsFolder(string name, bool portFile, bool zip, verifyFile result)
        {
            File.Copy(Path.Combine(Samples, "abcd1234.js"), Path.Combine(dir, "abcd1234.js"));
            if (zip)
                File.Copy(Path.Combine(Samples, "ABCD1234.zip"), Path.Combine(dir, "ABCD1234.zip"));
            if (portFile)
                File.WriteAllText(Path.Combine(dir, ".calctools"), "50000");
            VSCFileInfo info = new VSCFileInfo();

            info.VerifyFileInfo(name == "" ? "" : Path.Combine(dir, name), true);

            Assert.Equal(result, info.verifyResult);
            if (result == verifyFile.fileOk)
                Assert.Equal(Path.Combine(dir, "ABCD1234.zip"), info.zipFileTmp);
        }

        #endregion

        [Fact]
        public void BoxCompareOrdersByPageThenRowAsNumbers()
        {
            List<string> boxes = new List<string> { "box12_10", "box12_3", "box2_10", "box2_9" };
            boxes.Sort(new Form1.BoxCompare());
            Assert.Equal(new[] { "box2_9", "box2_10", "box12_3", "box12_10" }, boxes);
        }

        #region ----- script control types -----

        private DocFile LoadScript(PageArray pa, Pdf pdf)
        {
            string script = Path.Combine(dir, "abcd1234.js");
            File.Copy(Path.Combine(Samples, "abcd1234.js"), script);
            DocFile doc = new DocFile(Path.Combine(Samples, "ABCD1234.zip"), script);
            doc.docBoxList = pa.GetDocBoxList();
            PageArray pa2 = null;
            Pdf pdf2 = null;
            Assert.True(doc.ProcessJSFile(false, ref pa, ref pdf, ref pa2, ref pdf2));
            return doc;
        }

        [Theory]
        [InlineData("box1_9", 0)]
        [InlineData("box1_6", 1)]
        [InlineData("box1_1", 2)]
        [InlineData("box1_7", 3)]
        [InlineData("box1_3", -1)]
        public void ProcessJSFileGivesEachSectionItsCtrlType(string box, int ctrlType)
        {
            PageArray pa = Pages();
            LoadScript(pa, NewPdf(1));
            Assert.Equal(ctrlType, Box(pa, box).ctrlType);
        }

        [Fact]
        public void ProcessJSFileListsOrphansFunctionsAndMarkers()
        {
            DocFile doc = LoadScript(Pages(), NewPdf(1));

            Assert.Equal(new[] { "box1_99" }, doc.orphanBoxes);
            Assert.Equal(3, doc.docFunctions.Count);
            Assert.Equal(new[] { "// Global Variables", "// End Dataflow", "// Form Calcs", "// 1D Barcodes" }, doc.comMarkers);
        }

        [Theory]
        [InlineData(1u, false)]
        [InlineData(3u, true)]
        public void RefreshAppliesOnlyTheChangesAndRedrawsTheirPage(uint shown, bool refresh)
        {
            PageArray pa = Pages(), pa2 = null;
            Pdf pdf = NewPdf(1), pdf2 = null;
            DocFile doc = LoadScript(pa, pdf);
            // box3_4 moves from the calculations to calc_controlled, and box3_3 is now calculated.
            File.WriteAllText(doc.vscFile, File.ReadAllText(doc.vscFile).Replace("box3_4 = addAmounts(box3_2, box3_3);", "")
                .Replace("'box3_5']", "'box3_5', 'box3_4']") + "\nbox3_3 = 1;\n");
            pdf.curPage = shown;
            pdf.refreshPage = false;

            Assert.True(doc.ProcessJSFile(true, ref pa, ref pdf, ref pa2, ref pdf2));
            Assert.Equal(new[] { 1, 3, 3 }, new[] { Box(pa, "box3_4").ctrlType, Box(pa, "box3_3").ctrlType, Box(pa, "box1_7").ctrlType });
            Assert.Equal(refresh, pdf.refreshPage);
        }

        [Fact]
        public void ChkBoxCtrlSetsMovesTheControlToTheNewBoxes()
        {
            PageArray pa = Pages(), pa2 = null;
            Pdf pdf = NewPdf(1), pdf2 = null;
            DocFile doc = LoadScript(pa, pdf);

            Assert.True(doc.ProcessChkBoxCtrlSets("box1_10", ref pa, ref pdf, ref pa2, ref pdf2));
            Assert.Equal(new[] { 0, -1, -1 }, new[] { Box(pa, "box1_10").ctrlType, Box(pa, "box1_9").ctrlType, Box(pa, "box3_6").ctrlType });
        }

        #endregion

        #region ----- box selections -----

        // Pane 1 shows page 1 and pane 2 page 3.
        private PageArray pa1 = Pages(), pa2 = Pages();
        private Pdf pdf1 = NewPdf(1), pdf2 = NewPdf(3);
        private BoxSelections bs = new BoxSelections();

        private bool[] Flags(string box, Func<Field, bool> flag)
        {
            return new[] { flag(Box(pa1, box)), flag(Box(pa2, box)) };
        }

        private void SelectLeft(string box)
        {
            List<LeftBoxSel> sels = new List<LeftBoxSel> { new LeftBoxSel(box, Pg(box), Idx(box)) };
            Assert.True(bs.ProcessLeftBoxSel(ref sels, ref pdf1, ref pa1, ref pdf2, ref pa2));
        }

        private bool SelectCalc(string box)
        {
            return bs.ProcessRightCalcBoxSel(new RightCalcBoxSel(box, Pg(box), Idx(box)), ref pdf1, ref pa1, ref pdf2, ref pa2);
        }

        private bool SelectCtrl(string box, DocFile doc)
        {
            return bs.ProcessRightCtrlBoxSel(new RightCtrlBoxSel(box, Pg(box), Idx(box), 0), ref pdf1, ref pa1, ref pdf2, ref pa2, ref doc);
        }

        [Fact]
        public void LeftSelMarksBothPanesAndRefreshesOnlyThePaneShowingIt()
        {
            SelectLeft("box1_3");

            Assert.Equal(new[] { true, true }, Flags("box1_3", f => f.leftBoxSel));
            Assert.Equal(new[] { true, false }, new[] { pdf1.refreshPage, pdf2.refreshPage });
        }

        [Fact]
        public void ResetLeftSelUnselectsInBothPanesAndTellsTheToolBelt()
        {
            List<string> raised = null;
            EventHandler<BoxUnSelArgs> handler = (s, e) => { if (s == bs) raised = e.boxes; };
            SelectLeft("box1_3");
            bs.toolBeltOpWaitBoxes.AddRange(new[] { "box1_3", "box1_4" });
            bs.unselLeftBoxes.Add("box1_3");
            BoxSelections.BoxUnSelEvent += handler;
            try
            {
                bs.ResetSelections(boxSelTypes.leftSel, ref pa1, ref pdf1, ref pa2, ref pdf2);
            }
            finally
            {
                BoxSelections.BoxUnSelEvent -= handler;
            }

            Assert.Equal(new[] { false, false }, Flags("box1_3", f => f.leftBoxSel));
            Assert.Equal(new[] { "box1_4" }, bs.toolBeltOpWaitBoxes);
            Assert.Equal(new[] { "box1_3" }, raised);
        }

        [Fact]
        public void RightCalcSelKeepsOneBoxAndTheSameBoxAgainUnselectsIt()
        {
            Assert.True(SelectCalc("box1_3"));
            bs.toVscode = false;
            Assert.True(SelectCalc("box1_4"));
            Assert.True(bs.toVscode);
            Assert.Equal(new[] { false, false }, Flags("box1_3", f => f.rightCalcBoxSel));
            Assert.Equal(new[] { true, true }, Flags("box1_4", f => f.rightCalcBoxSel && f.isCalculated));

            bs.toVscode = false;
            Assert.True(SelectCalc("box1_4"));
            Assert.False(bs.toVscode);
            Assert.Equal(new[] { false, false }, Flags("box1_4", f => f.rightCalcBoxSel || f.isCalculated));
            Assert.True(SelectCalc("box1_4") && Box(pa1, "box1_4").rightCalcBoxSel);
        }

        [Fact]
        public void RightCtrlSelReplacesTheOldAndTheSameAgainUnselects()
        {
            DocFile doc = new DocFile(null, null);

            Assert.True(SelectCtrl("box1_9", doc));
            Assert.True(SelectCtrl("box1_6", doc));
            Assert.Equal(new[] { false, false }, Flags("box1_9", f => f.rightCtrlBoxSel));
            Assert.Equal(new[] { true, true }, Flags("box1_6", f => f.rightCtrlBoxSel));

            Assert.False(SelectCtrl("box1_6", doc));
            Assert.Null(bs.rightCtrlBoxSel);
            Assert.Equal(new[] { false, false }, Flags("box1_6", f => f.rightCtrlBoxSel));
        }

        [Fact]
        public void ResetAllSelClearsEveryKind()
        {
            SelectLeft("box1_3");
            SelectCalc("box1_4");
            SelectCtrl("box3_6", new DocFile(null, null));
            bs.toolBeltOpWaitBoxes.Add("box1_3");

            bs.ResetSelections(boxSelTypes.allSel, ref pa1, ref pdf1, ref pa2, ref pdf2);

            foreach (string box in new[] { "box1_3", "box1_4", "box3_6" })
                Assert.Equal(new[] { false, false }, Flags(box, f => f.leftBoxSel || f.rightCalcBoxSel || f.isCalculated || f.rightCtrlBoxSel));
            Assert.Null(bs.rightCtrlBoxSel);
            Assert.Empty(bs.toolBeltOpWaitBoxes);
            // The calculated-box selection is gone too, so the same box selects anew.
            Assert.True(SelectCalc("box1_4"));
            Assert.True(Box(pa1, "box1_4").rightCalcBoxSel);
        }

        #endregion
    }
}
