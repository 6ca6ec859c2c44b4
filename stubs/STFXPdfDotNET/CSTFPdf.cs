// Stand-in for the STFXPdfDotNET PDF rendering library, which cannot be had here. It gives
// Pdf.cs and DocFile.cs the members they call and hands the work to Debian's poppler-utils:
// pdfinfo reads the page count, sizes and rotations, and pdftoppm renders a page to PNG.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace STFXPdfDotNET
{
    /// <summary>
    /// An open PDF: the temp copy of its bytes that the poppler tools read, and the per-page
    /// sizes (crop box, in points, before rotation) and rotations that pdfinfo gave on opening.
    /// </summary>
    public class PdfHandle
    {
        public string pdfPath;
        public List<double> pageWidths = new List<double>();
        public List<double> pageHeights = new List<double>();
        public List<int> pageRotations = new List<int>();
    }

    public class CSTFPdf
    {
        /// <summary>
        /// Writes the PDF bytes to a temp file and reads its page info with pdfinfo. The two
        /// strings (passwords in the library) are not used. Throws with pdfinfo's message when
        /// poppler cannot read the PDF; the temp file is removed first.
        /// </summary>
        public PdfHandle OpenPdfMem(byte[] pdf, string userPassword, string ownerPassword)
        {
            PdfHandle hPdf = new PdfHandle();
            hPdf.pdfPath = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(hPdf.pdfPath, pdf);
                string info = RunTool("pdfinfo", Quote(hPdf.pdfPath));
                int numPages = int.Parse(Regex.Match(info, @"^Pages:\s+(\d+)", RegexOptions.Multiline).Groups[1].Value);

                // With a page range, pdfinfo prints one size line and one rot line per page, e.g.
                // "Page    1 size: 612 x 792 pts (letter)" and "Page    1 rot:  0".
                info = RunTool("pdfinfo", string.Format("-f 1 -l {0} {1}", numPages, Quote(hPdf.pdfPath)));
                foreach (Match m in Regex.Matches(info, @"^Page\s+\d+\s+size:\s+([\d.]+) x ([\d.]+) pts", RegexOptions.Multiline))
                {
                    hPdf.pageWidths.Add(double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture));
                    hPdf.pageHeights.Add(double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture));
                }
                foreach (Match m in Regex.Matches(info, @"^Page\s+\d+\s+rot:\s+(-?\d+)", RegexOptions.Multiline))
                {
                    hPdf.pageRotations.Add(int.Parse(m.Groups[1].Value));
                }
                if (hPdf.pageWidths.Count != numPages || hPdf.pageRotations.Count != numPages)
                    throw new Exception(string.Format("pdfinfo gave page info for {0} of {1} pages.", hPdf.pageWidths.Count, numPages));
            }
            catch
            {
                File.Delete(hPdf.pdfPath);
                throw;
            }
            return hPdf;
        }

        /// <summary>
        /// Removes the temp copy of the PDF.
        /// </summary>
        public void ClosePdf(PdfHandle hPdf)
        {
            File.Delete(hPdf.pdfPath);
        }

        public uint GetPageCount(PdfHandle hPdf)
        {
            return (uint)hPdf.pageWidths.Count;
        }

        /// <summary>
        /// Page width in points of the 1-based page, before its rotation is applied.
        /// </summary>
        public double GetPageWidth(PdfHandle hPdf, uint page)
        {
            return hPdf.pageWidths[(int)page - 1];
        }

        /// <summary>
        /// Page height in points of the 1-based page, before its rotation is applied.
        /// </summary>
        public double GetPageHeight(PdfHandle hPdf, uint page)
        {
            return hPdf.pageHeights[(int)page - 1];
        }

        /// <summary>
        /// Page rotation in degrees (0, 90, 180 or 270) of the 1-based page.
        /// </summary>
        public int GetPageRotation(PdfHandle hPdf, uint page)
        {
            return hPdf.pageRotations[(int)page - 1];
        }

        /// <summary>
        /// Renders the 1-based page with pdftoppm at the given dpi. The pixel size is set with
        /// -scale-to-x and -scale-to-y to the rounded dpi / 72 * points, since -r rounds up and
        /// the callers pick a fractional dpi for an exact width. pdftoppm applies the page
        /// rotation. The three flags are taken for the library's signature and not used.
        /// </summary>
        public Bitmap ConvertPageToBitmap(PdfHandle hPdf, uint page, double dpi, bool grayscale, bool transparent, bool antialias)
        {
            Bitmap bmp;
            int pixW = (int)Math.Round(GetPageWidth(hPdf, page) * dpi / 72);
            int pixH = (int)Math.Round(GetPageHeight(hPdf, page) * dpi / 72);
            string outPrefix = Path.GetTempFileName();
            string pngPath = outPrefix + ".png";
            try
            {
                RunTool("pdftoppm", string.Format("-f {0} -l {0} -cropbox -scale-to-x {1} -scale-to-y {2} -png -singlefile {3} {4}",
                    page, pixW, pixH, Quote(hPdf.pdfPath), Quote(outPrefix)));
                // The PNG is read through a memory stream and copied, so the bitmap keeps no file
                // open and the file can be deleted.
                using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(pngPath)))
                using (Image img = Image.FromStream(ms))
                {
                    bmp = new Bitmap(img);
                }
            }
            finally
            {
                File.Delete(outPrefix);
                File.Delete(pngPath);
            }
            return bmp;
        }

        /// <summary>
        /// Runs a command-line tool and returns its standard output. Throws with its standard
        /// error when it exits with a non-zero code.
        /// </summary>
        private static string RunTool(string fileName, string arguments)
        {
            ProcessStartInfo psi = new ProcessStartInfo(fileName, arguments);
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            using (Process p = Process.Start(psi))
            {
                // Standard error is read on another task so a full pipe on either stream cannot
                // block the tool.
                Task<string> stdErr = p.StandardError.ReadToEndAsync();
                string stdOut = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new Exception(string.Format("{0} {1} failed with exit code {2}:\n{3}", fileName, arguments, p.ExitCode, stdErr.Result));
                return stdOut;
            }
        }

        private static string Quote(string path)
        {
            return "\"" + path + "\"";
        }
    }
}
