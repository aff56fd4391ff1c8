/*
 * Lets the user show or hide point dots, point name labels, or both, by rewriting the shared
 * per-point arrays in GlobalVars.VarsList, chiefly vertColor and vertShowPtName. On Continue,
 * btnContinue_Click builds records of the form "index, name" from vertName and narrows them to the
 * on-screen points when View is chosen. It then filters them by the select Objects mode through
 * PreservePreviousIfDensity, GetObjectDensity, PickFromList or DefineObjectsManual, and applies
 * Show or Hide to each record's point index. A New build first resets the points in scope to the
 * opposite of the action, while Add works from the present state. The KeyDown handler sets the
 * shared aPressedKey flag to "ESC", and the long loops poll it to cancel; every exit from the run
 * sets ConstantRender back to 1 and re-enables Continue.
 */
using System;
using System.Windows.Forms;
using ViewerScreen;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using InputBox;
using Viewer3D;

namespace ShowHidePts
{
	/// <summary>
	/// Explanation for using  ShowNames:
	/// 
	/// This window allows user to adjust which Points to display.
	/// _ a selected Density n > 1 applies the Action to every n-th qualifying point only.
	///    Densities input as % are converted to a step per the count of qualifying points.
	/// 
	/// selected 'Action' (show/hide) will be applied to 
	/// selected 'Object type' within the 'Apply within' group for the specific 'select Objects'.
	/// Hover cursor over a selection item, for specific help text. 
	/// 
	/// </summary>
	public class frmShowHidePts : Form
	{
		#region Class Level Variables
		/// <summary>
		/// Static, so shared by every instance of the form for the life of the process: 0 until the
		/// Picked/Unpicked notice in btnContinue_Click has been shown, then 1, which suppresses
		/// that notice on every later run. Nothing in this form sets it back to 0.
		/// </summary>
		public static int PickedMsg1Shown;


		/// <summary>
		/// Scratch list used by DefineObjectsManual and PickFromList to collect matched or picked
		/// records in order; each of them creates a fresh list before use and clears it after
		/// copying it into an array, so no data carries over between calls.
		/// </summary>
		private List<string> astrTempList = new List<string>();

		/// <summary>
		/// Holds the ToolTip and the resizer created in InitializeComponent so that Dispose can
		/// release them together.
		/// </summary>
		private IContainer components = null;
        private GroupBox grpApplyTo;
        private GroupBox grpSelectObjects;
        public RadioButton rbNameText;
        private ToolTip toolTip1;
        private Klik.Windows.Forms.SizeLib.v3.SLResizer slResizer1;
        public RadioButton rbPointPixels;
        public RadioButton rbView;
        public RadioButton rbAll;
        public RadioButton rbList_select;
        public RadioButton rbDensity_select;
        public RadioButton rbALL_select;
        public RadioButton rbInput_select;
        public RadioButton rbPicked_select;
        public Button btnContinue;
        private GroupBox grpShowOrHide;
        private RadioButton rbHide;
        private RadioButton rbShow;
        public RadioButton rbNameAndDot;
        public RadioButton rbUnpicked_select;
        /// <summary>
        /// Progress bar whose Maximum is 105 in InitializeComponent; the loops write percentages
        /// from 0 up to at most 100, and each exit path puts it back to 0.
        /// </summary>
        private ProgressBar pbrProgress;
        /// <summary>
        /// Visible only while a Continue run is in progress. Besides showing the Esc hint it serves
        /// as a run-active marker: PreservePreviousIfDensity hides it when the user cancels, and
        /// btnContinue_Click checks Visible afterwards to tell that the run was ended.
        /// </summary>
        private Label lblESC;
        private GroupBox grpObjectType;
        private GroupBox grpBuildMethod;
        private RadioButton rbAdd;
        private RadioButton rbNew;
        public RadioButton rbNamed_Select;
        public RadioButton rbUnNamed_Select;
        /// <summary>
        /// Filled by frmShowHidePts_Shown with the count of on-screen points whose dot currently
        /// has the clear color, or "?" when that count cannot be made.
        /// </summary>
        private Label lblTotHiddenPts;
        private Label lblTHP;

		#endregion

		#region Constructor Code
		/// <summary>
		/// Builds and wires every control through InitializeComponent; no other state is set here.
		/// </summary>
		public frmShowHidePts()
		{
			InitializeComponent();
		}

        #endregion

        /// <summary>
        /// Sets DialogResult to None so the form opens without a result, enables Continue and hides
        /// the Esc hint. Only a run of btnContinue_Click that reaches its final lines sets OK; an
        /// early return leaves the result as it was, so the user can change the options and press
        /// Continue again.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
		{
			DialogResult = DialogResult.None;
			btnContinue.Enabled = true;
			lblESC.Visible = false;
		}

