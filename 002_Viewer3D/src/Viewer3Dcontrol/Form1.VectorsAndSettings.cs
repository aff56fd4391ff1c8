/*
 * Holds the viewer form's handlers for vector, line and pick records, user settings, and the
 * shutdown save sequence, all working on the shared arrays and lists in GlobalVars.VarsList.
 * CleanVectorEntites and CleanLineEntites compact the parallel vector and line arrays by dropping
 * zero-size entries and replacing the arrays wholesale. Menu handlers read and change the same
 * globals and report results through lblInfo2 or message boxes. At close,
 * DoThisJustBeforeClosingViewer3D deletes the .PIC file, runs the view, hidden-item and settings
 * writers, then recreates the .PIC file holding the picked points. WriteUserSettings and
 * ReadUserSettings share one fixed order of eleven lines in a "_V3D.SET" file derived from the
 * .PIC path, so changing one needs the same change in the other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Input;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace Viewer3Dcontrol
{

	
	public partial class Form1 : System.Windows.Forms.Form
	{		
		/// <summary>
		/// Appends one pick to four parallel lists, so a pick's name and its X, Y and Z always
		/// share the same index; the closing sequence reads them back by that index.
		/// </summary>
		private void Add_pPickedPoint(string PointNameToAdd, double XnAdd, double YnAdd, double ZnAdd)
		{
			GlobalVars.VarsList.pPickedPointsName.Add(PointNameToAdd);
			GlobalVars.VarsList.pPickedPointsX.Add(XnAdd);
			GlobalVars.VarsList.pPickedPointsY.Add(YnAdd);
			GlobalVars.VarsList.pPickedPointsZ.Add(ZnAdd);
		}
		
		/// <summary>
		/// Resets slot aaRecordNumber in the vertex, vector and line arrays at once, so the index
		/// must be within the bounds of every one of them or an IndexOutOfRangeException is thrown.
		/// The vertex gets Peru, and that colour is copied into vertColor1 and vertNameColor so all
		/// three start equal; vectors get DarkGray and lines LightGray.
		/// </summary>
		private void AssignBlankRecordData(int aaRecordNumber)
		{
			GlobalVars.VarsList.vertName[aaRecordNumber] = "";
			GlobalVars.VarsList.vertCoord[aaRecordNumber].X = Convert.ToSingle("0");
			GlobalVars.VarsList.vertCoord[aaRecordNumber].Y = Convert.ToSingle("0");
			GlobalVars.VarsList.vertCoord[aaRecordNumber].Z = Convert.ToSingle("0");
			GlobalVars.VarsList.vertColor[aaRecordNumber] = System.Drawing.Color.Peru;
			GlobalVars.VarsList.vertColor1[aaRecordNumber] = GlobalVars.VarsList.vertColor[aaRecordNumber];
			GlobalVars.VarsList.vertNameColor[aaRecordNumber] = GlobalVars.VarsList.vertColor[aaRecordNumber];
			
			GlobalVars.VarsList.intVectShow[aaRecordNumber] = 0;
			GlobalVars.VarsList.vectCoordBase[aaRecordNumber].X = Convert.ToSingle("0");
			GlobalVars.VarsList.vectCoordBase[aaRecordNumber].Y = Convert.ToSingle("0");
			GlobalVars.VarsList.vectCoordBase[aaRecordNumber].Z = Convert.ToSingle("0");
			GlobalVars.VarsList.vectCoordHead[aaRecordNumber].X = Convert.ToSingle("0");
			GlobalVars.VarsList.vectCoordHead[aaRecordNumber].Y = Convert.ToSingle("0");
			GlobalVars.VarsList.vectCoordHead[aaRecordNumber].Z = Convert.ToSingle("0");
			GlobalVars.VarsList.vectMagnitude[aaRecordNumber] = Convert.ToSingle("0");
			GlobalVars.VarsList.vectColor[aaRecordNumber] = System.Drawing.Color.DarkGray;
			
			GlobalVars.VarsList.lineCoord1[aaRecordNumber].X = Convert.ToSingle("0");
			GlobalVars.VarsList.lineCoord1[aaRecordNumber].Y = Convert.ToSingle("0");
			GlobalVars.VarsList.lineCoord1[aaRecordNumber].Z = Convert.ToSingle("0");
			
			GlobalVars.VarsList.lineCoord2[aaRecordNumber].X = Convert.ToSingle("0");
			GlobalVars.VarsList.lineCoord2[aaRecordNumber].Y = Convert.ToSingle("0");
			GlobalVars.VarsList.lineCoord2[aaRecordNumber].Z = Convert.ToSingle("0");
			GlobalVars.VarsList.lineColor[aaRecordNumber] = System.Drawing.Color.LightGray;			
		}
		
		/// <summary>
		/// Rebuilds the five parallel vector arrays, keeping only entries with a positive
		/// magnitude, and recomputes vectMagnitudeMax; for example magnitudes {2, 0, 5} become {2,
		/// 5} with a maximum of 5. The other four arrays are read with the same index, so each must
		/// have at least as many entries as vectMagnitude. If any read throws, the catch sets the
		/// maximum to 0 and no array has yet been replaced.
		/// </summary>
		private void CleanVectorEntites()
		{// 20220512: this procedure exists to eliminate 'vector' entities that have '0' magnitude
			try
			{
				// An empty array has an upper bound of -1, so this branch runs only when at least
				// one magnitude exists.
				if (GlobalVars.VarsList.vectMagnitude.GetUpperBound(0) >= 0)
				{
					System.Collections.Generic.List<int>         atempIntVectShow =      new System.Collections.Generic.List<int> ();
					System.Collections.Generic.List<OpenTK.Vector3d>   atempVectCoordBase =    new System.Collections.Generic.List<OpenTK.Vector3d> ();
					System.Collections.Generic.List<OpenTK.Vector3d>   atempVectCoordHead =    new System.Collections.Generic.List<OpenTK.Vector3d> ();
					System.Collections.Generic.List<double>      atempVectMagnitude =    new System.Collections.Generic.List<double>();
					System.Collections.Generic.List<System.Drawing.Color>         atempVectColor =        new System.Collections.Generic.List<System.Drawing.Color>();
					int iCSV = 0;
					for (int i = 0; i <= GlobalVars.VarsList.vectMagnitude.GetUpperBound(0); i++)
					{
						// Zero and negative magnitudes are dropped; a NaN magnitude fails the <=
						// test and so is kept.
						if (!(GlobalVars.VarsList.vectMagnitude[i] <= 0))
						{
							// iCSV always equals the current count of each temporary list, so
							// Insert here appends at the end in the original order.
							atempIntVectShow.Insert(iCSV, GlobalVars.VarsList.intVectShow[i]);
							atempVectCoordBase.Insert(iCSV, GlobalVars.VarsList.vectCoordBase[i]);
							atempVectCoordHead.Insert(iCSV, GlobalVars.VarsList.vectCoordHead[i]);
							atempVectMagnitude.Insert(iCSV, GlobalVars.VarsList.vectMagnitude[i]);
							atempVectColor.Insert(iCSV, GlobalVars.VarsList.vectColor[i]);
							iCSV++;
						}
					}
					if (iCSV > 0)
					{
						GlobalVars.VarsList.intVectShow  =       atempIntVectShow.ToArray();
						GlobalVars.VarsList.vectCoordBase =      atempVectCoordBase.ToArray();
						GlobalVars.VarsList.vectCoordHead =      atempVectCoordHead.ToArray();
						GlobalVars.VarsList.vectMagnitude =      atempVectMagnitude.ToArray();
						// Max is called only in this branch because it throws on an empty
						// sequence; the else branch sets the maximum to 0 instead.
						GlobalVars.VarsList.vectMagnitudeMax =   System.Linq.Enumerable.Max(GlobalVars.VarsList.vectMagnitude);
						GlobalVars.VarsList.vectColor =          atempVectColor.ToArray();
					}
					else
					{	// no new records present;
						GlobalVars.VarsList.intVectShow  =       new int[0];
						GlobalVars.VarsList.vectCoordBase =      new Vector3d[0];
						GlobalVars.VarsList.vectCoordHead =      new Vector3d[0];
						GlobalVars.VarsList.vectMagnitude =      new double[0];
						GlobalVars.VarsList.vectMagnitudeMax =   0;
						GlobalVars.VarsList.vectColor =          new System.Drawing.Color[0];
					}
					atempIntVectShow.Clear();
					atempVectCoordBase.Clear();
					atempVectCoordHead.Clear();
					atempVectMagnitude.Clear();
					atempVectColor.Clear();
				}
				else
				{
					GlobalVars.VarsList.vectMagnitudeMax = 0;  // in case of line files loaded;
				}
			}
			catch
			{
				GlobalVars.VarsList.vectMagnitudeMax = 0;  // in case of line files loaded;
			}
		}
		
		/// <summary>
		/// Drops lines whose two endpoints are equal and keeps the three parallel line arrays
		/// aligned; Vector3d comparison is exact per component, so (1,1,1)-(1,1,1) is removed while
		/// (1,1,1)-(1,1,1.0001) stays. lineCoord2 and lineColor are indexed alongside lineCoord1,
		/// and any exception is swallowed with the arrays left as they were.
		/// </summary>
		private void CleanLineEntites()
		{   // 20220512: this procedure exists to eliminate ''line'' entities that are 'zero' length
			try
			{
				if (GlobalVars.VarsList.lineCoord1.GetUpperBound(0) >= 0)
				{
					OpenTK.Vector3d[] atempLineCoord1 =   new OpenTK.Vector3d[0];
					OpenTK.Vector3d[] atempLineCoord2 =   new OpenTK.Vector3d[0];
					System.Drawing.Color[] atempLineColor =     new System.Drawing.Color[0];
					int iCSL = 0;
					for (int i = 0; i <= GlobalVars.VarsList.lineCoord1.GetUpperBound(0); i++)
					{
						if (GlobalVars.VarsList.lineCoord1[i] != GlobalVars.VarsList.lineCoord2[i])
						{
							// Each kept line grows the three temporary arrays by one slot, so
							// after the loop their length equals iCSL.
							Array.Resize<OpenTK.Vector3d>(ref atempLineCoord1, iCSL + 1);
							atempLineCoord1[iCSL] = GlobalVars.VarsList.lineCoord1[i];
							Array.Resize<OpenTK.Vector3d>(ref atempLineCoord2, iCSL + 1);
							atempLineCoord2[iCSL] = GlobalVars.VarsList.lineCoord2[i];
							Array.Resize<System.Drawing.Color>(ref atempLineColor, iCSL + 1);
							atempLineColor[iCSL] = GlobalVars.VarsList.lineColor[i];
							iCSL += 1;
						}
					}
					// if non-zero line specs for lines were present, update the record;
					if (iCSL > 0)
					{
						GlobalVars.VarsList.lineCoord1 = atempLineCoord1;
						GlobalVars.VarsList.lineCoord2 = atempLineCoord2;
						GlobalVars.VarsList.lineColor =  atempLineColor;
					}
					else
					{	// no new records present;
						GlobalVars.VarsList.lineCoord1 = new OpenTK.Vector3d[0];
						GlobalVars.VarsList.lineCoord2 = new OpenTK.Vector3d[0];
						GlobalVars.VarsList.lineColor =  new System.Drawing.Color[0];
					}
					atempLineCoord1 = new OpenTK.Vector3d[0];
					atempLineCoord2 = new OpenTK.Vector3d[0];
					atempLineColor =   new System.Drawing.Color[0];
				}
			}
			catch
			{}
		}
		
		/// <summary>
		/// Opens the vector size form as an owned, non-modal form and disables this form first.
		/// Show returns at once, so the completion text is set while the size form is still open
		/// and this form is still disabled.
		/// </summary>
		private void VectorSize()
		{
			try
			{
				if (GlobalVars.VarsList.vectMagnitude.GetUpperBound(0) >= 0)
				{
					this.Enabled = false;
					System.Windows.Forms.Form aVectorSizeForm = new Viewer3D.frmVectorSize();
					AddOwnedForm(aVectorSizeForm);
					aVectorSizeForm.Show();
					lblInfo2.Text = "vector SIZE modified;\n" + "Procedure Complete.";
				}
				else
				{
					lblInfo2.Text = "Vector Size Adjust attempted;\n";
					lblInfo2.Text += "Vectors do not currently exist, or\n";
					lblInfo2.Text += "Vectors calculate to 0;\n";
					lblInfo2.Text += "Procedure Terminated.";
				}
			}
			catch
			{
			}
		}
		
		void pickedPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			PickedPoints_ListingAndProperties();
		}
		void showPicksToolStripMenuItem_Click(object sender, EventArgs e)
		{
			showPickPointsAtViewer();
		}
		void pointSizeToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}
		void pickHelpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The help text shows the current pick colour by its Color.Name, so it follows
			// whatever vertPickColor holds.
			MessageBox.Show ("User may PICK points.\n" + "\n"+
			                 "See [Pick Points] for procedures.\n" +
			                 "PICK points acquire unique color (" + GlobalVars.VarsList.vertPickColor.Name + ") @ Viewer.\n" + 
			                 "\n" +
			                 "_PICK may help user ~track points @ Viewer.\n" +	
			                 "_PICK to display items @ Viewer per [Show names:points].\n" +
			                 "_PICK for point selection when employed via Trilogy.",
			                 "'PICK' use information:");

		}
		void allNamesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// ConstantRender is cleared while AssignNamesDensity runs with a density of 1, then
			// set back to 1.
			GlobalVars.VarsList.ConstantRender = 0;
			int kk = 1;
			AssignNamesDensity(kk);
			GlobalVars.VarsList.ConstantRender = 1;
		}

		void VectorSize_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			VectorSize();
		}


		/// <summary>
		/// Asks for the number of decimal places used to show vector magnitudes, clamps it,
		/// confirms it, and rebuilds strVectMagFormat. It stops early when no vectors exist.
		/// </summary>
		void VectorDecimalPlaces_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (GlobalVars.VarsList.vectMagnitude.GetUpperBound(0) < 0)
			{
				lblInfo2.Text = "No Vectors currently exist;\n";
				lblInfo2.Text += "Procedure Terminated.";
				return;
			}
			// A stored value of 0 or less is shown as 3 here, the same rule ReadUserSettings
			// applies when it loads the setting.
			if (GlobalVars.VarsList.intVectorDecimalPlcs <= 0){
				GlobalVars.VarsList.intVectorDecimalPlcs = 3;
			}
			string aLabel = "";     InputBox.frmInputBox instInputBox = new InputBox.frmInputBox();
			instInputBox.lblInputBox.Text = GlobalVars.VarsList.intVectorDecimalPlcs.ToString().Trim() + " is  present in-coming format: " + strVectMagFormat + "\n";
			instInputBox.lblInputBox.Text += "\n";
			instInputBox.lblInputBox.Text += "Enter Desired Number of numerals right of decimal point:";
			if (instInputBox.ShowDialog(this) == DialogResult.OK){
				aLabel = instInputBox.txtInputBox.Text;
				aLabel = aLabel.Trim();
				// TryParse also rejects values outside the int range, so the Convert.ToInt32 below
				// cannot throw on user text.
				if (aLabel == "" || !int.TryParse(aLabel, out _)) {aLabel = GlobalVars.VarsList.intVectorDecimalPlcs.ToString();}
				int iNewSetting = Convert.ToInt32(aLabel);
				// Entered values are clamped to 0..6, so "9" becomes 6 and "-2" becomes 0. Blank
				// or non-numeric input keeps the current setting.
				if (iNewSetting < 0) {iNewSetting = 0;}
				if (iNewSetting > 6) {iNewSetting = 6;}
				DialogResult aResult = MessageBox.Show("Vector Magnitude display will attempt the following format:\n" +
				                                       "      _" + iNewSetting.ToString() + " decimal places.\n",
				                                       "Vector Magnitude Display Format:",
				                                       MessageBoxButtons.OKCancel);
				if (aResult ==  DialogResult.OK){
					GlobalVars.VarsList.intVectorDecimalPlcs = iNewSetting;
				}
				// strVectMagFormat is rebuilt after the confirmation box whether OK or Cancel was
				// chosen there; it is skipped only when the input box itself is cancelled.
				Viewer3D.GlobalMethods.AssignFormatString(out strVectMagFormat);
			}
			instInputBox.Dispose();
		}
		
		/// <summary>
		/// ResetAllPicks fills lResetFound by reference: a positive value is a count of reset
		/// picks, -86 gets the problem message, and zero or any other negative value gets the
		/// no-picks message. The status label shows the raw number in every case, so -86 appears
		/// there as well. Rendering is switched on afterwards.
		/// </summary>
		void ResetAll_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			lblInfo2.Text = "";
			Cursor.Current = Cursors.WaitCursor;
            long lResetFound = 0;
			Viewer3D.GlobalMethods.ResetAllPicks(ref lResetFound);
            string aLabel = "";
            if (lResetFound > 0){
            	aLabel = lResetFound.ToString() + " 'Re-Set Picks' found;\n";
            	aLabel += "\n";
            	aLabel += "   Next: \n";
            	aLabel += "   _Picks De-Selected\n";
            	aLabel += "   _Point Colors rendered to Original values";            	
            }
            else if (lResetFound == -86){
            	aLabel = "Problem w/ ReSet of user picks.";
            }
            else {
            	aLabel = "No user picks found.";
            }
            MessageBox.Show(aLabel, "Re-Set Pick(s):");
			lblInfo2.Text = "ALL User Picks (" + lResetFound.ToString() + ") Re-Set Completed;\n";
			Cursor.Current = Cursors.Default;
			GlobalVars.VarsList.ConstantRender = 1;
		}

		/// <summary>
		/// Offers four background choices and stores the chosen colour in ViewerScrnColor only;
		/// "Cyan" and "Blue" map to LightCyan and LightBlue.
		/// </summary>
		void Color_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ViewerScreen.frmPickBox instUserPick = new ViewerScreen.frmPickBox();
			instUserPick.lblPrompt.Text = "Select BackColor for Viewer3D Screen:";
			int aRecordCount = 4;
			instUserPick.ListBoxRecord = new string[aRecordCount];
			instUserPick.listBox1.BeginUpdate();
			instUserPick.ListBoxRecord[0] = "White";
			instUserPick.ListBoxRecord[1] = "Ivory";
			instUserPick.ListBoxRecord[2] = "Cyan";
			instUserPick.ListBoxRecord[3] = "Blue";
			instUserPick.listBox1.EndUpdate();
			if (instUserPick.ShowDialog(this) == DialogResult.OK)
			{	// allow only the first selection for this function;
				// No selection and multiple selections are both rejected here, because the length
				// must be exactly 1.
				if (instUserPick.PickedListBoxRecord.GetLength(0) != 1)
				{
					MessageBox.Show("A Single Color Selection is expected; Procedure Terminated.");
					return;
				}
				string aa = instUserPick.PickedListBoxRecord[0].Trim();
				// Upper-casing makes the match case-insensitive; any text that is not one of the
				// four names falls to White.
				aa = aa.Trim().ToUpper();
				switch(aa)
				{
					case "WHITE":
						GlobalVars.VarsList.ViewerScrnColor = Color.White;
						break;
					case "IVORY":
						GlobalVars.VarsList.ViewerScrnColor = Color.Ivory;
						break;
					case "CYAN":
						GlobalVars.VarsList.ViewerScrnColor = Color.LightCyan;
						break;
					case "BLUE":
						GlobalVars.VarsList.ViewerScrnColor = Color.LightBlue;
						break;
					default:
						GlobalVars.VarsList.ViewerScrnColor = Color.White;
						break;
				}
				Application.DoEvents();
				MessageBox.Show("Viewer Screen BackColor will be set to: " + aa);
			}
		}
		
		void screenDefault_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetFormPositionsDefault();		
		}
		
		/// <summary>
		/// Runs the shutdown save sequence at most once per form: BeenHere6 is set at the end even
		/// after an exception, so later calls return at once.
		/// </summary>
		void DoThisJustBeforeClosingViewer3D()
		{
			// Only Excecute this once;
			// .. if it has been done, exit the process;
			if (BeenHere6 == 1){
				return;
			}				
			
			try
			{
				GlobalVars.VarsList.ConstantRender = 0;
				Cursor.Current = Cursors.WaitCursor;
				
				// new write points file after any point removal
				// test for file existence, and delete if exists;
				string aFileSpec = "";
				// The .PIC file is deleted before the writers below run and is recreated
				// afterwards with only the current picks.
				GetFilespecPIC(out aFileSpec);
				if(System.IO.File.Exists(aFileSpec) == true){
					System.IO.File.Delete(aFileSpec);
				}

				#region points reloading
				// ConstantRender is raised for a pair of rotateScene calls with equal and opposite
				// spin values, with DoEvents between them so pending messages are handled. Spin
				// and ConstantRender are then set back to 0.
				GlobalVars.VarsList.ConstantRender = 1;
				spinX = 0.002;
				spinY = 0.002;
				rotateScene();
				Application.DoEvents();
				spinX = -0.002;
				spinY = -0.002;
				rotateScene();
				spinX = 0;
				spinY = 0;
				GlobalVars.VarsList.ConstantRender = 0;
				#endregion points reloading
				
				// Every writer gets the .PIC path even though that file does not exist at this
				// point; WriteUserSettings derives the "_V3D.SET" name from it. Screen positions
				// are saved before the settings file is written.
				WriteViewFile(aFileSpec);
				WriteHIDptsFile(aFileSpec);
				WriteHIDnamesFile(aFileSpec);
				SaveScreenPositions();
				WriteUserSettings(aFileSpec);				
				Cursor.Current = Cursors.Default;

				// CreateText is outside any inner try, so a bad path jumps to the outer catch,
				// which reports that picks and settings may not be logged.
				System.IO.StreamWriter aStreamOut2 = System.IO.File.CreateText(aFileSpec);   // 20120725;
				Cursor.Current = Cursors.WaitCursor;
				
				string aBuildLine = "";
				string aBuildLineX = "";
				string aBuildLineY = "";
				string aBuildLineZ = "";
				string aOutLine = "";
				int aIcameFromDisplay = 0;
				// Each pick with a non-blank name becomes one "name,X,Y,Z" line. For example, P1
				// at (1.5, 2, 3) with aLhRhValue of -1 is written as "P1,1.5,2,-3", because only Z
				// is multiplied by aLhRhValue. Numbers use the current culture's ToString.
				for(int i = 0, aCount = GlobalVars.VarsList.pPickedPointsName.Count; i <= aCount - 1; i++)
				{
					if (GlobalVars.VarsList.pPickedPointsName[i].ToString().Trim() != "")
					{	// only add points to file for points exist for picks;
						aBuildLine = GlobalVars.VarsList.pPickedPointsName[i].ToString().Trim();
						aBuildLineX = GlobalVars.VarsList.pPickedPointsX[i].ToString();
						aBuildLineY = GlobalVars.VarsList.pPickedPointsY[i].ToString();
						aBuildLineZ = (GlobalVars.VarsList.pPickedPointsZ[i] * GlobalVars.VarsList.aLhRhValue).ToString();
						aOutLine = aBuildLine + "," + aBuildLineX + "," + aBuildLineY + "," + aBuildLineZ;
						aStreamOut2.WriteLine(aOutLine);
					}
					// add 'Progress' at here;
					lblInfo2.Text = "Collecting Picked Points:   " + (i * 100 / aCount).ToString("###") + "% complete";
					// add check for user pressed ESC @ here
					if(GlobalVars.VarsList.aPressedKey == "ESC")
					{
						// The key flag is cleared before breaking so a later loop does not see the
						// same ESC again.
						GlobalVars.VarsList.aPressedKey = "";
						MessageBox.Show("User TERMINATED Saving Picked Points;\n" + "Procedure will now be Terminated.\n" +
						                "\n" +
						                "New Data Required if to Pick.\n");
						aIcameFromDisplay = 1;
						break;
					}
				}
				// The writer is closed before the possible delete below, so the partly written
				// file is no longer held open when File.Delete runs.
				aStreamOut2.Flush();
				aStreamOut2.Close();
				// if interrupted w/ESC presented to screen picks, delete the un-completed file;
				if(aIcameFromDisplay == 1)
				{
					try
					{
						System.IO.File.Delete(aFileSpec);
						aStreamOut2.Close();
					}
					catch
					{}
				}
			}
			catch (Exception eX)
			{
				MessageBox.Show("Exception @ Viewer3D Close:\n" + eX.Message + "\n"
				                + "\n"
				                + "PICKS, if any, are not properly logged;\n"
				                + "Settings may not be properly logged;\n"
				                + "Cause: Non-Existant Paths and/or FileNames;\n"
				                + "This is result of your File System: change or mal-function;\n"
				                + "Re-Do critical processes relying on these Viewer3D graphics.");
			}
			BeenHere6 = 1;
			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// Builds the settings path by replacing a trailing ".PIC" with "_V3D.SET", so
		/// "C:\data\job.pic" gives "C:\data\job_V3D.SET". Any other extension leaves the path empty
		/// and nothing is written. An existing file is deleted, then eleven lines are written in
		/// the order that ReadUserSettings reads them back.
		/// </summary>
		private void WriteUserSettings(string aPicFileSpec)
		{
			string aFileSpec = "";
			if (aPicFileSpec.ToUpper().Trim().EndsWith(".PIC"))
			{
				aFileSpec = aPicFileSpec.Substring(0, aPicFileSpec.Trim().Length - 4) + "_V3D.SET";
			}
			aFileSpec = aFileSpec.Trim();
			string aTempValue = "";
			if (aFileSpec != "")
			{	// test for file existence, and delete if exists;
				if (System.IO.File.Exists(aFileSpec) == true)
				{
					System.IO.File.Delete(aFileSpec);
				}
				// 'CreateText' also opens file for writing;
				System.IO.StreamWriter aStreamOut = System.IO.File.CreateText(aFileSpec);
				try
				{
					aTempValue = strSpeedRotateToggle; aStreamOut.WriteLine(aTempValue);
					aTempValue = HoverOnOff_Viewer; aStreamOut.WriteLine(aTempValue);    // 20130901
					aTempValue = HoverOnOff_Control; aStreamOut.WriteLine(aTempValue);    // 20130901
					aTempValue = APointSize.ToString(); aStreamOut.WriteLine(aTempValue);
					aTempValue = GlobalVars.VarsList.CSmultiplier.ToString();  aStreamOut.WriteLine(aTempValue);
					aTempValue = GlobalVars.VarsList.vectLScale.ToString();    aStreamOut.WriteLine(aTempValue);
					aTempValue = GlobalVars.VarsList.intVectorDecimalPlcs.ToString();    aStreamOut.WriteLine(aTempValue);
					aTempValue = TriadOnOff.ToString(); aStreamOut.WriteLine(aTempValue);
					aTempValue = DrawArrowHeads.ToString(); aStreamOut.WriteLine(aTempValue);
					aTempValue = GlobalVars.VarsList.OriginIconSize.ToString();      aStreamOut.WriteLine(aTempValue);
					// Color.ToString gives text such as "Color [White]", and stripping it leaves
					// "White", the form Color.FromName accepts when the file is read back.
					aTempValue = GlobalVars.VarsList.ViewerScrnColor.ToString().Trim();
					// 'Color' preceeds listing; only push out the color name
					aTempValue = aTempValue.Replace("Color", "")
						.Replace("[", "")
						.Replace("]", "")
						.Trim();
					aStreamOut.WriteLine(aTempValue);
					aStreamOut.Flush();
					aStreamOut.Close();
				}
				catch
				{
					if (aStreamOut != null) {aStreamOut.Close();}
					MessageBox.Show("Exception encountered @ WriteUserSettings.\n" +
					                "Present User Settings may not be initially auto-restored upon subsequent views.\n" );
				}
			}
		}
		
		
		/// <summary>
		/// Reads the settings file back line by line, where the line index selects the setting.
		/// Extra lines fall to the default case and are skipped, and a short file leaves the
		/// missing settings unchanged. The first line that fails to convert ends the reading, but
		/// the settings read before it are kept.
		/// </summary>
		private void ReadUserSettings(string aPicFileSpec)
		{
			string aFileSpec = "";
			if (aPicFileSpec.ToUpper().Trim().EndsWith(".PIC"))
			{
				aFileSpec = aPicFileSpec.Substring(0, aPicFileSpec.Length - 4) + "_V3D.SET";
			}
			// The derived path is upper-cased before the existence check and the read.
			aFileSpec = aFileSpec.Trim().ToUpper();
			string[] aArrayIn = new string[0];
			if (aFileSpec != "")
			{
				if(System.IO.File.Exists(aFileSpec) == true)
				{
					try
					{
						aArrayIn = System.IO.File.ReadAllLines(aFileSpec);
						if (aArrayIn.Length > 0L)
						{
							for(int i = 0; i <= aArrayIn.GetUpperBound(0); i++)
							{
								switch(i)
								{	// 1 = strSpeedRotateToggle;
									case 0:
										strSpeedRotateToggle = aArrayIn[i].ToUpper().Trim();
										break;
									case 1:	// 2 = HoverOnOff_Viewer;
										HoverOnOff_Viewer = aArrayIn[i].ToUpper().Trim();       // 20130901
										if(HoverOnOff_Viewer == "ON")
										{
											GlobalVars.VarsList.aSimulatedKey2_Viewer = "H";
											hoverViewer_ToolStripMenuItem.Text = "hover Viewer {ON}";
										}
										else
										{
											GlobalVars.VarsList.aSimulatedKey2_Viewer = "";
											hoverViewer_ToolStripMenuItem.Text = "hover Viewer {OFF}";
										}
										break;
									case 2:   // 3 = HoverOnOff_Control;
										HoverOnOff_Control = aArrayIn[i].ToUpper().Trim();
										if(HoverOnOff_Control == "ON")
										{
											GlobalVars.VarsList.aSimulatedKey2_Control = "H";
											hoverControl_ToolStripMenuItem.Text = "hover Control {ON}";
										}
										else
										{
											GlobalVars.VarsList.aSimulatedKey2_Control = "";
											hoverControl_ToolStripMenuItem.Text = "hover Control {OFF}";
										}
										break;
									case 3:   // 4 = PointSize;
										// The point size is raised to at least 1, so a stored
										// "0.5" loads as 1, and the menu caption is updated to
										// show the value.
										APointSize = (float)Convert.ToDouble(aArrayIn[i]);
										if (APointSize < 1f) {APointSize = 1f;}
										pointSizeToolStripMenuItem.Text = "Point&Size {" + Convert.ToString(APointSize).Trim() + "}";
										break;
									case 4:
										GlobalVars.VarsList.CSmultiplier = Convert.ToDouble(aArrayIn[i]);
										break;
									case 5:  
										GlobalVars.VarsList.vectLScale = Convert.ToDouble(aArrayIn[i]);
										break;
									case 6:
										// A stored value of 0 or less becomes 3, and the magnitude
										// format string is rebuilt right away from the loaded
										// setting.
										GlobalVars.VarsList.intVectorDecimalPlcs = Convert.ToInt32(aArrayIn[i]);
										if (GlobalVars.VarsList.intVectorDecimalPlcs <= 0){
											GlobalVars.VarsList.intVectorDecimalPlcs = 3;
										}
										Viewer3D.GlobalMethods.AssignFormatString(out strVectMagFormat);
										break;
									case 7:
										TriadOnOff = Convert.ToInt32(aArrayIn[i]);
										break;
									case 8:
										DrawArrowHeads = Convert.ToInt32(aArrayIn[i]);
										break;
									case 9:
										GlobalVars.VarsList.OriginIconSize = Convert.ToDouble(aArrayIn[i]);
										break;   // 10 = ViewerScrnColor = '';
									case 10:
										// The colour is stored in the global and also passed to
										// GL.ClearColor here, so the OpenGL clear colour changes
										// during loading without a separate call.
										GlobalVars.VarsList.ViewerScrnColor = Color.FromName(aArrayIn[i].Trim());
										GL.ClearColor(GlobalVars.VarsList.ViewerScrnColor);   // 20131209
										break;
									default:
										continue;
								}

							}
						}
					}
					catch
					{
						MessageBox.Show("Exception encountered @ ReadUserSettings.\n" +
						                "Previous User Settings may not be auto-restored.\n"+
						                "You can set desired parameters via Viewer3D [View].");
					}
				}
			}
		}
		
		void ExitApp_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Rendering is stopped before the save sequence; that sequence is guarded by
			// BeenHere6, so a second call during closing does nothing.
			GlobalVars.VarsList.ConstantRender = 0;
			DoThisJustBeforeClosingViewer3D();
			Application.DoEvents();
			Close();
			Application.DoEvents();
			Application.Exit();
		}

		/// <summary>
		/// Each time the form loses focus, an empty V3Dcomplete.txt is created in the startup
		/// folder, or an existing one is truncated; any error is ignored.
		/// </summary>
		void Form1_Deactivate(object sender, EventArgs e)
		{
			try
			{
				System.IO.StreamWriter instStream01;
				string aStreamFileSpec = Application.StartupPath + @"\V3Dcomplete.txt";
				instStream01 = System.IO.File.CreateText(aStreamFileSpec);
				instStream01.Close();
			}
			catch
			{
			}
		}
		
		void generalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// aMaxAxisValue is shown in scientific notation with two decimals, so 1500000 appears
			// as "1.50E+006".
			MessageBox.Show("Viewer3D is designed for viewing 3D Coordinate Points per Cartesian Systems.\n" +
			                "\n" +
			                "Axis coordinate values should be within +- ~ " + aMaxAxisValue.ToString("E2") + "\n" +
			                "Exceeding this range may result in lack of function and non-viewable data.\n" +
			                "Ref [File],[Help] for data import detail.\n"+
			                "\n" +
			                "Ref: program 'ComparePts.exe', per Viewer3D install, for Point Cloud Comparisons.\n" +
			                "\n"+			                
			                "Viewer3D requires Full Administrator security rights for proper function.\n"+
			                "Depending on your computer, You may need to manually set these rights.\n" +
			                " test: Viewer should recall last screen position when Manually Closed [X];\n"+
			                "        IF Viewer3D is not remembering this position,\n"+
			                "        Full user security rights are likely Not in place.\n" +
			                "\n"+
			                "Contact your Viewer3D supplier if you require additional assistance.\n");
		}
		
		/// <summary>
		/// After a Yes, each vertex not in the pick colour gets the regular colour if its name is
		/// shown, or the clear colour otherwise, so only named points stay visible. Picked vertices
		/// keep the pick colour. The loop bound comes from vertName, so vertShowPtName and
		/// vertColor must have at least as many entries.
		/// </summary>
		void showNamedToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DialogResult aResult = MessageBox.Show("ONLY show point pixels for currently Picked &/or Displayed Names ?", "Show NAMED pixels ONLY:", MessageBoxButtons.YesNo);
			if (aResult == DialogResult.Yes)
			{
				Cursor.Current = Cursors.WaitCursor;
				for(int i = 0; i <= GlobalVars.VarsList.vertName.GetUpperBound(0); i++)
				{
					if(GlobalVars.VarsList.vertShowPtName[i] == 1)
					{	// render point in regular color;
						if(GlobalVars.VarsList.vertColor[i] != GlobalVars.VarsList.vertPickColor)
						{
							GlobalVars.VarsList.vertColor[i] = GlobalVars.VarsList.vertRegularColor;
						}
					}          // 20210108 'new value'
					else if(GlobalVars.VarsList.vertColor[i] != GlobalVars.VarsList.vertPickColor)
					{
						GlobalVars.VarsList.vertColor[i] = GlobalVars.VarsList.vertClearColor;
					}
				}
				Cursor.Current = Cursors.Default;
			}
		}
	}
}
