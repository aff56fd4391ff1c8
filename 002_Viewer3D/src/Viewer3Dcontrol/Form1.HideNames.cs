/*
 * Menu and toolbar handlers on the main viewer form. They change which point names are shown,
 * which points are picked, and a few display toggles, by reading and writing the per-vertex arrays
 * in GlobalVars.VarsList (vertName, vertCoord, vertColor, vertShowPtName) and the picked-point
 * lists. Hiding a name sets that vertex's vertShowPtName entry to 0. Picking sets its vertColor to
 * vertPickColor and appends it through Add_pPickedPoint, and the distance report reads those
 * picked lists back using the first pick as the reference. Dialogs that use the current view get
 * centroid, LookAt and mAccumulator copied into GlobalVars first. The .HIDp and .HIDn files sit
 * beside a .PIC file and hold one name per line; the writers delete any earlier file before
 * writing, and the readers clear the caller's list before loading.
 */
using InputBox;
using Klik.Windows.Forms;
using OpenTK;
using OpenTK.Graphics.OpenGL4;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Viewer3Dcontrol;


namespace Viewer3Dcontrol
{
   public partial class Form1 : System.Windows.Forms.Form
   {
      #region "user manual entry; hide point NAMES / point PIXELS at screen display;"

      /// <summary>
      /// Prompts for a comma list of point names, hides the name label of every vertex that
      /// matches, then reports what was found. Matching ignores case because both the tokens and
      /// the vertex names are trimmed and upper-cased. A token may hold one asterisk: 'P*' matches
      /// names starting with P, '*1' names ending in 1, 'A*9' names starting with A and ending in
      /// 9, and '*' alone matches every vertex. Empty input or Cancel returns at once, before
      /// ConstantRender is changed.
      /// </summary>
      private void manualHideNames_InputToolStripMenuItem1_Click(object sender, EventArgs e)
      {
         lblInfo2.Text = "";
         string aFindTextIn = "";
         string[] aInputStringToParse = { "" };
         // Set to 1 once any token holds an asterisk, which turns on the wildcard branch for every
         // token in the matching loop. Non-wildcard tokens pass through that branch unmatched,
         // because splitting them gives one piece (upper bound 0).
         int ysterisk_Found = 0;
         // iFoundCounter counts exact-name tokens that were found, each at most once since the
         // token is blanked on its first hit. iWildcardCounter counts every vertex hit through a
         // wildcard, so one vertex matched by two wildcard tokens counts twice.
         int iFoundCounter = 0;
         int iWildcardCounter = 0;
         bool aGetUserEntry = true;

         // Loops only to show the input box again when a token has more than one asterisk; the
         // previous text is put back into the box so it can be corrected.
         while (aGetUserEntry)
         {
            aGetUserEntry = false;

            //------------------------------------------------------------------
            #region "inputbox, manual input "
            ysterisk_Found = 0;
            // The counters are reset on each attempt, as is the wildcard flag just above, so a
            // rejected entry leaves no counts behind.
            iFoundCounter = 0;
            iWildcardCounter = 0;

            //  User Input Popup-Box;
            InputBox.frmInputBox frmInputBox = new InputBox.frmInputBox();
            frmInputBox.txtInputBox.Text = aFindTextIn;
            frmInputBox.lblInputBox.Text = "HIDE selected point NAMES;\n";
            frmInputBox.lblInputBox.Text += "Picked points shall remain 'PICKED',\n";
            frmInputBox.lblInputBox.Text += "Enter Desired Point NAMES, Comma delimited,\n";
            frmInputBox.lblInputBox.Text += "{option: 1 asterisk * allowed for wildcard}:";

            BumpViewerScreen();
            if (frmInputBox.ShowDialog(this) == DialogResult.OK)
            { aFindTextIn = frmInputBox.txtInputBox.Text; }
            else
            { aFindTextIn = ""; }
            frmInputBox.Dispose();
            BumpViewerScreen();

            // Whitespace-only input, or Cancel (which sets the text to empty), ends the handler
            // here with nothing changed.
            if (aFindTextIn.Trim() == "")
            { return; }
            else
            {
               //-------------
               aInputStringToParse = aFindTextIn.Split(',');

               for (int i = 0; i <= aInputStringToParse.GetUpperBound(0); i++)
               {
                  // Tokens are normalised in place, so all later matching compares upper-case
                  // trimmed text; for example ' p* ' becomes 'P*'.
                  aInputStringToParse[i] = aInputStringToParse[i].Trim().ToUpper();
                  if (aInputStringToParse[i].Contains("*") == true)
                  {
                     ysterisk_Found = 1;
                     string[] aHoldParse = aInputStringToParse[i].Split('*');
                     // Splitting on '*' gives one more piece than there are asterisks, so an upper
                     // bound above 1 means two or more. 'A*B*C' splits into three pieces (upper
                     // bound 2) and is rejected, while 'A*B' gives two (upper bound 1) and passes.
                     // The break leaves the for loop, and aGetUserEntry set to true makes the
                     // while loop ask again.
                     if (aHoldParse.GetUpperBound(0) > 1)
                     {
                        MessageBox.Show("Only 1 asterisk (*) wildcard designator allowed.", "ManualHideNames; Warning:", MessageBoxButtons.OK);
                        aGetUserEntry = true; // try again;
                        break;
                     }
                  }
               }
            }
            #endregion
            //------------------------------------------------------------------
         }

         #region "process presentation/display of user NAMES"

         // aArrayA ends up referring to the same array as aInputStringToParse, not a copy. What
         // RemoveBlankArrayElements hands back through aArrayB becomes the token list from here
         // on, and the two scratch variables are then reset to empty arrays.
         string[] aArrayA = new string[aInputStringToParse.GetLength(0)];
         aArrayA = aInputStringToParse;

         string[] aArrayB = new string[aArrayA.GetLength(0)];

         // clear blank records from array;
         RemoveBlankArrayElements(ref aArrayA, out aArrayB);
         aInputStringToParse = aArrayB;
         aArrayA = new string[0];
         aArrayB = new string[0];

         // Set to 0 while names are being hidden and back to 1 at the end of the handler; every
         // path past this point reaches that reset.
         GlobalVars.VarsList.ConstantRender = 0;
         // If no tokens are left, the else branch reports that no names could be extracted, and
         // nothing is hidden.
         if (aInputStringToParse.GetLength(0) >= 1)
         {
            Cursor.Current = Cursors.WaitCursor;
            int iCounter = 0;
            // Any exception inside the scan lands in the single catch below. That ends the whole
            // scan and records one warning in iCounter, so vertices after the failing one are not
            // examined.
            try
            {
               string strVertName = "";
               string strUserInput = "";
               // The outer loop walks every vertex and the inner loop every token, so the cost is
               // vertices times tokens; tokens already blanked are skipped by the empty-string
               // test.
               for (int aVertArray = 0; aVertArray <= GlobalVars.VarsList.vertName.GetUpperBound(0); aVertArray++)
               {
                  strVertName = GlobalVars.VarsList.vertName[aVertArray].Trim().ToUpper();
                  for (int aUserArray = 0; aUserArray <= aInputStringToParse.GetUpperBound(0); aUserArray++)
                  {
                     strUserInput = aInputStringToParse[aUserArray];
                     if (strUserInput != "")
                     {                   
                        int iThisFound = 0;
                        // An exact match is tried first; the wildcard test runs only when it fails
                        // and some token held an asterisk.
                        if (strVertName == strUserInput) { iThisFound = 1; }

                        //------
                        if ((ysterisk_Found == 1) & (iThisFound == 0))
                        {
                           // aArrayA is reused here as scratch for the two sides of the asterisk.
                           // With only one asterisk allowed, index 1 holds all of the text after
                           // it.
                           aArrayA = strUserInput.Split('*');
                           if (aArrayA.GetUpperBound(0) > 0)
                           {
                              string aHoldStart = aArrayA[0].Trim().ToUpper();
                              string aHoldEnd = aArrayA[1].Trim().ToUpper();

                              // Four cases. An empty start with a non-empty end tests EndsWith;
                              // both empty ('*') matches any vertex; a non-empty start with an
                              // empty end tests StartsWith; both non-empty require both. For the
                              // name 'P12', 'P*' and '*2' match, but 'P*3' does not.
                              switch (aHoldStart)
                              {
                                 case "":
                                    {
                                       if (aHoldEnd != "")
                                       {
                                          if (strVertName.EndsWith(aHoldEnd) == true)                   // star in front; match on end of name
                                          { strUserInput = strVertName; iThisFound = 1; iWildcardCounter++; }
                                       }
                                       else
                                       {
                                          { strUserInput = strVertName; iThisFound = 1; iWildcardCounter++; }           // star used alone, matches all
                                       }
                                       break;
                                    }
                                 default:
                                    {
                                       if (aHoldEnd == "")
                                       {
                                          if (strVertName.StartsWith(aHoldStart) == true)                 // anything w/ start is viewed a match.
                                          { strUserInput = strVertName; iThisFound = 1; iWildcardCounter++; }
                                       }
                                       else
                                       {
                                          if (strVertName.StartsWith(aHoldStart) == true && strVertName.EndsWith(aHoldEnd) == true)
                                          { strUserInput = strVertName; iThisFound = 1; iWildcardCounter++; }      // both front and back match
                                       }
                                       break;
                                    }
                              }
                           }
                        }
                        //-------

                        if (iThisFound == 1)
                        {
                           // A 0 in vertShowPtName hides that vertex's name label. Its colour and
                           // the picked lists are not touched here, so picked points stay picked.
                           GlobalVars.VarsList.vertShowPtName[aVertArray] = 0;

                           // An exact token is blanked on its first hit, so it stops matching
                           // further vertices and drops out of the not-found list. A wildcard
                           // token must keep matching, so it stays until the last vertex.
                           if (!aInputStringToParse[aUserArray].Contains("*"))          // *stars disallow removal until processing complete
                           {
                              aInputStringToParse[aUserArray] = "";
                              iFoundCounter++;
                           }
                        }
                        // When the outer loop reaches the last vertex index, any wildcard token is
                        // blanked, so wildcard tokens do not appear among the not-found names.
                        if (((aInputStringToParse[aUserArray].Contains("*")) & (aVertArray == GlobalVars.VarsList.vertName.GetUpperBound(0))))                         // only remove once the vert look process terminated
                        { aInputStringToParse[aUserArray] = ""; }
                     }
                  }// next inner

               }// next outer
            }
            catch
            {
               iCounter++;
            }

            // return items not found;
            string strNotFound = "";
            // Tokens still non-blank are exact names that no vertex matched. Each is joined with a
            // leading comma, for example ',X9,Y7', and the first comma is trimmed below.
            for (int i = 0; i <= aInputStringToParse.GetUpperBound(0); i++)
            {
               if (!(aInputStringToParse[i].Trim() == ""))
               {
                  string aResultStr = "";
                  aResultStr = aInputStringToParse[i].Trim();
                  strNotFound = strNotFound + "," + aResultStr;
               }
            }
            // A list longer than 50 characters is cut to its first 45 plus '.....etc', so a
            // 60-character list shows as 53 characters. The leading comma is trimmed after the
            // cut.
            if (strNotFound.Length > 50)
            { strNotFound = strNotFound.Substring(0, 45) + ".....etc"; }
            if (strNotFound.Length > 0)
            {
               if (strNotFound.Substring(0, 1) == ",")
               { strNotFound = strNotFound.TrimStart(','); }
            }

            // -------------------
            if (iCounter > 0)
            {
               // Built only when the scan threw. The token count here is taken after blank removal
               // and includes wildcard tokens, which never add to iFoundCounter.
               string aWarning = Convert.ToString(iCounter) + " Warning(s) @  Find user spec'd Point NAMES:\n";
               aWarning += "\n";
               aWarning += "Found " + Convert.ToString(iFoundCounter) + " of " + Convert.ToString(aInputStringToParse.GetLength(0)) + " User Entered Names spec.\n";
               if (ysterisk_Found != 0)
               {
                  aWarning += "User entered * wildcard character for at least one spec;\n";
                  aWarning += "duplicate Finds may exist.\n";
               }
               if (((iFoundCounter < aInputStringToParse.GetLength(0)) & (strNotFound.Trim() != "")))
               {
                  aWarning += "Not Found Names:  \n";
                  aWarning += strNotFound + "\n";
               }
               aWarning += "\n";
               aWarning += "info / suggestions:\n";
               aWarning += "       _Your point NAMES should match data base, else No Find;\n";
               aWarning += "       _Check your syntax; Proper input exs:  A1, B2, P* \n";
               aWarning += "\n";
               // If some but not all tokens were found, the message mentions non-problem points;
               // otherwise it mentions all point pixels.
               if ((iFoundCounter > 0 & iFoundCounter < aInputStringToParse.GetLength(0)))
               {
                  aWarning += "Display of Non-Problem Points will now be attempted.\n";
               }
               else
               {
                  aWarning += "Display of All Point PIXELS will now be attempted.\n";
               }

               MessageBox.Show(aWarning, "HIDE Point NAMES via User Manual Input; Problem:", MessageBoxButtons.OK);
            }
            else
            {
               // Normal report: exact finds plus wildcard hits. For input 'A1, P*', where A1
               // exists and three names start with P, iFoundCounter is 1 and iWildcardCounter is
               // 3, so it shows 'Found 4 point(s).' with the duplicate note.
               string aWarning = "Found " + Convert.ToString(iFoundCounter + iWildcardCounter) + " point(s).\n";
               if (iWildcardCounter > 0)
               { aWarning += "duplicate Finds may exist as result of combination w/ asterisk * spec."; }
               if (strNotFound.Trim() != "")
               { aWarning += "\nNot Found Names:  \n" + strNotFound + "\n"; }
               MessageBox.Show(aWarning, "ManualHideNames:", MessageBoxButtons.OK);
            }
         }
         else 
         { 
            MessageBox.Show("NO Point NAMES could be extracted from your input;\n" +
                            "\n" +
                            "Suggestions:\n" +
                            "       _Separate each of your Names with a comma; ex:  P1, P2, *P\n" +
                            "\n" +
                            "Procedure Terminated.\n"
                            , "HIDE Point NAMES via User Manual Input:"); 
         }
         #endregion
         //-------------------------------------------
         Cursor.Current = System.Windows.Forms.Cursors.Default;
         BumpViewerScreen();
         GlobalVars.VarsList.ConstantRender = 1;   // 0 = false, 1 = true;
         lblInfo2.Text = "HIDE Point NAMES @ display;\nManual Entry;\nProcedure ended.";
      }