		/// <summary>
		/// Runs one show/hide pass in five stages: read the Build method and Action radios, build
		/// the candidate "index, name" list for the chosen Object type and Apply within scope, drop
		/// records with no name, narrow the list by the select Objects mode, then write vertColor
		/// and vertShowPtName for each record's index. A stage that finds a missing choice, an
		/// empty list or an Esc press shows a message, restores the controls and returns. Any
		/// exception is caught and reported, and the method then falls through to its final lines.
		/// </summary>
		private void btnContinue_Click(object sender, EventArgs e)
		{
            try
            {
			    Cursor.Current = Cursors.WaitCursor;

                // Held at 0 while the shared point arrays are being read and rewritten; each early
                // return, the Esc paths and the final lines after the catch set it back to 1.
                GlobalVars.VarsList.ConstantRender = 0;

                btnContinue.Enabled = false;
				lblESC.Visible = true;
				// Lets the disabled button and the Esc hint repaint before the long loops hold the
				// UI thread. An Esc pressed before this run does not cancel it.
				Application.DoEvents();
				if (GlobalVars.VarsList.aPressedKey == "ESC") GlobalVars.VarsList.aPressedKey = "";

			    string aBuildMethod = "";

			    string aAction = "";

			    string aObjectType = "";

			    string aPlotArea = "";

			    // aVI receives the indices of the points found on screen and intVICounter the
			    // status from FindAllPointsWithinScreen; a View run goes on only when the status
			    // is 0 and at least one index came back.
			    int[] aVI = new int[0];
			    int intVICounter = 0;

			    string sKeyName = "";
			    string sKeyValue = "";


			    string[] aVisibility;

			    string[] aObjectNamesAll = new string[0];

			    int New_PointNamesDensity = 0;
			    int intDataIndex = 0;

			    string[] aPickedObjectNames = new string[0];
                // aPickedObjectNames3Per and aPickedObjectDots3Per hold the name half and the dot
                // half of a Name+Dot list before they are joined; aPickedObjectNameModAll keeps
                // the in-view list so that a New build can reset just the points in view.
                string[] aPickedObjectNames3Per = new string[0];
                string[] aPickedObjectDots3Per = new string[0];
                string[] aPickedObjectNameModAll = new string[0];
                List<string> aPickedObjectNamesTemp = new List<string>(0);


			    // rbAdd starts checked in InitializeComponent, so a build method is normally set;
			    // the empty case below only runs if neither radio is checked.
			    if (rbNew.Checked) aBuildMethod = "New";
			    if (rbAdd.Checked) aBuildMethod = "Add";

			    // Each early exit repeats the same restore steps: default cursor, ConstantRender
			    // 1, Continue enabled, Esc hint hidden, progress 0. A new exit path needs all
			    // five, or the button stays disabled and the hint stays on.
			    if (aBuildMethod == "")
			    {
				    string sStatus = "'" + grpBuildMethod.Text + "' Not selected; " + "\n"
					    + "Re-select";

                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(sStatus);

                    GlobalVars.VarsList.ConstantRender = 1;

                    btnContinue.Enabled = true;
                    lblESC.Visible = false;
                    pbrProgress.Value = 0;
                    return;
                }


			    int intDataIndexMax = 0;
			    // Neither Show nor Hide is checked in InitializeComponent; with no choice aAction
			    // stays empty and the run stops below.
			    if (rbHide.Checked) aAction = "Hide";
			    if (rbShow.Checked) aAction = "Show";

			    if (aAction == "")
			    {
				    string sStatus = "'" + grpShowOrHide.Text + "' Not selected; " + "\n"
					    + "Re-select";
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(sStatus);

                    GlobalVars.VarsList.ConstantRender = 1;

                    btnContinue.Enabled = true;
                    lblESC.Visible = false;
                    pbrProgress.Value = 0;
                    return;
                }

			    // The notice is shown at most once per process because PickedMsg1Shown is static
			    // and set to 1 before the answer is read, so a Cancel also counts as shown; Cancel
			    // ends this run before any list is built.
			    if (rbPicked_select.Checked | rbUnpicked_select.Checked)
			    {
				    if (PickedMsg1Shown == 0)
				    {
					    DialogResult dialogResult = MessageBox.Show(
							    "You have selected Objects for view Action based on PICKs:" + "\n"
							    + "\n"
							    + "   If you select [OK]," + "\n"
							    + "   All PICKS will be RESET upon Action completion." + "\n"
							    + "\n"
							    + "this message only shown this one time, this run." + "\n"
							    , "Notice:  Show points:names", MessageBoxButtons.OKCancel);
					    PickedMsg1Shown = 1;
					    if (dialogResult == DialogResult.Cancel)
					    {
                            Cursor.Current = Cursors.Default;

                            GlobalVars.VarsList.ConstantRender = 1;

                            btnContinue.Enabled = true;
                            lblESC.Visible = false;
                            pbrProgress.Value = 0;
                            return;
					    }
				    }
			    }

                // First pass over all vertices: every vertex with a non-empty trimmed name becomes
                // a record "index, name", packed from slot 0. Example: vertName {"A", "", "B "}
                // gives {"0, A", "2, B"}, and the resize below shrinks the array from 3 to 2. The
                // progress value for index i of n is i / n * 100, so with 4 names it shows 0, 25,
                // 50, 75.
                intDataIndexMax = -1;
			    intDataIndex = GlobalVars.VarsList.vertName.GetUpperBound(0);
			    Array.Resize(ref aObjectNamesAll, intDataIndex + 1);

			    double aPG;
			    aPG = 0;

			    for (int aI = 0; aI <= intDataIndex; aI++)
			    {
				    sKeyName = GlobalVars.VarsList.vertName[aI].Trim();
				    if (sKeyName == null)
				    {
					    sKeyName = "";
				    }
				    if (sKeyName != "")
				    {
					    sKeyValue = aI.ToString().Trim();
					    intDataIndexMax = intDataIndexMax + 1;
					    aObjectNamesAll[intDataIndexMax] = sKeyValue + ", " + sKeyName;
				    }
				    aPG = (Convert.ToDouble(aI) / (Convert.ToDouble(intDataIndex) + 1)) * 100;
				    pbrProgress.Value = Convert.ToInt32(aPG);
			    }

			    // intDataIndexMax counts from -1, so when no vertex has a name the array is
			    // resized to length 0.
			    Array.Resize(ref aObjectNamesAll, intDataIndexMax + 1);


                // None of the three Object type radios is checked in InitializeComponent; with
                // none chosen aObjectType stays empty and the default case below ends the run.
                if (rbPointPixels.Checked) aObjectType = "ptDot";
			    if (rbNameText.Checked) aObjectType = "ptName";
			    if (rbNameAndDot.Checked) aObjectType = "ptNameAndDot";

                int intVIHindex;
			    switch (aObjectType)
			    {
				    // For dots with Apply within All, the list from the first pass is used
				    // unchanged.
				    case "ptDot":
					    if (rbAll.Checked) aPlotArea = "All";
					    if (rbView.Checked) aPlotArea = "View";

					    switch (aPlotArea)
					    {
						    case "All":
							    break;

						    // View replaces the list with one record per on-screen point, built
						    // from aVI. Unlike the All pass, these records include points whose
						    // name is empty, such as "7, "; the blank-name filter after this
						    // switch drops them.
						    case "View":
							    aVI = new int[0];
							    intVICounter = 0;
                                Cursor cOldCursor = Cursor.Current;
                                Cursor.Current = Cursors.WaitCursor;


							    GlobalMethods.FindAllPointsWithinScreen(out aVI, out intVICounter);


							    Cursor.Current = cOldCursor;

							    // Stops when the screen lookup reports a non-zero status or finds
							    // no point on screen.
							    if (intVICounter != 0 | aVI.GetLength(0) <= 0)
							    {
								    Cursor.Current = Cursors.Default;
                                    MessageBox.Show("Show point Dots aborted -or- not found");
								    System.Array.Resize(ref aObjectNamesAll, 0);

								    intVICounter = 0;
                                    GlobalVars.VarsList.ConstantRender = 1;

                                    btnContinue.Enabled = true;
                                    lblESC.Visible = false;
                                    pbrProgress.Value = 0;
                                    return;
                                }

							    Array.Resize(ref aObjectNamesAll, aVI.GetLength(0));
                                for (intVIHindex = 0; intVIHindex <= aVI.GetUpperBound(0); intVIHindex++)
                                {
								    sKeyValue = (aVI[intVIHindex]).ToString().Trim();
                                    aObjectNamesAll[intVIHindex] = sKeyValue + ", " + GlobalVars.VarsList.vertName[aVI[intVIHindex]].Trim();
                                }

							    Array.Resize(ref aPickedObjectNameModAll, aObjectNamesAll.GetLength(0));
							    // aPickedObjectNameModAll ends up referring to the same array as
							    // the in-view list. Later steps give aObjectNamesAll new arrays
							    // instead of writing into this one, so the reset of a New build
							    // still sees every in-view record.
							    aPickedObjectNameModAll = aObjectNamesAll;
							    break;

						    // Reached when neither All nor View is checked under Apply within.
						    default:
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show("'" + grpApplyTo.Text + "' Not selected; " + "\n" + "Re-select");

							    GlobalVars.VarsList.ConstantRender = 1;

                                btnContinue.Enabled = true;
                                lblESC.Visible = false;
                                pbrProgress.Value = 0;
                                return;
                        }
                        break;


				    case "ptName":
					    if (rbAll.Checked) aPlotArea = "All";
					    if (rbView.Checked) aPlotArea = "View";

					    switch (aPlotArea)
					    {
						    case "All":
							    // Names with Apply within All rebuild the same named-vertex list
							    // as the first pass, again with progress.
							    intDataIndexMax = -1;
							    intDataIndex = GlobalVars.VarsList.vertName.GetUpperBound(0);
							    Array.Resize(ref aObjectNamesAll, intDataIndex + 1);

							    for (int aI = 0; aI <= intDataIndex; aI++)
							    {
								    sKeyName = GlobalVars.VarsList.vertName[aI].Trim();
								    if (sKeyName == null)
								    {
									    sKeyName = "";
								    }
								    if (sKeyName != "")
								    {
									    sKeyValue = aI.ToString().Trim();
									    intDataIndexMax = intDataIndexMax + 1;
									    aObjectNamesAll[intDataIndexMax] = sKeyValue + ", " + sKeyName;
								    }
								    aPG = (Convert.ToDouble(aI) / (Convert.ToDouble(intDataIndex) + 1)) * 100;
								    pbrProgress.Value = Convert.ToInt32(aPG);
                                }

							    Array.Resize(ref aObjectNamesAll, intDataIndexMax + 1);
							    break;

						    // Same in-view rebuild as for dots, with the same stop conditions and
						    // the same unnamed records left for the blank-name filter.
						    case "View":
							    aVI = new int[0];
							    intVICounter = 0;
                                Cursor cOldCursor1 = Cursor.Current;
                                Cursor.Current = Cursors.WaitCursor;


							    GlobalMethods.FindAllPointsWithinScreen(out aVI, out intVICounter);


							    Cursor.Current = cOldCursor1;

							    if (intVICounter != 0 | aVI.GetLength(0) <= 0)
                                {
                                    Cursor.Current = Cursors.Default;
                                    MessageBox.Show("Show point Names aborted -or- not found");
								    System.Array.Resize(ref aObjectNamesAll, 0);

								    intVICounter = 0;
                                    GlobalVars.VarsList.ConstantRender = 1;

                                    btnContinue.Enabled = true;
                                    lblESC.Visible = false;
                                    pbrProgress.Value = 0;
                                    return;
                                }

								System.Array.Resize(ref aObjectNamesAll, aVI.GetLength(0));
								{
									int intForEnd = aVI.GetUpperBound(0);
								    intVIHindex = 0;
								    for (; intVIHindex <= intForEnd; intVIHindex++)
								    {
									    sKeyValue = (aVI[intVIHindex]).ToString().Trim();
									    aObjectNamesAll[intVIHindex] = sKeyValue + ", " + GlobalVars.VarsList.vertName[aVI[intVIHindex]].Trim();
								    }
							    }
							    System.Array.Resize(ref aPickedObjectNameModAll, aObjectNamesAll.GetLength(0));
							    aPickedObjectNameModAll = aObjectNamesAll;
							    break;

						    default:
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show("'" + grpApplyTo.Text + "' Not selected; " + "\n" + "Re-select");

							    GlobalVars.VarsList.ConstantRender = 1;

                                btnContinue.Enabled = true;
                                lblESC.Visible = false;
                                pbrProgress.Value = 0;
                                return;
                        }
                        break;

				    // Name+Dot builds the name list and the dot list separately, each from either
				    // all named vertices or the on-screen points, then joins the two and removes
				    // duplicates. Both passes read the same Apply within radios, so they use the
				    // same scope.
				    case "ptNameAndDot":
					    if (rbAll.Checked) aPlotArea = "All";
					    if (rbView.Checked) aPlotArea = "View";

					    //first the point names
					    switch (aPlotArea)
					    {
						    case "All":
							    // compare1 collects the named-vertex records; its contents end up
							    // in aPickedObjectNames3Per, the name half of the join.
							    List<string> compare1 = new List<string>(0);
							    intDataIndexMax = -1;
							    {
								    int intForEnd = GlobalVars.VarsList.vertName.GetUpperBound(0);
								    intVIHindex = 0;
								    for (; intVIHindex <= intForEnd; intVIHindex++)
								    {
									    sKeyName = GlobalVars.VarsList.vertName[intVIHindex].Trim();
									    if (sKeyName == null)
									    {
										    sKeyName = "";
									    }
									    if (sKeyName != "")
									    {
										    sKeyValue = intVIHindex.ToString().Trim();
										    intDataIndexMax = intDataIndexMax + 1;
										    compare1.Add(sKeyValue + ", " + sKeyName);
									    }
								    }
							    }

							    Array.Resize(ref aPickedObjectNames3Per, compare1.Count);
							    aPickedObjectNames3Per = compare1.ToArray();
							    Array.Resize(ref aObjectNamesAll, compare1.Count);
							    aPickedObjectNames3Per = compare1.ToArray();
							    compare1.Clear();

							    break;

						    case "View":
							    aVI = new int[0];
							    intVICounter = 0;

                                Cursor cOldCursor2 = Cursor.Current;
                                Cursor.Current = Cursors.WaitCursor;


							    GlobalMethods.FindAllPointsWithinScreen(out aVI, out intVICounter);


							    // The previous cursor is restored and the wait cursor set again,
							    // so the wait cursor stays on through the checks below.
							    Cursor.Current = cOldCursor2;
                                Cursor.Current = Cursors.WaitCursor;

							    if (intVICounter != 0 | aVI.GetLength(0) <= 0)
							    {
								    Cursor.Current = Cursors.Default;
								    MessageBox.Show("Show point Names aborted -or- not found");
								    System.Array.Resize(ref aPickedObjectNames3Per, 0);

								    intVICounter = 0;
                                    GlobalVars.VarsList.ConstantRender = 1;

                                    btnContinue.Enabled = true;
                                    lblESC.Visible = false;
                                    pbrProgress.Value = 0;
                                    return;
							    }

							    Array.Resize(ref aPickedObjectNames3Per, aVI.GetLength(0));
							    {
								    int intForEnd = aVI.GetUpperBound(0);
								    intVIHindex = 0;
								    for (; intVIHindex <= intForEnd; intVIHindex++)
								    {
									    sKeyValue = (aVI[intVIHindex]).ToString().Trim();
									    aPickedObjectNames3Per[intVIHindex] = sKeyValue + ", " + GlobalVars.VarsList.vertName[aVI[intVIHindex]].Trim();
								    }
							    }
							    Array.Resize(ref aPickedObjectNameModAll, aPickedObjectNames3Per.GetLength(0));
							    // For View, aPickedObjectNameModAll takes the name list here, and
							    // the dot pass below replaces it with the dot list built from its
							    // own screen lookup.
							    aPickedObjectNameModAll = aPickedObjectNames3Per;
							    break;

						    default:
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show("'" + grpApplyTo.Text + "' Not selected; " + "\n" + "Re-select");

							    GlobalVars.VarsList.ConstantRender = 1;

                                btnContinue.Enabled = true;
                                lblESC.Visible = false;
                                pbrProgress.Value = 0;
                                return;
                        }

					    // The scope is read again from the same radios, so the dot pass uses the
					    // same value as the name pass.
					    if (rbAll.Checked) aPlotArea = "All";
					    if (rbView.Checked) aPlotArea = "View";

					    //then the point dots
					    switch (aPlotArea)
					    {
						    case "All":
							    intDataIndexMax = -1;
							    intDataIndex = GlobalVars.VarsList.vertName.GetUpperBound(0);
							    Array.Resize(ref aObjectNamesAll, intDataIndex + 1);

							    for (int aI = 0; aI <= intDataIndex; aI++)
							    {
								    sKeyName = GlobalVars.VarsList.vertName[aI].Trim();
								    if (sKeyName == null)
								    {
									    sKeyName = "";
								    }
								    if (sKeyName != "")
								    {
									    sKeyValue = aI.ToString().Trim();
									    intDataIndexMax = intDataIndexMax + 1;
									    aObjectNamesAll[intDataIndexMax] = sKeyValue + ", " + sKeyName;
								    }
							    }

							    Array.Resize(ref aObjectNamesAll, intDataIndexMax + 1);
							    // aPickedObjectDots3Per ends up referring to the named-vertex
							    // list, the dot half of the join.
							    Array.Resize(ref aPickedObjectDots3Per, aObjectNamesAll.GetLength(0));
							    aPickedObjectDots3Per = aObjectNamesAll;
							    break;

						    case "View":
							    aVI = new int[0];
							    intVICounter = 0;

                                Cursor cOldCursor3 = Cursor.Current;
                                Cursor.Current = Cursors.WaitCursor;


							    // The screen lookup runs a second time for the dot half; a failure
							    // here still ends the run after the name half was built.
							    GlobalMethods.FindAllPointsWithinScreen(out aVI, out intVICounter);


							    Cursor.Current = cOldCursor3;
                                Cursor.Current = Cursors.WaitCursor;

							    if (intVICounter != 0 | aVI.GetLength(0) <= 0)
							    {
								    Cursor.Current = Cursors.Default;
								    MessageBox.Show("Show point Dots aborted -or- not found");
								    System.Array.Resize(ref aPickedObjectDots3Per, 0);

								    intVICounter = 0;
                                    GlobalVars.VarsList.ConstantRender = 1;

                                    btnContinue.Enabled = true;
                                    lblESC.Visible = false;
                                    pbrProgress.Value = 0;
                                    return;
							    }

							    Array.Resize(ref aPickedObjectDots3Per, aVI.GetLength(0));
							    for (intVIHindex = 0; intVIHindex <= aVI.GetUpperBound(0); intVIHindex++)
							    {
								    sKeyValue = (aVI[intVIHindex]).ToString().Trim();
								    aPickedObjectDots3Per[intVIHindex] = sKeyValue + ", " + GlobalVars.VarsList.vertName[aVI[intVIHindex]].Trim();
							    }
							    Array.Resize(ref aPickedObjectNameModAll, aPickedObjectDots3Per.GetLength(0));
							    aPickedObjectNameModAll = aPickedObjectDots3Per;
							    break;

						    default:
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show("'" + grpApplyTo.Text + "' Not selected; " + "\n" + "Re-select");

							    GlobalVars.VarsList.ConstantRender = 1;

                                btnContinue.Enabled = true;
                                lblESC.Visible = false;
                                pbrProgress.Value = 0;
                                return;
                        }

					    //join names and dots
					    Array.Resize(ref aObjectNamesAll, aPickedObjectNames3Per.GetLength(0) + aPickedObjectDots3Per.GetLength(0));
					    // Names fill slots 0 to n-1 and the dots are appended after them;
					    // intJoinIndex tracks the last filled slot. Example: 3 names and 2 dots
					    // fill slots 0 to 2 with names and 3 to 4 with dots. With the All scope
					    // both halves hold the same records, so each appears twice before the
					    // duplicate removal below.
					    int intJoinIndex = -1;
					    for (int aI = 0; aI <= aPickedObjectNames3Per.GetUpperBound(0); aI++)
					    {
						    aObjectNamesAll[aI] = aPickedObjectNames3Per[aI];
						    intJoinIndex = intJoinIndex + 1;
					    }
					    Array.Resize(ref aPickedObjectNames3Per, 0);
					    for (int aI = 0; aI <= aPickedObjectDots3Per.GetUpperBound(0); aI++)
					    {
						    intJoinIndex = intJoinIndex + 1;
						    aObjectNamesAll[intJoinIndex] = aPickedObjectDots3Per[aI];
					    }
					    Array.Resize(ref aPickedObjectDots3Per, 0);

					    //remove duplicates
					    if (aObjectNamesAll.GetLength(0) > 0)
					    {
						    // Sorting puts equal records next to each other, so duplicates are
						    // found by comparing each record with the next one, trimmed and
						    // upper-cased. A record is kept when it differs from its successor;
						    // the last record is kept when it differs from the last one kept.
						    // Example: {"0, A", "0, A", "2, B"} keeps "0, A" at the second copy
						    // and "2, B" as the last, giving {"0, A", "2, B"}.
						    Array.Sort(aObjectNamesAll);
						    string sNextName = "";
						    string sLastKept = "";
						    int intKeptIndex = -1;
						    int intKeptCount = 0;
						    int intUpper = aObjectNamesAll.GetUpperBound(0);
						    string[] aUniqueNames = new string[intUpper + 1];
						    for (int aI = 0; aI <= intUpper; aI++)
						    {
							    // With a single record intUpper is 0, and 0.0 / 0 is NaN, which
							    // Convert.ToInt32 rejects with an exception; the guard skips the
							    // progress update in that case.
							    if (intUpper != 0)
							    {
								    pbrProgress.Value = Convert.ToInt32(Convert.ToDouble(aI) / intUpper * 100);
							    }
							    int intNext = aI + 1;
							    if (intNext <= aObjectNamesAll.GetUpperBound(0))
							    {
								    string sThisName = aObjectNamesAll[aI].Trim().ToUpper();
								    sNextName = aObjectNamesAll[intNext].Trim().ToUpper();
								    if (sThisName != sNextName)
								    {
									    intKeptIndex = intKeptIndex + 1;
									    intKeptCount = intKeptCount + 1;
									    aUniqueNames[intKeptIndex] = aObjectNamesAll[aI];
									    sLastKept = aObjectNamesAll[aI];
								    }
							    }
							    else if (sLastKept.Trim().ToUpper() != aObjectNamesAll[aI].Trim().ToUpper())
							    {
								    intKeptIndex = intKeptIndex + 1;
								    intKeptCount = intKeptCount + 1;
								    aUniqueNames[intKeptIndex] = aObjectNamesAll[aI];
							    }

							    if (GlobalVars.VarsList.aPressedKey == "ESC")
							    {
								    GlobalVars.VarsList.aPressedKey = "";
								    string sStatus = "[Esc] selected by user;" + "\n"
									    + "Procedure will terminate";
                                    Cursor.Current = Cursors.Default;
                                    MessageBox.Show(sStatus);
								    GlobalVars.VarsList.ConstantRender = 1;

                                    btnContinue.Enabled = true;
                                    lblESC.Visible = false;
                                    pbrProgress.Value = 0;
                                    return;
							    }
						    }
						    // The array keeps one slot past the kept records; that slot stays null
						    // and the blank-name filter after this switch drops null records.
						    // Example: two kept records give an array of length 3 whose last slot
						    // is null.
						    Array.Resize(ref aUniqueNames, intKeptCount + 1);
						    if (aUniqueNames.GetLength(0) > 0)
						    {
							    Array.Resize(ref aObjectNamesAll, aUniqueNames.GetLength(0));
							    aObjectNamesAll = aUniqueNames;
						    }
					    }

                        break;

				    // Reached when no Object type radio is checked.
				    default:
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("'" + grpObjectType.Text + "' Not selected; " + "\n"
																	+ "Re-select");

					    GlobalVars.VarsList.ConstantRender = 1;

                            btnContinue.Enabled = true;
                            lblESC.Visible = false;
                            pbrProgress.Value = 0;
                            return;
                }

			    // Blank-name filter for every object type: a record is kept only when it is not
			    // null, splits on commas into exactly two fields, and its second field is not
			    // blank after trimming. Example: "7, " (an in-view point with no name) and a null
			    // slot are dropped; "3, A,B", whose name holds a comma, splits into three fields
			    // and is dropped too.
			    intDataIndexMax = -1;
			    intDataIndex = aObjectNamesAll.GetUpperBound(0);
			    string[] aObjectNamesAllTemp = new string[intDataIndex + 1];
			    {
				    int intForEnd = intDataIndex;
				    for (int aI = 0; aI <= intForEnd; aI++)
				    {
					    sKeyName = aObjectNamesAll[aI];
					    if (sKeyName != null)
					    {
						    aVisibility = sKeyName.Split(",".ToCharArray());
						    if (aVisibility.GetUpperBound(0) == 1)
						    {
							    if (!aVisibility[1].Trim().Equals(""))
							    {
								    intDataIndexMax = intDataIndexMax + 1;
								    aObjectNamesAllTemp[intDataIndexMax] = sKeyName;
							    }
						    }
					    }
					    aPG = (Convert.ToDouble(aI) / (Convert.ToDouble(intDataIndex) + 1)) * 100;
					    pbrProgress.Value = Convert.ToInt32(aPG);
				    }
			    }
			    Array.Resize(ref aObjectNamesAllTemp, intDataIndexMax + 1);
			    aObjectNamesAll = aObjectNamesAllTemp;
			    Array.Resize(ref aObjectNamesAllTemp, 0);


			    // From here on the list holds at least one record; an empty list ends the run with
			    // a message.
			    if (aObjectNamesAll.Length < 1)
			    {
				    string sStatus = "There are 0 items available per your selected criteria;" + "\n" + "Re-select.";
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(sStatus);
				    Array.Resize(ref aObjectNamesAll, 0);

                    GlobalVars.VarsList.ConstantRender = 1;

                            btnContinue.Enabled = true;
                            lblESC.Visible = false;
                            pbrProgress.Value = 0;
                            return;
                }


			    // intDataIndex is reused below as the point index parsed from each record.
			    intDataIndex = 0;
			    string aObjectType1 = "";


			    // Maps the select Objects radio to a mode string; none of these radios is checked
			    // in InitializeComponent, and an empty mode reaches the default case.
			    if (rbALL_select.Checked) aObjectType1 = "All";
			    if (rbDensity_select.Checked) aObjectType1 = "Density";
			    if (rbList_select.Checked) aObjectType1 = "List";
			    if (rbInput_select.Checked) aObjectType1 = "Input";
			    if (rbPicked_select.Checked) aObjectType1 = "Picked";
			    if (rbUnpicked_select.Checked) aObjectType1 = "Unpicked";
			    if (rbNamed_Select.Checked) aObjectType1 = "Named";
			    if (rbUnNamed_Select.Checked) aObjectType1 = "UnNamed";

                switch (aObjectType1)
			    {
				    // Density narrows the list in three steps: for an Add build,
				    // PreservePreviousIfDensity and then the keepPoint filter keep only the points
				    // whose present state the action would change; GetObjectDensity asks for a
				    // step n; and the loop below keeps every n-th record.
				    case "Density":

					    //save the data
					    string[] aPickedObjectNameInDenstiySrc = new string[aObjectNamesAll.GetLength(0)];
					    aPickedObjectNameInDenstiySrc = aObjectNamesAll;

					    PreservePreviousIfDensity(ref aObjectNamesAll, aBuildMethod, aAction, aObjectType);
					    // Esc inside the narrowing has already told the user and ended the run.
					    if (!lblESC.Visible) return;

					    // If the narrowing kept no record, the list falls back to the full one
					    // instead of stopping the run.
					    if (aObjectNamesAll.GetLength(0) <= 0)
					    {
						    Array.Resize(ref aObjectNamesAll, aPickedObjectNameInDenstiySrc.GetLength(0));
						    aObjectNamesAll = aPickedObjectNameInDenstiySrc;
					    }
					    // Resizing the local gives it a new empty array; aObjectNamesAll, which
					    // may refer to the old one, keeps its records.
					    Array.Resize(ref aPickedObjectNameInDenstiySrc, 0);

					    if (aObjectNamesAll.GetLength(0) <= 0)
					    {
						    string sStatus = "There is 0 remaining data from Inheritance for your [Add];" + "\n" + "Re-select.";
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(sStatus);
						    Array.Resize(ref aObjectNamesAll, 0);

						    GlobalVars.VarsList.ConstantRender = 1;

                            btnContinue.Enabled = true;
                            lblESC.Visible = false;
                            pbrProgress.Value = 0;
                            return;
                        }


                        Cursor.Current = Cursors.WaitCursor;
                        Application.DoEvents();

                        aObjectNamesAllTemp = new string[aObjectNamesAll.GetUpperBound(0) + 1];

					    string[] aOtherNamesSplit = new string[0];

					    char[] charSplit = new char[1];

					    charSplit[0] = ',';
					    // For an Add build the list is filtered a second time with keepPoint,
					    // which reads the present display state: a name counts as shown when
					    // vertShowPtName is 1, a dot when its vertColor differs from
					    // vertClearColor. Hide keeps what is shown and Show keeps what is hidden;
					    // for Name+Dot both tests must hold.
					    if (aBuildMethod == "Add")
					    {
						    intDataIndexMax = -1;
						    Func<int, bool> keepPoint = null;
						    if (aAction == "Hide")
						    {
							    //keep only what is presently shown
							    if (aObjectType == "ptName")
							    {
								    keepPoint = iPt => GlobalVars.VarsList.vertShowPtName[iPt] == 1;
							    }
							    else if (aObjectType == "ptDot")
							    {
								    keepPoint = iPt => GlobalVars.VarsList.vertColor[iPt] != GlobalVars.VarsList.vertClearColor;
							    }
							    else if (aObjectType == "ptNameAndDot")
							    {
								    keepPoint = iPt => GlobalVars.VarsList.vertShowPtName[iPt] == 1 && GlobalVars.VarsList.vertColor[iPt] != GlobalVars.VarsList.vertClearColor;
							    }
						    }
						    else if (aAction == "Show")
						    {
							    //keep only what is presently hidden
							    if (aObjectType == "ptName")
							    {
								    keepPoint = iPt => GlobalVars.VarsList.vertShowPtName[iPt] == 0;
							    }
							    else if (aObjectType == "ptDot")
							    {
								    keepPoint = iPt => GlobalVars.VarsList.vertColor[iPt] == GlobalVars.VarsList.vertClearColor;
							    }
							    else if (aObjectType == "ptNameAndDot")
							    {
								    keepPoint = iPt => GlobalVars.VarsList.vertShowPtName[iPt] == 0 && GlobalVars.VarsList.vertColor[iPt] == GlobalVars.VarsList.vertClearColor;
							    }
						    }

						    if (keepPoint != null)
						    {
							    for (int aI = 0; aI <= aObjectNamesAll.GetUpperBound(0); aI++)
							    {
								    aOtherNamesSplit = aObjectNamesAll[aI].Split(charSplit);
								    // Records that do not split into exactly two fields are
								    // dropped; the first field is the vertex index passed to
								    // keepPoint.
								    if (aOtherNamesSplit.GetUpperBound(0) == 1 && keepPoint(Convert.ToInt32(aOtherNamesSplit[0])))
								    {
									    intDataIndexMax = intDataIndexMax + 1;
									    aObjectNamesAllTemp[intDataIndexMax] = aObjectNamesAll[aI];
								    }
							    }
							    // The filtered array replaces the list, and the scratch array is
							    // sized again to the new length for the density loop, which writes
							    // into it from slot 0.
							    Array.Resize(ref aObjectNamesAllTemp, intDataIndexMax + 1);
							    Array.Resize(ref aObjectNamesAll, aObjectNamesAllTemp.Length);
							    aObjectNamesAll = aObjectNamesAllTemp;
							    aObjectNamesAllTemp = new string[aObjectNamesAll.GetUpperBound(0) + 1];
						    }
					    }


					    //Get original density
					    New_PointNamesDensity = 0;
					    // GetObjectDensity leaves the step at -86 when its dialog is cancelled or
					    // the entry is not a number; that marker ends the run below.
					    GetObjectDensity(aObjectNamesAll, ref New_PointNamesDensity, ref aAction, ref aObjectType);

                        Cursor.Current = Cursors.WaitCursor;
                        if (New_PointNamesDensity == -86)
					    {
						    string sStatus = "No acceptable selection found;" + "\n" + "Re-select.";
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(sStatus);
						    Array.Resize(ref aObjectNamesAll, 0);

						    GlobalVars.VarsList.ConstantRender = 1;

                                btnContinue.Enabled = true;
                                lblESC.Visible = false;
                                pbrProgress.Value = 0;
                                return;
                        }

					    // Keeps every n-th record starting with the first: intDataCountOf starts
					    // equal to the step, a record is taken when the counter equals the step,
					    // and the counter then restarts at 1. Example: step 3 over 7 records takes
					    // indices 0, 3 and 6. When the step exceeds the highest index, only the
					    // last record is taken; step 3 over 3 records (highest index 2) takes
					    // index 2 only. Step 0 takes nothing.
					    intDataIndexMax = -1;
					    int intDataCountOf = New_PointNamesDensity;
					    {
						    int intForEnd = aObjectNamesAll.GetUpperBound(0);
						    for (int aI = 0; aI <= intForEnd; aI++)
						    {
							    if (New_PointNamesDensity > 0 && intDataCountOf == New_PointNamesDensity && New_PointNamesDensity <= aObjectNamesAll.GetUpperBound(0))
							    {
								    sKeyName = aObjectNamesAll[aI];
								    intDataIndexMax = intDataIndexMax + 1;
								    aObjectNamesAllTemp[intDataIndexMax] = sKeyName;
								    intDataCountOf = 1;
							    }
							    else if (New_PointNamesDensity > intForEnd && aI == intForEnd)
							    {
								    sKeyName = aObjectNamesAll[aI];
								    intDataIndexMax = intDataIndexMax + 1;
								    aObjectNamesAllTemp[intDataIndexMax] = sKeyName;
							    }
							    else
							    {
								    intDataCountOf = intDataCountOf + 1;
							    }



							    if (GlobalVars.VarsList.aPressedKey == "ESC")
							    {
								    GlobalVars.VarsList.aPressedKey = "";
								    string sStatus = "[Esc] selected by user;" + "\n"
									    + "Procedure will terminate";
                                        Cursor.Current = Cursors.Default;
                                        MessageBox.Show(sStatus);
								    GlobalVars.VarsList.ConstantRender = 1;

                                        btnContinue.Enabled = true;
                                        lblESC.Visible = false;
                                        pbrProgress.Value = 0;
                                        return;
                            }
						    }
					    }


					    // The kept records replace the list; with step 0 it becomes empty.
					    Array.Resize(ref aObjectNamesAllTemp, intDataIndexMax + 1);
					    Array.Resize(ref aObjectNamesAll, aObjectNamesAllTemp.Length);
					    aObjectNamesAll = aObjectNamesAllTemp;
					    Array.Resize(ref aObjectNamesAllTemp, 0);

					    break;

				    // PickFromList replaces the list with the records the user picks; a cancel or
				    // no picks gives an empty list, which the check after the switch turns into a
				    // message.
				    case "List":
					    PickFromList(ref aObjectNamesAll);
					    break;

				    // DefineObjectsManual replaces the list with the records whose names match the
				    // typed names or wildcard patterns, or with an empty list when nothing was
				    // entered.
				    case "Input":
					    DefineObjectsManual(ref aObjectNamesAll);
					    break;

				    // A point counts as picked when its vertColor equals vertPickColor; those
				    // records are kept in their list order and the others dropped. Records not in
				    // "index, name" form are dropped too, and Esc is checked after every record.
				    case "Picked":

					    Cursor.Current = Cursors.WaitCursor;
					    int intTemp = 0;
					    //Picks for OBJECTS
					    aObjectNamesAllTemp = new string[0];
					    intDataIndexMax = -1;
					    intDataIndex = 0;
					    aPickedObjectNamesTemp = new List<string>(0);
					    {
						    int intForEnd = aObjectNamesAll.GetUpperBound(0);
						    intTemp = 0;
						    for (; intTemp <= intForEnd; intTemp++)
						    {
							    string aNameRecord = aObjectNamesAll[intTemp];
							    aPickedObjectNames = aNameRecord.Split(",".ToCharArray());
							    if (aPickedObjectNames.Length == 2)
							    {
								    intDataIndex = Convert.ToInt32(aPickedObjectNames[0]);
								    {
									    if (GlobalVars.VarsList.vertColor[intDataIndex] == GlobalVars.VarsList.vertPickColor)
									    {
										    intDataIndexMax = intDataIndexMax + 1;
										    aPickedObjectNamesTemp.Add(aNameRecord);
									    }
								    }
							    }

							    if (GlobalVars.VarsList.aPressedKey == "ESC")
							    {
								    GlobalVars.VarsList.aPressedKey = "";
								    string sStatus = "[Esc] selected by user;" + "\n"
									    + "Procedure will terminate";
                                    Cursor.Current = Cursors.Default;
                                    MessageBox.Show(sStatus);
								    GlobalVars.VarsList.ConstantRender = 1;

                                    btnContinue.Enabled = true;
                                    lblESC.Visible = false;
                                    pbrProgress.Value = 0;
                                    return;
                                }
						    }
					    }

					    //Picks for OBJECTS
					    Array.Resize(ref aObjectNamesAll, aPickedObjectNamesTemp.Count);
					    aObjectNamesAll = aPickedObjectNamesTemp.ToArray();
					    aPickedObjectNamesTemp.Clear();
					    Array.Resize(ref aObjectNamesAllTemp, 0);
					    break;

				    // Named keeps points whose name label is currently shown (vertShowPtName is
				    // 1), not points that merely have a name: every record here already has one.
				    case "Named":
					    Cursor.Current = Cursors.WaitCursor;
					    intDataIndexMax = -1;
					    intDataIndex = 0;


					    int intIndex1 = aObjectNamesAll.GetUpperBound(0);
					    // With exactly one record the run ends here without a message. The guard
					    // also keeps the progress division below from dividing by zero.
					    if (intIndex1 == 0)
					    {
						    GlobalVars.VarsList.aPressedKey = "";
                                Cursor.Current = Cursors.Default;
                                GlobalVars.VarsList.ConstantRender = 1;

                                btnContinue.Enabled = true;
                                lblESC.Visible = false;
                                pbrProgress.Value = 0;
                                return;
					    }

					    aPickedObjectNamesTemp = new List<string>(0);
					    {
						    int intForEnd = intIndex1;
						    intTemp = 0;
						    for (; intTemp <= intForEnd; intTemp++)
						    {
							    pbrProgress.Value = Convert.ToInt32(Convert.ToDouble(intTemp) / intIndex1 * 100);
							    string aNameRecord = aObjectNamesAll[intTemp];
							    aPickedObjectNames = aNameRecord.Split(",".ToCharArray());
							    if (aPickedObjectNames.Length == 2)
							    {
								    intDataIndex = Convert.ToInt32(aPickedObjectNames[0]);
								    {
									    if (GlobalVars.VarsList.vertShowPtName[intDataIndex] == 1)
									    {
										    intDataIndexMax = intDataIndexMax + 1;
										    aPickedObjectNamesTemp.Add(aNameRecord);
									    }
								    }
							    }

							    if (GlobalVars.VarsList.aPressedKey == "ESC")
							    {
								    GlobalVars.VarsList.aPressedKey = "";
								    string sStatus = "[Esc] selected by user;" + "\n"
									    + "Procedure will terminate";
                                    Cursor.Current = Cursors.Default;
                                    MessageBox.Show(sStatus);
								    GlobalVars.VarsList.ConstantRender = 1;

                                    btnContinue.Enabled = true;
                                    lblESC.Visible = false;
                                    pbrProgress.Value = 0;
                                    return;
                                }
						    }
					    }

					    Array.Resize(ref aObjectNamesAll, aPickedObjectNamesTemp.Count);
					    aObjectNamesAll = aPickedObjectNamesTemp.ToArray();
					    aPickedObjectNamesTemp.Clear();
					    break;

				    // Unpicked keeps the points whose vertColor differs from vertPickColor.
				    case "Unpicked":
					    Cursor.Current = Cursors.WaitCursor;
					    //Picks for OBJECTS
					    aObjectNamesAllTemp = new string[0];
					    intDataIndexMax = -1;
					    intDataIndex = 0;
					    aPickedObjectNamesTemp = new List<string>(0);
					    for (int intJJj1 = 0; intJJj1 <= aObjectNamesAll.GetUpperBound(0); intJJj1++)
					    {
						    string aNameRecord = aObjectNamesAll[intJJj1];
						    aPickedObjectNames = aNameRecord.Split(",".ToCharArray());
						    if (aPickedObjectNames.Length == 2)
						    {
							    intDataIndex = Convert.ToInt32(aPickedObjectNames[0]);
							    {
								    if (GlobalVars.VarsList.vertColor[intDataIndex] != GlobalVars.VarsList.vertPickColor)
								    {
									    intDataIndexMax = intDataIndexMax + 1;
									    aPickedObjectNamesTemp.Add(aNameRecord);
								    }
							    }
						    }

						    if (GlobalVars.VarsList.aPressedKey == "ESC")
						    {
							    GlobalVars.VarsList.aPressedKey = "";
							    string sStatus = "[Esc] selected by user;" + "\n"
								    + "Procedure will terminate";
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(sStatus);
							    GlobalVars.VarsList.ConstantRender = 1;

                                btnContinue.Enabled = true;
                                lblESC.Visible = false;
                                pbrProgress.Value = 0;
                                return;
                        }
					    }

					    Array.Resize(ref aObjectNamesAll, aPickedObjectNamesTemp.Count);
					    aObjectNamesAll = aPickedObjectNamesTemp.ToArray();
					    Array.Resize(ref aObjectNamesAllTemp, 0);
					    break;

				    // UnNamed keeps points whose name label is currently hidden (vertShowPtName is
				    // 0); like Named, it ends silently when the list holds exactly one record.
				    case "UnNamed":
					    Cursor.Current = Cursors.WaitCursor;
					    intDataIndexMax = -1;
					    intDataIndex = 0;
					    intIndex1 = aObjectNamesAll.GetUpperBound(0);
					    if (intIndex1 == 0)
					    {
                            Cursor.Current = Cursors.Default;
                            GlobalVars.VarsList.aPressedKey = "";

                            GlobalVars.VarsList.ConstantRender = 1;

                            btnContinue.Enabled = true;
                            lblESC.Visible = false;
                            pbrProgress.Value = 0;
                            return;
					    }

					    aPickedObjectNamesTemp = new List<string>(0);
					    for (int intTempUn = 0; intTempUn <= intIndex1; intTempUn++)
					    {
						    pbrProgress.Value = Convert.ToInt32(Convert.ToDouble(intTempUn) / intIndex1 * 100);
						    string aNameRecord = aObjectNamesAll[intTempUn];
						    aPickedObjectNames = aNameRecord.Split(",".ToCharArray());
						    if (aPickedObjectNames.Length == 2)
						    {
							    intDataIndex = Convert.ToInt32(aPickedObjectNames[0]);
							    {
								    if (GlobalVars.VarsList.vertShowPtName[intDataIndex] == 0)
								    {
									    intDataIndexMax = intDataIndexMax + 1;
									    aPickedObjectNamesTemp.Add(aNameRecord);
								    }
							    }
						    }

						    if (GlobalVars.VarsList.aPressedKey == "ESC")
						    {
							    GlobalVars.VarsList.aPressedKey = "";
							    string sStatus = "[Esc] selected by user;" + "\n"
								    + "Procedure will terminate";
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(sStatus);
							    GlobalVars.VarsList.ConstantRender = 1;

                                btnContinue.Enabled = true;
                                lblESC.Visible = false;
                                pbrProgress.Value = 0;
                                return;
                        }
					    }

					    Array.Resize(ref aObjectNamesAll, aPickedObjectNamesTemp.Count);
					    aObjectNamesAll = aPickedObjectNamesTemp.ToArray();
					    aPickedObjectNamesTemp.Clear();
					    break;

				    // All applies the action to the whole list as built above.
				    case "All":
					    break;

				    // Reached when no select Objects radio is checked.
				    default:
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("No selection found @ select Objects;" + "\n" + "Re-select.");
					    Array.Resize(ref aObjectNamesAll, 0);

					    GlobalVars.VarsList.ConstantRender = 1;

                            btnContinue.Enabled = true;
                            lblESC.Visible = false;
                            pbrProgress.Value = 0;
                            return;
                }

			    // Density is exempt, so a density step that selects nothing still reaches the
			    // action stage; there the per-record loops do nothing, but a New build still runs
			    // its reset over the scope.
			    if (aObjectNamesAll.Length == 0 && !aObjectType1.Equals("Density"))
			    {
				    Cursor.Current = Cursors.Default;
                    MessageBox.Show("No Object items found;" + "\n"
			        + "Re-select.");
				    Array.Resize(ref aObjectNamesAll, 0);

				    GlobalVars.VarsList.ConstantRender = 1;

                            btnContinue.Enabled = true;
                            lblESC.Visible = false;
                            pbrProgress.Value = 0;
                            return;
                }



			    int aPI;
			    int iO1;

                // Action stage. For a New build, Show first clears the points in scope apart from
                // picked ones, and Hide first brings back cleared dots and their names, so that
                // afterwards only the selected records carry the action's state. Add skips that
                // reset and changes only the selected records. The reset covers the in-view list
                // for View and every vertex otherwise.
                switch (aAction)
			    {
				    case "Show":

					    if (aBuildMethod == "New")
					    {
						    // The View reset for Show clears the dot (vertClearColor) and hides
						    // the name of each point in view, but leaves points whose color is
						    // vertPickColor alone, except in Unpicked mode, where every point in
						    // view is reset. For pt Name only the name is hidden, and only when
						    // vertNameColor is not the pick color.
						    if (aPlotArea == "View")
						    {
							    for (aPI = 0; aPI <= aPickedObjectNameModAll.GetUpperBound(0); aPI++)
							    {
								    string aNameRecord = aPickedObjectNameModAll[aPI];
								    aVisibility = aNameRecord.Split(",".ToCharArray());
								    if (aVisibility.Length == 2)
								    {
									    iO1 = Convert.ToInt32(aVisibility[0]);
									    {
										    if (rbPointPixels.Checked)
										    {
											    if (aObjectType1 == "Unpicked")
											    {
												    GlobalVars.VarsList.vertColor[iO1] = GlobalVars.VarsList.vertClearColor;
												    GlobalVars.VarsList.vertShowPtName[iO1] = 0;
											    }
											    else if (GlobalVars.VarsList.vertColor[iO1] != GlobalVars.VarsList.vertPickColor)
											    {
												    GlobalVars.VarsList.vertColor[iO1] = GlobalVars.VarsList.vertClearColor;
												    GlobalVars.VarsList.vertShowPtName[iO1] = 0;
											    }
										    }
										    else if (rbNameText.Checked)
										    {
											    if (aObjectType1 != "Unpicked")
											    {
												    if (GlobalVars.VarsList.vertNameColor[iO1] != GlobalVars.VarsList.vertPickColor)
												    {
													    GlobalVars.VarsList.vertShowPtName[iO1] = 0;
												    }
											    }
											    else
											    {
												    GlobalVars.VarsList.vertShowPtName[iO1] = 0;
											    }
										    }
										    else
										    {
											    //rbNameAndDot
											    if (aObjectType1 != "Unpicked")
											    {
												    if (GlobalVars.VarsList.vertColor[iO1] != GlobalVars.VarsList.vertPickColor)
												    {
													    GlobalVars.VarsList.vertColor[iO1] = GlobalVars.VarsList.vertClearColor;
													    GlobalVars.VarsList.vertShowPtName[iO1] = 0;
												    }
											    }
											    else
											    {
												    GlobalVars.VarsList.vertColor[iO1] = GlobalVars.VarsList.vertClearColor;
												    GlobalVars.VarsList.vertShowPtName[iO1] = 0;
											    }
										    }
									    }
								    }
							    }
						    }
						    else
						    {
							    // Without View the reset runs over every vertex and keeps the
							    // pick-color exemption in every mode, including Unpicked.
							    for (int iV1 = 0; iV1 <= GlobalVars.VarsList.vertColor.GetUpperBound(0); iV1++)
							    {
								    if (rbPointPixels.Checked)
								    {
									    if (GlobalVars.VarsList.vertColor[iV1] != GlobalVars.VarsList.vertPickColor)
									    {
										    GlobalVars.VarsList.vertColor[iV1] = GlobalVars.VarsList.vertClearColor;
										    GlobalVars.VarsList.vertShowPtName[iV1] = 0;
									    }
								    }
								    else if (rbNameText.Checked)
								    {
									    if (GlobalVars.VarsList.vertNameColor[iV1] != GlobalVars.VarsList.vertPickColor)
									    {
										    GlobalVars.VarsList.vertShowPtName[iV1] = 0;
									    }
								    }
								    else
								    {
									    if (GlobalVars.VarsList.vertColor[iV1] != GlobalVars.VarsList.vertPickColor)
									    {
										    GlobalVars.VarsList.vertColor[iV1] = GlobalVars.VarsList.vertClearColor;
										    GlobalVars.VarsList.vertShowPtName[iV1] = 0;
									    }
								    }
							    }
						    }
					    }

					    // Show for dots: each selected point gets its color back from vertColor1.
					    // When pPickedPointsName has entries, their trimmed, upper-cased names are
					    // loaded once into a lookup list, and any shown point whose name is in it
					    // is painted vertPickColor, so picked points keep their pick color. The
					    // break leaves the action switch and skips the Name+Dot code below.
					    if (rbPointPixels.Checked)
					    {
						    string[] aOtherNames = new string[0];
						    string sOtherNames = "NO";
						    int intCounter1 = GlobalVars.VarsList.pPickedPointsName.Count;

						    string sKey1 = "";


                            Cursor.Current = Cursors.WaitCursor;

						    intDataIndex = 0;
						    aPickedObjectNamesTemp = new List<string>(0);
						    for (aPI = 0; aPI <= aObjectNamesAll.GetUpperBound(0); aPI++)
						    {
							    string aNameRecord = aObjectNamesAll[aPI];
							    aVisibility = aNameRecord.Split(",".ToCharArray());
							    if (aVisibility.Length == 2)
							    {
								    intDataIndex = Convert.ToInt32(aVisibility[0]);
								    GlobalVars.VarsList.vertColor[intDataIndex] = GlobalVars.VarsList.vertColor1[intDataIndex]; //Show
								    if (intCounter1 > 0)
								    {
									    //show points, pick unique for each last pick of ptnames
									    if (sOtherNames == "NO")
									    {
										    {
											    int intForEnd = GlobalVars.VarsList.pPickedPointsName.Count - 1;
											    iO1 = 0;
											    for (; iO1 <= intForEnd; iO1++)
											    {
												    aPickedObjectNamesTemp.Add(GlobalVars.VarsList.pPickedPointsName[iO1].Trim().ToUpper());
											    }
										    }
										    // The flag switches to "YES" after the first load, so
										    // the pick names are copied only once per run of this
										    // loop.
										    sOtherNames = "YES";
									    }
									    sKey1 = aVisibility[1].Trim().ToUpper();
									    if (aPickedObjectNamesTemp.Contains(sKey1))
									    {
										    GlobalVars.VarsList.vertColor[intDataIndex] = GlobalVars.VarsList.vertPickColor;
									    }
								    }
							    }

							    if (GlobalVars.VarsList.aPressedKey == "ESC")
							    {
								    GlobalVars.VarsList.aPressedKey = "";
								    string sStatus = "[Esc] selected by user;" + "\n"
									    + "Procedure will terminate";
                                    Cursor.Current = Cursors.Default;
                                    MessageBox.Show(sStatus);
								    GlobalVars.VarsList.ConstantRender = 1;

                                    btnContinue.Enabled = true;
                                    lblESC.Visible = false;
                                    pbrProgress.Value = 0;
                                    return;
                            }
						    }

						    aPickedObjectNamesTemp.Clear();
						    Array.Resize(ref aOtherNames, 0);
						    break;
					    }


					    // Show for names: a name is shown only when its dot is not cleared, so a
					    // hidden dot keeps its name hidden too. The break then leaves the switch.
					    if (rbNameText.Checked)
					    {
                            Cursor.Current = Cursors.WaitCursor;
                            intDataIndex = 0;
						    for (aPI = 0; aPI <= aObjectNamesAll.GetUpperBound(0); aPI++)
						    {
							    string aNameRecord = aObjectNamesAll[aPI];
							    aVisibility = aNameRecord.Split(",".ToCharArray());
							    if (aVisibility.Length == 2)
							    {
								    intDataIndex = Convert.ToInt32(aVisibility[0]);
								    if (GlobalVars.VarsList.vertColor[intDataIndex] != GlobalVars.VarsList.vertClearColor)
								    {
									    GlobalVars.VarsList.vertShowPtName[intDataIndex] = 1;
								    }
								}
							}

							break;
					    }


					    // Reached only for Name+Dot. All selected names are turned on first,
					    // without the dot test, and the loop below then restores each dot's color
					    // and re-applies the pick color, as in the dot case.
					    GlobalVars.VarsList.ConstantRender = 0;

                        Cursor.Current = Cursors.WaitCursor;
					    intDataIndex = 0;
					    for (aPI = 0; aPI <= aObjectNamesAll.GetUpperBound(0); aPI++)
					    {
						    string aNameRecord = aObjectNamesAll[aPI];
						    aVisibility = aNameRecord.Split(",".ToCharArray());
						    if (aVisibility.Length == 2)
						    {
							    intDataIndex = Convert.ToInt32(aVisibility[0]);
							    GlobalVars.VarsList.vertShowPtName[intDataIndex] = 1;
						    }
					    }



					    string[] aOtherNames1 = new string[0];
					    string sOtherNames1 = "NO";

					    int intCounter = GlobalVars.VarsList.pPickedPointsName.Count;

					    string sKey = "";


                            GlobalVars.VarsList.ConstantRender = 0;

                            Cursor.Current = Cursors.WaitCursor;


                        intDataIndex = 0;
					    aPickedObjectNamesTemp = new List<string>(0);
					    for (aPI = 0; aPI <= aObjectNamesAll.GetUpperBound(0); aPI++)
					    {
						    string aNameRecord = aObjectNamesAll[aPI];
						    aVisibility = aNameRecord.Split(",".ToCharArray());
						    if (aVisibility.Length == 2)
						    {
							    intDataIndex = Convert.ToInt32(aVisibility[0]);
							    {
								    GlobalVars.VarsList.vertColor[intDataIndex] = GlobalVars.VarsList.vertColor1[intDataIndex]; //Show
								    if (intCounter > 0)
								    {
									    //show points, pick unique for each last pick of ptnames
									    if (sOtherNames1 == "NO")
									    {
										    {
											    int intForEnd = GlobalVars.VarsList.pPickedPointsName.Count - 1;
											    iO1 = 0;
											    for (; iO1 <= intForEnd; iO1++)
											    {
												    aPickedObjectNamesTemp.Add(GlobalVars.VarsList.pPickedPointsName[iO1].Trim().ToUpper());
											    }
										    }
										    sOtherNames1 = "YES";
									    }
									    sKey = aVisibility[1].Trim().ToUpper();
									    if (aPickedObjectNamesTemp.Contains(sKey))
									    {
										    GlobalVars.VarsList.vertColor[intDataIndex] = GlobalVars.VarsList.vertPickColor;
									    }
								    }
							    }
						    }

						    if (GlobalVars.VarsList.aPressedKey == "ESC")
						    {
							    GlobalVars.VarsList.aPressedKey = "";
							    string sStatus = "[Esc] selected by user;" + "\n"
								    + "Procedure will terminate";
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(sStatus);
							    GlobalVars.VarsList.ConstantRender = 1;

                                btnContinue.Enabled = true;
                                lblESC.Visible = false;
                                pbrProgress.Value = 0;
                                return;
                        }
					    }

					    aPickedObjectNamesTemp.Clear();
					    Array.Resize(ref aOtherNames1, 0);



					    break;


				    // Hide mirrors Show: a New build first makes the points in scope visible, then
				    // the selected records are hidden.
				    case "Hide":

					    if (aBuildMethod == "New")
					    {
						    // The reset restores a cleared dot to vertPickColor when the entry of
						    // pPickedPointsName at the same index equals the vertex name (trimmed,
						    // case-insensitive), and to vertColor1 otherwise; the count test keeps
						    // that index lookup within the list. Here the pick list is read by
						    // vertex index, while the Show branch searches it by name. For pt Name
						    // a name is turned on where the dot is visible; for Name+Dot every
						    // name in scope is turned on.
						    if (aPlotArea == "View")
						    {
							    for (aPI = 0; aPI <= aPickedObjectNameModAll.GetUpperBound(0); aPI++)
							    {
								    string aNameRecord = aPickedObjectNameModAll[aPI];
								    aVisibility = aNameRecord.Split(",".ToCharArray());
								    if (aVisibility.Length == 2)
								    {
									    iO1 = Convert.ToInt32(aVisibility[0]);
									    {
										    if (rbPointPixels.Checked)
										    {
											    if (GlobalVars.VarsList.vertColor[iO1] == GlobalVars.VarsList.vertClearColor)
											    {
												    if (GlobalVars.VarsList.pPickedPointsName.Count - 1 >= iO1)
												    {
													    if (GlobalVars.VarsList.pPickedPointsName[iO1].Trim().ToUpper() == GlobalVars.VarsList.vertName[iO1].Trim().ToUpper())
													    {
														    GlobalVars.VarsList.vertColor[iO1] = GlobalVars.VarsList.vertPickColor;
													    }
													    else
													    {
														    GlobalVars.VarsList.vertColor[iO1] = GlobalVars.VarsList.vertColor1[iO1]; //Show
													    }
												    }
												    else
												    {
													    GlobalVars.VarsList.vertColor[iO1] = GlobalVars.VarsList.vertColor1[iO1]; //Show
												    }
											    }
										    }
										    else if (rbNameText.Checked)
										    {
											    if (GlobalVars.VarsList.vertColor[iO1] != GlobalVars.VarsList.vertClearColor)
											    {
												    GlobalVars.VarsList.vertShowPtName[iO1] = 1;
											    }
										    }
										    else
										    {
											    //rbNameAndDot
											    if (GlobalVars.VarsList.vertColor[iO1] == GlobalVars.VarsList.vertClearColor)
											    {
												    if (GlobalVars.VarsList.pPickedPointsName.Count - 1 >= iO1)
												    {
													    if (GlobalVars.VarsList.pPickedPointsName[iO1].Trim().ToUpper() == GlobalVars.VarsList.vertName[iO1].Trim().ToUpper())
													    {
														    GlobalVars.VarsList.vertColor[iO1] = GlobalVars.VarsList.vertPickColor;
													    }
													    else
													    {
														    GlobalVars.VarsList.vertColor[iO1] = GlobalVars.VarsList.vertColor1[iO1]; //Show
													    }
												    }
												    else
												    {
													    GlobalVars.VarsList.vertColor[iO1] = GlobalVars.VarsList.vertColor1[iO1]; //Show
												    }
											    }
											    GlobalVars.VarsList.vertShowPtName[iO1] = 1;
										    }
									    }
								    }
							    }

						    }
						    else
						    {
							    // Without View the same reset runs over every vertex.
							    int iV1;
							    for (iV1 = 0; iV1 <= GlobalVars.VarsList.vertColor.GetUpperBound(0); iV1++)
							    {
								    if (rbPointPixels.Checked)
								    {
									    if (GlobalVars.VarsList.vertColor[iV1] == GlobalVars.VarsList.vertClearColor)
									    {
										    if (GlobalVars.VarsList.pPickedPointsName.Count - 1 >= iV1)
										    {
											    if (GlobalVars.VarsList.pPickedPointsName[iV1].Trim().ToUpper() == GlobalVars.VarsList.vertName[iV1].Trim().ToUpper())
											    {
												    GlobalVars.VarsList.vertColor[iV1] = GlobalVars.VarsList.vertPickColor;
											    }
											    else
											    {
												    GlobalVars.VarsList.vertColor[iV1] = GlobalVars.VarsList.vertColor1[iV1];
											    }
										    }
										    else
										    {
											    GlobalVars.VarsList.vertColor[iV1] = GlobalVars.VarsList.vertColor1[iV1];
										    }
									    }
								    }
								    else if (rbNameText.Checked)
								    {
									    if (GlobalVars.VarsList.vertColor[iV1] != GlobalVars.VarsList.vertClearColor)
									    {
										    GlobalVars.VarsList.vertShowPtName[iV1] = 1;
									    }
								    }
								    else
								    {
									    //rbNameAndDot
									    if (GlobalVars.VarsList.vertColor[iV1] == GlobalVars.VarsList.vertClearColor)
									    {
										    if (GlobalVars.VarsList.pPickedPointsName.Count - 1 >= iV1)
										    {
											    if (GlobalVars.VarsList.pPickedPointsName[iV1].Trim().ToUpper() == GlobalVars.VarsList.vertName[iV1].Trim().ToUpper())
											    {
												    GlobalVars.VarsList.vertColor[iV1] = GlobalVars.VarsList.vertPickColor;
											    }
											    else
											    {
												    GlobalVars.VarsList.vertColor[iV1] = GlobalVars.VarsList.vertColor1[iV1]; //Show
											    }
										    }
										    else
										    {
											    GlobalVars.VarsList.vertColor[iV1] = GlobalVars.VarsList.vertColor1[iV1]; //Show
										    }
									    }
									    GlobalVars.VarsList.vertShowPtName[iV1] = 1;
								    }
							    }
						    }
					    }
					    // Hide for dots: each selected point gets vertClearColor, and its name is
					    // hidden as well.
					    if (rbPointPixels.Checked)
					    {
						    string[] aOtherNames2 = new String[0];

						    int intCounter11 = GlobalVars.VarsList.pPickedPointsName.Count;


                            GlobalVars.VarsList.ConstantRender = 0;

                            Cursor.Current = Cursors.WaitCursor;


						    intDataIndex = 0;
						    for (aPI = 0; aPI <= aObjectNamesAll.GetUpperBound(0); aPI++)
						    {
							    string aNameRecord = aObjectNamesAll[aPI];
							    aVisibility = aNameRecord.Split(",".ToCharArray());
							    if (aVisibility.Length == 2)
							    {
								    intDataIndex = Convert.ToInt32(aVisibility[0]);
								    GlobalVars.VarsList.vertColor[intDataIndex] = GlobalVars.VarsList.vertClearColor;
								    GlobalVars.VarsList.vertShowPtName[intDataIndex] = 0;
							    }
						    }
						    Array.Resize(ref aOtherNames2, 0);
					    }
					    else if (rbNameText.Checked)
					    {
                            GlobalVars.VarsList.ConstantRender = 0;

                            Cursor.Current = Cursors.WaitCursor;
                            intDataIndex = 0;
						    for (aPI = 0; aPI <= aObjectNamesAll.GetUpperBound(0); aPI++)
						    {
							    string aNameRecord = aObjectNamesAll[aPI];
							    aVisibility = aNameRecord.Split(",".ToCharArray());
							    if (aVisibility.Length == 2)
							    {
								    intDataIndex = Convert.ToInt32(aVisibility[0]);
								    GlobalVars.VarsList.vertShowPtName[intDataIndex] = 0;
							    }
						    }
					    }
					    else
					    {
						    // Hide for Name+Dot: names are turned off in one loop, then a second
						    // loop clears the dot and turns the name off again for each record.
						    GlobalVars.VarsList.ConstantRender = 0;
						    Cursor.Current = Cursors.WaitCursor;
						    intDataIndex = 0;
						    {
							    int intForEnd = aObjectNamesAll.GetUpperBound(0);
							    for (aPI = 0; aPI <= intForEnd; aPI++)
							    {
								    string aNameRecord = aObjectNamesAll[aPI];
								    aVisibility = aNameRecord.Split(",".ToCharArray());
								    if (aVisibility.Length == 2)
								    {
									    intDataIndex = Convert.ToInt32(aVisibility[0]);
									    GlobalVars.VarsList.vertShowPtName[intDataIndex] = 0;
								    }
							    }
						    }

						    string[] aOtherNames2 = new String[0];

						    int intCounter11 = GlobalVars.VarsList.pPickedPointsName.Count;


                            GlobalVars.VarsList.ConstantRender = 0;

                            Cursor.Current = Cursors.WaitCursor;



                            intDataIndex = 0;
                            for (aPI = 0; aPI <= aObjectNamesAll.GetUpperBound(0); aPI++)
                            {
                                string aNameRecord = aObjectNamesAll[aPI];
                                aVisibility = aNameRecord.Split(",".ToCharArray());
                                if (aVisibility.Length == 2)
                                {
                                    intDataIndex = Convert.ToInt32(aVisibility[0]);
                                    {
                                        GlobalVars.VarsList.vertColor[intDataIndex] = GlobalVars.VarsList.vertClearColor;
                                        GlobalVars.VarsList.vertShowPtName[intDataIndex] = 0;
                                    }
                                }
                            }
                            Array.Resize(ref aOtherNames2, 0);
					    }
                        break;

				    default:
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("selection Not complete;" + "\n" + "Re-select.");
					    Array.Resize(ref aObjectNamesAll, 0);

					    GlobalVars.VarsList.ConstantRender = 1;

                        btnContinue.Enabled = true;
                        lblESC.Visible = false;
                        pbrProgress.Value = 0;
                        return;
				    }

			    // Picked and Unpicked runs end by resetting all picks, as the notice at the start
			    // said. ResetAllPicks reports through intRetVal2; a negative value shows advice to
			    // reset and re-pick by hand.
			    if (rbPicked_select.Checked | rbUnpicked_select.Checked)
			    {
				    long intRetVal2 = 0;
				    GlobalMethods.ResetAllPicks(ref intRetVal2);
				    if (intRetVal2 <= 0 && intRetVal2 < 0)
				    {

					    MessageBox.Show("Problem encountered auto ReSetting PICKS;" + "\n"
							    + "You should Re-Set & Re-Pick per:" + "\n"
							    + "    [View], [Pick Points]" + "\n"
				    );
				    }
			    }
            }
            catch
            {
                // Any exception in the run lands here; after the message the method still reaches
                // the final lines, which set DialogResult to OK and restore the controls.
                MessageBox.Show("Exception thrown @  'Show/Hide points:Names'" + "\n" + "Procedure Terminated, perhaps try again.");
            }





			// Reached after a completed run or a caught exception, never after an early return;
			// setting OK on a form shown with ShowDialog closes it.
			DialogResult = DialogResult.OK;

			Cursor.Current = Cursors.Default;
            GlobalVars.VarsList.ConstantRender = 1;

            btnContinue.Enabled = true;
            lblESC.Visible = false;
            pbrProgress.Value = 0;
        }


