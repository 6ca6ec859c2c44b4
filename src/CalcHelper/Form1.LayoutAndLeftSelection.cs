/*
 * Handles the form's PDF viewer actions: jumping to the last page, fitting to page or width,
 * reacting to resize and min/max/restore, switching page navigation modes, toggling single and
 * split screen, and left-button box selection by click or lasso. Most handlers take a Pdf and its
 * PageArray by reference, show an error dialog and return on null, rescale through ScaleRects
 * against docFile.hPdf, redraw with ShowPage, then update the zoom reset buttons. The mouse
 * handlers share lasso state on the Pdf: down sets mDown and mLassoDown, move sets mLassoMove and
 * lassoRect, and up consumes and clears them. Chosen boxes go through boxSel, which updates both
 * panes, and SendOffLeftBoxSel then formats and routes the box names.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Ionic.Zip;
using STFXmlParser;
using PdfDocument;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace CalcHelper
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Moves to the last page of the current navigation mode, then redraws it and refreshes the
		/// page number display and the zoom buttons.
		/// </summary>
		public void ProcessLastPageNav(ref Pdf pdf, ref PageArray pa)
		{
			if (pdf == null)
			{				using (MessageForm msgForm = new MessageForm(MessageForm.msgIcon.error,
					"null ProcessPdf argument:\n\nProcessLastPageNav() received a null pdf argument."))
				{ msgForm.ShowDialog(this); }

				return;
			}
			if (pa == null)
			{				using (MessageForm msgForm = new MessageForm(MessageForm.msgIcon.error,
					"null PageArray argument:\n\nProcessLastPageNav() received a null pa argument."))
				{ msgForm.ShowDialog(this); }

				return;
			}

			// curPage is one-based, so numPages is the last page; pg in the click handlers
			// subtracts one to index the field arrays.
			if (pdf.pageNav == Pdf.pageNavMode.page)
				pdf.curPage = pdf.numPages;
			else
			{
				// In a non-page mode the page is taken from the end of boxedPageList, and
				// boxedPageIndex is kept in step so later stepping continues from that entry.
				pdf.boxedPageIndex = pdf.boxedPageList.Count - 1;
				pdf.curPage = pdf.boxedPageList[pdf.boxedPageIndex];
			}

			pdf.ShowPage(ref docFile.hPdf, (int)pdf.curPage, true, ref pa);
			ProcessPageNum(ref pdf);
			ProcessZoomResetBtns(ref pdf, ref pa);
		}

		/// <summary>
		/// Rescales the page rectangles in "FullPage" mode and redraws the current page; the zoom
		/// reset buttons are disabled because the view is back at a fitted size.
		/// </summary>
		public void ProcessFullPage(ref Pdf pdf, ref PageArray pa)
		{
			if (pdf == null)
			{				using (MessageForm msgForm = new MessageForm(MessageForm.msgIcon.error,
					"null ProcessPdf argument:\n\nProcessFullPage() received a null pdf argument."))
				{ msgForm.ShowDialog(this); }

				return;
			}
			if (pa == null)
			{				using (MessageForm msgForm = new MessageForm(MessageForm.msgIcon.error,
					"null PageArray argument:\n\nProcessFullPage() received a null pa argument."))
				{ msgForm.ShowDialog(this); }

				return;
			}

			pdf.ScaleRects(ref docFile.hPdf, "FullPage", ref pa);
			pdf.ShowPage(ref docFile.hPdf, (int)pdf.curPage, true, ref pa);
			DisableZoomResetBtns(ref pdf);
		}

		/// <summary>
		/// Same sequence as ProcessFullPage, but ScaleRects is given "FullWidth".
		/// </summary>
		public void ProcessFullWidth(ref Pdf pdf, ref PageArray pa)
		{
			if (pdf == null)
			{				using (MessageForm msgForm = new MessageForm(MessageForm.msgIcon.error,
					"null ProcessPdf argument:\n\nProcessFullWidth() received a null pdf argument."))
				{ msgForm.ShowDialog(this); }

				return;
			}
			if (pa == null)
			{				using (MessageForm msgForm = new MessageForm(MessageForm.msgIcon.error,
					"null PageArray argument:\n\nProcessFullWidth() received a null pa argument."))
				{ msgForm.ShowDialog(this); }

				return;
			}

			pdf.ScaleRects(ref docFile.hPdf, "FullWidth", ref pa);
			pdf.ShowPage(ref docFile.hPdf, (int)pdf.curPage, true, ref pa);
			DisableZoomResetBtns(ref pdf);
		}

		/// <summary>
		/// Only pa is checked here; pdf is dereferenced directly.
		/// </summary>
		public void ProcessMinMaxRestore(ref Pdf pdf, ref PageArray pa)
		{
			if (pa == null)
			{				using (MessageForm msgForm = new MessageForm(MessageForm.msgIcon.error,
					"null PageArray argument:\n\nProcessMinMaxRestore() received a null pa argument."))
				{ msgForm.ShowDialog(this); }

				return;
			}

			if (WindowState == FormWindowState.Maximized)
				pdf.panel.Visible = true;

			// The && chain short-circuits: ScaleRects with "OpenFile" runs only while the panel
			// has the SystemColors.Control back color, and the page is redrawn only if scaling
			// returned true and the document has pages.
			if (pdf.panel.BackColor == SystemColors.Control && pdf.ScaleRects(
				ref docFile.hPdf, "OpenFile", ref pa) && pdf.numPages > 0)
			{
				pdf.ShowPage(ref docFile.hPdf, (int)pdf.curPage, true, ref pa);
				DisableZoomResetBtns(ref pdf);
			}
		}

		/// <summary>
		/// Rescales for the new client size, then decides from the panel and picture box sizes
		/// whether to pin, center or fully redraw the page.
		/// </summary>
		public void ProcessResize(ref Pdf pdf, ref PageArray pa)
		{
			if (pdf == null)
			{
				using (MessageForm msgForm = new MessageForm(MessageForm.msgIcon.error,
					"null ProcessPdf argument:\n\nProcessResize() received a null pdf argument."))
				{ msgForm.ShowDialog(this); }

				return;
			}
			if (pa == null)
			{
				using (MessageForm msgForm = new MessageForm(MessageForm.msgIcon.error,
					"null PageArray argument:\n\nProcessResize() received a null pa argument."))
				{ msgForm.ShowDialog(this); }

				return;
			}

			int centerFlg = 0;

			pdf.ScaleRects(ref docFile.hPdf, "Resize", ref pa);

			// A per-page zoom change does not survive a resize, so the flag is cleared and the
			// reset buttons are disabled.
			if(pdf.curPageZoomDelta)
			{
				pdf.curPageZoomDelta = false;
				DisableZoomResetBtns(ref pdf);
			}

			if (WindowState == FormWindowState.Maximized)
				pdf.panel.Visible = true;

			// Packs two tests into one number: tens digit 1 when the panel is wider than the
			// picture, units digit 1 when it is taller. A panel wider but not taller gives 10;
			// both gives 11.
			centerFlg = 
				(pdf.panel.ClientSize.Width > pdf.pictureBox.Width ? 10 : 0) +
				(pdf.panel.ClientSize.Height > pdf.pictureBox.Height ? 1 : 0);

			switch (centerFlg)
			{
				case 0:
					// The picture fills or overflows the panel both ways, so any positive offset
					// left from earlier centering is pulled back to 0 on that axis and the page
					// starts at the top-left.
					if (pdf.pictureBox.Location.X > 0 || pdf.pictureBox.Location.Y > 0)
					{
						Point loc = pdf.pictureBox.Location;
						if (pdf.pictureBox.Location.X > 0)
							loc.X = 0;
						if (pdf.pictureBox.Location.Y > 0)
							loc.Y = 0;
						pdf.pictureBox.Location = loc;
					}
					break;

				case 1:
				case 10:
					// Only one axis has spare room. resetScrollBars is turned off just for the
					// CenterPicPanel call and restored afterwards.
					pdf.resetScrollBars = false;
					pdf.CenterPicPanel();
					pdf.resetScrollBars = true;
					break;

				case 11:
					// The page is smaller than the panel in both directions, so a full redraw is
					// done instead of moving the picture box.
					pdf.ShowPage(ref docFile.hPdf, (int)pdf.curPage, true, ref pa);
					break;
			}
		}

		/// <summary>
		/// Sets the navigation mode and, for any mode other than page, snaps curPage onto the
		/// nearest page in that mode's list, redrawing only when the page changes.
		/// </summary>
		public void ProcessPageNavToolStripClick(Pdf.pageNavMode navMode, ref Pdf pdf, ref PageArray pa)
		{
			if (pdf == null)
			{				using (MessageForm msgForm = new MessageForm(MessageForm.msgIcon.error,
					"null ProcessPdf argument:\n\nProcessPageNavToolStripClick() received " +
					"a null pdf argument."))
				{ msgForm.ShowDialog(this); }

				return;
			}
			if (pa == null)
			{				using (MessageForm msgForm = new MessageForm(MessageForm.msgIcon.error,
					"null PageArray argument:\n\nProcessPageNavToolStripClick() received a null pa argument."))
				{ msgForm.ShowDialog(this); }

				return;
			}

			pdf.pageNav = navMode;
			if (pdf.pageNav != Pdf.pageNavMode.page)
			{
				// The list is looked up by the enum member's name, so the names must match the
				// keys PageArray uses.
				pdf.boxedPageList = pa.GetBoxedPageList(navMode.ToString());
				// This indexes the first element, so the list for a non-page mode is assumed to
				// be non-empty. An empty list would throw here. The menu items are only enabled
				// when GetBoxedPageListCount is above zero.
				if (pdf.curPage < pdf.boxedPageList[0])
				{
					// The current page lies before every listed page, so the first entry is taken.
					pdf.boxedPageIndex = 0;
					pdf.curPage = pdf.boxedPageList[0];
					pdf.ShowPage(ref docFile.hPdf, (int)pdf.curPage, true, ref pa);
				}
				else if (pdf.curPage > pdf.boxedPageList[pdf.boxedPageList.Count - 1])
				{
					pdf.boxedPageIndex = pdf.boxedPageList.Count - 1;
					pdf.curPage = pdf.boxedPageList[pdf.boxedPageIndex];
					pdf.ShowPage(ref docFile.hPdf, (int)pdf.curPage, true, ref pa);
				}
				else if (pdf.boxedPageList.Contains(pdf.curPage))
				{
					// The page is already in the list; only the index is updated and no redraw is
					// needed.
					pdf.boxedPageIndex = pdf.boxedPageList.IndexOf(pdf.curPage);
				}
				else
				{
					// Starts at 1 so entry i-1 always exists. The first entry above curPage is
					// found, and the closer neighbour wins; ties go to the lower one because the
					// test is strict. With list [2,7] and curPage 4: 3 < 2 is false, so page 2;
					// with curPage 5: 2 < 3, so page 7.
					for (int i = 1; i < pdf.boxedPageList.Count; ++i)
					{
						if (pdf.curPage < pdf.boxedPageList[i])
						{
							if (pdf.boxedPageList[i] - pdf.curPage < 
								pdf.curPage - pdf.boxedPageList[i - 1])
							{
								pdf.boxedPageIndex = i;
								break;
							}
							pdf.boxedPageIndex = i - 1;
							break;
						}
					}
					pdf.curPage = pdf.boxedPageList[pdf.boxedPageIndex];
					pdf.ShowPage(ref docFile.hPdf, (int)pdf.curPage, true, ref pa);
				}
			}
			// Runs in every mode, including page mode, so the page label and mode indicators
			// always reflect pdf.pageNav.
			ProcessPageNum(ref pdf);
			ProcessPageNavMode(pdf.pageNav, pdf.id);
		}

		/// <summary>
		/// Builds a rectangle from two corners in any drag direction. For (50,10) and (20,40): X
		/// 20, Y 10, width 30, height 30.
		/// </summary>
		public static Rectangle GetRectangle(Point p1, Point p2)
		{ return new Rectangle(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), 
			Math.Abs(p1.X - p2.X), Math.Abs(p1.Y - p2.Y)); }

		public void ProcessSingleScrnCLick()
		{
			// Tens digit 1 when pdf1 exists, units digit 1 when pdf2 exists. Only 0 and 11 are
			// handled; for 1 or 10 the split flag is cleared and Panel2 collapsed, but the buttons
			// are left as they were.
			int area = ((pdf1 == null) ? 0 : 10) + ((pdf2 == null) ? 0 : 1);
			splitScreen = false;
			splitContainer1.Panel2Collapsed = true;
			switch (area)
			{
				case 0:
					// pdf1 = null
					// pdf2 = null
					// should never happen.
					singleScrnBtn.Enabled = false;
					singleScreenToolStripMenuItem.Enabled = false;
					splitVertBtn.Enabled = false;
					splitScreenVerticallyToolStripMenuItem.Enabled = false;
					splitHorizBtn.Enabled = false;
					splitScreenHorizontallyToolStripMenuItem.Enabled = false;
					break;

				case 11:
					// pdf1 != null
					// pdf2 != null
					singleScrnBtn.Enabled = false;
					singleScreenToolStripMenuItem.Enabled = false;
					splitVertBtn.Enabled = true;
					splitScreenVerticallyToolStripMenuItem.Enabled = true;
					splitHorizBtn.Enabled = true;
					splitScreenHorizontallyToolStripMenuItem.Enabled = true;
					// With Panel2 collapsed, pdf1 is rescaled to the whole container before it is
					// redrawn.
					if (pdf1.ScaleRects(ref docFile.hPdf, "OpenFile", ref pa1) && 
						pdf1.numPages > 0)
					{
						pdf1.ShowPage(ref docFile.hPdf, (int)pdf1.curPage, true, ref pa1);
						DisableZoomResetBtns(ref pdf1);
					}
					// The second pane's bitmaps are released and both references dropped, so a
					// later split must build pdf2 again.
					pdf2.ClearBmaps();
					DisableZoomResetBtns(ref pdf2);
					pdf2 = null;
					pa2 = null;
					break;
			}
		}	
				
		/// <summary>
		/// Stacks the panes top and bottom with the splitter at half the client height, e.g. 600
		/// gives 300. An existing split is only reshaped; otherwise split mode is entered and pdf2
		/// is built from docFile.zipFile.
		/// </summary>
		public void ProcessSplitHorScrnCLick()
		{
			splitHorizBtn.Enabled = false;
			splitScreenHorizontallyToolStripMenuItem.Enabled = false;
			splitContainer1.Orientation = Orientation.Horizontal;
			splitContainer1.SplitterDistance = (int)(splitContainer1.ClientSize.Height * 0.5f);

			if (splitScreen)
			{
				splitVertBtn.Enabled = true;
				splitScreenVerticallyToolStripMenuItem.Enabled = true;

				// Each null check precedes ScaleRects in the && chain, so a missing pane is
				// skipped rather than dereferenced.
				if(pdf2 != null && pa2 != null && pdf2.ScaleRects(
					ref docFile.hPdf, "OpenFile", ref pa2) && pdf2.numPages > 0)
				{
					pdf2.ShowPage(ref docFile.hPdf, (int)pdf2.curPage, true, ref pa2);
					DisableZoomResetBtns(ref pdf2);
				}
			}
			else
			{
				splitScreen = true;  // Always toggle out of single screen.
				singleScrnBtn.Enabled = true;
				singleScreenToolStripMenuItem.Enabled = true;
				splitContainer1.Panel2Collapsed = false;

				if (pdf1 != null)
				{	// We now know pdf1 is not null, so toggling out of single screen
					// means bringing in a second screen.
					SetupPdf2(docFile.zipFile, true);
				}
			}

			// pdf1 is rescaled in both branches because its pane changed shape either way.
			if(pdf1 != null && pa1 != null && 
				pdf1.ScaleRects(ref docFile.hPdf, "OpenFile", ref pa1) && pdf1.numPages > 0)
			{
				pdf1.ShowPage(ref docFile.hPdf, (int)pdf1.curPage, true, ref pa1);
				DisableZoomResetBtns(ref pdf1);
			}
		}

		/// <summary>
		/// Mirror of ProcessSplitHorScrnCLick: panes side by side, splitter at half the client
		/// width.
		/// </summary>
		public void ProcessSplitVerScrnCLick()
		{
			splitVertBtn.Enabled = false;
			splitScreenVerticallyToolStripMenuItem.Enabled = false;
			splitContainer1.Orientation = Orientation.Vertical;
			splitContainer1.SplitterDistance = (int)(splitContainer1.ClientSize.Width * 0.5f);

			if (splitScreen)
			{
				splitHorizBtn.Enabled = true;
				splitScreenHorizontallyToolStripMenuItem.Enabled = true;

				if (pdf2 != null && pa2 != null && 
					pdf2.ScaleRects(ref docFile.hPdf, "OpenFile", ref pa2) && pdf2.numPages > 0)
				{
					pdf2.ShowPage(ref docFile.hPdf, (int)pdf2.curPage, true, ref pa2);
					DisableZoomResetBtns(ref pdf2);
				}
			}
			else
			{
				splitScreen = true;  // Always toggle out of single screen.
				singleScrnBtn.Enabled = true;
				singleScreenToolStripMenuItem.Enabled = true;
				splitContainer1.Panel2Collapsed = false;

				if (pdf1 != null)
				{	// We now know pdf1 is not null, so toggling out of single screen
					// means bringing in a second screen.
					SetupPdf2(docFile.zipFile, true);
				}
			}

			if (pdf1 != null && pa1 != null && 
				pdf1.ScaleRects(ref docFile.hPdf, "OpenFile", ref pa1) && pdf1.numPages > 0)
			{
				pdf1.ShowPage(ref docFile.hPdf, (int)pdf1.curPage, true, ref pa1);
				DisableZoomResetBtns(ref pdf1);
			}
		}
		
		/// <summary>
		/// Records the anchor corner of a possible lasso; nothing is drawn until the mouse moves.
		/// </summary>
		public void ProcessLeftMouseDown(ref Pdf pdf, Point location)
		{
			pdf.mDown = location;
			pdf.mLassoDown = true;
		}

		/// <summary>
		/// Draws the dotted lasso rectangle only while the button is held.
		/// </summary>
		public void ProcessLeftMouseMove(ref Pdf pdf, Point location)
		{
			if (pdf.mLassoDown)
			{
				pdf.mLassoMove = true;
				using (Graphics g = pdf.pictureBox.CreateGraphics())
				{
					Pen pen = new Pen(Color.Black, 2);
					pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
					// Refresh repaints the picture box to erase the previous rubber band. The
					// rectangle is drawn with CreateGraphics, so it is not kept and the next
					// repaint removes it.
					pdf.pictureBox.Refresh();
					pdf.lassoRect = GetRectangle(pdf.mDown, location);
					g.DrawRectangle(pen, pdf.lassoRect);
					pen.Dispose();
				}
			}
		}

		/// <summary>
		/// Toggles the first field on the current page whose sbox contains the click: an unselected
		/// box is selected and sent on, a selected one is queued in unselLeftBoxes and the left
		/// selections are reset. A click that hits no field changes nothing.
		/// </summary>
		public void ProcessLeftMouseClick(ref Pdf pdf, ref PageArray pa, Point location)
		{
			pdf.mLassoDown = false;
			List<Field> fa = null;
			List<Selections.LeftBoxSel> selList = new List<Selections.LeftBoxSel>();
			Selections.LeftBoxSel lbsel;
			bool selFlg = true;
			bool chkBoxes = false;
			bool calcBoxes = false;
			bool docBoxes = false;
			bool errFlg = false;
			int i;
			int pg = (int)pdf.curPage - 1;
			string msg = "";

			pa.GetFieldArrayRef(pg, ref fa);

			if (fa != null)
			{
				for (i = 0; i < fa.Count; i++)
				{
					if (fa[i].sbox.Contains(location))
					{
						// selFlg is true when the box is not yet left-selected, i.e. the click
						// selects it.
						selFlg = !fa[i].leftBoxSel;

						if (selFlg)
						{
							if (ctClient != null)
							{
								// Selection is allowed when the destination is the checkbox
								// control, or when it is dfRetriever or document and vscodeLock is
								// not set; anything else shows the mode-off error.
								chkBoxes = ctClient.boxSelClient == CTNet.boxSelDest.chkBoxCtrl;
								calcBoxes = ctClient.boxSelClient == CTNet.boxSelDest.dfRetriever;
								docBoxes = ctClient.boxSelClient == CTNet.boxSelDest.document;

								if (!chkBoxes && (ctClient.vscodeLock || (!calcBoxes && !docBoxes)))
								{
									msg = "Box Selection Error:\n\n" +
										"Calc Helper's Box Selection Mode is OFF (red 'X').\n\n" +
										"Box will not be selected.";

									using (MessageForm msgForm = new MessageForm(
										MessageForm.msgIcon.error, msg))
										msgForm.ShowDialog(this);

									errFlg = true;
									break;
								}
							}
							else
							{
								msg = "Box Selection Error:\n\n" +
									"ctClient is null so Calc Helper cannot communicate with " +
									"the Calc Tool Server.\n\n" +
									"Box will not be selected.";

								using (MessageForm msgForm = new MessageForm(
									MessageForm.msgIcon.error, msg))
									msgForm.ShowDialog(this);

								errFlg = true;
								break;
							}

							// Records the box name with the zero-based page and field indexes.
							lbsel = new Selections.LeftBoxSel(fa[i].ref_name, pg, i);
							// In checkbox mode only a TextField flagged as a checkbox with
							// ctrlType -1 is added; controlled checkboxes get an error and other
							// fields are ignored silently.
							if (chkBoxes)
							{
								Field checkbox = fa[i];
								if (checkbox is TextField && (checkbox as TextField).checkbox)
								{
									if (checkbox.ctrlType == -1)
										selList.Add(lbsel);
									else
									{									
										msg = "Bad Checkbox Selection:\n\n" +
											"You cannot select a controlled checkbox." +
											"\n\n" + checkbox.ref_name + " will be ignored.";

										using (MessageForm msgForm = new MessageForm(
											MessageForm.msgIcon.error, msg))
											msgForm.ShowDialog(this);
									}
								}
							}
							else
							{
								// A left selection replaces a right-ctrl selection of the same
								// box, so both the field flag and boxSel's reference are cleared.
								if (fa[i].rightCtrlBoxSel)
								{
									fa[i].rightCtrlBoxSel = false;
									boxSel.rightCtrlBoxSel = null;
								}

								selList.Add(lbsel);
							}
						}
						else
							boxSel.unselLeftBoxes.Add(fa[i].ref_name);
						
						break; // The box has been found.
					}
				}

				if (!errFlg)
				{
					if (selFlg)
					{
						// Both panes' Pdf and PageArray are passed; the panels are refreshed and
						// the names sent only when ProcessLeftBoxSel returns true.
						if (selList.Count > 0 && boxSel.ProcessLeftBoxSel(
							ref selList, ref pdf1, ref pa1, ref pdf2, ref pa2))
						{
							RefreshPanels();
							SendOffLeftBoxSel(ref selList);
						}
					}
					else
					{
						// Unselection is skipped when Pa1OrPdf1AreNull returns true, and the
						// method name and message are passed to it.
						if (!Pa1OrPdf1AreNull("ProcessLeftMouseClick", 
							"Can not handle box unselection."))
						{
							boxSel.ResetSelections(Selections.boxSelTypes.leftSel,
								ref pa1, ref pdf1, ref pa2, ref pdf2);
							RefreshPanels();
						}
					}
				}
			}		
		}

		/// <summary>
		/// Acts only when the mouse moved while down, i.e. a lasso was drawn. Every field whose
		/// sbox intersects lassoRect is considered; the first counted box sets whether the lasso
		/// selects or unselects, and every later one must match.
		/// </summary>
		public void ProcessLeftMouseUp(ref Pdf pdf, ref PageArray pa)
		{ 
			if (pdf.mLassoMove)
			{
				List<Field> fa = null;
				List<Selections.LeftBoxSel> selList = new List<Selections.LeftBoxSel>();
				Selections.LeftBoxSel lbsel;
				bool selFlg = true;
				bool chkBoxes = false;
				bool calcBoxes = false;
				bool docBoxes = false;
				int i, selBoxCount = 0;
				int pg = (int)pdf.curPage - 1;
				string msg = "";

				// ctClient is read once here; a null ctClient leaves all three flags false, which
				// the selection check below reports.
				if (ctClient != null)
				{
					chkBoxes = ctClient.boxSelClient == CTNet.boxSelDest.chkBoxCtrl;
					calcBoxes = ctClient.boxSelClient == CTNet.boxSelDest.dfRetriever;
					docBoxes = ctClient.boxSelClient == CTNet.boxSelDest.document;
				}

				pa.GetFieldArrayRef(pg, ref fa);

				if (fa != null)
				{
					for (i = 0; i < fa.Count; i++)
					{
						if (fa[i].sbox.IntersectsWith(pdf.lassoRect))
						{
							// In checkbox mode, fields that are not checkboxes are skipped with
							// continue and never counted, and controlled checkboxes show an error
							// and are skipped too.
							if (chkBoxes)
							{
								Field checkbox = fa[i];
								if (checkbox is TextField && (checkbox as TextField).checkbox)
								{
									if (checkbox.ctrlType == -1)
										selBoxCount++;
									else
									{
										msg = "Bad Checkbox Lasso:\n\n" +
											"You cannot lasso a controlled checkbox." +
											"\n\n" + checkbox.ref_name + " will be ignored.";

										using (MessageForm msgForm = new MessageForm(
											MessageForm.msgIcon.error, msg))
											msgForm.ShowDialog(this);

										continue;
									}
								}
								else
									continue;
							}
							else 
								selBoxCount++;

							// From the second counted box on, a box whose state differs from the
							// first one's aborts the lasso. Example: first box unselected sets
							// selFlg true; a second, already selected box then fails the test.
							if (selBoxCount > 1)
							{
								if ((selFlg && fa[i].leftBoxSel) || (!selFlg && !fa[i].leftBoxSel))
								{									
									msg = "Bad " + (chkBoxes ? "Checkbox" : "") + " Lasso:" +
										"\n\nAll boxes must be either selected or unselected.\n\n" +
										"Aborting the operation.";

									using (MessageForm msgForm = new MessageForm(
										MessageForm.msgIcon.error, msg))
										msgForm.ShowDialog(this);

									// Zero sends control to the cleanup below, which drops any
									// names already queued for unselection; selList is local and
									// simply discarded.
									selBoxCount = 0;								
									// Don't call RefreshPanels() for this error, the user can fix 
									// the lasso the same way they made it in the first place to 
									// remove the added red highlighted rectangles.
									break;
								}
							}
							else
							{
								// Only the first counted box sets the direction and, when
								// selecting, runs the ctClient checks; later boxes rely on that
								// result.
								selFlg = !fa[i].leftBoxSel;
								if (selFlg)
								{
									bool errFlg = false;

									if (ctClient != null)
									{
										if (!chkBoxes &&
											(ctClient.vscodeLock || (!calcBoxes && !docBoxes)))
										{
											msg = "Box Selection Error:" +
												"\n\nCalc Helper's Box Selection Mode is OFF " +
												"(red 'X').\n\nBoxes will not be selected.";

											using (MessageForm msgForm = new MessageForm(
												MessageForm.msgIcon.error, msg))
												msgForm.ShowDialog(this);

											errFlg = true;
										}
									}
									else
									{
										msg = "Box Selection Error:\n\nctClient is null so " +
											"Calc Helper cannot communicate with the Calc Tool " +
											"Server.\n\nBoxes will not be selected.";

										using (MessageForm msgForm = new MessageForm(
											MessageForm.msgIcon.error, msg))
											msgForm.ShowDialog(this);

										errFlg = true;
									}

									if (errFlg)
									{
										selBoxCount = 0;										
										// Don't call RefreshPanels() for this error, the user can 
										// fix the lasso the same way they made it in the first 
										// place to remove the added red highlighted rectangles.
										break;
									}
								}
							}

							if (selFlg)
							{
								lbsel = new Selections.LeftBoxSel(fa[i].ref_name, pg, i);
								if (fa[i].rightCtrlBoxSel)
								{
									fa[i].rightCtrlBoxSel = false;
									boxSel.rightCtrlBoxSel = null;
								}
								selList.Add(lbsel);
							}
							else
								boxSel.unselLeftBoxes.Add(fa[i].ref_name);
						}
					}

					// selBoxCount counts boxes that passed the filters, so a lasso over empty
					// space or only skipped fields does nothing here.
					if (selBoxCount > 0)
					{
						if (selFlg)
						{
							if (selList.Count > 0)
							{
								if (boxSel.ProcessLeftBoxSel(
									ref selList, ref pdf1, ref pa1, ref pdf2, ref pa2))
								{
									RefreshPanels();
									SendOffLeftBoxSel(ref selList);
								}
								else
									selBoxCount = 0; 
							}
							else
								selBoxCount = 0;
						}
						else
						{
							if (Pa1OrPdf1AreNull("ProcessLeftMouseUp", 
								"Can not handle box unselection(s)."))
								selBoxCount = 0;
							else
							{
								boxSel.ResetSelections(Selections.boxSelTypes.leftSel,
									ref pa1, ref pdf1, ref pa2, ref pdf2);
								RefreshPanels();
							}
						}
					}
				}

				// Any failed or empty lasso drops pending unselections and repaints the picture
				// box to clear the dotted rectangle.
				if (selBoxCount == 0)
				{
					if (boxSel.unselLeftBoxes.Count > 0)
						boxSel.unselLeftBoxes.Clear();

					pdf.pictureBox.Refresh();
				}

				// Both flags are cleared so the next mouse move draws nothing until a new press.
				pdf.mLassoMove = false;
				pdf.mLassoDown = false;
   			}
		}

		/// <summary>
		/// Routes the chosen box names by ctClient.boxSelClient. ctClient is dereferenced at once,
		/// so callers reach here only after confirming it is not null.
		/// </summary>
		public void SendOffLeftBoxSel(ref List<Selections.LeftBoxSel> boxSelList)
		{

			bool boxSelHandled = false;
			string boxSelStr = "";
			string opStr = "";
			string selFormatStr = "";

			// For the checkbox control and dfRetriever, names are just joined with commas, e.g. A1
			// and B2 give "A1,B2", with no format or operator.
			switch (ctClient.boxSelClient)
			{
				case CTNet.boxSelDest.chkBoxCtrl:
				case CTNet.boxSelDest.dfRetriever:
					foreach (Selections.LeftBoxSel lbs in boxSelList)
						boxSelStr += lbs.box + ',';
					boxSelStr = boxSelStr.TrimEnd(',');
					ctClient.SendBoxSelections(boxSelStr);
					boxSelHandled = true;
					break;
			}

			if (boxSelHandled)
				return;

			// Several boxes: with no operator lock the list goes to the tool belt as
			// "MultiBoxWait", starting it if needed; with a lock and a pending one-shot it goes as
			// "MultiBoxOpLockOneShot"; otherwise each name is passed through the current format
			// and joined with the locked operator.
			if (boxSelList.Count > 1)
			{
				if (boxSel.bsOpLockState == Selections.boxSelOpLock.none)
				{
					if (toolBelt == null)
						ToolBeltStartUp(ToolBelt.tbTabPage.boxSel);
					else if (toolBelt.tabPage != ToolBelt.tbTabPage.boxSel)
						toolBelt.SelectTabPage(ToolBelt.tbTabPage.boxSel);

					BoxSelArgs args = new BoxSelArgs();
					args.cmd = "MultiBoxWait";
					args.boxes = new List<string>();
					foreach (Selections.LeftBoxSel lbs in boxSelList)
						args.boxes.Add(lbs.box);
					OnBoxSel(args);
					boxSelHandled = true;
				}
				else if (toolBelt != null && 
					toolBelt.bsOneShotState != ToolBelt.boxSelOneShot.none)
				{
					if (toolBelt.tabPage != ToolBelt.tbTabPage.boxSel)
						toolBelt.SelectTabPage(ToolBelt.tbTabPage.boxSel);
					
					BoxSelArgs args = new BoxSelArgs();
					args.cmd = "MultiBoxOpLockOneShot";
					args.boxes = new List<string>();
					foreach (Selections.LeftBoxSel lbs in boxSelList)
						args.boxes.Add(lbs.box);
					OnBoxSel(args);
					boxSelHandled = true;
				}

				if (!boxSelHandled)
				{
					switch (boxSel.bsOpLockState)
					{
						case Selections.boxSelOpLock.add:
							opStr = " + ";
							break;
						case Selections.boxSelOpLock.div:
							opStr = " / ";
							break;
						case Selections.boxSelOpLock.mult:
							opStr = " * ";
							break;
						case Selections.boxSelOpLock.sub:
							opStr = " - ";
							break;
					}

					selFormatStr = boxSel.boxSelFormats[boxSel.boxSelFormatsIndex];
					// The operator goes between entries only, so three boxes under add give three
					// formatted names separated by " + ".
					for (int i = 0; i < boxSelList.Count; ++i)
					{
						if (i < boxSelList.Count - 1)
							boxSelStr += string.Format(selFormatStr, boxSelList[i].box) + opStr;
						else
							boxSelStr += string.Format(selFormatStr, boxSelList[i].box);
					}				
					ctClient.SendBoxSelections(boxSelStr);
					boxSelHandled = true;
				}
			}
			else
			{
				// One box: it goes to the tool belt when the tool belt is waiting for operand
				// boxes or a one-shot is pending, and waiting takes priority when choosing the
				// command; otherwise it is formatted and sent directly.
				if (toolBelt != null)
				{
					if (boxSel.toolBeltOpWaitBoxes.Count > 0 ||
						toolBelt.bsOneShotState != ToolBelt.boxSelOneShot.none)
					{
						if (toolBelt.tabPage != ToolBelt.tbTabPage.boxSel)
							toolBelt.SelectTabPage(ToolBelt.tbTabPage.boxSel);

						BoxSelArgs args = new BoxSelArgs();
						args.cmd = (boxSel.toolBeltOpWaitBoxes.Count > 0) ? 
							"SingleBoxWait" : "SingleBoxOneShot";
						args.boxes = new List<string>();
						args.boxes.Add(boxSelList[0].box);
						OnBoxSel(args);
						boxSelHandled = true;
					}
				}

				if (!boxSelHandled)
				{
					boxSelStr = string.Format(boxSel.boxSelFormats[boxSel.boxSelFormatsIndex], 
						boxSelList[0].box);
					ctClient.SendBoxSelections(boxSelStr);
				}
			}
		}

		/// <summary>
		/// Creates the tool belt sharing boxSel, ctClient, docFile and pa1 by reference, stores it
		/// on docFile.tb, then subscribes to the static ToolBeltEvent and, after Show, to
		/// FormClosed.
		/// </summary>
		public void ToolBeltStartUp(ToolBelt.tbTabPage tabPage)
		{
			toolBelt = new ToolBelt(ref boxSel, ref ctClient, ref docFile, 
				ref pa1, tabPage);			
			docFile.tb = toolBelt;

			ToolBelt.ToolBeltEvent += new EventHandler<ToolBeltArgs>(
				toolBelt_ToolBeltEvent);

			toolBelt.Show(this);
			toolBelt.FormClosed += new FormClosedEventHandler(ToolBeltClosed);
		}

		/// <summary>
		/// Enables each navigation menu item of the named pane whose page kind has at least one
		/// page, which is what lets ProcessPageNavToolStripClick index the first list entry. Items
		/// are never disabled here, and an unknown pdfId changes nothing.
		/// </summary>
		public void EnablePageNavMenuItems(string pdfId, 
			ref PageArray pa)
		{
			if (pa == null)
			{
				using (MessageForm msgForm = new MessageForm(MessageForm.msgIcon.error,
					"null PageArray argument:\n\nEnablePageNavMenuItems() received a null pa argument."))
				{ msgForm.ShowDialog(this); }

				return;
			}

			switch (pdfId)
			{
				case "pdf1":
					if (pa.GetBoxedPageListCount("boxedpages") > 0)
						boxedPageToolStripMenuItem.Enabled = true;
					if (pa.GetBoxedPageListCount("checkbox") > 0)
						chkboxPageToolStripMenuItem.Enabled = true;
					if (pa.GetBoxedPageListCount("code39") > 0)
						code39ToolStripMenuItem.Enabled = true;
					if (pa.GetBoxedPageListCount("int2of5") > 0)
						int2of5ToolStripMenuItem.Enabled = true;
					if (pa.GetBoxedPageListCount("pdf417") > 0)
						pdf417ToolStripMenuItem.Enabled = true;
					if (pa.GetBoxedPageListCount("qrcode") > 0)
						qrCodesToolStripMenuItem.Enabled = true;
					break;

				case "pdf2":
					if (pa.GetBoxedPageListCount("boxedpages") > 0)
						boxedPageToolStripMenuItem2.Enabled = true;
					if (pa.GetBoxedPageListCount("checkbox") > 0)
						chkboxToolStripMenuItem2.Enabled = true;
					if (pa.GetBoxedPageListCount("code39") > 0)
						code39ToolStripMenuItem2.Enabled = true;
					if (pa.GetBoxedPageListCount("int2of5") > 0)
						int2of5ToolStripMenuItem2.Enabled = true;
					if (pa.GetBoxedPageListCount("pdf417") > 0)
						pdf417ToolStripMenuItem2.Enabled = true;
					if (pa.GetBoxedPageListCount("qrcode") > 0)
						qrCodesToolStripMenuItem2.Enabled = true;
					break;
			}
		}

		/// <summary>
		/// True locks the document: document box selection is turned off, or else any right-ctrl
		/// selection is reset; then the tool belt is closed and the refresh button and tool menus
		/// are disabled. False restores the connected icon and re-enables the tool menus.
		/// </summary>
		public void ProcessDocLock(bool mode)
		{
			if (mode)
			{
				if (ctClient != null) 
				{
					if (ctClient.boxSelClient == CTNet.boxSelDest.document)
					{
						ProcessBoxSelMode(CTNet.boxSelDest.off);
					}
					else
					{
						if(boxSel.rightCtrlBoxSel != null)
						{
							string msg = "Cannot unselect " + 
								boxSel.rightCtrlBoxSel.box + ".";

							if (!Pa1OrPdf1AreNull("ProcessDocLock", msg))
							{
								boxSel.ResetSelections(
									Selections.boxSelTypes.rightCtrlSel, 
									ref pa1, ref pdf1, ref pa2, ref pdf2);
								RefreshPanels();
							}
						}
					}
				}

				if (toolBelt != null)
					toolBelt.Close();

				vsCodeIconLbl.Image = Properties.Resources.VscodeYellow;
				vsCodeIconLbl.ToolTipText = "Not Connected To Vscode File";
				refreshBtn.Image =  Properties.Resources.RefreshOff;
				refreshBtn.Enabled = false;
				toolsToolStripMenuItem.Enabled = false;
				docBoxSelToolStripMenuItem.Enabled = false;
			}
			else
			{
				vsCodeIconLbl.Image = Properties.Resources.VscodeGreen;
				vsCodeIconLbl.ToolTipText = "Connected To Vscode File";
				toolsToolStripMenuItem.Enabled = true;
				docBoxSelToolStripMenuItem.Enabled = true;
			}
		}
	}
}
