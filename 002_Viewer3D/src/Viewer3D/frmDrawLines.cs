using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OpenTK;
namespace Viewer3D
{
	public class frmDrawLines : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpbxActions;
		public System.Windows.Forms.CheckedListBox clbPicked;
		private System.Windows.Forms.Button btnDraw;
		private System.Windows.Forms.Button btnErase;
		private System.Windows.Forms.GroupBox grpbxPickPoints;
		private System.Windows.Forms.Button btnClearPicks;
		private System.Windows.Forms.Button btnPick;
		private Klik.Windows.Forms.SizeLib.v3.SLResizer slResizer1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button btnEraseAll;
		public frmDrawLines()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		//-------------------------------------------fires at Load time:
		public void frmDrawLines_Load(object sender, System.EventArgs e)
		{
			// position within Parent :
			this.Top =  Owner.Top;
			// Owner must be set before the form is shown; Load and FormClosing use it without a
			// check.
			this.Left = Owner.Left;
			//-------set Pick-Point Mode ON; poise for keyboard entry
			GlobalVars.VarsList.intPickingDrawLinePt = 0;
			btnPick.ForeColor=Color.Black;

			// check for prior User Lines;
			// enable erase all
			if (GlobalVars.VarsList.UserLineVertCoord.GetLength(0) > 0) {
				// Erase ALL is enabled only when lines already exist; the designer starts it
				// disabled.
				btnEraseAll.Enabled = true;
			}
			//-----remember that we are open:
			GlobalVars.VarsList.intDrawLinesInstance = 1;
		} // end of loader
		//-------------------------------------------------------------
		//--------------------------------------------------------------
		public void frmDrawLines_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// restore Vert colors:
			for (long i = 0; i <= GlobalVars.VarsList.vertColor1.GetUpperBound(0); i++) {
				// Only vertices not at vertClearColor get their vertColor1 colour back. The loop
				// is bounded by vertColor1, so vertColor must be at least as long.
				if (GlobalVars.VarsList.vertColor[i] != GlobalVars.VarsList.vertClearColor) {
					GlobalVars.VarsList.vertColor[i] = GlobalVars.VarsList.vertColor1[i];
				}
			}
			GlobalMethods.PreservePandG_Picks();

			// Parent back live
			Owner.Enabled = true;

			//----remember we are closed:
			GlobalVars.VarsList.intDrawLinesInstance = 0;
			// restore Default mouse pointer:
			this.Cursor = Cursors.Default;
			Owner.Cursor = Cursors.Default;
			GlobalVars.VarsList.aCursorFileName = "DEFAULT";

			//---records:
			GlobalVars.VarsList.intPickingDrawLinePt = 0; //pick-mode OFF
			GlobalVars.VarsList.aPressedKey = "";
			GlobalVars.VarsList.aLastDrawLinePtName = "";
			// This value marks that no last pick is held. The same value is written at every reset
			// in this form, so a change must be made at all of them.
			GlobalVars.VarsList.LastDrawLineCoordX = -919191.1919;
			GlobalVars.VarsList.LastDrawLineCoordY = -919191.1919;
			GlobalVars.VarsList.LastDrawLineCoordZ = -919191.1919;