		/// <summary>
		/// Narrows the Density list for an Add build so it holds only points whose present state
		/// the action would change: for Hide, those still visible; for Show, those hidden.
		/// Visibility is read from vertColor for dots and from vertNameColor for names, and for
		/// Name+Dot either one is enough. A New build, or an action or type not matched, leaves the
		/// list unchanged. On Esc it restores the form's controls, hides lblESC and returns with
		/// the list unchanged, which the caller detects.
		/// </summary>
		private void PreservePreviousIfDensity(ref string[] selectFromNames, string aBuildMethod, string aAction, string aObjectType)
		{
			if (aBuildMethod != "Add")
			{
				return;
			}
			if (aAction == "Hide")
			{
				int intO1 = 0;
				int intInputIndexMax = -1;
				// aCompare is sized to the input and filled from slot 0; intInputIndexMax is the
				// last filled slot, so the list is cut to intInputIndexMax + 1 records, or emptied
				// when none qualified. Example: {"0, A", "1, B", "2, C"} with only point 1 visible
				// becomes {"1, B"} for Hide.
				string[] aCompare = new String[selectFromNames.GetLength(0)];
				if (aObjectType == "ptDot")
				{
					intO1 = 0;
					intInputIndexMax = -1;
					for (int aI = 0; aI <= selectFromNames.GetUpperBound(0); aI++)
					{
						string WithEventBlock = selectFromNames[aI];
						string[] aOtherNamesSplit = WithEventBlock.Split(",".ToCharArray());
						if (aOtherNamesSplit.Length == 2)
						{
							intO1 = Convert.ToInt32(aOtherNamesSplit[0]);
							{
								// Hide keeps a dot that is not cleared.
								if (GlobalVars.VarsList.vertColor[intO1] != GlobalVars.VarsList.vertClearColor)
								{
									intInputIndexMax = intInputIndexMax + 1;
									aCompare[intInputIndexMax] = WithEventBlock;
								}
							}
						}

						// Esc leaves this method with the list as it stands; the run is ended, and
						// the caller sees that and stops.
						if (GlobalVars.VarsList.aPressedKey == "ESC")
						{
							GlobalVars.VarsList.aPressedKey = "";
							string sStatus = "[Esc] selected by user;" + "\n"
								+ "Procedure will terminate";
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(sStatus);
							GlobalVars.VarsList.ConstantRender = 1;

                                btnContinue.Enabled = true;
                                lblESC.Visible = false;
                                pbrProgress.Value = 0;
                                return;
                        }
					}


					if (intInputIndexMax >= 0)
					{
						Array.Resize(ref aCompare, intInputIndexMax + 1);
						Array.Resize(ref selectFromNames, intInputIndexMax + 1);
						selectFromNames = aCompare;
					}
					else
					{
						Array.Resize(ref selectFromNames, 0);
					}
					Array.Resize(ref aCompare, 0);
					return;
				}

				if (aObjectType == "ptName")
				{
					intO1 = 0;
					intInputIndexMax = -1;
					for (int aI = 0; aI <= selectFromNames.GetUpperBound(0); aI++)
					{
						string aNameRecord = selectFromNames[aI];
						string[] aOtherNamesSplit = aNameRecord.Split(",".ToCharArray());
						if (aOtherNamesSplit.Length == 2)
						{
							intO1 = Convert.ToInt32(aOtherNamesSplit[0]);
							{
								// For names, visibility is taken from vertNameColor, not from
								// vertShowPtName as in the Add filter that follows in
								// btnContinue_Click.
								if (GlobalVars.VarsList.vertNameColor[intO1] != GlobalVars.VarsList.vertClearColor)
								{
									intInputIndexMax = intInputIndexMax + 1;
									aCompare[intInputIndexMax] = aNameRecord;
								}
							}
						}

						if (GlobalVars.VarsList.aPressedKey == "ESC")
						{
							GlobalVars.VarsList.aPressedKey = "";
							string sStatus = "[Esc] selected by user;" + "\n"
								+ "Procedure will terminate";
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(sStatus);
							GlobalVars.VarsList.ConstantRender = 1;

                                btnContinue.Enabled = true;
                                lblESC.Visible = false;
                                pbrProgress.Value = 0;
                                return;
                        }
					}


					if (intInputIndexMax >= 0)
					{
						Array.Resize(ref aCompare, intInputIndexMax + 1);
						Array.Resize(ref selectFromNames, intInputIndexMax + 1);
						selectFromNames = aCompare;
					}
					else
					{
						Array.Resize(ref selectFromNames, 0);
					}
					Array.Resize(ref aCompare, 0);
					return;
				}

				if (aObjectType == "ptNameAndDot")
				{
					intO1 = 0;
					intInputIndexMax = -1;
					for (int aI = 0; aI <= selectFromNames.GetUpperBound(0); aI++)
					{
						string aNameRecord = selectFromNames[aI];
						string[] aOtherNamesSplit = aNameRecord.Split(",".ToCharArray());
						if (aOtherNamesSplit.Length == 2)
						{
							intO1 = Convert.ToInt32(aOtherNamesSplit[0]);
							{
								// Name+Dot keeps the record when either the name or the dot is
								// still visible.
								if (GlobalVars.VarsList.vertNameColor[intO1] != GlobalVars.VarsList.vertClearColor || GlobalVars.VarsList.vertColor[intO1] != GlobalVars.VarsList.vertClearColor)
								{
									intInputIndexMax = intInputIndexMax + 1;
									aCompare[intInputIndexMax] = aNameRecord;
								}
							}
						}

						if (GlobalVars.VarsList.aPressedKey == "ESC")
						{
							GlobalVars.VarsList.aPressedKey = "";
							string sStatus = "[Esc] selected by user;" + "\n"
								+ "Procedure will terminate";
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(sStatus);
							GlobalVars.VarsList.ConstantRender = 1;

                                btnContinue.Enabled = true;
                                lblESC.Visible = false;
                                pbrProgress.Value = 0;
                                return;
                        }
					}


					if (intInputIndexMax >= 0)
					{
						Array.Resize(ref aCompare, intInputIndexMax + 1);
						Array.Resize(ref selectFromNames, intInputIndexMax + 1);
						selectFromNames = aCompare;
					}
					else
					{
						Array.Resize(ref selectFromNames, 0);
					}
					Array.Resize(ref aCompare, 0);
					return;
				}
				// An object type not matched leaves the list unchanged.
				return;
			}
			else if (aAction == "Show")
			{
				int intO1 = 0;
				int intInputIndexMax = -1;
				string[] aCompare = new String[selectFromNames.GetLength(0)];
				if (aObjectType == "ptDot")
				{
					intO1 = 0;
					intInputIndexMax = -1;
					for (int aI = 0; aI <= selectFromNames.GetUpperBound(0); aI++)
					{
						string aNameRecord = selectFromNames[aI];
						string[] aOtherNamesSplit = aNameRecord.Split(",".ToCharArray());
						if (aOtherNamesSplit.Length == 2)
						{
							intO1 = Convert.ToInt32(aOtherNamesSplit[0]);
							{
								// Show keeps a dot that is currently cleared.
								if (GlobalVars.VarsList.vertColor[intO1] == GlobalVars.VarsList.vertClearColor)
								{
									intInputIndexMax = intInputIndexMax + 1;
									aCompare[intInputIndexMax] = aNameRecord;
								}
							}
						}

						if (GlobalVars.VarsList.aPressedKey == "ESC")
						{
							GlobalVars.VarsList.aPressedKey = "";
							string sStatus = "[Esc] selected by user;" + "\n"
								+ "Procedure will terminate";
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(sStatus);
							GlobalVars.VarsList.ConstantRender = 1;

                                btnContinue.Enabled = true;
                                lblESC.Visible = false;
                                pbrProgress.Value = 0;
                                return;
                        }
					}


					if (intInputIndexMax >= 0)
					{
						Array.Resize(ref aCompare, intInputIndexMax + 1);
						Array.Resize(ref selectFromNames, intInputIndexMax + 1);
						selectFromNames = aCompare;
					}
					else
					{
						Array.Resize(ref selectFromNames, 0);
					}
					Array.Resize(ref aCompare, 0);
					return;
				}

				if (aObjectType == "ptName")
				{
					intO1 = 0;
					intInputIndexMax = -1;
					for (int aI = 0; aI <= selectFromNames.GetUpperBound(0); aI++)
					{
						string aNameRecord = selectFromNames[aI];
						string[] aOtherNamesSplit = aNameRecord.Split(",".ToCharArray());
						if (aOtherNamesSplit.Length == 2)
						{
							intO1 = Convert.ToInt32(aOtherNamesSplit[0]);
							{
								// Show keeps a name whose vertNameColor is the clear color.
								if (GlobalVars.VarsList.vertNameColor[intO1] == GlobalVars.VarsList.vertClearColor)
								{
									intInputIndexMax = intInputIndexMax + 1;
									aCompare[intInputIndexMax] = aNameRecord;
								}
							}
						}

						if (GlobalVars.VarsList.aPressedKey == "ESC")
						{
							GlobalVars.VarsList.aPressedKey = "";
							string sStatus = "[Esc] selected by user;" + "\n"
								+ "Procedure will terminate";
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(sStatus);
							GlobalVars.VarsList.ConstantRender = 1;

                                btnContinue.Enabled = true;
                                lblESC.Visible = false;
                                pbrProgress.Value = 0;
                                return;
                        }
					}


					if (intInputIndexMax >= 0)
					{
						Array.Resize(ref aCompare, intInputIndexMax + 1);
						Array.Resize(ref selectFromNames, intInputIndexMax + 1);
						selectFromNames = aCompare;
					}
					else
					{
						Array.Resize(ref selectFromNames, 0);
					}
					Array.Resize(ref aCompare, 0);
					return;
				}

				if (aObjectType == "ptNameAndDot")
				{
					intO1 = 0;
					intInputIndexMax = -1;
					for (int aI = 0; aI <= selectFromNames.GetUpperBound(0); aI++)
					{
						string aNameRecord = selectFromNames[aI];
						string[] aOtherNamesSplit = aNameRecord.Split(",".ToCharArray());
						if (aOtherNamesSplit.Length == 2)
						{
							intO1 = Convert.ToInt32(aOtherNamesSplit[0]);
							{
								// Name+Dot keeps the record when either part is hidden.
								if (GlobalVars.VarsList.vertNameColor[intO1] == GlobalVars.VarsList.vertClearColor || GlobalVars.VarsList.vertColor[intO1] == GlobalVars.VarsList.vertClearColor)
								{
									intInputIndexMax = intInputIndexMax + 1;
									aCompare[intInputIndexMax] = aNameRecord;
								}
							}
						}

						if (GlobalVars.VarsList.aPressedKey == "ESC")
						{
							GlobalVars.VarsList.aPressedKey = "";
							string sStatus = "[Esc] selected by user;" + "\n"
								+ "Procedure will terminate";
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(sStatus);
							GlobalVars.VarsList.ConstantRender = 1;

                                btnContinue.Enabled = true;
                                lblESC.Visible = false;
                                pbrProgress.Value = 0;
                                return;
                        }
					}


					if (intInputIndexMax >= 0)
					{
						Array.Resize(ref aCompare, intInputIndexMax + 1);
						Array.Resize(ref selectFromNames, intInputIndexMax + 1);
						selectFromNames = aCompare;
					}
					else
					{
						Array.Resize(ref selectFromNames, 0);
					}
					Array.Resize(ref aCompare, 0);
				}
			}
		}