      /// <summary>
      /// Shows the show/hide points dialog just under lblInfo2 inside this form, after copying the
      /// current view (centroid, LookAt, mAccumulator) into GlobalVars.
      /// </summary>
      private void toolStrip_ShowHidePts_Click(object sender, EventArgs e)
      {
         // show hide proc
         ShowHidePts.frmShowHidePts frmShowHidePts = new ShowHidePts.frmShowHidePts();

         // Without a Manual start position, the Location set below would not be used.
         frmShowHidePts.StartPosition = FormStartPosition.Manual;

         Point controlLocation = new Point();

         // titleHeight is the gap between the screen top of the client area and the form's top
         // edge, which covers the title bar and border. With Top 100 and the client top at 131 on
         // screen, it is 31. The dialog's top is then 100 + 31 + lblInfo2.Bottom, and its left
         // edge sits 10 pixels in from the form's.
         Rectangle rect = RectangleToScreen(ClientRectangle);
         int titleHeight = rect.Top - Top;
         controlLocation = new Point(Location.X + 10, Location.Y + titleHeight + lblInfo2.Bottom);

         frmShowHidePts.Location = controlLocation;

         // ViewerControl User Selected 3D World UTIL
         GlobalVars.VarsList.bCentroid = centroid;
         GlobalVars.VarsList.bLookAt = LookAt;
         GlobalVars.VarsList.BmAccumulator = mAccumulator;

         frmShowHidePts.ShowDialog(this);
         frmShowHidePts.Dispose();

      }



