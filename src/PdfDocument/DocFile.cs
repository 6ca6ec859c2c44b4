/*
 * Unpacks a form package into a new temporary folder, loads its PDF into memory and parses its XML
 * into a PageArray. It then scans the form's JavaScript file and sorts the box ids it finds into
 * four control categories. Each category's code is written into Field.ctrlType on one page array,
 * or on two when a second display is supplied. ExtractFiles must run first, because it sets
 * pdfFile and xmlFile, which SetPdfBuffer and GetXmlData read, and its folder is the one
 * CleanupFiles later deletes. ProcessJSFile and ProcessChkBoxCtrlSets pass box lists to
 * ProcessBoxCtrl, and after a successful pass they copy the category lists into private state
 * lists, so a later refresh applies only the boxes that were added or dropped. The same scan fills
 * the function, marker and orphan-box lists that SetCodeNavLists copies into BindingLists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ionic.Zip;
using STFXmlParser;
using STFXPdfDotNET;
using CalcHelper;


namespace PdfDocument
{
    /// <summary>
    /// One instance per opened package; the constructor sets only zipFile and vscFile, and pdfFile
    /// and xmlFile stay null until ExtractFiles finds both extracted files.
    /// </summary>
    public class DocFile
    {
        /// <summary>
        /// Temporary extraction folder; ExtractFiles sets it even when extraction fails, and
        /// CleanupFiles resets it to null.
        /// </summary>
        private string _extPath;
        public string zipFile;
        public string pdfFile;
        public string xmlFile;
        public string vscFile;
        /// <summary>
        /// Whole PDF file read by SetPdfBuffer; hPdf is the handle opened over these bytes, and
        /// CleanupFiles closes it.
        /// </summary>
        public byte[] pdfBuffer;
        public PdfHandle hPdf;
        /// <summary>
        /// Category code for boxes listed after getCheckBoxList(); it has no initializer, so it is
        /// 0 unless assigned.
        /// </summary>
        public int chkBoxCtrl;
        public ToolBelt tb;
        /// <summary>
        /// Category codes written into Field.ctrlType; ProcessBoxCtrl writes -1 when it turns a
        /// category off.
        /// </summary>
        public int blueField = 1;
        public int dataflow = 2;
        public int calcs = 3;
        /// <summary>
        /// Box ids the classifier accepts; a box id found in the script but missing from this list
        /// becomes an orphan, so an empty list yields no classified boxes.
        /// </summary>
        public List<string> docBoxList = new List<string>();
        /// <summary>
        /// Snapshots of the four category lists taken after the last fully successful pass; a
        /// refresh diffs against them, and they keep their old contents when any ProcessBoxCtrl
        /// call fails.
        /// </summary>
        private List<string> cbcStateBoxes = new List<string>();
        private List<string> bfcStateBoxes = new List<string>();
        private List<string> dfStateBoxes = new List<string>();
        private List<string> calcStateBoxes = new List<string>();
        /// <summary>
        /// Category lists built by the current scan; ProcessBoxCtrl sorts them in place when they
        /// are passed to it directly.
        /// </summary>
        private List<string> cbcBoxes = new List<string>();
        private List<string> bfcBoxes = new List<string>();
        private List<string> dfBoxes = new List<string>();
        private List<string> calcBoxes = new List<string>();
        /// <summary>
        /// Snapshots that SetCodeNavLists compares against to decide whether a navigation list
        /// needs rebuilding.
        /// </summary>
        public List<string> orphanStateBoxes = new List<string>();
        public List<string> docStateFunctions = new List<string>();
        public List<string> comStateMarkers = new List<string>();
        /// <summary>
        /// Declaration text of the two control arrays found in the script; it is filled only on a
        /// first load, so a refresh does not add duplicates.
        /// </summary>
        public List<string> ctrlArrays = new List<string>();
        /// <summary>
        /// Box ids referenced in the script but not present in docBoxList.
        /// </summary>
        public List<string> orphanBoxes = new List<string>();
        public List<string> docFunctions = new List<string>();
        public List<string> comMarkers = new List<string>();
        /// <summary>
        /// Lists that SetCodeNavLists clears and refills when their source list changes.
        /// </summary>
        public BindingList<string> codeNavOrphanBoxes = new BindingList<string>();
        public BindingList<string> codeNavDocFcns = new BindingList<string>();
        public BindingList<string> codeNavComMarkers = new BindingList<string>();

        /// <summary>
        /// Stores the two paths only; no file is read until ExtractFiles and ProcessJSFile run.
        /// </summary>
        public DocFile(string zip_File, string vsc_File)
        {
            zipFile = zip_File;
            vscFile = vsc_File;
        }

        /// <summary>
        /// Gives access to the same folder with no checks, so assigning it changes the folder that
        /// CleanupFiles will delete.
        /// </summary>
        public string ExtPath
        {
            get
            {
                return _extPath;
            }
            set
            {
                _extPath = value;
            }
        }

        /// <summary>
        /// Rebuilds each of the three navigation lists only when its source list differs from its
        /// snapshot, handling document functions, communication markers and orphan boxes in turn.
        /// </summary>
        public void SetCodeNavLists()
        {
            // Code Navigation Document Script Functions
            List<string> diffe;
            List<string> diffms;
            // Except works as a set difference in both directions, so a reorder or a repeated
            // entry does not count as a change: [a, b] against a snapshot of [b, a, a] gives two
            // empty differences and no rebuild.
            diffe = docFunctions.Except(docStateFunctions).ToList();
            diffms = docStateFunctions.Except(docFunctions).ToList();
            if (diffe.Count > 0 || diffms.Count > 0)
            {
                // Only update the selected code nav list, when a box is selected, if the lists are different.
                if (tb != null)
                {
                    // Selection mode is off while the list is cleared and refilled, and it is
                    // turned back on only when the list is complete; tb may be null, and then only
                    // the lists are updated.
                    tb.CodeNavListSelectMode(ToolBelt.codeNavList.docFcns, false);
                }
                codeNavDocFcns.Clear();
                foreach (string fcn in docFunctions)
                {
                    // Strips the keyword and the brace that scriptFunctionRE kept, so "function
                    // calcTotals(a, b) {" is shown as "calcTotals(a, b)".
                    codeNavDocFcns.Add(Regex.Replace(fcn, @"(^function\s+)|(\s*{$)", ""));
                }
                // Copied rather than aliased, so a later change to docFunctions still shows up as
                // a difference on the next call.
                docStateFunctions = docFunctions.ToList();
                if (tb != null)
                {
                    tb.CodeNavListSelectMode(ToolBelt.codeNavList.docFcns, true);
                    tb.SetCodeNavListSel(ToolBelt.codeNavList.docFcns);
                }
            }

            // Code Navigation Communication Markers
            diffe = comMarkers.Except(comStateMarkers).ToList();
            // Same comparison for the markers, which are copied unchanged into the navigation
            // list.
            diffms = comStateMarkers.Except(comMarkers).ToList();
            if (diffe.Count > 0 || diffms.Count > 0)
            {
                // Only update the selected code nav list, when a box is selected, if the lists are different.
                if (tb != null)
                {
                    tb.CodeNavListSelectMode(ToolBelt.codeNavList.comMrkrs, false);
                }
                codeNavComMarkers.Clear();
                foreach (string cm in comMarkers)
                {
                    codeNavComMarkers.Add(cm);
                }
                comStateMarkers = comMarkers.ToList();
                if (tb != null)
                {
                    tb.CodeNavListSelectMode(ToolBelt.codeNavList.comMrkrs, true);
                    tb.SetCodeNavListSel(ToolBelt.codeNavList.comMrkrs);
                }
            }

            // Code Navigation orphanBoxes (Not yet referenced boxes)
            diffe = orphanBoxes.Except(orphanStateBoxes).ToList();
            // Same comparison for the orphan list, which ProcessJSFile replaces with a new list
            // rather than editing in place.
            diffms = orphanStateBoxes.Except(orphanBoxes).ToList();
            if (diffe.Count > 0 || diffms.Count > 0)
            {
                // Only update the selected code nav list, when a box is selected, if the lists are different.
                if (tb != null)
                {
                    tb.CodeNavListSelectMode(ToolBelt.codeNavList.orphBoxes, false);
                }
                codeNavOrphanBoxes.Clear();
                foreach (string box in orphanBoxes)
                {
                    codeNavOrphanBoxes.Add(box);
                }
                orphanStateBoxes = orphanBoxes.ToList();
                if (tb != null)
                {
                    tb.CodeNavListSelectMode(ToolBelt.codeNavList.orphBoxes, true);
                    tb.SetCodeNavListSel(ToolBelt.codeNavList.orphBoxes);
                }
            }
        }

        // Read the document's vsc file which contains the JavaScript used by the form.
        public bool ProcessJSFile(bool refresh, ref PageArray pa1, ref Pdf pdf1, ref PageArray pa2, ref Pdf pdf2)
        {
            bool rc = true;   // Assume the function will succeed.
            // The scan runs in three phases in this order: first the single line after the
            // getCheckBoxList() header, then the first calc_controlled array line, then everything
            // after the global-variables marker. The last phase has a dataflow part and a backend
            // part, and the dataFlow flag switches between them.
            bool dimCheckBoxCtrlFound = false;
            bool delRefCheckBoxCtrlFound = false;
            bool dataFlow = false;
            bool ccFound = false;
            bool onLoadComplete = false;
            string[] lines;
            string line = "";
            string scriptLines = "";
            int onLoadCounter = 0;
            MatchCollection matches;
            Match m;
            // A line naming one of these objects only raises onLoadCounter; until at least one
            // such line has been seen, setValue lines are not recorded as dataflow.
            Regex onLoadRE = new Regex(@"(entity|equifax|fiduciary|individual|preparer)\.");
            // Captures the box in a call such as setValue(formInstanceId, "box3_12", value), and
            // rejects the call when the quoted id is followed directly by a bare box identifier
            // argument.
            Regex onSaveSetValueRE = new Regex(@"\s*SFForms\.StorageManager\.setValue\(\s*formInstanceId\s*,\s*[""'](box\d+_\d+)[""'](?!\s*,\s*box\d+_\d+)");
            // Handles a conditional target such as setValue(formInstanceId, flag ? "box3_12" :
            // "box3_13", v), capturing both ids as groups 1 and 2.
            Regex onSaveSetValueRE2 = new Regex(@"\s*SFForms\.StorageManager\.setValue\(\s*formInstanceId\s*,.+\?\s*[""'](box\d+_\d+)[""']\s*:\s*[""'](box\d+_\d+)[""'](?!\s*\)?,\s*box\d+_\d+)");
            // The section regexes run against the normalized line, so "// End Data-Flow" becomes
            // "//enddataflow" and "// 1D Bar Codes" becomes "//1dbarcodes".
            Regex endDataFlowRE = new Regex(@"^//(((stop|end(of)?)dataflow)|(dataflow(end|stop)))$");
            Regex endRWFlowRE = new Regex(@"^//relevantworkflow/spec/formattingnotes$");
            Regex endPostFlowRE = new Regex(@"^//posting(stuff)?$");
            Regex endTableMethsRE = new Regex(@"^//callmethods/tables$");
            Regex endFromCalcsRE = new Regex(@"^//formcalcs$");
            Regex end1dBarCodesRE = new Regex(@"^//1dbarcode((\(s\))|s)?$");
            Regex end2dBarCodesRE = new Regex(@"^//2dbarcode((\(s\))|s)?$");
            Regex endScanLinesRE = new Regex(@"^//scanline((\(s\))|s)?$");
            Regex endScanBandsRE = new Regex(@"^//scanband((\(s\))|s)?$");
            Regex startGlobalVarsRE = new Regex(@"^//globalvariables$");
            // Matches a trimmed function header that ends in an opening brace; a header whose
            // brace sits on the next line is not recorded.
            Regex scriptFunctionRE = new Regex(@"^(function\s+\w+)\s*\((\s*\w+\s*(,\s*\w+\s*)*)?\)\s*\{$");
            // Matches an assignment to a box, such as "box2_7 = box2_5 + box2_6;", while the
            // lookahead excludes comparisons such as "box2_7 == 0".
            Regex scriptFunctionEndRE = new Regex(@"^(box\d+_\d+)\s*=(?!=).+");
            List<string> diff;
            List<string> tmpScriptBoxList;
            // Refresh clears only the current lists; the state lists stay as the baseline for the
            // diff, and ctrlArrays is kept. Without refresh nothing is cleared, and results are
            // appended to whatever the lists already hold.
            if (refresh)
            {
                cbcBoxes.Clear();
                bfcBoxes.Clear();
                dfBoxes.Clear();
                calcBoxes.Clear();
                orphanBoxes.Clear();
                docFunctions.Clear();
                comMarkers.Clear();
            }
            try
            {
                // Empty lines are dropped, so the line after the getCheckBoxList header is the
                // next non-empty line.
                lines = File.ReadAllText(vscFile).Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < lines.Length; i++)
                {
                    // Phase one ends after exactly one line past the header, whether or not that
                    // line contains any box ids.
                    if (!onLoadComplete)
                    {
                        if (dimCheckBoxCtrlFound)
                        {
                            dimCheckBoxCtrlFound = false;
                            onLoadComplete = true;
                            // Every box id in docBoxList is added with no duplicate check, so an
                            // id repeated on the line appears twice in cbcBoxes.
                            matches = Regex.Matches(lines[i], @"box\d+_\d+");
                            if (matches.Count > 0)
                            {
                                // Lines that contain box ids are collected so that orphan boxes
                                // can be found after the loop.
                                scriptLines = scriptLines + lines[i];
                            }
                            foreach (Match mt in matches)
                            {
                                if (docBoxList.Contains(mt.Value))
                                {
                                    cbcBoxes.Add(mt.Value);
                                }
                            }
                            
                        }
                        else if (lines[i].Replace(" ", string.Empty).Contains("functiongetCheckBoxList()"))
                        {
                            if (!refresh)
                            {
                                // Keeps the trimmed header up to its first ')', so "  function
                                // getCheckBoxList() {" is stored as "function getCheckBoxList()".
                                ctrlArrays.Add(lines[i].Substring(0, lines[i].IndexOf(')') + 1).TrimStart());
                            }
                            dimCheckBoxCtrlFound = true;
                        }
                    }
                    else if (!delRefCheckBoxCtrlFound)
                    {
                        // Only the first line that contains calc_controlled=[ is read, so an array
                        // that spans several lines contributes only the boxes on that line.
                        if (lines[i].Replace(" ", string.Empty).Contains("varcalc_controlled=["))
                        {
                            if (!refresh)
                            {
                                // Keeps the trimmed text before '=', so "var calc_controlled =
                                // [...]" is stored as "var calc_controlled".
                                ctrlArrays.Add(lines[i].Substring(0, lines[i].IndexOf('=')).Trim());
                            }
                            matches = Regex.Matches(lines[i], @"box\d+_\d+");
                            if (matches.Count > 0)
                            {
                                scriptLines = scriptLines + lines[i];
                            }
                            foreach (Match mt in matches)
                            {
                                if (docBoxList.Contains(mt.Value) && !bfcBoxes.Contains(mt.Value))
                                {
                                    bfcBoxes.Add(mt.Value);
                                }
                            }
                            delRefCheckBoxCtrlFound = true;
                        }
                    }
                    else
                    {
                        // Lowercases the line and removes whitespace, '#', '.' and '-', so that
                        // marker comments match whatever their spacing or punctuation.
                        line = Regex.Replace(lines[i].ToLower(), @"[\s#.-]", String.Empty);
                        if (!ccFound)
                        {
                            // Lines before the global-variables marker are ignored; the marker
                            // itself is the first communication marker recorded.
                            if (startGlobalVarsRE.IsMatch(line))
                            {
                                comMarkers.Add(lines[i].Trim());
                                ccFound = true;
                            }

                        }
                        else
                        {
                            // Source for orphan detection: any non-comment line whose normalized
                            // form contains "box" is added, not only lines that contain full box
                            // ids.
                            if (!line.StartsWith("//") && line.Contains("box"))
                            {
                                scriptLines = scriptLines + lines[i];
                            }
                            if (!dataFlow)
                            {
                                if (onLoadRE.IsMatch(lines[i]))
                                {
                                    onLoadCounter += 1;
                                }
                                else
                                {
                                    m = onSaveSetValueRE.Match(lines[i]);
                                    if (m.Success)
                                    {
                                        // Dataflow boxes must be in docBoxList and follow at least
                                        // one onLoad line, and each box is kept once.
                                        if (docBoxList.Contains(m.Groups[1].Value) && onLoadCounter > 0 && !dfBoxes.Contains(m.Groups[1].Value))
                                        {
                                            dfBoxes.Add(m.Groups[1].Value);
                                        }
                                    }
                                    else
                                    {
                                        m = onSaveSetValueRE2.Match(lines[i]);
                                        if (m.Success)
                                        {
                                            // Groups.Count is 3 here, so only groups 1 and 2, the
                                            // two branch ids, are checked.
                                            for (int mi = 1; mi < m.Groups.Count; mi++)
                                            {
                                                if (docBoxList.Contains(m.Groups[mi].Value) && onLoadCounter > 0 && !dfBoxes.Contains(m.Groups[mi].Value))
                                                {
                                                    dfBoxes.Add(m.Groups[mi].Value);
                                                }
                                            }
                                        }
                                        else if (endDataFlowRE.IsMatch(line) ||
                                        endRWFlowRE.IsMatch(line) || endPostFlowRE.IsMatch(line) || endTableMethsRE.IsMatch(line) ||
                                        endFromCalcsRE.IsMatch(line) || end1dBarCodesRE.IsMatch(line) || end2dBarCodesRE.IsMatch(line) ||
                                        endScanLinesRE.IsMatch(line) || endScanBandsRE.IsMatch(line))
                                        {
                                            //Reached end of dataflow - Start of backend script which might contain more box refs.
                                            dataFlow = true;
                                            comMarkers.Add(lines[i].Trim());
                                        }
                                        else
                                        {
                                            m = scriptFunctionRE.Match(lines[i].Trim());
                                            if (m.Success)
                                            {
                                                // A function header also ends the dataflow part and
                                                // is recorded as a document function.
                                                dataFlow = true;
                                                docFunctions.Add(m.Groups[0].Value);
                                            }
                                            else
                                            {
                                                m = scriptFunctionEndRE.Match(lines[i].Trim());
                                                if (m.Success)
                                                {
                                                    // The first box assignment ends the dataflow part
                                                    // and counts as a calc, unless the box is already
                                                    // blue-field controlled or already listed.
                                                    dataFlow = true;
                                                    if (docBoxList.Contains(m.Groups[1].Value) && !bfcBoxes.Contains(m.Groups[1].Value) && !calcBoxes.Contains(m.Groups[1].Value))
                                                    {
                                                        calcBoxes.Add(m.Groups[1].Value);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // In the backend part, assignments, function headers and section
                                // markers are recorded; the end-dataflow marker is not checked
                                // here.
                                m = scriptFunctionEndRE.Match(lines[i].Trim());
                                if (m.Success)
                                {
                                    if (docBoxList.Contains(m.Groups[1].Value) && !bfcBoxes.Contains(m.Groups[1].Value) && !calcBoxes.Contains(m.Groups[1].Value))
                                    {
                                        calcBoxes.Add(m.Groups[1].Value);
                                    }
                                }
                                else
                                {
                                    m = scriptFunctionRE.Match(lines[i].Trim());
                                    if (m.Success)
                                    {
                                        docFunctions.Add(m.Groups[0].Value);
                                    }
                                    else if (endRWFlowRE.IsMatch(line) || endPostFlowRE.IsMatch(line) || endTableMethsRE.IsMatch(line) ||
                                        endFromCalcsRE.IsMatch(line) || end1dBarCodesRE.IsMatch(line) || end2dBarCodesRE.IsMatch(line) ||
                                        endScanLinesRE.IsMatch(line) || endScanBandsRE.IsMatch(line))
                                    {
                                        //Parsing more Document Script
                                        comMarkers.Add(lines[i].Trim());
                                    }
                                }
                            }
                        }
                    }
                }
                if (!string.IsNullOrEmpty(scriptLines))
                {
                    // Collects the distinct box ids in the gathered lines; for example, with
                    // box1_2 and box9_9 present and only box1_2 in docBoxList, orphanBoxes becomes
                    // [box9_9]. When nothing was gathered, orphanBoxes is left as it is, which is
                    // empty after a refresh.
                    tmpScriptBoxList = Regex.Matches(scriptLines, @"box\d+_\d+").Cast<Match>().Select(box => box.Value).ToList();
                    tmpScriptBoxList = tmpScriptBoxList.Distinct().ToList();
                    orphanBoxes = tmpScriptBoxList.Except(docBoxList).ToList();
                }
                // For each category in turn (check box, blue field, dataflow, calc), boxes that
                // are new are turned on first and then boxes that were dropped are turned off; the
                // first failure skips all the remaining steps.
                if (refresh)
                {
                    diff = cbcBoxes.Except(cbcStateBoxes).ToList();
                    if (diff.Count > 0)
                    {
                        rc = ProcessBoxCtrl(ref pa1, ref pdf1, ref pa2, ref pdf2, ref diff, chkBoxCtrl, true);
                    }
                    if (rc)
                    {
                        diff = cbcStateBoxes.Except(cbcBoxes).ToList();
                        if (diff.Count > 0)
                        {
                            rc = ProcessBoxCtrl(ref pa1, ref pdf1, ref pa2, ref pdf2, ref diff, chkBoxCtrl, false);
                        }
                    }
                    if (rc)
                    {
                        diff = bfcBoxes.Except(bfcStateBoxes).ToList();
                        if (diff.Count > 0)
                        {
                            rc = ProcessBoxCtrl(ref pa1, ref pdf1, ref pa2, ref pdf2, ref diff, blueField, true);
                        }
                    }
                    if (rc)
                    {
                        diff = bfcStateBoxes.Except(bfcBoxes).ToList();
                        if (diff.Count > 0)
                        {
                            rc = ProcessBoxCtrl(ref pa1, ref pdf1, ref pa2, ref pdf2, ref diff, blueField, false);
                        }
                    }
                    if (rc)
                    {
                        diff = dfBoxes.Except(dfStateBoxes).ToList();
                        if (diff.Count > 0)
                        {
                            rc = ProcessBoxCtrl(ref pa1, ref pdf1, ref pa2, ref pdf2, ref diff, dataflow, true);
                        }
                    }
                    if (rc)
                    {
                        diff = dfStateBoxes.Except(dfBoxes).ToList();
                        if (diff.Count > 0)
                        {
                            rc = ProcessBoxCtrl(ref pa1, ref pdf1, ref pa2, ref pdf2, ref diff, dataflow, false);
                        }
                    }
                    if (rc)
                    {
                        diff = calcBoxes.Except(calcStateBoxes).ToList();
                        if (diff.Count > 0)
                        {
                            rc = ProcessBoxCtrl(ref pa1, ref pdf1, ref pa2, ref pdf2, ref diff, calcs, true);
                        }
                    }
                    if (rc)
                    {
                        diff = calcStateBoxes.Except(calcBoxes).ToList();
                        if (diff.Count > 0)
                        {
                            rc = ProcessBoxCtrl(ref pa1, ref pdf1, ref pa2, ref pdf2, ref diff, calcs, false);
                        }
                    }
                }
                else
                {
                    // Initial load of this form, process all boxes.
                    if (cbcBoxes.Count > 0)
                    {
                        // On a first load each whole list is applied, and the ref argument lets
                        // ProcessBoxCtrl sort these lists in place.
                        rc = ProcessBoxCtrl(ref pa1, ref pdf1, ref pa2, ref pdf2, ref cbcBoxes, chkBoxCtrl, true);
                    }
                    if (rc && bfcBoxes.Count > 0)
                    {
                        rc = ProcessBoxCtrl(ref pa1, ref pdf1, ref pa2, ref pdf2, ref bfcBoxes, blueField, true);
                    }
                    if (rc && dfBoxes.Count > 0)
                    {
                        rc = ProcessBoxCtrl(ref pa1, ref pdf1, ref pa2, ref pdf2, ref dfBoxes, dataflow, true);
                    }
                    if (rc && calcBoxes.Count > 0)
                    {
                        rc = ProcessBoxCtrl(ref pa1, ref pdf1, ref pa2, ref pdf2, ref calcBoxes, calcs, true);
                    }
                }
                if (rc)
                {
                    // List-Box Comparison works best when you have a state list to compare new cbcBoxes with
                    cbcStateBoxes = cbcBoxes.ToList();
                    bfcStateBoxes = bfcBoxes.ToList();
                    dfStateBoxes = dfBoxes.ToList();
                    calcStateBoxes = calcBoxes.ToList();
                }
            }
            catch (Exception excm)
            {
                // Any read or parse error ends the scan with the state lists unchanged and a
                // message shown.
                rc = false;
                MessageBox.Show(excm.ToString(), "DocFile-ProcessJSFile():", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return rc;
        }

        /// <summary>
        /// Rebuilds the check-box category from box ids found in the given text, filtered by
        /// docBoxList, then applies only the additions and removals against the check-box snapshot.
        /// </summary>
        public bool ProcessChkBoxCtrlSets(string chkBoxStr, ref PageArray pa1, ref Pdf pdf1, ref PageArray pa2, ref Pdf pdf2)
        {
            bool rc = true;   // Assume the function will succeed.
            MatchCollection matches;
            List<string> diff;
            // Cleared before rebuilding; an id repeated in chkBoxStr is added twice, which Except
            // then collapses in the diff.
            cbcBoxes.Clear();

            matches = Regex.Matches(chkBoxStr, @"box\d+_\d+");
            foreach (Match mt in matches)
            {
                if (docBoxList.Contains(mt.Value))
                {
                    cbcBoxes.Add(mt.Value);
                }
            }

            //compare current list of cbcBoxes to the state list of cbcStateBoxes
            diff = cbcBoxes.Except(cbcStateBoxes).ToList();
            if (diff.Count > 0)
            {
                rc = ProcessBoxCtrl(ref pa1, ref pdf1, ref pa2, ref pdf2, ref diff, chkBoxCtrl, true);
            }
            if (rc)
            {
                diff = cbcStateBoxes.Except(cbcBoxes).ToList();
                if (diff.Count > 0)
                {
                    rc = ProcessBoxCtrl(ref pa1, ref pdf1, ref pa2, ref pdf2, ref diff, chkBoxCtrl, false);
                }
            }
            // Only the check-box snapshot is updated; the other categories keep their state.
            if (rc)
            {
                // List-Box Comparison works best when you have a state list to compare new cbcBoxes with
                cbcStateBoxes = cbcBoxes.ToList();
            }
            return rc;
        }

        /// <summary>
        /// Sets or clears boxType on the field of each listed box, on the first page array and,
        /// when both pdf2 and pa2 are non-null, on the same field index of the second. It returns
        /// false when a field array cannot be fetched for the first display or when anything
        /// throws.
        /// </summary>
        public bool ProcessBoxCtrl(ref PageArray pa1, ref Pdf pdf1, ref PageArray pa2, ref Pdf pdf2, ref List<string> boxList, int boxType, bool ctrlStatus)
        {
            int pn;
            int pnPrev;
            bool p1t2 = false;
            bool rc = true;
            List<Field> fields1 = null;
            List<Field> fields2 = null;
            if (pdf2 != null && pa2 != null)
            {
                p1t2 = true;
            }
            try
            {
                // Sorts the caller's list in place through the ref parameter.
                boxList.Sort(new Form1.BoxCompare());
                pnPrev = -1;
                // The below foreach iterates throuhg each page that contains a box that needs process 
                foreach (string box in boxList)
                {
                    // Determine which page of the Pdf this box is on.
                    int.TryParse(box.Substring(3, box.IndexOf('_') - 3), out pn);
                    // The page number is the digits between "box" and '_', so "box12_4" gives page
                    // 12; if that page is the one displayed, the page is marked for refresh.
                    if (!pdf1.refreshPage && pdf1.curPage == pn)
                    {
                        pdf1.refreshPage = true;
                    }
                    if (p1t2 && !pdf2.refreshPage && pdf2.curPage == pn)
                    {
                        pdf2.refreshPage = true;
                    }
                    // The field arrays are fetched again only when the page differs from the
                    // previous box, so same-page boxes next to each other share one fetch.
                    if (pn != pnPrev)
                    {
                        // Page numbers are 1-based and the array index is 0-based, so page 12 is
                        // read at index 11.
                        pa1.GetFieldArrayRef(pn - 1, ref fields1);
                        pnPrev = pn;
                        // A missing field array for the first display stops the whole list,
                        // leaving the earlier boxes already changed.
                        if (fields1 == null)
                        {
                            using (MessageForm msgform = new MessageForm(MessageForm.msgIcon.error, string.Format("ProcessBoxCtrl() Error:\n\npa1.GetFieldArrayRef() returned null field\narray while processing {0}.", box)))
                            {
                                msgform.ShowDialog();
                            }
                            rc = false;
                            break;
                        }
                        if (p1t2)
                        {
                            pa2.GetFieldArrayRef(pn - 1, ref fields2);

                            if (fields2 == null)
                            {
                                using (MessageForm msgform = new MessageForm(MessageForm.msgIcon.error, string.Format("ProcessBoxCtrl() Error:\n\npa2.GetFieldArrayRef() returned null field\narray while processing {0}.\n\nRefresh changes will not be displayed for\nthe second display screen.", box)))
                                {
                                    msgform.ShowDialog();
                                }
                                // A missing array for the second display only turns off mirroring
                                // for the rest of the list; the first display keeps being updated.
                                pdf2.refreshPage = false;
                                p1t2 = false;
                            }
                        }
                    }
                    // Finds the field by ref_name with a linear search and stops at the first
                    // match; a box with no matching field is left alone.
                    for (int i = 0; i < fields1.Count; i++)
                    {
                        if (fields1[i].ref_name == box)
                        {
                            // Turning a control off clears only boxType, so a box that a refresh
                            // moved to another section keeps the type that section gave it.
                            if (ctrlStatus || fields1[i].ctrlType == boxType)
                                fields1[i].ctrlType = ctrlStatus ? boxType : -1;
                            if (!p1t2)
                            {
                                break;
                            }
                            // The second array is written at the same index, which relies on both
                            // page arrays listing the fields of a page in the same order.
                            fields2[i].ctrlType = fields1[i].ctrlType;
                            break;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                rc = false;
                MessageBox.Show(exc.ToString(), "DocFile-ProcessBoxCtrl():", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return rc;
        }

        // Reads the forms XML data from the document
        public bool GetXmlData(ref PageArray pa)
        {
            // Returns false without touching pa when xmlFile is null or missing; otherwise the
            // result is the parser's own success value.
            bool rc = false;
            XmlParser xmlprsr;
            byte[] xmlBytes;
            if (File.Exists(xmlFile))
            {
                try
                {
                    // The caller's PageArray is replaced by a new one before reading, so on a
                    // parse failure pa holds a new, possibly partly filled array.
                    pa = new PageArray();
                    xmlBytes = File.ReadAllBytes(xmlFile);
                    if (xmlBytes != null)
                    {
                        xmlprsr = new XmlParser(ref pa, xmlBytes);
                        // Parse the XML
                        rc = xmlprsr.Parse();
                    }
                }
                catch (Exception exc)
                {
                    rc = false;
                    MessageBox.Show(exc.ToString(), "GetXmlData():", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return rc;
        }

        /// <summary>
        /// Reads the extracted PDF into pdfBuffer and opens it from memory into hPdf; it returns
        /// false when pdfFile is missing or anything throws.
        /// </summary>
        public bool SetPdfBuffer()
        {
            bool rc = false;
            CSTFPdf cPdfLnk = new CSTFPdf();

            if (File.Exists(pdfFile))
            {
                try
                {
                    pdfBuffer = File.ReadAllBytes(pdfFile);
                    if (pdfBuffer != null)
                    {
                        // Opened from the in-memory bytes with two empty string arguments, so the
                        // extracted file itself is not held open by this call.
                        hPdf = cPdfLnk.OpenPdfMem(pdfBuffer, "", "");
                        rc = true;
                    }
                }
                catch (Exception exc)
                {
                    rc = false;
                    // On failure a handle that was already set is closed, but hPdf keeps its
                    // reference.
                    if (hPdf != null)
                    {
                        cPdfLnk.ClosePdf(hPdf);
                    }
                    MessageBox.Show(exc.ToString(), "SetPdfBuffer():", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                
            }
            return rc;
        }

        /// <summary>
        /// Extracts the package's .pdf and .xml entries into a new temporary folder and succeeds
        /// only when doc.pdf and doc.xml both exist at the folder's top level.
        /// </summary>
        public bool ExtractFiles()
        {
            string tmpDir = null;
            string pdfPasswd = "ZIP_PASSWORD_PLACEHOLDER";
            bool rc = false;
            // A new random folder is made on every call, so a second call without CleanupFiles
            // replaces _extPath and leaves the first folder behind.
            tmpDir = GetTempDirectory();

            if (!string.IsNullOrEmpty(tmpDir) && Directory.Exists(tmpDir))
            {
                try
                {
                    using (ZipFile zipfile = ZipFile.Read(zipFile))
                    {
                        foreach (ZipEntry entry in zipfile)
                        {
                            // The suffix check is case-sensitive, so an entry ending in ".PDF" is
                            // not extracted.
                            if (entry.FileName.EndsWith(".pdf") || entry.FileName.EndsWith(".xml"))
                            {
                                // Encrypted entries are extracted with the fixed password and
                                // plain entries without one; the password string is not used on
                                // other entries.
                                if (entry.UsesEncryption)
                                {
                                    entry.ExtractWithPassword(tmpDir, pdfPasswd);
                                }
                                else
                                {
                                    entry.Extract(tmpDir);
                                }
                            }
                        }
                    }

                    // The pdf and xml files should have the names below after extraction
                    pdfFile = Path.Combine(tmpDir, "doc.pdf");
                    xmlFile = Path.Combine(tmpDir, "doc.xml");

                    // confirm the pdf and xml files exist
                    if (File.Exists(pdfFile) && File.Exists(xmlFile))
                    {
                        rc = true;
                    }
                    else
                    {
                        // If either file is missing, both paths are reset, so SetPdfBuffer and
                        // GetXmlData then return false.
                        pdfFile = null;
                        xmlFile = null;
                    }
                }
                catch (Exception exc)
                {
                    // Errors in opening or extracting the package leave rc false; the folder is
                    // still recorded below so that it can be removed.
                    MessageBox.Show(exc.ToString(), "ExtractFiles():", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Remember the Temp Directory, so it can be cleaned up even if extraction failed
            _extPath = tmpDir;

            return rc;

        }

        /// <summary>
        /// Creates a folder with a random name under the user's temp path and returns its full
        /// path, or null after showing any error.
        /// </summary>
        private string GetTempDirectory()
        {
            string tmpDir = null;
            try
            {
                tmpDir = Path.GetRandomFileName();
                tmpDir = Path.Combine(Path.GetTempPath(), tmpDir);
                Directory.CreateDirectory(tmpDir);
            }
            catch (Exception exc)
            {
                tmpDir = null;
                MessageBox.Show(exc.ToString(), "GetTempDirectory():", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return tmpDir;
        }

        /// <summary>
        /// Removes the extraction folder, then closes the PDF handle, also when the delete throws
        /// or the folder is already gone. _extPath is reset either way, so a failed delete is not
        /// retried.
        /// </summary>
        public void CleanupFiles()
        {
            // With no recorded folder the method does nothing, which also means hPdf is not closed
            // in that case.
            if (!string.IsNullOrEmpty(_extPath))
            {
                if(Directory.Exists(_extPath))
                {
                    try
                    {
                        Directory.Delete(_extPath, true);
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.ToString(), string.Format("CleanupFiles({0}):", _extPath), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (hPdf != null)
                {
                    CSTFPdf cPdfLnk = new CSTFPdf();
                    cPdfLnk.ClosePdf(hPdf);
                }
                // Cleared even after a failed delete, so the same folder is not deleted again by a
                // later call.
                _extPath = null;
            }
        }
    }
}