		/// <summary>
		/// Asks for comma-separated names, each upper-cased and optionally holding one * wildcard,
		/// and replaces the list with the records whose name matches. A record is added once per
		/// matching term, so one record can appear several times when terms overlap. A summary
		/// message follows; a blank or cancelled entry yields an empty list.
		/// </summary>
		private void DefineObjectsManual(ref string[] selectFromNames)
		{
			string sNameManual = "";

			int iHits = 0;
			int iAstxHit = 0;
			int iHitMore = 0;

			string[] aOtherNameSplit = new string[0];

			// The prompt repeats, pre-filled with the last text, until no term holds more than one
			// asterisk; a term like "A*B*" splits into three parts and sends the user back.
			while (true)
			{
				iHits = 0;
				iAstxHit = 0;
				iHitMore = 0;

				InputBox.frmInputBox aF1 = new InputBox.frmInputBox();
				aF1.txtInputBox.Text = sNameManual;
				aF1.lblInputBox.Text = "Enter Desired Object NAMES, Comma delimited," + "\n";
				aF1.lblInputBox.Text = aF1.lblInputBox.Text + "{option: 1 asterisk * allowed for wildcard}:";

				// Cancel is treated like an empty entry.
				if (aF1.ShowDialog(this) == DialogResult.OK)
				{
					sNameManual = aF1.txtInputBox.Text;
				}
				else
				{
					sNameManual = "";
				}
				// The input dialog is disposed on every pass of the loop, after its text was read.
				aF1.Dispose();


				// Blank input empties the list and returns to btnContinue_Click, which then
				// reports that no objects were found.
				if (sNameManual.Trim() == "")
				{
					Array.Resize(ref selectFromNames, 0);
					return;
				}

				aOtherNameSplit = sNameManual.Split(',');

				bool bReEnter = false;
				for (int aI = 0; aI <= aOtherNameSplit.GetUpperBound(0); aI++)
				{
					aOtherNameSplit[aI] = aOtherNameSplit[aI].Trim().ToUpper();
					// Terms are trimmed and upper-cased in place, so matching is case-insensitive
					// against the upper-cased record names.
					if (aOtherNameSplit[aI].Contains("*"))
					{
						iAstxHit = 1;
						string[] aOtherDelim = aOtherNameSplit[aI].Split('*');
						if (aOtherDelim.GetUpperBound(0) > 1)
						{
							MessageBox.Show("Only 1 asterisk (*) wildcard designator allowed.", "ShowNamesManual; Warning:", MessageBoxButtons.OK);
							bReEnter = true;
							break;
						}
					}
				}
				if (bReEnter) continue;

				break;
			}


			// RemoveBlankArrayElements2 drops empty terms, so an entry such as "A,,B" yields the
			// two terms A and B.
			string[] aNameArray1 = new String[aOtherNameSplit.GetLength(0)];
			aNameArray1 = aOtherNameSplit;
			string[] aNameArray2 = new String[aNameArray1.GetLength(0)];

			//Remove blank/issue array elements
			RemoveBlankArrayElements2(ref aNameArray1, out aNameArray2);

			aOtherNameSplit = aNameArray2;
			aNameArray1 = new String[0];
			aNameArray2 = new String[0];

            // ConstantRender is held at 0 during matching and set to 1 at the end of this method.
            GlobalVars.VarsList.ConstantRender = 0;


			string[] aSelectNameFound = new String[0];
			int iSelectCtr = -1;

			if (aOtherNameSplit.GetLength(0) >= 1)
			{
				Cursor.Current = Cursors.WaitCursor;

				int iO1 = 0;
				string sO2 = "";
				try
				{
					aSelectNameFound = new String[0];
					string[] aNames1 = new String[0];
					string sNames2 = "";
					string sNames3 = "";
					astrTempList = new List<string>();
					astrTempList = aSelectNameFound.ToList();


                    // Each record's name is its second field, trimmed and upper-cased; a record
                    // not in two-field form gets an empty name, which matches only the bare *
                    // pattern.
                    for (int aJ = 0; aJ <= selectFromNames.GetUpperBound(0); aJ++)
                    {

                        sO2 = "";
                        aNames1 = selectFromNames[aJ].Trim().Split(",".ToCharArray());
                        if (aNames1.Length == 2)
                        {
                            sO2 = aNames1[1].Trim().ToUpper();
                        }
                        sNames2 = sO2;
                        for (int aI = 0; aI <= aOtherNameSplit.GetUpperBound(0); aI++)
                        {
                            sNames3 = aOtherNameSplit[aI];
                            if (sNames3 != "")
                            {
                                int iHave = 0;
                                // An exact match is tried first; the wildcard test runs only when
                                // some term holds an asterisk and the exact test failed. A term
                                // without an asterisk splits into one part and is skipped by the
                                // wildcard test.
                                if (sNames2 == sNames3) iHave = 1;
                                if (iAstxHit == 1 & iHave == 0)
                                {
                                    //* in data
                                    string[] aOtherData = sNames3.Split(new char[] { '*' });
                                    if (aOtherData.GetUpperBound(0) > 0)
                                    {
                                        string sOtherData0 = aOtherData[0].Trim().ToUpper();
                                        string sOtherData1 = aOtherData[1].Trim().ToUpper();
                                        // Wildcard rules, with the term split at the asterisk into
                                        // a head and a tail: "*" matches any name, "*7" matches
                                        // names ending in 7, "P*" matches names starting with P,
                                        // and "P*7" needs both. Example: "P*7" matches "P17" but
                                        // not "P18" or "Q7". Each wildcard hit adds to iHitMore.
                                        if (sOtherData0 == "")
                                        {
                                            if (sOtherData1 != "")
                                            {
                                                if (sNames2.EndsWith(sOtherData1))
                                                {
                                                    sNames3 = sNames2;
                                                    iHave = 1;
                                                    iHitMore = iHitMore + 1;
                                                }
                                            }
                                            else
                                            {
                                                sNames3 = sNames2;
                                                iHave = 1;
                                                iHitMore = iHitMore + 1;
                                            }
                                        }
                                        else if (sOtherData1 != "")
                                        {
                                            if (sNames2.StartsWith(sOtherData0) && sNames2.EndsWith(sOtherData1))
                                            {
                                                sNames3 = sNames2;
                                                iHave = 1;
                                                iHitMore = iHitMore + 1;
                                            }
                                        }
                                        else if (sNames2.StartsWith(sOtherData0) & sNames2.EndsWith(sOtherData1))
                                        {
                                            sNames3 = sNames2;
                                            iHave = 1;
                                            iHitMore = iHitMore + 1;
                                        }
                                    }
                                }
                                // A matching record is appended; iSelectCtr is the last filled
                                // position. An exact term is blanked after its first hit and
                                // counted in iHits, so it is not matched again and will not be
                                // listed as not found; a wildcard term stays active until the last
                                // record, then is blanked too.
                                if (iHave == 1)
                                {
                                    iSelectCtr = iSelectCtr + 1;
                                    astrTempList.Insert(iSelectCtr, selectFromNames[aJ]);
                                    if (!aOtherNameSplit[aI].Contains("*"))
                                    {
                                        aOtherNameSplit[aI] = "";
                                        iHits = iHits + 1;
                                    }
                                }
                                if (aOtherNameSplit[aI].Contains("*") & aJ == selectFromNames.GetUpperBound(0))
                                {
                                    aOtherNameSplit[aI] = "";
                                }
                            }
                        }
                    }

					Array.Resize(ref aSelectNameFound, astrTempList.Count);
					aSelectNameFound = astrTempList.ToArray();
					astrTempList.Clear();



				} catch {
					// Any exception in matching is counted in iO1; the records matched so far are
					// not copied, so aSelectNameFound stays empty and the warning report below is
					// shown.
					iO1 = iO1 + 1;
				}


				// Terms still non-blank are exact names that matched nothing; they are joined with
				// commas for the report. A list over 50 characters is cut to its first 45 and
				// followed by an etc marker, then the leading comma is removed. Example: unmatched
				// P9 and Q1 give ",P9,Q1", shown as "P9,Q1".
				sO2 = "";
				for (int aI = 0; aI <= aOtherNameSplit.GetUpperBound(0); aI++)
				{
					if (aOtherNameSplit[aI].Trim() != "")
					{
						string sO22 = "";
						sO22 = aOtherNameSplit[aI].Trim();
						sO2 = sO2 + "," + sO22;
					}
				}
				if (sO2.Length > 50) sO2 = sO2.Substring(0, 45) + ".....etc";
				if (sO2.Length > 0)
				{
					if (sO2.Substring(0, 1) == ",") sO2 = sO2.TrimStart(',');
				}


				// With exceptions, the report lists hits against the number of terms, mentions
				// possible duplicates when a wildcard was used, and names the unmatched terms;
				// otherwise a short count of exact plus wildcard hits is shown.
				if (iO1 > 0)
				{
					string sStatus1 = System.Convert.ToString(iO1) + " Warning(s) @  Find user spec'd Object NAMES:\n";
					sStatus1 += "\n";
					sStatus1 = sStatus1 + "Found " + System.Convert.ToString(iHits) + " of " + System.Convert.ToString(aOtherNameSplit.GetLength(0)) + " User Entered Names spec.\n";
					if (iAstxHit != 0)
					{
						sStatus1 += "User entered * wildcard character for at least one spec;\n";
						sStatus1 += "duplicate Finds may exist.\n";
					}
					if (iHits < aOtherNameSplit.GetLength(0) & sO2.Trim() != "")
					{
						sStatus1 += "Not Found Object Names:  \n";
						sStatus1 = sStatus1 + sO2 + "\n";
					}

					sStatus1 += "\n";
					sStatus1 += "info / suggestions:\n";
					sStatus1 += "       _Your Object NAMES should match data base, else No Find;\n";
					sStatus1 += "       _Check your syntax; Proper input exs:  A1, B2, P* ;\n";
					sStatus1 += "       _Use wildcard asterisk * to query for data similarities;\n";
					sStatus1 += "       _Try the [pick from List] option.\n";
					sStatus1 += "\n";
					if (iHits > 0 & iHits < aOtherNameSplit.GetLength(0)) sStatus1 += "Display of Non-Problem Objects will now be attempted.\n";
					else sStatus1 += "Selections will be attempted.\n";
					MessageBox.Show(sStatus1, "Object selections via User Manual Input; Problem:", MessageBoxButtons.OK);
				}
				else
				{
					string sStatus1 = "Found " + System.Convert.ToString(iHits + iHitMore) + " Objects(s).\n";
					if (iHitMore > 0) sStatus1 += "duplicate Finds may exist as result of combination w/ asterisk * spec.";
					MessageBox.Show(sStatus1, "Object Selection Manual:", MessageBoxButtons.OK);
				}


				// The matched records replace the list, which is empty when nothing matched.
				Array.Resize(ref selectFromNames, aSelectNameFound.Length);
				selectFromNames = aSelectNameFound;
				Array.Resize(ref aSelectNameFound, 0);
            }
            else
			{
				// Reached when every term was blank after trimming, for example input made only of
				// commas.
				MessageBox.Show("NO Objects could be extracted from your input;" + "\n"
								+ "\n"
								+ "Suggestions:" + "\n"
								+ "       _Use [List] option." + "\n"
								+ "       _Separate each of your Names with a comma; ex:  P1, P2, P3" + "\n"
								+ "\n"
								+ "Procedure Terminated.\n" + "Objects via User Manual Input:");
				Array.Resize(ref selectFromNames, 0);
			}

			Cursor.Current = Cursors.Default;
            GlobalVars.VarsList.ConstantRender = 1;



		}