      /// <summary>
      /// Toggles viewer hover. The state is the string HoverOnOff_Viewer: any value other than 'ON'
      /// is treated as off and switches it on. GlobalVars aSimulatedKey2_Viewer is 'H' while on and
      /// empty while off. The instructions show only the first time hover is turned on, guarded by
      /// BeenHere4_Viewer.
      /// </summary>
      private void HoverViewer_toolStripMenuItem_Click(object sender, EventArgs e)
      {
         if (HoverOnOff_Viewer == "ON") { HoverOnOff_Viewer = "OFF"; hoverViewer_ToolStripMenuItem.Text = "hover &Viewer {OFF}"; lblInfo2.Text = ""; GlobalVars.VarsList.aSimulatedKey2_Viewer = ""; }
         else
         {
            HoverOnOff_Viewer = "ON";
            hoverViewer_ToolStripMenuItem.Text = "hover &Viewer {ON}";
            GlobalVars.VarsList.aSimulatedKey2_Viewer = "H";
            if (BeenHere4_Viewer == 0)
            {
               MessageBox.Show("HOVER cursor over point of interest,\n" +
                               "point Name within proximity will be displayed @ Viewer cursor.\n");
               BeenHere4_Viewer = 1;
            }
         }
         lblInfo2.Text = "Setting complete: " + hoverViewer_ToolStripMenuItem.Text;
         this.Focus(); 
      }

      /// <summary>
      /// Same toggle for control hover, with its own state string, simulated key and first-time
      /// flag, so the two hover modes switch independently.
      /// </summary>
      private void HoverControl_toolStripMenuItem_Click(object sender, EventArgs e)
      {
         if (HoverOnOff_Control == "ON") { HoverOnOff_Control = "OFF"; hoverControl_ToolStripMenuItem.Text = "hover &Control {OFF}"; lblInfo2.Text = ""; GlobalVars.VarsList.aSimulatedKey2_Control = ""; }
         else
         {
            HoverOnOff_Control = "ON";
            hoverControl_ToolStripMenuItem.Text = "hover &Control {ON}";
            GlobalVars.VarsList.aSimulatedKey2_Control = "H";
            if (BeenHere4_Control == 0)
            {
               MessageBox.Show("HOVER cursor over point of interest,\n" +
                               "Closest Point {in data base} will be reported in the Control info box.\n");
               BeenHere4_Control = 1;
            }
         }
         lblInfo2.Text = "Setting complete: " + hoverControl_ToolStripMenuItem.Text;
         this.Focus(); 
      }