			//---------make sure temp line def array is initialized empty
			if (GlobalVars.VarsList.TemporaryLineCoord.Length != 0) {
				//--------------------ZERO Out the array:
				// Resizing to 0 leaves an empty array rather than null in TemporaryLineCoord.
				Array.Resize(ref GlobalVars.VarsList.TemporaryLineCoord, 0);
			}
			BumpViewerScreen();

		} // end of Close
		private void btnPick_Click(object sender, System.EventArgs e)
		{
			//--------------------this Event procedure turns on a pick-point mode
			// for the picking of points on graphic:
			//---------

			GlobalVars.VarsList.intPickingDrawLinePt = 1;
			GlobalVars.VarsList.aLastDrawLinePtName = "";
			GlobalVars.VarsList.LastDrawLineCoordX = -919191.1919;
			GlobalVars.VarsList.LastDrawLineCoordY = -919191.1919;
			GlobalVars.VarsList.LastDrawLineCoordZ = -919191.1919;
			this.Cursor = Cursors.Hand;
			GlobalVars.VarsList.aCursorFileName = "HAND";
			// Purple marks pick mode as on; every reset path returns the text to black.
			btnPick.ForeColor=Color.Purple;
		}

		public void btnDraw_Click(object sender, System.EventArgs e)
		{
			//*************this procedure expects 2 points to be Checked in clbPicked
			// Picked Points are taken, in (list) order, from 1st pt to 2nd to 3rd etc.
			// those without a check are ignored.
			// Algorithm: Lines are in a sequential array;
			// also visible on screen .
			// The last point of a line is repeated as the first point of the next line;
			// so checked points p,q,r,s give the line pairs pq, qr, rs.
			// To make a holeplug-boundary, the points must be ordered;
			// say 5,6,7,8, along the boundary, winding around the boundary counter-clockwise (RHS).
			// Say 1,2,3,4 around the hole; also ordered counter-clockwise(RHS). Note that the direction
			// along each line will be opposite; so 5-6 and 1-ur-2 and 3-lr-4 pairs
			//---------------------------------------------

			try
			{
				// Nothing is drawn while the form is disabled; the duplicate pass below still
				// runs.
				if (this.Enabled == true)
				{
					//---------
					// the picked points are numbered fm 0 to count-1, via list
					if (clbPicked.CheckedItems.Count >= 2)
					{
						//--- user has solected it time
						//-------protect in between:
						btnDraw.Enabled = false;
						// Buttons are locked while the arrays are rebuilt. Draw and Erase stay
						// disabled afterwards until a check change or activation enables them
						// again.
						btnErase.Enabled = false;
						btnPick.Enabled = false;
						btnEraseAll.Enabled = false;
						btnErase.Enabled = false;
						//-----------TURN ON Drawing flag:
						GlobalVars.VarsList.strDrawUserLines = "ON";

						//------make new drawing arrays;
						var NewCheckPickCnt = clbPicked.CheckedItems.Count * 2 - 2; // 2pt chk(=1line)=2-2=0=1 line OK;
						if (NewCheckPickCnt < 0) {
							NewCheckPickCnt = 0; //----input fault
						}
						//-----a line is defined by 2 points;
						// clbpicked.count; 3checked==3pts==2 lines; 2checked==2pts==1 line
						var Cnt = GlobalVars.VarsList.UserLineVertCoord.Length;
						// just in case the length is zero:
						Vector3d[] tempLine = new Vector3d[Cnt + NewCheckPickCnt];
						// Names are kept parallel to coordinates: entry i of UserLineVertName
						// names entry i of UserLineVertCoord, and every rewrite in this form keeps
						// both the same length.
						string[] TempNames = new string[Cnt + NewCheckPickCnt];
						int jj,k;
						//----get the prior data:
						if (Cnt > 0) {
							for (int j = 0;j <=Cnt - 1; j ++) {
								tempLine[j] = GlobalVars.VarsList.UserLineVertCoord[j];
								TempNames[j] = GlobalVars.VarsList.UserLineVertName[j];
							}
						}
						jj = 0; // index for array entries
						k = 0; //for vert pair switched
						for (int j = 0;j <= clbPicked.CheckedItems.Count - 1; j ++) {
							//--------line coordinates;  item 0 is Vert name, 1-3 are the Vert coords.
							string TempString = System.Convert.ToString(clbPicked.CheckedItems[j]);

							string[] TempStringArray = new string[4];
							char LineDelimiter = ',';
							//--------so far: "ptname,x,y,z"- no colors at all
							//----------pack the string array:
							TempStringArray = TempString.Split(LineDelimiter);
							var PickX = System.Convert.ToDouble(TempStringArray[1]);
							var PickY = System.Convert.ToDouble(TempStringArray[2]);
							// Z is scaled by aLhRhValue before it is stored; btnErase_Click scales
							// its picks the same way, and exact comparisons between picks and
							// stored ends hold only while both do.
							var PickZ = System.Convert.ToDouble(TempStringArray[3]) * GlobalVars.VarsList.aLhRhValue;
							var PickVector = new Vector3d(PickX,PickY,PickZ);
							//--------place into 2 arrays:
							tempLine[Cnt + jj] = PickVector;
							string VertName = (TempStringArray[0].Trim()).ToUpper();
							TempNames[Cnt+jj] = VertName;
							//--------pair up the point @; alternate each time; saves effort on next pick
							jj ++; //-------increment our own for points
							k ++; //----increment for vert sw
							//---the vert sw operation: when we exceed the counted/checked active points
							// we don't use the next pair; thus squeezing in 1 more than pick pts (2 -- 0)
							if ((k == 2) && (jj <= NewCheckPickCnt - 1)) {
								tempLine[Cnt + jj] = PickVector;
								TempNames[Cnt + jj] = VertName;
								jj ++; //---sneak in 1 more point
								k = 1; //--duplicates complete; count ones only
							}
						}//-----end of Fo loop
						//----place arrays into globalvars:
						GlobalVars.VarsList.UserLineVertCoord = tempLine;
						GlobalVars.VarsList.UserLineVertName = TempNames;
						//---dispose of using arrays:
						tempLine = new Vector3d[0];
						TempNames = new string[0];
						// Clearing the list drops every pick, so the next draw starts from fresh
						// picks.
						clbPicked.Items.Clear();// clear list of all except fixed array

						GlobalVars.VarsList.aLastDrawLinePtName = "";
						GlobalVars.VarsList.LastDrawLineCoordX = -919191.1919;
						GlobalVars.VarsList.LastDrawLineCoordY = -919191.1919;
						GlobalVars.VarsList.LastDrawLineCoordZ = -919191.1919;

						//--------restore Vert colors:
						for (long i = 0; i <= GlobalVars.VarsList.vertColor1.GetUpperBound(0); i++) {
							if (GlobalVars.VarsList.vertColor[i] != GlobalVars.VarsList.vertClearColor) {
								GlobalVars.VarsList.vertColor[i] = GlobalVars.VarsList.vertColor1[i];
							}
						}
						GlobalMethods.PreservePandG_Picks();
						this.Cursor = Cursors.Default;
						GlobalVars.VarsList.aCursorFileName = "DEFAULT";
						GlobalVars.VarsList.intPickingDrawLinePt = 0;
						GlobalVars.VarsList.aPressedKey = "";
						btnPick.ForeColor=Color.Black;
						btnPick.Enabled=true;
						btnEraseAll.Enabled = true;
						BumpViewerScreen();

					} else
					{
						MessageBox.Show("2 picked points Minimum required to Draw Line;\n" +
						"Draw Line procedure terminated.", "Draw Lines:", MessageBoxButtons.OK);
						btnDraw.Enabled = false;
						btnErase.Enabled = false;
						return;
					}  //-----end number check//
				} // end of If form enabled
			} // end of TryBlock
			catch
			{
				MessageBox.Show("Problem encountered drawing the picked points;\n" +
				"Draw Line procedure terminated.", "Draw Lines:", MessageBoxButtons.OK);
				btnPick.Enabled = true;
				btnEraseAll.Enabled = true;
			} // end of catch
			//---------------remove duplicates---if any:
			//----check overall array for duplicate ends;
			int Cntr;
			// This pass runs whenever the click gets past the two-point check, including when the
			// try body was skipped or threw, and it scans every stored line, not only the new
			// ones.
			int jk;
			Cntr = 0;
			jk = 0;
			{ //------------------prog control
				int MaxLines = GlobalVars.VarsList.UserLineVertCoord.GetLength(0);
				// Entries are read as pairs (j, j+1) with j even, each pair one line. Every line
				// is compared with each later pair in either order, so pq and a later qp count as
				// one line; the later copy is marked and the earlier kept.
				for (int j = 0;j <= MaxLines - 1; j +=  2) {
					jk = j + 1;
					if (jk <= MaxLines - 1) {
						Vector3d PtA = GlobalVars.VarsList.UserLineVertCoord[j];
						Vector3d PtB = GlobalVars.VarsList.UserLineVertCoord[jk];

						//--------OK; the rule: dup pairs only occur at even/odd index
						// as in 1-2, 3-4, 5-6; not as in 1-_2; _1-2;
						// So, checking ONLY even/odd, rather than all cell pairs; and
						// checking only counter +=2; works
						//----so loop int k=j+2 to count-1;
						for (int k = jk + 1;k <= MaxLines - 1; k +=  2) {
							// Ends match only when all three doubles are identical.
							if (GlobalVars.VarsList.UserLineVertCoord[k] == PtA | GlobalVars.VarsList.UserLineVertCoord[k] == PtB) {
								//---look at next point to see if its a match to evaluate
								var ku = k + 1;

								// k is even, so k+1 stays in range as long as the stored length is
								// even, which every write in this form keeps.
								if (GlobalVars.VarsList.UserLineVertCoord[ku] == PtA | GlobalVars.VarsList.UserLineVertCoord[ku] == PtB) {
									//----we have a line match; a pair already marked is not counted again
									if (GlobalVars.VarsList.UserLineVertCoord[k] != new Vector3d(0,0,0) | GlobalVars.VarsList.UserLineVertCoord[ku] != new Vector3d(0,0,0)) Cntr ++;
									GlobalVars.VarsList.UserLineVertCoord[k] = new Vector3d(0,0,0);
									GlobalVars.VarsList.UserLineVertCoord[ku] = new Vector3d(0,0,0);
								}
							} //----end of posn match
						} //-----end of Fo loop
					}
				} // end of Fo loop
				//-----From the dup check operation: the flags are 0,0,0
			}
			//----make note:
			int DupLineCount = Cntr;
			// Cntr counts marked pairs; RemoveDuplicateLines sizes its result as length minus
			// 2*Cntr, so each increment must stand for exactly one newly marked pair.
			if (Cntr > 0) {
				//----get all but the deleted prior data:
				RemoveDuplicateLines(ref DupLineCount);
			}

			//---------make sure templine definition is initialized empty
			if (GlobalVars.VarsList.TemporaryLineCoord.Length != 0) {
				//--------------------ZERO Out the array:
				Array.Resize(ref GlobalVars.VarsList.TemporaryLineCoord, 0);
			}

			//---------------------------------

		} // end of Click event


		/// <summary>
		/// Draw and Erase need at least two items, two of them checked.
		/// </summary>
		private void frmDrawLines_Activated(object sender, System.EventArgs e)
		{
			// if we have sufficient items:
			if (clbPicked.Items.Count >= 2) {
				if (clbPicked.CheckedItems.Count >= 2) {
					btnDraw.Enabled = true;
					btnErase.Enabled = true;
				} else {
					btnDraw.Enabled = false;
					btnErase.Enabled = false;
				}
			} else {
				btnDraw.Enabled = false;
				btnErase.Enabled = false;
			}

		}

		/// <summary>
		/// ItemCheck fires before the check state changes, so CheckedItems.Count is still the old
		/// count. Unchecking leaves count-1, which needs count&gt;2 to keep two; checking gives
		/// count+1, which needs count&gt;=1.
		/// </summary>
		private void clbPicked_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			//-------the item being checked is at the CurrentValue point
			if (e.CurrentValue == CheckState.Checked) {
				// becomes/is unchecked
				if (clbPicked.CheckedItems.Count > 2) {
					btnDraw.Enabled = true;
					btnErase.Enabled = true;
				} else {
					btnDraw.Enabled = false;
					btnErase.Enabled = false;
				}
			} else {
				// becomes/is checked
				if (clbPicked.CheckedItems.Count >= 1) {
					btnDraw.Enabled = true;
					btnErase.Enabled = true;
				} else {
					btnDraw.Enabled = false;
					btnErase.Enabled = false;
				}
			}
		}

		private void btnClearPicks_Click(object sender, System.EventArgs e)
		{
			clbPicked.Items.Clear(); //--this leaves the string array clbPicked
			GlobalVars.VarsList.aLastDrawLinePtName = "";
			GlobalVars.VarsList.LastDrawLineCoordX = -919191.1919;
			GlobalVars.VarsList.LastDrawLineCoordY = -919191.1919;
			GlobalVars.VarsList.LastDrawLineCoordZ = -919191.1919;

			//--------restore Vert colors:
			for (long i = 0; i <= GlobalVars.VarsList.vertColor1.GetUpperBound(0); i++) {
				if (GlobalVars.VarsList.vertColor[i] != GlobalVars.VarsList.vertClearColor) {
					GlobalVars.VarsList.vertColor[i] = GlobalVars.VarsList.vertColor1[i];
				}
			}
			GlobalMethods.PreservePandG_Picks();
			BumpViewerScreen();
			btnPick.ForeColor=Color.Black;
			btnDraw.Enabled=false;
			//---------make sure templine definition is initialized empty
			if (GlobalVars.VarsList.TemporaryLineCoord.Length != 0) {
				//--------------------ZERO Out the array:
				Array.Resize(ref GlobalVars.VarsList.TemporaryLineCoord, 0);
			}
		}

		private void btnEraseAll_Click(object sender, System.EventArgs e)
		{
			// Each line holds two entries, so the count shown is length/2.
			if (MessageBox.Show("You have elected to DELETE all of your User Lines\n" +
			"# of lines scheduled for Deletion= " + System.Convert.ToString(GlobalVars.VarsList.UserLineVertCoord.GetLength(0)/2) + "\n" +
			"\n" + "Proceed with Deletion ?", "Draw Lines:", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK) {
				//-------user selected it
				//----This is the 2-array load: set both equal to empty arrays
				GlobalVars.VarsList.UserLineVertCoord = new Vector3d[0];
				GlobalVars.VarsList.UserLineVertName = new string[0];

				btnEraseAll.Enabled = false;
				clbPicked.Items.Clear(); // clear list of all except fixed array
				GlobalVars.VarsList.aLastDrawLinePtName = "";
				GlobalVars.VarsList.LastDrawLineCoordX = -919191.1919;
				GlobalVars.VarsList.LastDrawLineCoordY = -919191.1919;
				GlobalVars.VarsList.LastDrawLineCoordZ = -919191.1919;
				//--------restore Vert colors:
				for (long i = 0; i <= GlobalVars.VarsList.vertColor1.GetUpperBound(0); i++) {
					if (GlobalVars.VarsList.vertColor[i] != GlobalVars.VarsList.vertClearColor) {
						GlobalVars.VarsList.vertColor[i] = GlobalVars.VarsList.vertColor1[i];
					}
				}
				GlobalMethods.PreservePandG_Picks();
				btnPick.ForeColor=Color.Black;
				//--------turn OFF spoecial Pick mode:
				GlobalVars.VarsList.intPickingDrawLinePt = 0;
				GlobalVars.VarsList.aPressedKey = "";
				this.Cursor = Cursors.Default;
				GlobalVars.VarsList.aCursorFileName = "DEFAULT";
				//---------make sure templine definition is initialized empty
				if (GlobalVars.VarsList.TemporaryLineCoord.Length != 0) {
					//--------------------ZERO Out the array:
					Array.Resize(ref GlobalVars.VarsList.TemporaryLineCoord, 0);
				}
				BumpViewerScreen();

			} else
			{
				//------only 2 choices; user said cancel
				MessageBox.Show("DELETE procedure terminated"+ "", "Draw Lines:", MessageBoxButtons.OK);
				return;
			} // end of yes to No user choice;
		}

		private void btnErase_Click(object sender, System.EventArgs e)
		{
			//---------------------this procedure searches the line arrays and removes
			// any if the specific endpoints are designated.
			//----------pick count expectation:
			var HowMany = clbPicked.CheckedItems.Count;
			// Exactly two checked points name one line; any other count stops with nothing
			// changed.
			if (HowMany != 2) {
				System.Windows.Forms.MessageBox.Show("Only 1 Line (2 picked points) allowed for Erase; Procedure Terminated", "Draw Lines:", MessageBoxButtons.OK);
				return;
			} else
			{
				//---------make containers to look for:
				double[] PickXv = new double[2];
				double[] PickYv = new double[2];
				double[] PickZv = new double[2];
				for (int JK = 0; JK <= HowMany - 1; JK ++) {
					//------contents of clbpicked are, say;
					//---Ptname,PickX,PickY,PickZ
					string TempStr_1 = System.Convert.ToString(clbPicked.CheckedItems[JK]);
					string[] StringSplit = new string[4];
					char Delim_Char = ',';
					//---split array to ptname X Y Z;
					StringSplit = TempStr_1.Split(Delim_Char);
					//---values of picked pts;
					PickXv[JK] = System.Convert.ToDouble(StringSplit[1]);
					PickYv[JK] = System.Convert.ToDouble(StringSplit[2]);
					// Same aLhRhValue scaling as btnDraw_Click, so picks compare with stored ends.
					PickZv[JK] = System.Convert.ToDouble(StringSplit[3]) * GlobalVars.VarsList.aLhRhValue; //-----screen RHS, user choice
				}

				//---get count (length) of line array
				var VertCnt = GlobalVars.VarsList.UserLineVertCoord.GetLength(0);
				//---new line counter (for delete operation)
				var nl = 0;
				//--------search loop for new line array, using pick x,y,z for value
				//--------each line is in 2 vertex entries
				// we are searching for a pair (or dup pair) of picks

				// erase search algorithm: 1-2, 3-4, 5-6, etc
				for (int i = 0; i <= VertCnt - 1; i ++) {
					var PtX = GlobalVars.VarsList.UserLineVertCoord[i].X;
					var PtY = GlobalVars.VarsList.UserLineVertCoord[i].Y;
					var PtZ = GlobalVars.VarsList.UserLineVertCoord[i].Z;
					int Z1;
					int Z2;
					int Z3;
					//------look at point 1 (first of 2 ordered pairs)
					Z3 = 0;
					Z1 = 0;
					Z2 = 0;
					if (PtX == PickXv[0]) {
						Z1 ++;
					}
					if (PtY == PickYv[0]) {
						Z1 ++;
					}
					if (PtZ == PickZv[0]) {
						Z1 ++;
					}
					//------look at second point:
					if (PtX == PickXv[1]) {
						Z2 ++;
					}
					if (PtY == PickYv[1]) {
						Z2 ++;
					}
					if (PtZ == PickZv[1]) {
						Z2 ++;
					}
					//-------see if our search location is a match to 1st entry of pair
					var OddEven = "";
					if (i % 2 == 0) {
						OddEven = "EVEN";
					} else {
						OddEven = "ODD";
					}

					//----------i is an index; even or odd; match procedure will be  same for
					// both, but the indices are different for each
					if (Z1 == 3) {
						//-----we have a match at beginning
						if (OddEven == "EVEN") {
							//--------here we are even; the partner will be odd, after;
							var NextIPosition = i + 1;
							//----1st make sure we are in bounds
							if (NextIPosition <= VertCnt - 1) {
								Z3 = 0;
								//-------now we can make tests:
								//------so Z3= 1 if 1st is ==; 2, if +yep; 3 if all yep;
								if (PickXv[1] == GlobalVars.VarsList.UserLineVertCoord[NextIPosition].X) {
									Z3 ++;
								}
								if (PickYv[1] == GlobalVars.VarsList.UserLineVertCoord[NextIPosition].Y) {
									Z3 ++;
								}
								if (PickZv[1] == GlobalVars.VarsList.UserLineVertCoord[NextIPosition].Z) {
									Z3 ++;
								}
								//---we have the equal condition applying for both pointpairs:
								if (Z3 == 3) {
									//-----set both to drop position
									GlobalVars.VarsList.UserLineVertCoord[i].X = 0;
									GlobalVars.VarsList.UserLineVertCoord[i].Y = 0;
									GlobalVars.VarsList.UserLineVertCoord[i].Z = 0;
									GlobalVars.VarsList.UserLineVertCoord[NextIPosition].X = 0;
									GlobalVars.VarsList.UserLineVertCoord[NextIPosition].Y = 0;
									GlobalVars.VarsList.UserLineVertCoord[NextIPosition].Z = 0;
									//---add to counter
									nl ++;
								}
							}

						} else
						{
							//----------here we are odd; then pair has index-1
							var PrevIPosition = i - 1;
							//---1st make sure we are in bounds
							if (PrevIPosition >= 0) {
								Z3 = 0;
								//-------now we can make tests:
								//------so Z3= 1 if 1st is ==; 2, if +yep; 3 if all yep
								if (PickXv[1] == GlobalVars.VarsList.UserLineVertCoord[PrevIPosition].X) {
									Z3 ++;
								}
								if (PickYv[1] == GlobalVars.VarsList.UserLineVertCoord[PrevIPosition].Y) {
									Z3 ++;
								}
								if (PickZv[1] == GlobalVars.VarsList.UserLineVertCoord[PrevIPosition].Z) {
									Z3 ++;
								}
								//---we have the equal condition:
								if (Z3 == 3) {
									//----new delete line: set both to drop position
									GlobalVars.VarsList.UserLineVertCoord[i].X = 0;
									GlobalVars.VarsList.UserLineVertCoord[i].Y = 0;
									GlobalVars.VarsList.UserLineVertCoord[i].Z = 0;
									GlobalVars.VarsList.UserLineVertCoord[PrevIPosition].X = 0;
									GlobalVars.VarsList.UserLineVertCoord[PrevIPosition].Y = 0;
									GlobalVars.VarsList.UserLineVertCoord[PrevIPosition].Z = 0;
									//---add to counter
									nl ++;
								}
							}
						}

					}

					//-------look for match against second array point; same general condition:
					if (Z2 == 3) {
						if (OddEven == "EVEN") {
							//-----determine if partner pt matched too; if it is, the paired cells must be eliminated
							var NextIPosition = i + 1;
							//----1st make sure we are in bounds
							if (NextIPosition <= VertCnt - 1) {
								Z3 = 0;
								// we're looking for another true condition (3 flags) in same entity
								// of reversed order
								if (PickXv[0] == GlobalVars.VarsList.UserLineVertCoord[NextIPosition].X) {
									Z3 ++;
								}
								if (PickYv[0] == GlobalVars.VarsList.UserLineVertCoord[NextIPosition].Y) {
									Z3 ++;
								}
								if (PickZv[0] == GlobalVars.VarsList.UserLineVertCoord[NextIPosition].Z) {
									Z3 ++;
								}
								//-----have a match of 1st picked pt against the partner cell
								if (Z3 == 3) {
									//-------erase this cell and partner
									GlobalVars.VarsList.UserLineVertCoord[i].X = 0;
									GlobalVars.VarsList.UserLineVertCoord[i].Y = 0;
									GlobalVars.VarsList.UserLineVertCoord[i].Z = 0;
									GlobalVars.VarsList.UserLineVertCoord[NextIPosition].X = 0;
									GlobalVars.VarsList.UserLineVertCoord[NextIPosition].Y = 0;
									GlobalVars.VarsList.UserLineVertCoord[NextIPosition].Z = 0;
									//---add to counter
									nl ++;
								}
							}
						} else
						{
							//----------here we are odd; then pair has index-1;
							var PrevIPosition = i - 1;
							//----1st make sure we are in bounds
							if (PrevIPosition >= 0) {
								Z3 = 0;
								// we're looking for another true condition (3 flags) in same entity
								// of reversed order
								if (PickXv[0] == GlobalVars.VarsList.UserLineVertCoord[PrevIPosition].X) {
									Z3 ++;
								}
								if (PickYv[0] == GlobalVars.VarsList.UserLineVertCoord[PrevIPosition].Y) {
									Z3 ++;
								}
								if (PickZv[0] == GlobalVars.VarsList.UserLineVertCoord[PrevIPosition].Z) {
									Z3 ++;
								}
								//-----have a match of 1st picked pt against the partner cell
								if (Z3 == 3) {
									//-------erase this cell and partner
									GlobalVars.VarsList.UserLineVertCoord[i].X = 0;
									GlobalVars.VarsList.UserLineVertCoord[i].Y = 0;
									GlobalVars.VarsList.UserLineVertCoord[i].Z = 0;
									GlobalVars.VarsList.UserLineVertCoord[PrevIPosition].X = 0;
									GlobalVars.VarsList.UserLineVertCoord[PrevIPosition].Y = 0;
									GlobalVars.VarsList.UserLineVertCoord[PrevIPosition].Z = 0;
									//---add to counter
									nl ++;
								}
							}
						}

					}

				} //-----------end of search/remove
				//------make sure we found a match to delete:
				if (nl <= 0) {
					// When nothing matched, the arrays, the list and pick mode are left as they
					// are.
					MessageBox.Show("No Matching Lines Found; Procedure Terminated", "Draw Lines:", MessageBoxButtons.OK);
					return;
				}
				//----compose the new line set, actively removing the 0,0,0 pairs
				int AlenTempLine;
				// nl counts removed lines, two entries each; e.g. 8 entries with 1 removed give 6.
				// Clamped at 0 so the new arrays never get a negative size.
				int Subt = VertCnt - (nl * 2);
				if (Subt <= 0) {
					AlenTempLine = 0;
				} else
				{
					AlenTempLine = Subt;
				}
				Vector3d[] TempLine = new Vector3d[AlenTempLine];
				string[] TempNames = new string[AlenTempLine];
				int jj;
				//---init outer loop:
				jj = -1;
				// Same compaction as RemoveDuplicateLines; every kept entry advances i past its
				// partner, so only even i start a pair.
				for (int i = 0; i <= VertCnt - 1; i ++) {
					if (GlobalVars.VarsList.UserLineVertCoord[i] == new Vector3d(0,0,0)) {
						//--------found dummied coord; look for dummy partner:
						var Ip1 = i + 1;
						if (Ip1 <= VertCnt - 1) {
							if (GlobalVars.VarsList.UserLineVertCoord[Ip1] == new Vector3d(0,0,0)) {
								i ++; //----advance past dummied
								continue;
							} else
							{
								jj ++;
								//--------set to good stuff
								TempLine[jj] = GlobalVars.VarsList.UserLineVertCoord[i];
								TempNames[jj] = GlobalVars.VarsList.UserLineVertName[i];
								jj ++;
								i ++;
								TempLine[jj] = GlobalVars.VarsList.UserLineVertCoord[i];
								TempNames[jj] = GlobalVars.VarsList.UserLineVertName[i];
							}
						}
					} else
					{
						jj ++;
						//----data is good; use it
						TempLine[jj] = GlobalVars.VarsList.UserLineVertCoord[i];
						TempNames[jj] = GlobalVars.VarsList.UserLineVertName[i];
						jj ++;
						i ++;
						TempLine[jj] = GlobalVars.VarsList.UserLineVertCoord[i];
						TempNames[jj] = GlobalVars.VarsList.UserLineVertName[i];
					}
				} //---end of Fo loop

				//---------------write out over global:
				GlobalVars.VarsList.UserLineVertCoord = TempLine;
				TempLine = new Vector3d[0];
				GlobalVars.VarsList.UserLineVertName = TempNames;
				TempNames = new string[0];

				//----------clear the checked list display to the ChklistBox
				clbPicked.Items.Clear(); // clear list of all except fixed array
				GlobalVars.VarsList.aLastDrawLinePtName = "";
				GlobalVars.VarsList.LastDrawLineCoordX = -919191.1919;
				GlobalVars.VarsList.LastDrawLineCoordY = -919191.1919;
				GlobalVars.VarsList.LastDrawLineCoordZ = -919191.1919;

				//---------make sure templine definition is initialized empty
				if (GlobalVars.VarsList.TemporaryLineCoord.Length != 0) {
					//--------------------ZERO Out the array:
					Array.Resize(ref GlobalVars.VarsList.TemporaryLineCoord, 0);
				}

				//--------restore Vert colors:
				for (long i = 0; i <= GlobalVars.VarsList.vertColor1.GetUpperBound(0); i++) {
					if (GlobalVars.VarsList.vertColor[i] != GlobalVars.VarsList.vertClearColor) {
						GlobalVars.VarsList.vertColor[i] = GlobalVars.VarsList.vertColor1[i];
					}
				}
				GlobalMethods.PreservePandG_Picks();

				//--------turn OFF spoecial Pick mode:
				btnDraw.Enabled = false;
				btnErase.Enabled = false;
				btnPick.ForeColor=Color.Black;
				GlobalVars.VarsList.intPickingDrawLinePt = 0;
				GlobalVars.VarsList.aPressedKey = "";
				this.Cursor = Cursors.Default;
				GlobalVars.VarsList.aCursorFileName = "DEFAULT";
				BumpViewerScreen();


			}
		} //----------end of scope

		  /// <summary>
		  /// Shrinks the viewer control by 5 pixels and restores it, so it gets resize events and
		  /// redraws while its net width is unchanged. Control0Handle must belong to a live
		  /// control, since the result is used without a null check.
		  /// </summary>
		  private void BumpViewerScreen ()
		{
			Control Control0 = Control.FromHandle(GlobalVars.VarsList.Control0Handle);
			// The guard keeps the shrunk width at 6 or more.
			if (Control0.Width > 10) {
				Control0.Width = Control0.Width - 5;
				Control0.Width = Control0.Width + 5;
			}
		}
		/// <summary>
		/// Compacts UserLineVertCoord and UserLineVertName, dropping each even/odd pair whose two
		/// ends are both the zero vector. DupLineCount is only read, to size the result; e.g. 10
		/// entries with 2 dropped pairs give 6.
		/// </summary>
		private void RemoveDuplicateLines(ref int DupLineCount)
		{
			//----------the array has duplicates dummied
			//---use the dup count for size of new array
			//--count is total dup pairs; same as deleted lines; multiply x2 to get array size
			int arr_len = GlobalVars.VarsList.UserLineVertCoord.GetLength(0);
			Vector3d[] TempVert = new Vector3d[arr_len - (DupLineCount * 2)];
			string[] TempName = new string[arr_len - (DupLineCount * 2)];

			int TempVertCnt = -1;
			//----search the array: even odd pair compares
			for (int j = 0;j <= arr_len - 1; j ++) {
				// A pair with only one zero end is a real line and is copied whole. Every kept
				// pair advances j past its partner, so j stays even at the start of each pair.
				if (GlobalVars.VarsList.UserLineVertCoord[j] == new Vector3d(0,0,0)) {
					//--------found dummied coord; look for dummy partner:
					var Ip1 = j + 1;
					if (Ip1 <= arr_len - 1) {
						if (GlobalVars.VarsList.UserLineVertCoord[Ip1] == new Vector3d(0,0,0)) {
							j ++; //----advance past dummied
							continue;
						} else
						{
							TempVertCnt ++;
							//--------set to good stuff
							TempVert[TempVertCnt] = GlobalVars.VarsList.UserLineVertCoord[j];
							TempName[TempVertCnt] = GlobalVars.VarsList.UserLineVertName[j];
							TempVertCnt ++;
							j ++;
							TempVert[TempVertCnt] = GlobalVars.VarsList.UserLineVertCoord[j];
							TempName[TempVertCnt] = GlobalVars.VarsList.UserLineVertName[j];
						}
					}
				} else
				{
					TempVertCnt ++;
					//----data is good; use it
					TempVert[TempVertCnt] = GlobalVars.VarsList.UserLineVertCoord[j];
					TempName[TempVertCnt] = GlobalVars.VarsList.UserLineVertName[j];
					TempVertCnt ++;
					j ++;
					TempVert[TempVertCnt] = GlobalVars.VarsList.UserLineVertCoord[j];
					TempName[TempVertCnt] = GlobalVars.VarsList.UserLineVertName[j];
				}
			}
			//---------------write out over global:
			GlobalVars.VarsList.UserLineVertCoord = TempVert;
			TempVert = new Vector3d[0];
			GlobalVars.VarsList.UserLineVertName = TempName;
			TempName = new string[0];
		}

		/// <summary>
		/// Each move of this window triggers a viewer redraw.
		/// </summary>
		private void frmDrawLines_Move(object sender, System.EventArgs e)
		{
			BumpViewerScreen();
		}

		private void grpbxActions_Enter(object sender, System.EventArgs e)
		{

		}

		private void clbPicked_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		private void grpbxPickPoints_Enter(object sender, System.EventArgs e)
		{


		}



		#region///////v///////userdefined///////////////////v///////////////
		//-------------------------------------------
		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion/////////////////////////////////////////////
		#region///////v///////Windows Form Designer generated code///////////////////v///////////////
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDrawLines));
			this.grpbxPickPoints = new System.Windows.Forms.GroupBox();
			this.btnClearPicks = new System.Windows.Forms.Button();
			this.clbPicked = new System.Windows.Forms.CheckedListBox();
			this.btnPick = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnDraw = new System.Windows.Forms.Button();
			this.btnErase = new System.Windows.Forms.Button();
			this.btnEraseAll = new System.Windows.Forms.Button();
			this.grpbxActions = new System.Windows.Forms.GroupBox();
			this.slResizer1 = new Klik.Windows.Forms.SizeLib.v3.SLResizer(this.components);
			this.grpbxPickPoints.SuspendLayout();
			this.grpbxActions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.slResizer1)).BeginInit();
			this.SuspendLayout();
			this.grpbxPickPoints.BackColor = System.Drawing.Color.Silver;
			this.grpbxPickPoints.Controls.Add(this.btnClearPicks);
			this.grpbxPickPoints.Controls.Add(this.clbPicked);
			this.grpbxPickPoints.Controls.Add(this.btnPick);
			this.grpbxPickPoints.ForeColor = System.Drawing.Color.Blue;
			this.grpbxPickPoints.Location = new System.Drawing.Point(15, 13);
			this.grpbxPickPoints.Name = "grpbxPickPoints";
			this.grpbxPickPoints.Size = new System.Drawing.Size(313, 334);
			this.grpbxPickPoints.TabIndex = 0;
			this.grpbxPickPoints.TabStop = false;
			this.grpbxPickPoints.Text = "Pick Points:";
			this.grpbxPickPoints.Enter += new System.EventHandler(this.grpbxPickPoints_Enter);
			this.btnClearPicks.ForeColor = System.Drawing.Color.Black;
			this.btnClearPicks.Location = new System.Drawing.Point(215, 290);
			this.btnClearPicks.Name = "btnClearPicks";
			this.btnClearPicks.Size = new System.Drawing.Size(76, 29);
			this.btnClearPicks.TabIndex = 2;
			this.btnClearPicks.Text = "&Clear";
			this.toolTip1.SetToolTip(this.btnClearPicks, "Clear ALL items from pick list.");
			this.btnClearPicks.UseVisualStyleBackColor = true;
			this.btnClearPicks.Click += new System.EventHandler(this.btnClearPicks_Click);
			this.clbPicked.FormattingEnabled = true;
			this.clbPicked.Location = new System.Drawing.Point(19, 93);
			this.clbPicked.Name = "clbPicked";
			this.clbPicked.ScrollAlwaysVisible = true;
			this.clbPicked.Size = new System.Drawing.Size(272, 191);
			this.clbPicked.TabIndex = 1;
			this.toolTip1.SetToolTip(this.clbPicked, "Points CHECKED will be applied to Actions.");
			this.clbPicked.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbPicked_ItemCheck);
			this.clbPicked.SelectedIndexChanged += new System.EventHandler(this.clbPicked_SelectedIndexChanged);
			this.btnPick.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPick.ForeColor = System.Drawing.Color.Black;
			this.btnPick.Location = new System.Drawing.Point(20, 21);
			this.btnPick.Name = "btnPick";
			this.btnPick.Size = new System.Drawing.Size(271, 66);
			this.btnPick.TabIndex = 0;
			this.btnPick.Text = "&Pick";
			this.toolTip1.SetToolTip(this.btnPick, "Pick points for Action;  Select  [Pick], then use [L.Mouse] on graphic point.  ");
			this.btnPick.UseVisualStyleBackColor = true;
			this.btnPick.Click += new System.EventHandler(this.btnPick_Click);
			this.btnDraw.Enabled = false;
			this.btnDraw.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDraw.ForeColor = System.Drawing.Color.Black;
			this.btnDraw.Location = new System.Drawing.Point(20, 21);
			this.btnDraw.Name = "btnDraw";
			this.btnDraw.Size = new System.Drawing.Size(111, 81);
			this.btnDraw.TabIndex = 0;
			this.btnDraw.Text = "&Draw";
			this.toolTip1.SetToolTip(this.btnDraw, "Connect, in order, Checked Picked Points with Lines.");
			this.btnDraw.UseVisualStyleBackColor = true;
			this.btnDraw.Click += new System.EventHandler(this.btnDraw_Click);
			this.btnErase.Enabled = false;
			this.btnErase.ForeColor = System.Drawing.Color.Black;
			this.btnErase.Location = new System.Drawing.Point(171, 21);
			this.btnErase.Name = "btnErase";
			this.btnErase.Size = new System.Drawing.Size(120, 37);
			this.btnErase.TabIndex = 1;
			this.btnErase.Text = "&Erase Picked";
			this.toolTip1.SetToolTip(this.btnErase, "Delete Line defined by a Picked Point pair.");
			this.btnErase.UseVisualStyleBackColor = true;
			this.btnErase.Click += new System.EventHandler(this.btnErase_Click);
			this.btnEraseAll.Enabled = false;
			this.btnEraseAll.ForeColor = System.Drawing.Color.Black;
			this.btnEraseAll.Location = new System.Drawing.Point(171, 74);
			this.btnEraseAll.Name = "btnEraseAll";
			this.btnEraseAll.Size = new System.Drawing.Size(120, 28);
			this.btnEraseAll.TabIndex = 2;
			this.btnEraseAll.Text = "&Erase &ALL";
			this.toolTip1.SetToolTip(this.btnEraseAll, "Delete ALL user drawn Lines.");
			this.btnEraseAll.UseVisualStyleBackColor = true;
			this.btnEraseAll.Click += new System.EventHandler(this.btnEraseAll_Click);
			this.grpbxActions.BackColor = System.Drawing.Color.Silver;
			this.grpbxActions.Controls.Add(this.btnEraseAll);
			this.grpbxActions.Controls.Add(this.btnErase);
			this.grpbxActions.Controls.Add(this.btnDraw);
			this.grpbxActions.ForeColor = System.Drawing.Color.Blue;
			this.grpbxActions.Location = new System.Drawing.Point(15, 353);
			this.grpbxActions.Name = "grpbxActions";
			this.grpbxActions.Size = new System.Drawing.Size(313, 114);
			this.grpbxActions.TabIndex = 1;
			this.grpbxActions.TabStop = false;
			this.grpbxActions.Enter += new System.EventHandler(this.grpbxActions_Enter);
			this.slResizer1.MainContainer = this;
			this.slResizer1.MainContainerStartSize = new System.Drawing.Size(343, 479);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(343, 479);
			this.Controls.Add(this.grpbxActions);
			this.Controls.Add(this.grpbxPickPoints);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDrawLines";
			this.Text = "User Lines:";
			this.Activated += new System.EventHandler(this.frmDrawLines_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDrawLines_FormClosing);
			this.Load += new System.EventHandler(this.frmDrawLines_Load);
			this.Move += new System.EventHandler(this.frmDrawLines_Move);
			this.grpbxPickPoints.ResumeLayout(false);
			this.grpbxActions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.slResizer1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion/////////////////////////////////////////////
	}
	}