		/// <summary>
		/// Shows the records in frmPickBox and replaces the list with the ones the user picks, each
		/// trimmed, in the order the pick box returns them. Cancel, or OK with nothing picked,
		/// gives an empty list. Lists over 50,000 records need an extra confirmation first, and
		/// declining it empties the list.
		/// </summary>
		private void PickFromList(ref string[] selectFromNames)
		{
			frmPickBox aF1 = new frmPickBox();

			// aI1 is the record count; above 50,000 the user is asked whether to go on.
			int aI1 = selectFromNames.GetUpperBound(0) + 1;
			if (aI1 > 50000)
			{
				DialogResult dialogResult = MessageBox.Show(
						"# of Items > 50k." + "\n" + "Issues may be encountered selecting/viewing;" + "\n" + "Contact your app supplier if you desire this functionality."
					                                    + "\n"
					                                    + "Procedure can attempt to continue." + "\n"
						, "Show/Hide List:", MessageBoxButtons.OKCancel);
				if (dialogResult == DialogResult.Cancel)
				{
					aF1.Dispose();
					aF1.PickedListBoxRecord = new String[0];
					aF1.ListBoxRecord = new String[0];
					Array.Resize(ref selectFromNames, 0);
					return;
				}
			}

            aF1.PickedListBoxRecord = new String[0];
            // ListBoxRecord is sized to the record count and filled in list order before the
            // dialog opens.
            aF1.ListBoxRecord = new String[aI1];
            Cursor.Current = Cursors.WaitCursor;
            aF1.listBox1.BeginUpdate();

            for (int aI = 0; aI <= aI1 - 1; aI++)
            {
                aF1.ListBoxRecord[aI] = selectFromNames[aI];
            }

            aF1.listBox1.EndUpdate();

            Cursor.Current = Cursors.Default;
            aF1.lblPrompt.Text = "Select Objects;\n";
			aF1.lblPrompt.Text = aF1.lblPrompt.Text + "\n";
			aF1.lblPrompt.Text = aF1.lblPrompt.Text + "    {hold [Ctrl] for multiple select/unselect}\n";

            

            string[] aNamesFoundHold = new String[0];
            if (aF1.ShowDialog(this) == DialogResult.OK)
            {
                // PickedListBoxRecord holds the records chosen in the pick box; each is trimmed
                // and appended in that order.
                int aV1 = aF1.PickedListBoxRecord.GetLength(0);
                if (aV1 > 0)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    astrTempList = new List<string>();
                    astrTempList = aNamesFoundHold.ToList();
                    int iS1 = -1;
                    {
                        int intForEnd = aV1 - 1;
                        for (int aI = 0; aI <= intForEnd; aI++)
                        {
                            iS1 = iS1 + 1;
                            astrTempList.Insert(iS1, aF1.PickedListBoxRecord[aI].Trim());
                        }
                    }
                    Array.Resize(ref aNamesFoundHold, astrTempList.Count);
                    aNamesFoundHold = astrTempList.ToArray();
                    astrTempList.Clear();
                    Cursor.Current = Cursors.Default;
                }
			}