      private void Form1_Shown(object sender, EventArgs e)
      {
         // GetFilespecPIC and ReadUserSettings run only the first time this handler runs, guarded
         // by BeenHere8.
         if (BeenHere8 == 0)
         {
            string aPICFilespec = "";
            GetFilespecPIC(out aPICFilespec);
            ReadUserSettings(aPICFilespec);

            BeenHere8 = 1;
         }

         // aLastRender is set 100 ms ahead of now. The depth clear value of 1.0 is the far end of
         // the default depth range, so after a clear, any nearer fragment passes a Less depth
         // test.
         aLastRender = System.DateTime.Now.AddMilliseconds(100);
         OpenTK.Graphics.OpenGL.GL.ClearDepth(1.0);
      }


      #endregion

      /// <summary>
      /// Flips ShowPickPointPrompt between 1 and 0; any value other than 1 counts as off and
      /// becomes 1.
      /// </summary>
      private void pickPointPromptToggle_ToolStripMenuItem_Click(object sender, EventArgs e)
      {
         string aMsg = "";
         if (ShowPickPointPrompt == 1)
         {
            ShowPickPointPrompt = 0;
            pickPointPromptToolStripMenuItem.Text = "Pick Prompt {OFF}";
            aMsg = "Pick Point Prompt is now OFF";
            
         }
         else
         {
            ShowPickPointPrompt = 1;
            pickPointPromptToolStripMenuItem.Text = "Pick Prompt {ON}";
            aMsg = "Pick Point Prompt is now ON";
         }

         MessageBox.Show(aMsg);
      }

      /// <summary>
      /// Copies the current view state into GlobalVars, then shows the vector display options
      /// dialog modally and disposes it.
      /// </summary>
      private void VectorOptions_ToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // current look at;
         GlobalVars.VarsList.bCentroid = centroid;
         GlobalVars.VarsList.bLookAt = LookAt;
         GlobalVars.VarsList.BmAccumulator = mAccumulator;

         Viewer3D.VectorDisplayOptions frmVectorDisplayOptions = new Viewer3D.VectorDisplayOptions();
         frmVectorDisplayOptions.ShowDialog(this);
         frmVectorDisplayOptions.Dispose();
      }

      /// <summary>
      /// Lists each picked point's offset from the first picked point. Offsets are picked point
      /// minus reference, and |Dpolar| is the straight-line distance: reference (1, 2, 3) and point
      /// (4, 6, 15) give D = (3, 4, 12) and Dpolar = sqrt(9 + 16 + 144) = 13. The name list and the
      /// X, Y and Z lists are read at the same index, so they must keep the same length and order.
      /// </summary>
      private void Distance_AnalysisToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // With fewer than two picks there is nothing to measure; zero picks and one pick get
         // separate messages.
         if (GlobalVars.VarsList.pPickedPointsName.Count() < 1)
         {
            MessageBox.Show("No Picked Points found.\n" +
                            "Distance between points function Terminated.");
            return;
         }
         if (GlobalVars.VarsList.pPickedPointsName.Count() < 2)
         {
            MessageBox.Show("Less than 2 Picked Points found.\n" +
                            "Distance between points function Terminated.");
            return;
         }
         // get first picked point values;
         string strFP = GlobalVars.VarsList.pPickedPointsName[0].ToString();
         double dblX1 = GlobalVars.VarsList.pPickedPointsX[0];
         double dblY1 = GlobalVars.VarsList.pPickedPointsY[0];
         double dblZ1 = GlobalVars.VarsList.pPickedPointsZ[0];
         double dblDpolar = 0;
         double dblDx = 0;
         double dblDy =0;
         double dblDz =0;

         List<string> lstOut2Col = new List<string>(0);
         // Column headers come from the command-line axis names, lower-cased and prefixed with D;
         // an axis named 'X' gives 'Dx'.
         string aD3axis1 = "D" + GlobalVars.VarsList.strCommandLineAxis1Name.Trim().ToLower();
         string aD3axis2 = "D" + GlobalVars.VarsList.strCommandLineAxis2Name.Trim().ToLower();
         string aD3axis3 = "D" + GlobalVars.VarsList.strCommandLineAxis3Name.Trim().ToLower();

         lstOut2Col.Add("'" + strFP + "'" + " --> PtName, |Dpolar|, " + aD3axis1 + ", " + aD3axis2 + ", " + aD3axis3);
         // Fills the strVectMagFormat field with the user's number format; every value in the list
         // and the last line of the prompt use it.
         Viewer3D.GlobalMethods.AssignFormatString(out strVectMagFormat);
         string aListlineOut = "";