			// aNamesFoundHold is still empty here unless OK returned picks.
			Array.Resize(ref selectFromNames, aNamesFoundHold.Length);
			selectFromNames = aNamesFoundHold;
			Array.Resize(ref aNamesFoundHold, 0);

			aF1.Dispose();
			aF1.PickedListBoxRecord = new String[0];
			aF1.ListBoxRecord = new String[0];
            
		}

		#region Methods
		/// <summary>
		/// Asks for a density step and returns it through New_PointNamesDensity: a whole number n
		/// keeps every n-th record, and a value ending in % is first turned into a step from the
		/// record count. aAction and aObject only fill in the prompt text. The result starts as the
		/// marker -86, which stays when the dialog is cancelled or the entry cannot be read as a
		/// number.
		/// </summary>
		private void GetObjectDensity(string[] selectFromNames, ref int New_PointNamesDensity, ref string aAction, ref string aObject)
		{
			New_PointNamesDensity = -86;

            string sInput = "";


            InputBox.frmInputBox aF1 = new InputBox.frmInputBox();

            string aTemp = "Enter:" + "\n";
            aTemp = aTemp + "Desired Point " + aObject + " Density to " + aAction + ":" + "\n";
            aTemp += "\n";
            aTemp = aTemp + " ex:  '1'= Select every " + aObject + "\n";
            aTemp = aTemp + "      '3'= Select every 3rd " + aObject + ", etc." + "\n";
            aTemp = aTemp + "      '0' = Do Not Select any " + aObject + "\n";
            aF1.lblInputBox.Text = aTemp;

            if (aF1.ShowDialog(this) == DialogResult.OK)
			{
				sInput = aF1.txtInputBox.Text.Trim();
				// A percentage that is not a number is left as typed, so the conversion below
				// fails and sets the marker.
				if (sInput.EndsWith("%") && double.TryParse(sInput.Replace("%", "").Replace("-", ""), out _))
				{
					// aCntg is the record count the percentage applies to, taken after any Add
					// narrowing.
					int aCntg = selectFromNames.Length;
					sInput = sInput.Replace("%", "");
					// A minus sign draws a warning and is then dropped, so "-10%" is treated as
					// 10%.
					if (sInput.Contains("-"))
					{
						aTemp = "Negative Percentage input not allowed.";
						MessageBox.Show(aTemp, aObject + " Density for " + aAction + "; % Conversion:", MessageBoxButtons.OK);
						sInput = sInput.Replace("-", "");
					}
					// With n records, p% asks for p / 100 * n records (at least 1), and the step
					// is n divided by that. Example: 200 records at 10% ask for 20, so the step is
					// 10.
					double dTemp = ((Convert.ToDouble(sInput)) / 100) * aCntg;
					if (dTemp <= 0) dTemp = 1;
					double dTemp2 = aCntg / dTemp;
					if (dTemp2 < 0) dTemp2 = 0;
					if (dTemp2 > aCntg) dTemp2 = aCntg - 1;
					int iTemp = 0;
					// A step between 1 and 2 cannot be met exactly: above 75% it becomes 1 (every
					// record), otherwise 2. Example: 10 records at 60% ask for 6, step 1.67, so 2;
					// at 80% they ask for 8, step 1.25, so 1.
					if (dTemp2 > 1 & dTemp2 < 2)
					{
						if ((Convert.ToDouble(sInput)) > 75)
						{
							iTemp = 1;
						}
						else
						{
							iTemp = 2;
						}
					}
					else
					{
						// Convert.ToInt32 rounds to the nearest whole number, with halves going to
						// the even neighbour, so 2.5 becomes 2 and 3.5 becomes 4.
						iTemp = Convert.ToInt32(dTemp2);
					}

					// A step equal to the record count becomes n - 1, except when n is 1 or 2,
					// where it stays n. Example: 0% of 10 records asks for 1 record (the floor),
					// giving a step of 10, which becomes 9.
					if (iTemp >= aCntg)
					{
						if (iTemp != aCntg || iTemp != 1 & aCntg != 2) iTemp = aCntg - 1;
					}
					if (iTemp <= 0) iTemp = 0;
					sInput = Convert.ToString(iTemp);
				}
                try
                {

					int aCountMax = selectFromNames.Length;
					// The text is read as a decimal, rounded to an int and stripped of its sign,
					// so "2.6" gives 3 and "-4" gives 4. Text that is not a number throws and sets
					// the marker -86.
					int aMaxTest = Convert.ToInt32(Convert.ToDecimal(sInput));
					New_PointNamesDensity = Convert.ToInt32(Math.Abs(aMaxTest));
				}
				catch
				{
					New_PointNamesDensity = -86;
				}
			}

			aF1.Dispose();


		}
		#endregion

		private void grpAction_Enter(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Returns ArrayIn without its null and empty entries, in the same order; the input is not
		/// changed. Entries are first copied into a temporary array starting at slot 1, leaving
		/// slot 0 and any unused tail null, and the non-null ones are then packed into an array of
		/// exactly iCount. Example: {"A", "", "B"} gives a temporary {null, "A", "B", null} and the
		/// result {"A", "B"}; no kept entries give an empty array.
		/// </summary>
		private void RemoveBlankArrayElements2(ref string[] ArrayIn, out string[] ArrayOut)
		{
			string[] aArrayTemp1 = new String[ArrayIn.GetLength(0) + 1];
			int iCount = 0;
			{
				int intForEnd = ArrayIn.GetUpperBound(0);
				for (int aI = 0; aI <= intForEnd; aI++)
				{
					if (ArrayIn[aI] != "" && ArrayIn[aI] != null)
					{
						iCount = iCount + 1;
						aArrayTemp1[iCount] = ArrayIn[aI];
					}
				}
			}

			if (iCount > 0)
			{
				string[] ArrayOut2 = new String[iCount];
				int iJ = 0;
				{
					int intForEnd = aArrayTemp1.GetUpperBound(0);
					for (int aI = 0; aI <= intForEnd; aI++)
					{
						if (aArrayTemp1[aI] != null)
						{
							ArrayOut2[iJ] = aArrayTemp1[aI];
							iJ = iJ + 1;
						}
					}
				}

				ArrayOut = ArrayOut2;


				aArrayTemp1 = new String[0];
				ArrayOut2 = new String[0];
			}
			else
			{
				ArrayOut = new String[0];
			}

		}

		/// <summary>
		/// Wired to rbAll's CheckedChanged in InitializeComponent; the body is empty, so the scope
		/// is read only when Continue runs.
		/// </summary>
		private void rbAll_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void rbNameText_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void grpShowOrHide_Enter(object sender, EventArgs e)
		{

		}

		private void grpObjectType_Enter(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// KeyPreview is on in InitializeComponent, so Esc reaches this handler whichever control
		/// has focus. It only sets the shared aPressedKey flag; the loops in btnContinue_Click and
		/// PreservePreviousIfDensity read it, clear it and end the run.
		/// </summary>
		public void frmShowHidePts_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				GlobalVars.VarsList.aPressedKey = "ESC";
			}

			Application.DoEvents();

		}

        /// <summary>
        /// Shows the overall help text; setting e.Cancel to true stops the form from entering its
        /// usual help mode after the title-bar help button is pressed.
        /// </summary>
        private void frmShowHidePts_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			string sStatus;
			sStatus = "Explanation for using  Show/Hide points|names :" + "\n";
			sStatus = sStatus + "\n";
			sStatus = sStatus + "This window allows user to adjust which objects to display." + "\n"; 
			sStatus = sStatus + "\n";
			sStatus = sStatus + "   selected 'Build method' defines if New or Inherited display." + "\n";
			sStatus = sStatus + "   selected 'display Action' will be applied to" + "\n";
            sStatus = sStatus + "   selected 'Object type' within the" + "\n";
            sStatus = sStatus + "   selected 'Apply within' data group for the" + "\n";
			sStatus = sStatus + "   specific 'select Objects'." + "\n";
			sStatus = sStatus + "\n";
			sStatus = sStatus + "Hover cursor over a selection item for specific help text." + "\n";
			MessageBox.Show(sStatus, "Show/Hide points|names; Help:", MessageBoxButtons.OK);