         // Starts at index 1 because index 0 is the reference point.
         for (int i = 1; i <= GlobalVars.VarsList.pPickedPointsX.Count() - 1; i++)
         {
            double dblX3 = GlobalVars.VarsList.pPickedPointsX[i];
            double dblY3 = GlobalVars.VarsList.pPickedPointsY[i];
            double dblZ3 = GlobalVars.VarsList.pPickedPointsZ[i];

            dblDx = dblX3 - dblX1;
            dblDy = dblY3 - dblY1;
            dblDz = dblZ3 - dblZ1;


            dblDpolar = Math.Sqrt(Math.Pow(dblDx, 2) + Math.Pow(dblDy, 2) + Math.Pow(dblDz, 2));

            aListlineOut = " --> " + GlobalVars.VarsList.pPickedPointsName[i].ToString();
            aListlineOut += ", " + dblDpolar.ToString(strVectMagFormat);
            aListlineOut += ", " + dblDx.ToString(strVectMagFormat);
            aListlineOut += ", " + dblDy.ToString(strVectMagFormat);
            aListlineOut += ", " + dblDz.ToString(strVectMagFormat);


            lstOut2Col.Add(aListlineOut);
         }
         // Rows reach the list box through the ListBoxRecord array, one per line built above, with
         // the header row first.
         ViewerScreen.frmPickBox aPickBox = new ViewerScreen.frmPickBox();
         aPickBox.lblPrompt.Text = "StandBy .... populating:";
         int lstCount = lstOut2Col.Count();
         int aEnd = lstCount - 1;
         aPickBox.PickedListBoxRecord = new string[0];
         aPickBox.ListBoxRecord = new string[lstCount];
         Cursor.Current = Cursors.WaitCursor;
         aPickBox.listBox1.BeginUpdate();
         for (int outterlp = 0; outterlp <= aEnd; outterlp++)
         {
            aPickBox.ListBoxRecord[outterlp] = lstOut2Col[outterlp];
         }
         aPickBox.listBox1.EndUpdate();
         Cursor.Current = Cursors.Default;
         aPickBox.lblPrompt.Text = "Distances shown between point Name\n";
         aPickBox.lblPrompt.Text += "  " + strFP + "\n";
         aPickBox.lblPrompt.Text += "     and\n";
         aPickBox.lblPrompt.Text += "  remaining --> Picked Points\n";
         aPickBox.lblPrompt.Text += "\n";
         aPickBox.lblPrompt.Text += "list format:\n";
         aPickBox.lblPrompt.Text += "--> PtName, |Dpolar|, " + aD3axis1 + ", " + aD3axis2 + ", " + aD3axis3 + "\n";
         aPickBox.lblPrompt.Text += "    calculation order:   Picked Point  -  " + strFP + "\n";
         aPickBox.lblPrompt.Text += "    using user # format: " + strVectMagFormat;
         aPickBox.ShowDialog();