			e.Cancel = true;
			Cursor.Current = Cursors.Default;

		}

		private void rbNamed_CheckedChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Runs once, when the form first appears: counts the on-screen points whose dot has
		/// vertClearColor and shows the number in lblTotHiddenPts. A non-zero lookup status, no
		/// points on screen, or an empty vertColor array shows "?" instead.
		/// </summary>
		private void frmShowHidePts_Shown(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			this.Cursor = Cursors.WaitCursor;
			lblTotHiddenPts.Text = "calculating";


			int intCount = 0;
			int[] aViewIndex = new int[0];
			int intCounter = 0;
			GlobalMethods.FindAllPointsWithinScreen(out aViewIndex, out intCounter);


			if (intCounter != 0 | aViewIndex.GetLength(0) <= 0 | GlobalVars.VarsList.vertColor.GetLength(0) <= 0)
			{
				intCount = -1;
				lblTotHiddenPts.Text = "?";
			}
			else
			{
				int aIndex;
				{
					int intForEnd = aViewIndex.GetUpperBound(0);
					for (int aI = 0; aI <= intForEnd; aI++)
					{
						aIndex = aViewIndex[aI];
						if (GlobalVars.VarsList.vertColor[aIndex] == GlobalVars.VarsList.vertClearColor)
						{
							intCount = intCount + 1;
						}
					}
				}
				Array.Resize(ref aViewIndex, 0);

				if (intCount < 0)
				{
					lblTotHiddenPts.Text = "?";
				}
				else
				{
					lblTotHiddenPts.Text = intCount.ToString();
				}
			}

			this.Cursor = Cursors.Default;
			Cursor.Current = Cursors.Default;


		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Releases the components container, and with it the ToolTip and the resizer, before the
		/// base Form cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Creates the controls, their captions, tooltips and layout, and wires the events used
		/// above: Continue's Click and the form's Load, Shown, KeyDown and HelpButtonClicked.
		/// Settings the code relies on: rbAdd starts checked, no Action, Object type, Apply within
		/// or select Objects radio starts checked, the progress bar's Maximum is 105, and
		/// KeyPreview is on so that Esc reaches the form's KeyDown handler.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShowHidePts));
            this.grpObjectType = new System.Windows.Forms.GroupBox();
            this.rbNameAndDot = new System.Windows.Forms.RadioButton();
            this.rbNameText = new System.Windows.Forms.RadioButton();
            this.rbPointPixels = new System.Windows.Forms.RadioButton();
            this.grpApplyTo = new System.Windows.Forms.GroupBox();
            this.rbView = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.grpSelectObjects = new System.Windows.Forms.GroupBox();
            this.rbUnNamed_Select = new System.Windows.Forms.RadioButton();
            this.rbNamed_Select = new System.Windows.Forms.RadioButton();
            this.rbUnpicked_select = new System.Windows.Forms.RadioButton();
            this.rbPicked_select = new System.Windows.Forms.RadioButton();
            this.rbInput_select = new System.Windows.Forms.RadioButton();
            this.rbList_select = new System.Windows.Forms.RadioButton();
            this.rbDensity_select = new System.Windows.Forms.RadioButton();
            this.rbALL_select = new System.Windows.Forms.RadioButton();
            this.btnContinue = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.rbShow = new System.Windows.Forms.RadioButton();
            this.rbHide = new System.Windows.Forms.RadioButton();
            this.rbAdd = new System.Windows.Forms.RadioButton();
            this.rbNew = new System.Windows.Forms.RadioButton();
            this.lblTotHiddenPts = new System.Windows.Forms.Label();
            this.slResizer1 = new Klik.Windows.Forms.SizeLib.v3.SLResizer(this.components);
            this.grpShowOrHide = new System.Windows.Forms.GroupBox();
            this.pbrProgress = new System.Windows.Forms.ProgressBar();
            this.lblESC = new System.Windows.Forms.Label();
            this.grpBuildMethod = new System.Windows.Forms.GroupBox();
            this.lblTHP = new System.Windows.Forms.Label();
            this.grpObjectType.SuspendLayout();
            this.grpApplyTo.SuspendLayout();
            this.grpSelectObjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slResizer1)).BeginInit();
            this.grpShowOrHide.SuspendLayout();
            this.grpBuildMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpObjectType
            // 
            this.grpObjectType.Controls.Add(this.rbNameAndDot);
            this.grpObjectType.Controls.Add(this.rbNameText);
            this.grpObjectType.Controls.Add(this.rbPointPixels);
            this.grpObjectType.Location = new System.Drawing.Point(13, 175);
            this.grpObjectType.Name = "grpObjectType";
            this.grpObjectType.Size = new System.Drawing.Size(338, 93);
            this.grpObjectType.TabIndex = 2;
            this.grpObjectType.TabStop = false;
            this.grpObjectType.Text = "Object type:";
            this.grpObjectType.Enter += new System.EventHandler(this.grpObjectType_Enter);
            // 
            // rbNameAndDot
            // 
            this.rbNameAndDot.AutoSize = true;
            this.rbNameAndDot.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbNameAndDot.Location = new System.Drawing.Point(107, 56);
            this.rbNameAndDot.Name = "rbNameAndDot";
            this.rbNameAndDot.Size = new System.Drawing.Size(127, 29);
            this.rbNameAndDot.TabIndex = 0;
            this.rbNameAndDot.TabStop = true;
            this.rbNameAndDot.Text = "Name+Dot";
            this.toolTip1.SetToolTip(this.rbNameAndDot, "adjust visibility of Names+Dots.");
            this.rbNameAndDot.UseVisualStyleBackColor = true;
            // 
            // rbNameText
            // 
            this.rbNameText.AutoSize = true;
            this.rbNameText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbNameText.Location = new System.Drawing.Point(59, 21);
            this.rbNameText.Name = "rbNameText";
            this.rbNameText.Size = new System.Drawing.Size(106, 29);
            this.rbNameText.TabIndex = 1;
            this.rbNameText.TabStop = true;
            this.rbNameText.Text = "pt Name";
            this.toolTip1.SetToolTip(this.rbNameText, "adjust visibility of point NAMEs text;\r\npoint\'s DOT must be visible if to show NA" +
        "ME.");
            this.rbNameText.UseVisualStyleBackColor = true;
            this.rbNameText.CheckedChanged += new System.EventHandler(this.rbNameText_CheckedChanged);
            // 
            // rbPointPixels
            // 
            this.rbPointPixels.AutoSize = true;
            this.rbPointPixels.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPointPixels.Location = new System.Drawing.Point(193, 21);
            this.rbPointPixels.Name = "rbPointPixels";
            this.rbPointPixels.Size = new System.Drawing.Size(84, 29);
            this.rbPointPixels.TabIndex = 0;
            this.rbPointPixels.TabStop = true;
            this.rbPointPixels.Text = "pt Dot";
            this.toolTip1.SetToolTip(this.rbPointPixels, "adjust visibility of point Dots (pixels).");
            this.rbPointPixels.UseVisualStyleBackColor = true;
            // 
            // grpApplyTo
            // 
            this.grpApplyTo.Controls.Add(this.rbView);
            this.grpApplyTo.Controls.Add(this.rbAll);
            this.grpApplyTo.Location = new System.Drawing.Point(12, 274);
            this.grpApplyTo.Name = "grpApplyTo";
            this.grpApplyTo.Size = new System.Drawing.Size(338, 57);
            this.grpApplyTo.TabIndex = 3;
            this.grpApplyTo.TabStop = false;
            this.grpApplyTo.Text = "Apply within:";
            // 
            // rbView
            // 
            this.rbView.AutoSize = true;
            this.rbView.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbView.Location = new System.Drawing.Point(194, 21);
            this.rbView.Name = "rbView";
            this.rbView.Size = new System.Drawing.Size(76, 29);
            this.rbView.TabIndex = 1;
            this.rbView.TabStop = true;
            this.rbView.Text = "View";
            this.toolTip1.SetToolTip(this.rbView, "provide data,  per current View screen, for Object selection.");
            this.rbView.UseVisualStyleBackColor = true;
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAll.Location = new System.Drawing.Point(60, 21);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(55, 29);
            this.rbAll.TabIndex = 0;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "All";
            this.toolTip1.SetToolTip(this.rbAll, "provide ALL data for Object selection.");
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // grpSelectObjects
            // 
            this.grpSelectObjects.Controls.Add(this.rbUnNamed_Select);
            this.grpSelectObjects.Controls.Add(this.rbNamed_Select);
            this.grpSelectObjects.Controls.Add(this.rbUnpicked_select);
            this.grpSelectObjects.Controls.Add(this.rbPicked_select);
            this.grpSelectObjects.Controls.Add(this.rbInput_select);
            this.grpSelectObjects.Controls.Add(this.rbList_select);
            this.grpSelectObjects.Controls.Add(this.rbDensity_select);
            this.grpSelectObjects.Controls.Add(this.rbALL_select);
            this.grpSelectObjects.Location = new System.Drawing.Point(12, 337);
            this.grpSelectObjects.Name = "grpSelectObjects";
            this.grpSelectObjects.Size = new System.Drawing.Size(338, 124);
            this.grpSelectObjects.TabIndex = 4;
            this.grpSelectObjects.TabStop = false;
            this.grpSelectObjects.Text = "select Objects:";
            // 
            // rbUnNamed_Select
            // 
            this.rbUnNamed_Select.AutoSize = true;
            this.rbUnNamed_Select.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUnNamed_Select.Location = new System.Drawing.Point(177, 54);
            this.rbUnNamed_Select.Name = "rbUnNamed_Select";
            this.rbUnNamed_Select.Size = new System.Drawing.Size(121, 29);
            this.rbUnNamed_Select.TabIndex = 7;
            this.rbUnNamed_Select.TabStop = true;
            this.rbUnNamed_Select.Text = "UnNamed";
            this.toolTip1.SetToolTip(this.rbUnNamed_Select, "apply \'Action:\' for qualified Objects to UnNamed points in \'Apply within:\' group" +
        "");
            this.rbUnNamed_Select.UseVisualStyleBackColor = true;
            // 
            // rbNamed_Select
            // 
            this.rbNamed_Select.AutoSize = true;
            this.rbNamed_Select.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbNamed_Select.Location = new System.Drawing.Point(46, 54);
            this.rbNamed_Select.Name = "rbNamed_Select";
            this.rbNamed_Select.Size = new System.Drawing.Size(96, 29);
            this.rbNamed_Select.TabIndex = 6;
            this.rbNamed_Select.TabStop = true;
            this.rbNamed_Select.Text = "Named";
            this.toolTip1.SetToolTip(this.rbNamed_Select, "apply \'Action:\' on qualified Objects to Named points in \'Apply within:\' group");
            this.rbNamed_Select.UseVisualStyleBackColor = true;
            this.rbNamed_Select.CheckedChanged += new System.EventHandler(this.rbNamed_CheckedChanged);
            // 
            // rbUnpicked_select
            // 
            this.rbUnpicked_select.AutoSize = true;
            this.rbUnpicked_select.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUnpicked_select.Location = new System.Drawing.Point(213, 21);
            this.rbUnpicked_select.Name = "rbUnpicked_select";
            this.rbUnpicked_select.Size = new System.Drawing.Size(117, 29);
            this.rbUnpicked_select.TabIndex = 5;
            this.rbUnpicked_select.TabStop = true;
            this.rbUnpicked_select.Text = "UnPicked";
            this.toolTip1.SetToolTip(this.rbUnpicked_select, "apply \'Action:\' on qualified Objects for UN-Picked points in \'Apply within:\' grou" +
        "p; \r\nALL Picks auto RESET (unpicked) after Action.");
            this.rbUnpicked_select.UseVisualStyleBackColor = true;
            // 
            // rbPicked_select
            // 
            this.rbPicked_select.AutoSize = true;
            this.rbPicked_select.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPicked_select.Location = new System.Drawing.Point(95, 21);
            this.rbPicked_select.Name = "rbPicked_select";
            this.rbPicked_select.Size = new System.Drawing.Size(92, 29);
            this.rbPicked_select.TabIndex = 4;
            this.rbPicked_select.TabStop = true;
            this.rbPicked_select.Text = "Picked";
            this.toolTip1.SetToolTip(this.rbPicked_select, "apply \'Action:\' on qualified Objects for Pre-Picked points in \'Apply within:\' gro" +
        "up; \r\nALL Picks auto RESET (unpicked) after Action.");
            this.rbPicked_select.UseVisualStyleBackColor = true;
            // 
            // rbInput_select
            // 
            this.rbInput_select.AutoSize = true;
            this.rbInput_select.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbInput_select.Location = new System.Drawing.Point(19, 89);
            this.rbInput_select.Name = "rbInput_select";
            this.rbInput_select.Size = new System.Drawing.Size(76, 29);
            this.rbInput_select.TabIndex = 3;
            this.rbInput_select.TabStop = true;
            this.rbInput_select.Text = "Input";
            this.toolTip1.SetToolTip(this.rbInput_select, "apply \'Action:\' for qualified Objects to manual *name* input in \'Apply within:\' gr" +
        "oup.");
            this.rbInput_select.UseVisualStyleBackColor = true;
            // 
            // rbList_select
            // 
            this.rbList_select.AutoSize = true;
            this.rbList_select.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbList_select.Location = new System.Drawing.Point(250, 89);
            this.rbList_select.Name = "rbList_select";
            this.rbList_select.Size = new System.Drawing.Size(63, 29);
            this.rbList_select.TabIndex = 2;
            this.rbList_select.TabStop = true;
            this.rbList_select.Text = "List";
            this.toolTip1.SetToolTip(this.rbList_select, "apply \'Action:\' to List selected objects in \'Apply within:\' group");
            this.rbList_select.UseVisualStyleBackColor = true;
            // 
            // rbDensity_select
            // 
            this.rbDensity_select.AutoSize = true;
            this.rbDensity_select.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDensity_select.Location = new System.Drawing.Point(128, 89);
            this.rbDensity_select.Name = "rbDensity_select";
            this.rbDensity_select.Size = new System.Drawing.Size(98, 29);
            this.rbDensity_select.TabIndex = 1;
            this.rbDensity_select.TabStop = true;
            this.rbDensity_select.Text = "Density";
            this.toolTip1.SetToolTip(this.rbDensity_select, "apply \'Action:\' to % of qualified Objects in \'Apply within:\' group\r\n");
            this.rbDensity_select.UseVisualStyleBackColor = true;
            // 
            // rbALL_select
            // 
            this.rbALL_select.AutoSize = true;
            this.rbALL_select.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbALL_select.Location = new System.Drawing.Point(14, 21);
            this.rbALL_select.Name = "rbALL_select";
            this.rbALL_select.Size = new System.Drawing.Size(55, 29);
            this.rbALL_select.TabIndex = 0;
            this.rbALL_select.TabStop = true;
            this.rbALL_select.Text = "All";
            this.toolTip1.SetToolTip(this.rbALL_select, "apply \'Action:\' to All qualifying Objects within \'Apply within:\' group.");
            this.rbALL_select.UseVisualStyleBackColor = true;
            // 
            // btnContinue
            // 
            this.btnContinue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnContinue.Location = new System.Drawing.Point(250, 482);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(101, 35);
            this.btnContinue.TabIndex = 5;
            this.btnContinue.Text = "Continue";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // rbShow
            // 
            this.rbShow.AutoSize = true;
            this.rbShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbShow.Location = new System.Drawing.Point(59, 21);
            this.rbShow.Name = "rbShow";
            this.rbShow.Size = new System.Drawing.Size(83, 29);
            this.rbShow.TabIndex = 1;
            this.rbShow.TabStop = true;
            this.rbShow.Text = "Show";
            this.toolTip1.SetToolTip(this.rbShow, "make Objects visible.\r\n");
            this.rbShow.UseVisualStyleBackColor = true;
            // 
            // rbHide
            // 
            this.rbHide.AutoSize = true;
            this.rbHide.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbHide.Location = new System.Drawing.Point(193, 21);
            this.rbHide.Name = "rbHide";
            this.rbHide.Size = new System.Drawing.Size(73, 29);
            this.rbHide.TabIndex = 0;
            this.rbHide.TabStop = true;
            this.rbHide.Text = "Hide";
            this.toolTip1.SetToolTip(this.rbHide, "make Objects hidden.");
            this.rbHide.UseVisualStyleBackColor = true;
            // 
            // rbAdd
            // 
            this.rbAdd.AutoSize = true;
            this.rbAdd.Checked = true;
            this.rbAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAdd.Location = new System.Drawing.Point(194, 17);
            this.rbAdd.Name = "rbAdd";
            this.rbAdd.Size = new System.Drawing.Size(69, 29);
            this.rbAdd.TabIndex = 0;
            this.rbAdd.TabStop = true;
            this.rbAdd.Text = "Add";
            this.toolTip1.SetToolTip(this.rbAdd, "Modify present Show/Hide state.");
            this.rbAdd.UseVisualStyleBackColor = true;
            // 
            // rbNew
            // 
            this.rbNew.AutoSize = true;
            this.rbNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbNew.Location = new System.Drawing.Point(60, 17);
            this.rbNew.Name = "rbNew";
            this.rbNew.Size = new System.Drawing.Size(72, 29);
            this.rbNew.TabIndex = 1;
            this.rbNew.Text = "New";
            this.toolTip1.SetToolTip(this.rbNew, "disregard existing Show/Hide state.");
            this.rbNew.UseVisualStyleBackColor = true;
            // 
            // lblTotHiddenPts
            // 
            this.lblTotHiddenPts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblTotHiddenPts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotHiddenPts.Location = new System.Drawing.Point(206, 16);
            this.lblTotHiddenPts.Name = "lblTotHiddenPts";
            this.lblTotHiddenPts.Size = new System.Drawing.Size(119, 26);
            this.lblTotHiddenPts.TabIndex = 11;
            this.lblTotHiddenPts.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblTotHiddenPts, "total # of hidden ptDots in Present View.");
            // 
            // slResizer1
            // 
            this.slResizer1.MainContainer = this;
            this.slResizer1.MainContainerStartSize = new System.Drawing.Size(363, 527);
            // 
            // grpShowOrHide
            // 
            this.grpShowOrHide.Controls.Add(this.rbHide);
            this.grpShowOrHide.Controls.Add(this.rbShow);
            this.grpShowOrHide.Location = new System.Drawing.Point(13, 115);
            this.grpShowOrHide.Name = "grpShowOrHide";
            this.grpShowOrHide.Size = new System.Drawing.Size(338, 54);
            this.grpShowOrHide.TabIndex = 1;
            this.grpShowOrHide.TabStop = false;
            this.grpShowOrHide.Text = "display Action:";
            this.grpShowOrHide.Enter += new System.EventHandler(this.grpShowOrHide_Enter);
            // 
            // pbrProgress
            // 
            this.pbrProgress.Location = new System.Drawing.Point(12, 467);
            this.pbrProgress.Maximum = 105;
            this.pbrProgress.Name = "pbrProgress";
            this.pbrProgress.Size = new System.Drawing.Size(337, 13);
            this.pbrProgress.TabIndex = 7;
            // 
            // lblESC
            // 
            this.lblESC.AutoEllipsis = true;
            this.lblESC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblESC.Location = new System.Drawing.Point(12, 483);
            this.lblESC.Name = "lblESC";
            this.lblESC.Size = new System.Drawing.Size(139, 35);
            this.lblESC.TabIndex = 8;
            this.lblESC.Text = "[Esc] = Cancel";
            this.lblESC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpBuildMethod
            // 
            this.grpBuildMethod.Controls.Add(this.rbAdd);
            this.grpBuildMethod.Controls.Add(this.rbNew);
            this.grpBuildMethod.Location = new System.Drawing.Point(12, 57);
            this.grpBuildMethod.Name = "grpBuildMethod";
            this.grpBuildMethod.Size = new System.Drawing.Size(338, 52);
            this.grpBuildMethod.TabIndex = 9;
            this.grpBuildMethod.TabStop = false;
            this.grpBuildMethod.Text = "Build method:";
            // 
            // lblTHP
            // 
            this.lblTHP.BackColor = System.Drawing.Color.Silver;
            this.lblTHP.Location = new System.Drawing.Point(15, 16);
            this.lblTHP.Name = "lblTHP";
            this.lblTHP.Size = new System.Drawing.Size(184, 26);
            this.lblTHP.TabIndex = 10;
            this.lblTHP.Text = "# Hidden ptDots @ View:";
            this.lblTHP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmShowHidePts
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(363, 527);
            this.Controls.Add(this.lblTotHiddenPts);
            this.Controls.Add(this.lblTHP);
            this.Controls.Add(this.grpBuildMethod);
            this.Controls.Add(this.lblESC);
            this.Controls.Add(this.pbrProgress);
            this.Controls.Add(this.grpShowOrHide);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.grpSelectObjects);
            this.Controls.Add(this.grpApplyTo);
            this.Controls.Add(this.grpObjectType);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmShowHidePts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Show/Hide   points : names";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmShowHidePts_HelpButtonClicked);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.frmShowHidePts_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmShowHidePts_KeyDown);
            this.grpObjectType.ResumeLayout(false);
            this.grpObjectType.PerformLayout();
            this.grpApplyTo.ResumeLayout(false);
            this.grpApplyTo.PerformLayout();
            this.grpSelectObjects.ResumeLayout(false);
            this.grpSelectObjects.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slResizer1)).EndInit();
            this.grpShowOrHide.ResumeLayout(false);
            this.grpShowOrHide.PerformLayout();
            this.grpBuildMethod.ResumeLayout(false);
            this.grpBuildMethod.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