         lstOut2Col.Clear();
         aPickBox.Dispose();
      }

      /// <summary>
      /// Picks every on-screen vertex whose name label is shown, after a Yes/No confirmation.
      /// Visible indices come from FindAllPointsWithinScreen. A non-zero issue flag, no visible
      /// points, or an empty vertColor array ends the handler with a message and restores the
      /// cursor.
      /// </summary>
      private void SetNamedPicked_ToolStripMenuItem_Click(object sender, EventArgs e)
      {
         if (MessageBox.Show("Pick All points with displayed Name within present View ?", "Auto-Pick Visible Named Points:", MessageBoxButtons.YesNo) == DialogResult.No)
         { return; }


         this.Cursor = Cursors.WaitCursor;


         // current location;
         GlobalVars.VarsList.bCentroid = centroid;
         GlobalVars.VarsList.bLookAt = LookAt;
         GlobalVars.VarsList.BmAccumulator = mAccumulator;


         int[] apntIndexFnd = new int[0];
         int aFGsystemIssue = 0;
         Viewer3D.GlobalMethods.FindAllPointsWithinScreen(out apntIndexFnd, out aFGsystemIssue);            // find what's visible
         if ((aFGsystemIssue != 0) || (apntIndexFnd.GetLength(0) <= 0) || (GlobalVars.VarsList.vertColor.GetLength(0) <= 0))
         {
            MessageBox.Show("Problem or No Points found processing [Set Named Picked];\n" +
                            "Procedure Terminated.");
            this.Cursor = Cursors.Default;
            return;
         }

         int PT_Found_Index;
         string aVertName = "";
         double PT_Coord_X = 0;
         double PT_Coord_Y = 0;
         double PT_Coord_Z = 0;

         for (int aScreen_Pt_Index = 0; aScreen_Pt_Index <= apntIndexFnd.GetUpperBound(0); aScreen_Pt_Index++)
         {
            PT_Found_Index = apntIndexFnd[aScreen_Pt_Index];
            // Only vertices whose name is shown (vertShowPtName 1) and that are not already in the
            // pick colour are picked, so running this twice does not add the same point to the
            // picked lists again.
            if ((GlobalVars.VarsList.vertShowPtName[PT_Found_Index] == 1) && (GlobalVars.VarsList.vertColor[PT_Found_Index] != GlobalVars.VarsList.vertPickColor))
            {
               GlobalVars.VarsList.vertColor[PT_Found_Index] = GlobalVars.VarsList.vertPickColor;

               // The name and coordinates passed to Add_pPickedPoint are taken from the same
               // vertex index that was just recoloured.
               aVertName = GlobalVars.VarsList.vertName[PT_Found_Index];
               PT_Coord_X = GlobalVars.VarsList.vertCoord[PT_Found_Index].X;
               PT_Coord_Y = GlobalVars.VarsList.vertCoord[PT_Found_Index].Y;
               PT_Coord_Z = GlobalVars.VarsList.vertCoord[PT_Found_Index].Z;

               Add_pPickedPoint(aVertName, PT_Coord_X, PT_Coord_Y, PT_Coord_Z);
            }
         }


         // Shrinks the index array to zero length; the cursor is then restored on both the form
         // and Cursor.Current.
         Array.Resize(ref apntIndexFnd, 0);                                 // dealloc
         this.Cursor = Cursors.Default;
         Cursor.Current = Cursors.Default;
      }

      /// <summary>
      /// Lists every vertex as 'index,   name' and picks the rows the user selects. After OK, the
      /// text before the first comma of each selected row is parsed back to the vertex index, so
      /// the row format built below and that parse must stay in step: the row '12,   P7' yields
      /// index 12.
      /// </summary>
      private void PickFromList_ToolStripMenuItem_Click(object sender, EventArgs e)
      {
         ViewerScreen.frmPickBox aPickBox = new ViewerScreen.frmPickBox();
         aPickBox.lblPrompt.Text = "StandBy .... populating:";

         // SIZE is the vertex count. Above 50,000 the user may cancel, which disposes the box and
         // returns before any list is built.
         int SIZE = GlobalVars.VarsList.vertName.GetUpperBound(0) + 1;

         if (SIZE > 50000)
         {
            if (MessageBox.Show("# of Items > 50k.\n" +
                                "Procedure will attempt to continue.\n",
                                "Viewer3D [View][Pick Points][Pick From List]:", MessageBoxButtons.OKCancel) == DialogResult.Cancel) { aPickBox.Dispose(); aPickBox.PickedListBoxRecord = new string[0]; aPickBox.ListBoxRecord = new string[0]; lblInfo2.Text = "Pick Points From List; Procedure Terminated."; return; }
         }

         aPickBox.PickedListBoxRecord = new string[0];
         aPickBox.ListBoxRecord = new string[SIZE];
         this.Cursor = System.Windows.Forms.Cursors.Default;
         Cursor.Current = Cursors.WaitCursor;
         aPickBox.listBox1.BeginUpdate();
         string en1 = "";
         for (int outterlp = 0; outterlp <= SIZE - 1; outterlp++)
         {
            en1 = System.Convert.ToString(outterlp);
            // Unnamed vertices are still listed, as an index followed by a blank name, so each
            // row's number is its vertex index.
            aPickBox.ListBoxRecord[outterlp] = en1 + ",   " + GlobalVars.VarsList.vertName[outterlp];
         }
         aPickBox.listBox1.EndUpdate();
         Cursor.Current = Cursors.Default;
         this.Cursor = System.Windows.Forms.Cursors.Default;
         aPickBox.lblPrompt.Text = "Select point Names for PICK:\n";
         aPickBox.lblPrompt.Text += "\n";
         aPickBox.lblPrompt.Text += "_Blanks represent Vectors, Lines, null.\n";
         aPickBox.lblPrompt.Text += "\n";
         aPickBox.lblPrompt.Text += "  {multi-Picks Order Not Preserved;\n";
         aPickBox.lblPrompt.Text += "    single-Pick when Order Required}\n";
         aPickBox.lblPrompt.Text += "  {hold [Ctrl] for multiple select/de-select}";

         if (aPickBox.ShowDialog(this) == DialogResult.OK)
         {
            int cntstrArr = aPickBox.PickedListBoxRecord.GetLength(0);
            if (cntstrArr > 0)
            {
               Cursor.Current = Cursors.WaitCursor;
               this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
               string aMsgOut = "";
               string[] aPickPtArray;
               int PickCounter = 0;
               int AlreadyCounter = 0;
               int aPickError = 0;
               int aPickAddr = 0;
               for (int j = 0; j <= cntstrArr - 1; j++)
               {
                  // Trim and then Split(',') leave the index in element 0. Convert.ToInt32 throws
                  // on text that is not a number, and the array reads throw on an index out of
                  // range. Either failure is counted in aPickError instead of ending the loop.
                  aPickPtArray = aPickBox.PickedListBoxRecord[j].Trim().Split(',');
                  try
                  {
                     aPickAddr = (System.Convert.ToInt32(aPickPtArray[0]));
                     // Picking from the list also turns the vertex's name label back on, even when
                     // the vertex was already picked.
                     GlobalVars.VarsList.vertShowPtName[aPickAddr] = 1;
                     // Vertices already in the pick colour are counted but not added to the picked
                     // lists again.
                     if (GlobalVars.VarsList.vertColor[aPickAddr] == GlobalVars.VarsList.vertPickColor)
                     {
                        AlreadyCounter += 1;
                     }
                     else
                     {
                        GlobalVars.VarsList.vertColor[aPickAddr] = GlobalVars.VarsList.vertPickColor;
                        string aVertName = GlobalVars.VarsList.vertName[aPickAddr];
                        double PT_Coord_X = GlobalVars.VarsList.vertCoord[aPickAddr].X;
                        double PT_Coord_Y = GlobalVars.VarsList.vertCoord[aPickAddr].Y;
                        double PT_Coord_Z = GlobalVars.VarsList.vertCoord[aPickAddr].Z;

                        Add_pPickedPoint(aVertName, PT_Coord_X, PT_Coord_Y, PT_Coord_Z);
                        PickCounter++;
                     }
                  }
                  catch
                  {
                     aPickError += 1;
                  }
               }
               // If any row failed, only the warning text is shown and the counts are dropped.
               // Otherwise, for example, 3 selections with 1 already picked report '2 of your 3
               // Listed items added' and '1 of your selected were found to already be Picked'.
               if (aPickError > 0)
               {
                  aMsgOut = "\n";
                  aMsgOut += "Exceptions encoutered while determining Picks;\n";
                  aMsgOut += "Picks may not be complete:\n";
                  aMsgOut += "\n";
               }
               else
               {
                  aMsgOut = aMsgOut + "\n" + Convert.ToString(PickCounter) + " of your " + Convert.ToString(aPickBox.PickedListBoxRecord.GetLength(0)) + " Listed items added to PICKs.\n";
                  if (AlreadyCounter > 0)
                  {
                     aMsgOut = aMsgOut + "\n" + Convert.ToString(AlreadyCounter) + " of your selected were found to already be Picked.\n";
                  }
               }
               MessageBox.Show(aMsgOut, "Pick From List:");
            }
            else
            {
               MessageBox.Show("Nothing Selected; PICK Procedure Terminated.");
            }
         }
         Cursor.Current = Cursors.Default;
         this.Cursor = System.Windows.Forms.Cursors.Default;
         aPickBox.Dispose();
         aPickBox.PickedListBoxRecord = new string[0];
         aPickBox.ListBoxRecord = new string[0];
         lblInfo2.Text = "PICK points from List; Procedure Completed.";
      }

      /// <summary>
      /// Saves the names of vertices whose colour equals vertClearColor to a .HIDp file next to the
      /// .PIC file; any other extension returns without touching the disk.
      /// </summary>
      public void WriteHIDptsFile(string aPicFileSpec)
      {
         // H P T - Hide Pixel File;

         if (aPicFileSpec.Trim().ToUpper().EndsWith(".PIC") == false)
         { return; }

         // Drops the last four characters ('.PIC' in any case) and appends '.HIDp', so
         // 'survey.pic' becomes 'survey.HIDp'.
         string aHIDptsFilespec = aPicFileSpec.Trim().Remove(aPicFileSpec.Trim().Length - 4) + ".HIDp";


         // no highlights means;  turn off file;
         if (File.Exists(aHIDptsFilespec))
            File.Delete(aHIDptsFilespec);

         // The earlier file is deleted first, so with no vertices the file stays absent.
         if (GlobalVars.VarsList.vertColor.Length != 0)
         {
            System.IO.StreamWriter file1 = System.IO.File.CreateText(aHIDptsFilespec);
            for (int iPts = 0; iPts <= GlobalVars.VarsList.vertColor.GetUpperBound(0); iPts++)
            {
               if (GlobalVars.VarsList.vertColor[iPts] == GlobalVars.VarsList.vertClearColor)
                  file1.WriteLine(GlobalVars.VarsList.vertName[iPts].Trim().ToUpper());
            }
            file1.Flush();
            file1.Close();
            // If no vertex had the clear colour, the file is empty and is deleted, so a missing
            // .HIDp means no names to load.
            if (File.Exists(aHIDptsFilespec))                           // check if file was written
            {
               if (new FileInfo(aHIDptsFilespec).Length == 0)
                  File.Delete(aHIDptsFilespec);
            }
         }
      }

      /// <summary>
      /// Loads the .HIDp names into the caller's list. The list is cleared first and then replaced
      /// by a new list built from the file's lines, so the caller's variable refers to a different
      /// List afterwards. A wrong extension, a missing file or any exception leaves the list empty.
      /// </summary>
      public void ReadHIDptsFile(string aPicFileSpecIn, ref List < string > aHIDpts_List)
      {
         try
         {
            aHIDpts_List.Clear();

            if (aPicFileSpecIn.Trim().ToUpper().EndsWith(".PIC") == false)
            { return; }

            string aHIDptsFilespec = aPicFileSpecIn.Trim().Remove(aPicFileSpecIn.Trim().Length - 4) + ".HIDp";

            if (File.Exists(aHIDptsFilespec) == false)
            { return; }

            string[] aHIDptsNames = new string[0];
            aHIDptsNames = System.IO.File.ReadAllLines(aHIDptsFilespec);
            aHIDpts_List = aHIDptsNames.ToList();
         }
         catch
         {
            aHIDpts_List.Clear();
            return;
         }
         return;
      }

      /// <summary>
      /// Saves the names whose vertShowPtName is 0 to a .HIDn file beside the .PIC file. An empty
      /// file is created first and then recreated with the names. After this call the file
      /// therefore exists even when no name is hidden; ReadHIDnamesFile deletes such an all-blank
      /// file.
      /// </summary>
      public void WriteHIDnamesFile(string aPicFileSpec)
      {
         // Hide Names File;

         if (aPicFileSpec.Trim().ToUpper().EndsWith(".PIC") == false)
         { return; }

         string aHIDnamesFilespec = aPicFileSpec.Trim().Remove(aPicFileSpec.Trim().Length - 4) + ".HIDn";


         // file fresh;
         if (File.Exists(aHIDnamesFilespec))
         {
            File.Delete(aHIDnamesFilespec);
         }
         System.IO.StreamWriter file0 = System.IO.File.CreateText(aHIDnamesFilespec);
         file0.Flush();
         file0.Close();

         // pnt names to HIDn;
         if (GlobalVars.VarsList.vertShowPtName.Length != 0)
         {
            System.IO.StreamWriter file1 = System.IO.File.CreateText(aHIDnamesFilespec);
            for (int iPts = 0; iPts <= GlobalVars.VarsList.vertShowPtName.GetUpperBound(0); iPts++)
            {
               if (GlobalVars.VarsList.vertShowPtName[iPts] == 0)
                  file1.WriteLine(GlobalVars.VarsList.vertName[iPts].Trim().ToUpper());
            }
            file1.Flush();
            file1.Close();
         }
      }

      /// <summary>
      /// Loads hidden names from the .HIDn file. FileThere becomes true only when the file exists
      /// and holds at least one non-blank line. A file of only blank lines, including one with no
      /// lines since All is true for an empty sequence, is deleted and reported as absent. As in
      /// ReadHIDptsFile, the caller's list variable is replaced with a new list.
      /// </summary>
      public void ReadHIDnamesFile(string aPicFileSpecIn, ref List<string> aHIDnames_List, out bool FileThere)
      {
         FileThere = false;
         try 
         {
            aHIDnames_List.Clear();
            if (aPicFileSpecIn.Trim().ToUpper().EndsWith(".PIC") == false) { return; }
            string aHIDptsFilespec = aPicFileSpecIn.Trim().Remove(aPicFileSpecIn.Trim().Length - 4) + ".HIDn";

            if (File.Exists(aHIDptsFilespec) == false) { return; }

            string[] aHIDnamesNames = new string[0];
            aHIDnamesNames = System.IO.File.ReadAllLines(aHIDptsFilespec);
            aHIDnames_List = aHIDnamesNames.ToList();
            if (aHIDnames_List.All(d => d.Trim() == ""))                    // clear and delete bogus empty file generated;
            {
               File.Delete(aHIDptsFilespec);
               return;
            }
            if (aHIDnames_List.Count > 0)
            {
               // Walks backwards so that RemoveAt does not shift entries that have not been
               // visited yet.
               for (int i = aHIDnames_List.Count - 1; i >= 0; i--)
               {
                  if (aHIDnames_List[i].Trim() == "")
                  {
                     aHIDnames_List.RemoveAt(i);
                  }
               }
            }
            FileThere = true;
         }
         catch
         {
            // On any exception FileThere stays false, because it is set only as the last step
            // inside try.
            aHIDnames_List.Clear();
         }
      }

      #region "List Points in format RecNo, Name : (Coord)"
      /// <summary>
      /// Lists every named vertex as 'index,   name  : coordinate' for viewing. Rows keep the
      /// vertex index; unnamed vertices are left out and counted in iCountNulls. The loop runs over
      /// vertCoord's bounds but reads vertName at the same index, so the two arrays must be the
      /// same length. Above 50,000 vertices the user may cancel.
      /// </summary>
      private void listPoints_ToolStripMenuItem_Click(object sender, EventArgs e)
      {
         ViewerScreen.frmPickBox aPickBox = new ViewerScreen.frmPickBox();
         aPickBox.lblPrompt.Text = "StandBy .... populating:";

         int SIZE1 = GlobalVars.VarsList.vertName.Length;

         if (SIZE1 > 50000)
         {
            if (MessageBox.Show("# of Items > 50k.\n" +
                                "Procedure will attempt to continue.\n",
                                "Viewer3D [File][List Points]:", MessageBoxButtons.OKCancel) == DialogResult.Cancel) { aPickBox.Dispose(); aPickBox.PickedListBoxRecord = new string[0]; aPickBox.ListBoxRecord = new string[0]; lblInfo2.Text = "List Points; Procedure Terminated."; return; }
         }

         aPickBox.PickedListBoxRecord = new string[0];
         this.Cursor = System.Windows.Forms.Cursors.Default;
         Cursor.Current = Cursors.WaitCursor;

         string strPtCoord = "";
         string strREC = "";
         int arrSize = -1;
         int iCountNulls = 0;
         string Out_Coord = "";
         List<string> lstFnd = new List<string>();

         aPickBox.listBox1.BeginUpdate();
         for (int outterlp = 0; outterlp <= GlobalVars.VarsList.vertCoord.GetUpperBound(0); outterlp++)
         {
            Out_Coord = GlobalVars.VarsList.vertName[outterlp].Trim();
            if ((Out_Coord != null) && (Out_Coord != ""))
            {
               strREC = System.Convert.ToString(outterlp);

               // The coordinate text is whatever ToString returns for the vertCoord element.
               strPtCoord = GlobalVars.VarsList.vertCoord[outterlp].ToString();
               arrSize += 1;

               lstFnd.Add(strREC + ",   " + Out_Coord + "  : " + strPtCoord);
            }
            else
            {
               iCountNulls += 1;
            }   
         }
         // The first allocation is replaced at once by ToArray; the local list is then cleared.
         aPickBox.ListBoxRecord = new string[lstFnd.Count];
         aPickBox.ListBoxRecord = lstFnd.ToArray(); 
         lstFnd.Clear();        

         aPickBox.listBox1.EndUpdate();
         Cursor.Current = Cursors.Default;
         this.Cursor = System.Windows.Forms.Cursors.Default;
         aPickBox.lblPrompt.Text = "points  'rec#, Name : (coordinate)'  of current data set listed:\n";
         aPickBox.lblPrompt.Text += "\n";
         if (iCountNulls > 0)
         {
            aPickBox.lblPrompt.Text += iCountNulls.ToString() + " Non-NAME records omitted from LISTING;\n";
            aPickBox.lblPrompt.Text += "these records may be:\n";
            aPickBox.lblPrompt.Text += " Vectors, Lines, Null, or Non-Name Coordinates.";
         }         
         aPickBox.ShowDialog(this);
         Cursor.Current = Cursors.Default;
         this.Cursor = System.Windows.Forms.Cursors.Default;
         aPickBox.Dispose();
         aPickBox.PickedListBoxRecord = new string[0];
         aPickBox.ListBoxRecord = new string[0];
         lblInfo2.Text = "List points; Procedure Completed.";
      }
      #endregion
      /// <summary>
      /// Asks whether to flip depth testing, then applies the result to the GL state; answering No
      /// keeps the current setting. When on, depth writes are enabled and a fragment passes only if
      /// its depth is less than the stored one. When off, the test is disabled, depth writes stop
      /// and the function is set to Never. If a GL call throws, a message is shown and
      /// intDepthTestOnOff keeps the value already set.
      /// </summary>
      private void screenDepth_ToolStripMenuItem_Click(object sender, EventArgs e)
      {
         try
         {
            string aMsg = "";
            aMsg = "Depending on your graphics adapter/driver,\n";
            aMsg += "Depth Testing may produce more desireable display.\n";
            aMsg += "\n";

            if (intDepthTestOnOff == 0)
            {
               aMsg += "Presently  Depth Testing = OFF\n";
               aMsg += "\n";
               aMsg += "Turn  Depth Testing  ON ?";

               if (MessageBox.Show(aMsg, "Screen Depth Testing toggle:", MessageBoxButtons.YesNo) == DialogResult.Yes)
               {
                  intDepthTestOnOff = 1;
                  screenDepthToolStripMenuItem.Text = "Depth View {ON}";
               }
               else
               {
                  intDepthTestOnOff = 0;
                  screenDepthToolStripMenuItem.Text = "Depth View {OFF}";
               }

            }
            else
            {
               aMsg += "Presently  Depth Testing = ON\n";
               aMsg += "\n";
               aMsg += "Turn  Depth Testing  OFF ?";
               if (MessageBox.Show(aMsg, "Screen Depth Testing toggle:", MessageBoxButtons.YesNo) == DialogResult.Yes)
               {
                  intDepthTestOnOff = 0;
               }
               else
               {
                  intDepthTestOnOff = 1;
               }
            }

            if (intDepthTestOnOff == 1)
            {
               OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.DepthTest);                        // glEnable(GL_DEPTH_TEST);
               OpenTK.Graphics.OpenGL.GL.DepthMask(true);
               OpenTK.Graphics.OpenGL.GL.DepthFunc(OpenTK.Graphics.OpenGL.DepthFunction.Less);                      // glDepthFunc(GL_LESS);   <-- be carefull !
               screenDepthToolStripMenuItem.Text = "Depth View {ON}";
            }

            else
            {
               OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.DepthTest);                       // glDisable(GL_DEPTH_TEST);
               OpenTK.Graphics.OpenGL.GL.DepthMask(false);
               OpenTK.Graphics.OpenGL.GL.DepthFunc(OpenTK.Graphics.OpenGL.DepthFunction.Never);                     // glDepthFunc(GL_NEVER);
               screenDepthToolStripMenuItem.Text = "Depth View {OFF}";
            }

         }
         catch
         {
            MessageBox.Show("Unable to adjust your Depth Testing;\n" +
                            "this probably because of your display/driver.\n");
            return;
         }
      }


   }
}
