/*
 * Menu handlers on the main form that choose which vertices of the loaded point data are drawn and
 * which have their name labels shown, plus the triad sizing helper and a few view toggles.
 * Visibility runs through the shared GlobalVars.VarsList arrays: a vertex whose vertColor equals
 * vertClearColor is hidden, vertRegularColor shows it, and entries already at vertPickColor are
 * left alone by every filter here. vertShowPtName is set to 0 for hidden vertices (or for all of
 * them, in the name filter) and to 1 for name matches. The manual point and name filters set
 * ConstantRender to 0 while they rewrite these arrays and back to 1 at their common exit, and most
 * handlers call BumpViewerScreen to nudge the GL control's size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OpenTK;

namespace Viewer3Dcontrol
{
    public partial class Form1 : Form
    {


        /// <summary>
        /// Computes an object-space origin for the triad and an object-space length for it, using
        /// two calls to aUnProject. The pixel box side is the smaller of 15% of the GL control's
        /// width and 15% of its height. For an 800x600 control it is min(120, 90) = 90, the
        /// crossing pixel is (45, 555), the second pixel is (45+36, 555) = (81, 555), and
        /// BoxSideLength becomes the distance between the two unprojected points. Both results are
        /// returned through the ref parameters.
        /// </summary>
        void GetTriadAxesIntersectCoord(ref Vector3d TriadOriginObject, ref float BoxSideLength)
        {
            // place triad intersection point, then derive BoxSideLength in object space from its pixel size;

            // PLACE XY PIXELS OF TriadDisplay AXIS CROSSING POINT AT LOWER LEFT HAND CORNER OF DISPLAY

            int ix, iy, iz;
            ix = 0;
            iy = 0;
            iz = 0;

            // These are the pixel candidates, 15% of each control dimension; the smaller one is
            // kept below so the box fits in both directions.
            Double pixelxy = 0.15 * (theFrmScreen.glControl0.Width);
            Double pixelxy2 = 0.15 * (theFrmScreen.glControl0.Height);
            BoxSideLength = (float)pixelxy;
            if (BoxSideLength > pixelxy2)
            { BoxSideLength = (float)pixelxy2; }

            // The crossing pixel sits half a box in from the left edge, and its Y is Height minus
            // half a box. Convert.ToInt16 rounds to the nearest integer, with ties going to even,
            // and throws OverflowException outside the Int16 range.
            ix = Convert.ToInt16(BoxSideLength / 2); // starting X
            iy = Convert.ToInt16(theFrmScreen.glControl0.Height - (BoxSideLength / 2)); // starting Y

            int WindowWidth, WindowHeight;
            WindowWidth = theFrmScreen.glControl0.Width;
            WindowHeight = theFrmScreen.glControl0.Height;
            // obj starts as (0,0,0,1) and is passed by ref; the unprojected point is read back
            // from its X, Y and Z after the call.
            Vector4d obj = new Vector4d(0, 0, 0, 1);
            double wiwx, wiwy, wiwz;
            // The ACenterPoint components are copied into locals, and both aUnProject calls share
            // them.
            wiwx = ACenterPoint.X;
            wiwy = ACenterPoint.Y;
            wiwz = ACenterPoint.Z;
            Analysis.Analysis anObj = new Analysis.Analysis();
            // The first unprojection uses the crossing pixel (ix, iy) at iz = 0, together with the
            // current LookAt, mAccumulator, window size and LhRhFactor.
            anObj.aUnProject(ref ix, ref iy, ref iz

                                , ref wiwx, ref wiwy, ref wiwz
                                , ref LookAt, ref mAccumulator
                                , ref WindowWidth, ref WindowHeight, ref LhRhFactor, ref obj);
            TriadOriginObject.X = (float)(obj.X);
            TriadOriginObject.Y = (float)(obj.Y);
            TriadOriginObject.Z = (float)(obj.Z);

            // obj is reset before the second call so that its W and the starting values match the
            // first call.
            obj = new Vector4d(0, 0, 0, 1);
            int tempconvert;
            // The second pixel lies on the same row, 40% of the pixel box to the right of the
            // first; with a 90-pixel box that is 45 + 36 = 81. The int cast truncates toward zero.
            tempconvert = (int)(ix + 0.4 * BoxSideLength);
            anObj.aUnProject(ref tempconvert, ref iy, ref iz

                                , ref wiwx, ref wiwy, ref wiwz
                                , ref LookAt, ref mAccumulator
                                , ref WindowWidth, ref WindowHeight, ref LhRhFactor, ref obj);




            // The Euclidean distance between the two unprojected points replaces the pixel length,
            // so from here on BoxSideLength is in the same units as TriadOriginObject.
            BoxSideLength = (float)System.Math.Sqrt(Math.Pow((obj.X - TriadOriginObject.X), 2)

                            + Math.Pow((obj.Y - TriadOriginObject.Y), 2)

                            + Math.Pow((obj.Z - TriadOriginObject.Z), 2));




            // A distance is never negative, so this only catches the zero case, where both pixels
            // unproject to the same point, and it substitutes a fixed minimum of 0.1.
            if (BoxSideLength <= 0)
            {
                BoxSideLength = 0.1f;
            }


        }


        /// <summary>
        /// Each of these three menu handlers sets one drawing flag (TriadOnOff or DrawArrowHeads,
        /// with 1 for on and 0 for off) and then hands focus back to the GL control.
        /// </summary>
        private void TriadofF_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TriadOnOff = 0;
            MoveFocusToGLControl();
        }

        private void onToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DrawArrowHeads = 1;
            MoveFocusToGLControl();
        }

        private void ofFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DrawArrowHeads = 0;
            MoveFocusToGLControl();
        }

        private void Form1_LocationChanged(object sender, EventArgs e)
        {
            BumpViewerScreen();
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // theFrmScreen's visibility follows the main form's window state. It is hidden while
            // the form is minimized and made visible on every other resize, including restore and
            // maximize.
            if
            (WindowState == FormWindowState.Minimized)
            {
                theFrmScreen.Visible = false;
            }
            else
            {
                theFrmScreen.Visible = true;
            }
        }

        private void ViewForward_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            strViewBackForward = "FORWARD";
            ShowAView();
            UpDateTextFwdBack();
        }




        public void linesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // intDrawLinesInstance works as a single-instance guard. This handler sets it to 1
            // after opening the lines form, and both this handler and the points handler refuse to
            // run while it is nonzero.
            if (GlobalVars.VarsList.intDrawLinesInstance != 0)
            {
                MessageBox.Show("Lines function is already active;\n"
                                + "Multiple Instances Terminated.\n");
                return;
            }


            // The lines form is owned by this form and shown modelessly, so this form stays
            // enabled while the lines form is open.
            this.aDrawLinesForm = new Viewer3D.frmDrawLines();
            AddOwnedForm(aDrawLinesForm);
            aDrawLinesForm.Show();
            GlobalVars.VarsList.intDrawLinesInstance = 1;
        }


        public void DrawPoints_ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (GlobalVars.VarsList.intDrawLinesInstance != 0)
            {
                MessageBox.Show("Close Lines form before performing manual Points;\n");
                return;
            }


            // The main form is disabled before the points form is shown modelessly, which leaves
            // the points form as the only one taking input. This handler does not re-enable the
            // main form.
            this.Enabled = false;

            this.aDrawPointsForm = new Viewer3D.frmDrawPoints();
            AddOwnedForm(aDrawPointsForm);
            aDrawPointsForm.Show();

        }






        private void ViewFontSize_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // As with the points form, the main form is disabled before showing this one. Show
            // returns at once, so the status label below is written while the font form is still
            // open.
            this.Enabled = false;
            Form aform;
            aform = new Viewer3D.frmFontSize();
            AddOwnedForm(aform);

            aform.Show();
            lblInfo2.Text = "font SIZE modified;\n" + "Procedure Complete.";


        }



        private void drawToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void Show_StripMenuItem_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Lets the user choose which vertices to show from a list of every vertex written as
        /// "index,  name"; every other vertex that is not a pick is hidden. The chosen rows come
        /// back in frmpickbox.PickedListBoxRecord and are parsed back to indices. An exception
        /// anywhere in the procedure is caught at the bottom and reported in a message box.
        /// </summary>
        private void ShowPtsPickFrmList_StripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                // active "user pick" points remain; user must clear to change

                BumpViewerScreen();

                ViewerScreen.frmPickBox frmpickbox = new ViewerScreen.frmPickBox();
                frmpickbox.lblPrompt.Text = "StandBy .... populating:";

                int I = 0;
                int Ipd = 0;
                // Ipd is the vertex count, the upper bound plus 1; an empty vertName array has
                // upper bound -1, which gives 0 and an empty list.
                Ipd = (GlobalVars.VarsList.vertName.GetUpperBound(0) + 1);
                // Keep user happy, if # of Data Items > 50K
                if (Ipd > 50000)
                {
                    if (MessageBox.Show
                        ("# of Items > 50k.\n" +
                         "Expect issues selecting/viewing;\n" +
                         "Contact your app supplier if you desire this functionality.\n" +
                    "Procedure can attempt to continue.\n",
                        "Viewer3D [Show Points],[Find]:", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        // user didn't say go, so return;
                        frmpickbox.Dispose();
                        frmpickbox.PickedListBoxRecord = new string[0];
                        frmpickbox.ListBoxRecord = new string[0];
                        lblInfo2.Text = "Show Points Pixels;\n" + "Procedure Terminated:";

                        return;
                    }
                    else
                    {
                        // fall through;
                    }
                }



                frmpickbox.PickedListBoxRecord = new string[0]; // Dimension on the fly;
                // ListBoxRecord gets one slot per vertex. PickedListBoxRecord starts empty and is
                // only read back after the dialog returns OK.
                frmpickbox.ListBoxRecord = new string[(Ipd)]; // Dimension on the fly;



                Cursor.Current = Cursors.WaitCursor;

                string strToListBoxRow = "";
                frmpickbox.listBox1.BeginUpdate();
                // Each row is the vertex index, a comma, two spaces and the name; for example,
                // index 2 named P7 gives "2,  P7". The OK path parses the text before the first
                // comma to find the vertex again, so this row format and that parse must change
                // together.
                for (I = 0; I <= (Ipd - 1); I++)
                {
                    strToListBoxRow = System.Convert.ToString(I);

                    frmpickbox.ListBoxRecord[I] = System.Convert.ToString(strToListBoxRow + ",  " + GlobalVars.VarsList.vertName[I]);

                }
                // now structure is populated
                frmpickbox.listBox1.EndUpdate();


                Cursor.Current = Cursors.Default;

                frmpickbox.lblPrompt.Text = "Select Points PIXELS to Display;\n";
                frmpickbox.lblPrompt.Text = frmpickbox.lblPrompt.Text + "\n";
                frmpickbox.lblPrompt.Text = frmpickbox.lblPrompt.Text + "Only Selected will Display\n";
                frmpickbox.lblPrompt.Text = frmpickbox.lblPrompt.Text + "\n";
                frmpickbox.lblPrompt.Text = frmpickbox.lblPrompt.Text + "    {hold [Ctrl] for multiple select/unselect}\n";
                frmpickbox.lblPrompt.Text = frmpickbox.lblPrompt.Text + "    null records may be ignored.";



                // Only proceed if OK clicked;
                if (frmpickbox.ShowDialog(this) == DialogResult.OK)
                {

                    string[] strarysplit;



                    int upperboundint = 0;
                    // This is the number of selected rows; zero sends control to the "Nothing
                    // Selected" branch.
                    upperboundint = frmpickbox.PickedListBoxRecord.GetLength(0);

                    if (upperboundint > 0)
                    {
                        // If number of user selected rows greater than 0; != ""

                        Cursor.Current = Cursors.WaitCursor;


                        // local Vars
                        string strMessageBoxMsg = "";

                        // For all points in the file, set the current color to that of the clear color, which causes them to be not displayed
                        for (I = 0; I <= (GlobalVars.VarsList.vertName.GetUpperBound(0)); I++)
                        {
                            // Picked vertices keep their pick colour while everything else is
                            // hidden, so after the next loop only the selected rows and existing
                            // picks are visible.
                            if (GlobalVars.VarsList.vertColor[I] != GlobalVars.VarsList.vertPickColor)
                                { GlobalVars.VarsList.vertColor[I] = GlobalVars.VarsList.vertClearColor; }
                        }

                        // convert list box items "#, Name;"  into index size array
                        string scratchRecord = "";
                        // These counters tally selected rows that did and did not resolve to a
                        // vertex; the failed count decides which message is shown.
                        int intConvertSucceeded = 0;
                        int intConvertFailed = 0;


                        int intIndex = 0;

                        for (I = 0; I <= (upperboundint - 1); I++)
                            {
                                // Parsing example: "2,  P7" trimmed and split on ',' gives ["2", "
                                // P7"], and Convert.ToInt32("2") selects vertex 2. Only the first
                                // piece is used, so commas inside a name do not matter. A row
                                // whose first piece is not an integer, or whose index is outside
                                // vertColor, throws; it is counted as failed and the loop carries
                                // on.
                                scratchRecord = frmpickbox.PickedListBoxRecord[I].Trim();

                                strarysplit = scratchRecord.Split(',');
                                try
                                {

                                    intIndex = System.Convert.ToInt32(strarysplit[0]);
                                    if (GlobalVars.VarsList.vertColor[intIndex] != GlobalVars.VarsList.vertPickColor)
                                    { GlobalVars.VarsList.vertColor[intIndex] = GlobalVars.VarsList.vertRegularColor; }
                                    intConvertSucceeded =intConvertSucceeded + 1;
                            }
                                catch
                                {
                                    intConvertFailed= intConvertFailed + 1;
                                }
                            



                        }



                        int IntShowPtsTotal=0;
                        // This counts the vertices still hidden after the selection, skipping
                        // blank names, and turns off their name labels; the count feeds the status
                        // line.
                        for (I = 0; I <= GlobalVars.VarsList.vertName.GetUpperBound(0); I++)
                        {
                            

                            if ((GlobalVars.VarsList.vertName[I].Trim() != "") && (GlobalVars.VarsList.vertColor[I] == GlobalVars.VarsList.vertClearColor))
                            {
                                GlobalVars.VarsList.vertShowPtName[I] = 0;

                                IntShowPtsTotal = IntShowPtsTotal + 1;
                            }
                                


                        }
                        

                        // Any failed row switches the message to a warning without counts.
                        // Otherwise the message reports how many selected rows resolved, for
                        // example "3 of 3 Points found for Display".
                        if (intConvertFailed > 0)
                        {
                            // ok if there is more than one in list; otherwise, inform user
                            strMessageBoxMsg = "\n";
                            strMessageBoxMsg = strMessageBoxMsg + "Exceptions encoutered while determining Display;\n";
                            strMessageBoxMsg = strMessageBoxMsg + "Points PIXELS Displayed may not be complete:\n";
                            strMessageBoxMsg = strMessageBoxMsg + "\n";
                            lblInfo2.Text = "Exceptions @ Show Points Pixels;\n" + "Procedure Complete:";
                        }
                        else
                        {
                            strMessageBoxMsg += "\n" + Convert.ToString(intConvertSucceeded) + " of " + Convert.ToString(frmpickbox.PickedListBoxRecord.GetLength(0)) + " Points found for Display:\n";
                            lblInfo2.Text = "Show Points Pixels;\n" + "Procedure Complete:\n";
                            // The hidden count is added to the status text only when at least one
                            // non-blank vertex was left hidden.
                            if (IntShowPtsTotal >0 )
                            {
                                lblInfo2.Text=lblInfo2.Text + IntShowPtsTotal.ToString() + " points are Hidden.";
                            }
                            
                        }


                        Cursor.Current = Cursors.Default;

                        MessageBox.Show(strMessageBoxMsg, "Viewer3D; Show Points PIXELS picked from list:");

                       


                    }


                    else
                        {
                            // OK was clicked with no rows selected, so no vertex colours have been
                            // changed on this path.
                            Cursor.Current = Cursors.Default;

                            MessageBox.Show("Nothing Selected; [Show] Procedure Terminated.");

                        lblInfo2.Text = "Show Points Pixels;\n" + "Nothing Selected;\nProcedure Complete:\n";

                        }


                }
                else
                {
                    lblInfo2.Text = "Show Points Pixels;\n" + "[x] User Terminated;\nProcedure Complete:\n";

                }


                // This is reached after both OK outcomes and after a dialog cancel. The pick box
                // is disposed, its record arrays are reset, and a completion line is appended to
                // whatever status the branches wrote.
                frmpickbox.Dispose();
                frmpickbox.PickedListBoxRecord = new string[0];
                frmpickbox.ListBoxRecord = new string[0];

                lblInfo2.Text = lblInfo2.Text + "\n" + "Show Points Pixels;\n" + "Procedure Complete:";

            }


            catch (Exception E)
            {
                // Any exception ends the procedure with this message. Colour and label changes
                // made before the exception stay in place.
                MessageBox.Show("Exception @ 'ShowPtsPickFrmList...':\n" + E.Message + "\n"
                + "Procedure Terminated.");

            }


        }


        /// <summary>
        /// Unhides every hidden vertex by restoring its colour from vertColor1. Picked and already
        /// visible vertices are left alone, and vertShowPtName is not changed here, so labels
        /// turned off by a filter stay off.
        /// </summary>
        private void allPoints_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int I = 0; I <= (GlobalVars.VarsList.vertName.GetUpperBound(0)); I++)
            {
                if (GlobalVars.VarsList.vertColor[I] == GlobalVars.VarsList.vertClearColor)
                    {GlobalVars.VarsList.vertColor[I] = GlobalVars.VarsList.vertColor1[I]; }
            }

            BumpViewerScreen();
            GlobalVars.VarsList.ConstantRender = 1;

            lblInfo2.Text = "Show All Points Pixels;\n" + "Procedure Complete:";

        }


        /// <summary>
        /// Shrinks the control found from Control0Handle by 5 pixels and then restores it, so its
        /// final width is unchanged. Each Width assignment that changes the size raises the
        /// control's resize events. Controls 10 pixels wide or narrower are skipped, so the
        /// temporary width never reaches zero or below.
        /// </summary>
        public void BumpViewerScreen()
        {

            Control ctl;
            ctl = Control.FromHandle(GlobalVars.VarsList.Control0Handle);

            if (ctl.Width > 10)
            { ctl.Width = ctl.Width - 5; ctl.Width = ctl.Width + 5; }

        }


        /// <summary>
        /// Shows only the vertices whose names the user types, separated by commas; matching is
        /// exact after both sides are trimmed and upper-cased. Existing picks keep their colour,
        /// every other vertex is hidden, and then matched vertices are set to the regular colour.
        /// When no name is found at all, every vertex is made visible again instead of leaving the
        /// view empty.
        /// </summary>
        private void ShowPtsPickManual_ToolStripMenuItem_Click(object sender, EventArgs e)
        {


            lblInfo2.Text = "";

            string UserInput;
            UserInput = "";

            string[] strAry;
            string strMsg;

            InputBox.frmInputBox frmInputBox = new InputBox.frmInputBox();

            frmInputBox.lblInputBox.Text = "Show Point PIXELS;\n";
            frmInputBox.lblInputBox.Text = frmInputBox.lblInputBox.Text + "Enter Desired Point Names, Comma delimited:\n";
            frmInputBox.lblInputBox.Text = frmInputBox.lblInputBox.Text + "\n";
            frmInputBox.lblInputBox.Text = frmInputBox.lblInputBox.Text + "    {active user picks preserved}\n";


            BumpViewerScreen();

            // show the InputBox WITH form; only proceed if OK clicked;
            if (frmInputBox.ShowDialog(this) == DialogResult.OK)

            {
                UserInput = frmInputBox.txtInputBox.Text;

            }
            else
            { // perhaps "CANCEL" was the choice; 
                // Cancel is treated as empty input, which returns at the check below before any
                // vertex state or ConstantRender is touched.
                UserInput = "";
            }

            frmInputBox.Dispose();

            BumpViewerScreen();

            if (UserInput.Trim() == "")
            { return; }


            strAry = UserInput.Split(',');

            for (int i = 0; i <= (strAry.GetUpperBound(0)); i++)
                {


                    // Entries are normalised here, so " p1,P2 , ,p3" becomes ["P1", "P2", "",
                    // "P3"]; the blank slot is removed next.
                    strAry[i] = strAry[i].Trim().ToUpper(); 


                    
                }


            string[] strAry0;
            string[] strAry00;

            strAry0 = new string[(strAry.GetLength(0))];
            strAry0 = strAry;
            strAry00 = new string[(strAry0.GetLength(0))];

            // Drops blank entries, so ["P1", "P2", "", "P3"] becomes ["P1", "P2", "P3"]. Input
            // made only of commas and spaces leaves zero entries and goes to the "NO Point NAMES"
            // message.
            RemoveBlankArrayElements(ref strAry0, out strAry00);

            strAry = strAry00;

            strAry0 = new string[0];
            strAry00 = new string[0];

            // ConstantRender stays 0 from here until the last line of the method, which sets it
            // back to 1 on both the found and not-found paths.
            GlobalVars.VarsList.ConstantRender = 0;



            
                    // With at least one non-blank name, the steps are: hide every vertex that is
                    // not a pick, match the names, then report.
                    if (strAry.GetLength(0) >= 1)
                    {

                        Cursor.Current = Cursors.WaitCursor;

                        // local Vars
                        int intConvertErrFound;
                        intConvertErrFound = 0;

                        for (Int32 i = 0; i <= GlobalVars.VarsList.vertName.GetUpperBound(0); i++)
                        {
                            // For all points in the file, set the current color to that of the clear color, which causes them to be not displayed
                            if (GlobalVars.VarsList.vertColor[i] != GlobalVars.VarsList.vertPickColor)
                            { GlobalVars.VarsList.vertColor[i] = GlobalVars.VarsList.vertClearColor; }
                        }
                    
                        //   IF FOUND, then set 'SHOW' for this dataname; else its not visible
                    
                
                
                        try
                        {

                            string nameInDataTable;
                            string aUserEntry;
                            nameInDataTable = "";
                            aUserEntry = "";

                            // This nested loop runs over vertices and entries, costing vertex
                            // count times entry count comparisons. A matched entry is blanked at
                            // once and skipped for every later vertex, so when two vertices share
                            // a name only the first in array order is shown.
                            for (int iClusData = 0; iClusData <= (GlobalVars.VarsList.vertName.GetUpperBound(0)); iClusData++)
                            {
                                nameInDataTable = GlobalVars.VarsList.vertName[iClusData].Trim().ToUpper();

                                for (int iUserChoice = 0; iUserChoice <= strAry.GetUpperBound(0); iUserChoice++)
                                {
                                    aUserEntry = strAry[iUserChoice];

                                    if (aUserEntry!="")
                                    {

                                        if (nameInDataTable == aUserEntry)
                                        {
                                            if (GlobalVars.VarsList.vertColor[iClusData] != GlobalVars.VarsList.vertPickColor)
                                                { GlobalVars.VarsList.vertColor[iClusData] = GlobalVars.VarsList.vertRegularColor; }

                                            // Blanking marks the entry as found. After the loops,
                                            // blank entries are counted as found and the rest are
                                            // listed as not found.
                                            strAry[iUserChoice] = "";
                                        }

                                    }
                                    
                                    
                                }




                            }

                            // hide the names of points not displayed
                            for (int iClusData = 0; iClusData <= (GlobalVars.VarsList.vertName.GetUpperBound(0)); iClusData++)
                            {
                                // Name labels are turned off for every vertex left hidden; visible
                                // vertices keep their previous label setting.
                                if (GlobalVars.VarsList.vertColor[iClusData] == GlobalVars.VarsList.vertClearColor)
                                { GlobalVars.VarsList.vertShowPtName[iClusData] = 0; }
                            }

                        }

                        catch
                        {
                            // Need not do anything; but graceful degradation
                            intConvertErrFound = intConvertErrFound + 1;
                        }

                


                        
                        int foundcounta=0;
                        string remainingpts="";
                        remainingpts = "";
                        // foundcounta counts blanked (found) entries, and the others are joined
                        // with commas; for example, ["", "Q9", "R2"] gives found = 1 and ",Q9,R2".
                        for (int j = 0; j <= (strAry.Length - 1); j++)
                        {
                            if (strAry[j].Trim() == "")
                            { foundcounta = foundcounta + 1; }
                            else
                            { string scratch;
                            scratch = "";
                            scratch = strAry[j].Trim();

                            remainingpts =remainingpts + "," + scratch ;
                            }
                        }

                        // Long lists are cut to 45 characters plus ".....etc", so a 60-character
                        // list becomes 53 characters. The leading comma is stripped afterwards, so
                        // it counts within the 45.
                        if (remainingpts.Length > 50)
                        { remainingpts = remainingpts.Substring(0, 45) + ".....etc"; }

                        // remove leading comma
                        if (remainingpts.Length > 0)
                        {
                            if (remainingpts.Substring(0, 1) == ",")
                            { remainingpts = remainingpts.TrimStart(','); }
                        }

                        // Any unfound names add exactly one problem, however many names are
                        // missing; an exception caught in the matching loop adds another.
                        if (foundcounta != strAry.GetLength(0))
                        { intConvertErrFound = intConvertErrFound + 1; }



                        // DISPLAY ANY FINDS, AND ADVISE ON ANY NON FOUND
                        if (intConvertErrFound > 0)
                            {

                        
                        
                            strMsg = Convert.ToString(intConvertErrFound) + " Problems encountered with User Entered Point NAMES;\n";
                            strMsg += "\n";
                            strMsg = strMsg + "Found " + Convert.ToString(foundcounta) + " of " + Convert.ToString(strAry.GetLength(0)) + " User Entered Names.\n";

                            if (foundcounta != strAry.GetLength(0))
                            {
                                strMsg += "Not Found Names:  \n";
                                strMsg = strMsg + remainingpts + "\n";

                            }
                            strMsg += "\n";
                            strMsg += "Suggestions:\n";
                            strMsg += "       _Use the [pick from List] option.\n";
                            strMsg += "       _Check your syntax; Proper input ex:  P1, P2, P3\n";
                            strMsg += "       _Your point NAMES should match data base, else No Find.\n";
                            strMsg += "\n";
                            if (foundcounta > 0)
                                { strMsg += "Display of Non-Problem Points has been attempted.\n"; }
                                else

                                { strMsg += "Display of All Points PIXELS will now be attempted.\n"; }


                            MessageBox.Show(strMsg, "Show Points PIXELS via User Manual Input; Problem:");
                            lblInfo2.Text = lblInfo2.Text + "\n" + "Show Points Pixels;\n" + "User Input Problem;\n";

                            // When nothing was found, every vertex that is not a pick is made
                            // visible so the view is not left empty.
                            if (foundcounta == 0)
                            {
                                // give em something
                            for (int i = 0; i <= GlobalVars.VarsList.vertName.GetUpperBound(0); i++)
                                {
                                    if (GlobalVars.VarsList.vertColor[i] != GlobalVars.VarsList.vertPickColor) 
                                    { GlobalVars.VarsList.vertColor[i] = GlobalVars.VarsList.vertRegularColor; }
                            }
                            
                            lblInfo2.Text = lblInfo2.Text + "\n" + "ALL Points Pixels made visible;\n";

                            }

                        }

                    }
                    else
                    {
                        // no point names could be extracted from the user input
                    
                        strMsg = "NO Point NAMES could be extracted from your input;\n";
                        strMsg += "\n";
                        strMsg += "Suggestions:\n";
                        strMsg += "       _Use [pick from List] option.\n";
                        strMsg += "       _Separate each of your Names with a comma; ex:  P1, P2, P3\n";
                        strMsg += "\n";
                        strMsg += "Procedure Terminated.\n";
                        


                        MessageBox.Show(strMsg,"Show Points PIXELS via User Manual Input:");

                    } 

            
            
            
        


            // This is the common exit for both branches: restore the cursor, nudge the control,
            // append the completion text and set ConstantRender back to 1.
            Cursor.Current = Cursors.Default;
            BumpViewerScreen();
            lblInfo2.Text = lblInfo2.Text + "\n" + "Show Points Pixels; " + "Procedure Completed";
            GlobalVars.VarsList.ConstantRender = 1;
        }




        /// <summary>
        /// Copies the non-null, non-empty strings of ArrayIn, in order, into a new array returned
        /// in ArrayOut; ArrayIn itself is not modified, and whitespace-only strings are kept.
        /// Survivors are staged in ArrayComp starting at index 1, because GoodKount is incremented
        /// before each store; that is why ArrayComp has one more slot than ArrayIn. Slot 0 and any
        /// unused tail stay null and are skipped by the second pass. Example: ["A", "", "B"] stages
        /// [null, "A", "B", null] and returns ["A", "B"]. With no survivors, a zero-length array is
        /// returned.
        /// </summary>
        void RemoveBlankArrayElements(ref string[] ArrayIn, out string[] ArrayOut )
        {
            string[] ArrayComp;

            // initial true sense of UpperBound
            ArrayComp = new string[(ArrayIn.GetLength(0)+1)];

            int GoodKount;
            GoodKount = 0;


            for (int i = 0; i <= (ArrayIn.GetUpperBound(0)); i++)
            {
                if ((ArrayIn[i] != "") && (ArrayIn[i] != null))
                {
                    GoodKount = GoodKount + 1;
                    ArrayComp[GoodKount] = ArrayIn[i];
                }

            }



            if (GoodKount >0)
            {
                //clean it out;
                string[] ArrayCleanedUp;
                ArrayCleanedUp = new string[GoodKount];

                int ck;
                ck = 0;

                for (int i = 0; i <= (ArrayComp.GetUpperBound(0)); i++)
                {
                    if (ArrayComp[i] != null)
                        {
                        ArrayCleanedUp[ck] = ArrayComp[i];
                        ck=ck+1;
                        
                    }
                    

                }
            
                // caller must happily accepts shorter array 
                ArrayOut = ArrayCleanedUp;


                // dim our temps to zero
                ArrayComp = new string[0];
                ArrayCleanedUp = new string[0];


            }
            else // return an array of zero dimension;
            {
                ArrayOut = new string[0];
            }
        
        }

        private void pickPointsToShowToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows every Nth vertex in array order, counting from index 0, and hides the rest apart
        /// from picks. N must parse as an integer greater than 0. Anything else, or Cancel, ends
        /// the procedure before any vertex changes.
        /// </summary>
        private void ShowPtsPickDensity_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lblInfo2.Text = "";

            string UserInput;
            UserInput = "";

            InputBox.frmInputBox frmInputBox = new InputBox.frmInputBox();

            frmInputBox.lblInputBox.Text = "Show every Nth Point pixels;\n";
            frmInputBox.lblInputBox.Text = frmInputBox.lblInputBox.Text + "Enter desired N:\n";
            frmInputBox.lblInputBox.Text = frmInputBox.lblInputBox.Text + "\n";
            frmInputBox.lblInputBox.Text = frmInputBox.lblInputBox.Text + "    {existing picks preserved}\n";


            // show the InputBox WITH form; only proceed if OK clicked;
            if (frmInputBox.ShowDialog(this) == DialogResult.OK)

            {
                UserInput = frmInputBox.txtInputBox.Text;

            }
            else
            { // perhaps "CANCEL" was the choice; return
                frmInputBox.Dispose();
                return;
            }

            frmInputBox.Dispose();




            int showeverynthpoint;
            // Convert.ToInt32 throws FormatException for non-numeric text and OverflowException
            // for values outside Int32; both are caught here.
            try
            {showeverynthpoint = Convert.ToInt32(UserInput);}
            catch
            {
                MessageBox.Show("Error @ user input; Procedure Terminated.", "Show Every Nth Point pixels:");
                return;

            }


            int th;

            th = 0;
            if (showeverynthpoint > 0)
            {
                th = showeverynthpoint;
                MessageBox.Show("accepted new 'Show Every Nth Point pixels' = " + Convert.ToString(th));
            }
            else
            {
                MessageBox.Show("Error @ user input; Procedure Terminated.");
                return;
            }

            Cursor.Current = Cursors.WaitCursor;



            int pcount;
            
            for (int i = 0; i <= GlobalVars.VarsList.vertName.GetUpperBound(0); i++)
            {
                // For all points in the file, set the current color to that of the clear color, which causes them to be not displayed

                if (GlobalVars.VarsList.vertColor[i] != GlobalVars.VarsList.vertPickColor) 
                { GlobalVars.VarsList.vertColor[i] = GlobalVars.VarsList.vertClearColor; }
            }

            // pcount starts at th - 1, so the first increment makes it th and vertex 0 is always
            // shown. With N = 3, pcount runs 3, 1, 2, 3, 1, 2, and so on, so indices 0, 3, 6 and
            // onward are shown; N = 1 shows every vertex.
            pcount = th-1;

            for (int i = 0; i <= GlobalVars.VarsList.vertName.GetUpperBound(0); i++)
            {



                pcount = pcount + 1;


                if (pcount == th)
                {
                    if (GlobalVars.VarsList.vertColor[i] != GlobalVars.VarsList.vertPickColor) 
                    { GlobalVars.VarsList.vertColor[i] = GlobalVars.VarsList.vertRegularColor; }

                    pcount = 0;
                }
            }

            

            // count ones hidden
            pcount = 0;

            // This counts every hidden vertex, including vertices with blank names (unlike the
            // pick-from-list count), and turns off their name labels.
            for (int i = 0; i <= GlobalVars.VarsList.vertName.GetUpperBound(0); i++)
            {


              

                if (GlobalVars.VarsList.vertColor[i] == GlobalVars.VarsList.vertClearColor)
                { GlobalVars.VarsList.vertShowPtName[i] = 0; pcount = pcount + 1; }


            }



            Cursor.Current = Cursors.Default;




            lblInfo2.Text = lblInfo2.Text + "\n" + "Show Points PIXELs; Density " + Convert.ToString(th) + " Complete\n";
            if (pcount >0)
            { lblInfo2.Text = lblInfo2.Text + "\n" + pcount.ToString() + " points remain Hidden"; }
            GlobalVars.VarsList.ConstantRender = 1;

        }




        /// <summary>
        /// Chooses which vertex name labels are shown from comma-separated names, where an entry
        /// may hold one asterisk: "*" alone matches every name, "P*" matches a prefix, "*7" a
        /// suffix, and "P*7" both. All labels are switched off first. Each matching vertex then
        /// gets its label on and, unless picked, the regular colour. Colours of non-matching
        /// vertices are not changed here, so points hidden earlier stay hidden.
        /// </summary>
        private void ShowNamesManual__ToolStripMenuItem_Click(object sender, EventArgs e)
        {


            lblInfo2.Text = "";

            // whith this dialog box we can show only the picks we want picks with a wildcard
            string UserInput = "";

            int intUserWildcardAsterisk;

            string[] strAry;

            int foundcounta;

            int fcount2;

            bool tooManyWildcards;

            // This loops only to ask again after an entry with two or more asterisks, and the
            // previous text is put back in the box for editing. Cancel or blank input returns
            // before ConstantRender or any vertex state is touched.
            do
            {
                intUserWildcardAsterisk = 0;
                foundcounta = 0;
                fcount2 = 0;
                tooManyWildcards = false;

                InputBox.frmInputBox frmInputBox = new InputBox.frmInputBox();

                frmInputBox.txtInputBox.Text = UserInput;

                frmInputBox.lblInputBox.Text = "ONLY Show selected point NAMES;\n";
                frmInputBox.lblInputBox.Text = frmInputBox.lblInputBox.Text + "Enter Desired Point NAMES, Comma delimited,\n";
                frmInputBox.lblInputBox.Text = frmInputBox.lblInputBox.Text + "{option: 1 asterisk * allowed for wildcard}:";

                BumpViewerScreen();
                // show the InputBox WITH form; only proceed if OK clicked;
                if (frmInputBox.ShowDialog(this) == DialogResult.OK)

                {
                    UserInput = frmInputBox.txtInputBox.Text;
                }
                else
                { // perhaps "CANCEL" was the choice; 
                    UserInput = "";
                }

                frmInputBox.Dispose();

                BumpViewerScreen();

                if (UserInput.Trim() == "")
                { return; }


                strAry = UserInput.Split(',');

                for (int i = 0; i <= (strAry.GetUpperBound(0)); i++)
                    {


                        strAry[i] = strAry[i].Trim().ToUpper();


                        // intUserWildcardAsterisk is one flag for the whole input. Once any entry
                        // has an asterisk, the wildcard test runs for every unmatched entry, but
                        // entries without an asterisk split into a single piece and are skipped by
                        // that test.
                        if (strAry[i].Contains("*") == true)

                        {
                        // User may have spec'd a wildcard;
                            intUserWildcardAsterisk = 1;

                            string[] strarytemp;
                            strarytemp = strAry[i].Split('*');
                            // "A*B".Split('*') has upper bound 1, while two asterisks give three
                            // pieces and upper bound 2, which triggers the new prompt.
                            if (strarytemp.GetUpperBound(0) > 1)
                            {
                                // oops, too many wild cards; ask again
                                MessageBox.Show("Only 1 asterisk (*) wildcard designator allowed.", "ShowNamesManual; Warning:", MessageBoxButtons.OK);

                                tooManyWildcards = true;
                                break;

                            }
                        


                        }
                    
                    }
            }
            while (tooManyWildcards);


            string[] strAry0;
            string[] strAry00;

            strAry0 = new string[(strAry.GetLength(0))];
            strAry0 = strAry;
            strAry00 = new string[(strAry0.GetLength(0))];




            // Blank entries are dropped as in the manual points handler. An entry of just "*" is
            // kept and, as a wildcard, matches every vertex.
            RemoveBlankArrayElements(ref strAry0, out strAry00);

            strAry = strAry00;

            strAry0 = new string[0];
            strAry00 = new string[0];
            


            // ConstantRender stays 0 until the common exit at the end of the method.
            GlobalVars.VarsList.ConstantRender = 0;


            
                    if (strAry.GetLength(0) >= 1)
                    {




                        Cursor.Current = Cursors.WaitCursor;

                        // local Vars
                        int intConvertErrFound;
                        intConvertErrFound = 0;
                        string strMsg;

                        for (Int32 i = 0; i <= GlobalVars.VarsList.vertName.GetUpperBound(0); i++)
                        {
                            // For all points in the file, hide the point name
                            GlobalVars.VarsList.vertShowPtName[i] = 0;
                        }
                    
                        //   IF FOUND, then set 'SHOW' for this dataname; else its not visible
                    
                
                
                        try
                        {

                            string nameInDataTable;
                            string aUserEntry;
                            nameInDataTable = "";
                            aUserEntry = "";

                            string[] strarywildcard;

                            // For each vertex, every remaining entry is tested: exact match first,
                            // then the wildcard test when the exact match fails.
                            for (int iClusData = 0; iClusData <= (GlobalVars.VarsList.vertName.GetUpperBound(0)); iClusData++)
                            {
                                // take "true data name" from the loop
                                nameInDataTable = GlobalVars.VarsList.vertName[iClusData].Trim().ToUpper();



                                for (int iUserChoice = 0; iUserChoice <= strAry.GetUpperBound(0); iUserChoice++)
                                {
                                    // take USER NAME from a 'user spec sting'
                                    aUserEntry = strAry[iUserChoice];

                                    if (aUserEntry != "")
                                    {
                                        // first a check of EXACT match
                                        int found = 0;
                                        if (nameInDataTable == aUserEntry)
                                        { found = 1; }

                                        // second a check of WILDCARD match
                                        if ((intUserWildcardAsterisk == 1) && (found == 0))
                                        {
                                            // user had spec'd wildcard
                                            strarywildcard = aUserEntry.Split('*');
                                            if (strarywildcard.GetUpperBound(0) > 0)
                                            {
                                                // These are the pieces before and after the
                                                // asterisk. For example, "P*7" gives strBegin "P"
                                                // and strEnd "7", so "P17" matches. Prefix and
                                                // suffix may overlap, so "AB*BC" matches "ABC".
                                                string strBegin = strarywildcard[0].Trim().ToUpper();
                                                string strEnd = strarywildcard[1].Trim().ToUpper();
                                                switch (strBegin)
                                                {
                                                    case "":
                                                        //start is blank; check the end if it is there;
                                                        if
                                                        (strEnd.Trim() != "")
                                                        {
                                                            if (nameInDataTable.EndsWith(strEnd))
                                                            {
                                                                aUserEntry = nameInDataTable;
                                                                found = 1;
                                                                // fcount2 counts one hit per vertex per wildcard
                                                                // entry, so a vertex matched by two wildcard entries
                                                                // is counted twice; that is the duplicate the
                                                                // messages warn about.
                                                                fcount2 = fcount2 + 1;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            aUserEntry = nameInDataTable;
                                                            found = 1;
                                                            fcount2 = fcount2 + 1;
                                                        }

                                                        break;

                                                    default:
                                                        // start string is not blank, so a good prefix
                                                        // does the end string exist?
                                                        if (strEnd.Trim() != "")
                                                        {
                                                            if ((nameInDataTable.StartsWith(strBegin))
                                                            && (nameInDataTable.EndsWith(strEnd)))
                                                            {
                                                                aUserEntry = nameInDataTable;
                                                                found = 1;
                                                                fcount2 = fcount2 + 1;
                                                            }
                                                        }

                                                        else
                                                        {
                                                            if (nameInDataTable.StartsWith(strBegin))
                                                            {
                                                                aUserEntry = nameInDataTable;
                                                                found = 1;
                                                                fcount2 = fcount2 + 1;
                                                            }
                                                        }

                                                        break;
                                                }
                                            }
                                        }

                                        // On a match, the label is shown and the vertex is made
                                        // visible unless it is a pick. Exact entries are then
                                        // blanked and counted in foundcounta, so a name shared by
                                        // several vertices is labelled only for the first.
                                        // Wildcard entries stay active and keep matching later
                                        // vertices.
                                        if (found == 1)
                                        {
                                            GlobalVars.VarsList.vertShowPtName[iClusData] = 1;
                                            if (GlobalVars.VarsList.vertColor[iClusData] != GlobalVars.VarsList.vertPickColor)
                                            { GlobalVars.VarsList.vertColor[iClusData] = GlobalVars.VarsList.vertRegularColor; }

                                            if (!strAry[iUserChoice].Contains("*"))
                                            { strAry[iUserChoice] = ""; foundcounta = foundcounta + 1; }
                                        }
   




                                    }



                                    // END WILDCARD CONSIDERATIONS
                                    if ((strAry[iUserChoice].Contains("*")==true) && (iClusData == GlobalVars.VarsList.vertName.GetUpperBound(0)))
                                    {
                                        // The query spec'd a WILDCARD regardless of found or not, so there is NO POINT keeping it in list
                                        strAry[iUserChoice] = ""; 
                                    }





                                }




                            }



                        }

                        catch
                        {
                            // Need not do anything; but graceful degradation
                            intConvertErrFound = intConvertErrFound + 1;
                        }



                        // display some remining pts for user; but trunc on the size allowed;
                        string remainingpts;
                        remainingpts = "";
                        // Wildcard entries are blanked when the loop reaches the last vertex, so
                        // the non-blank entries left here are exact names that matched nothing.
                        for (int j = 0; j <= (strAry.Length - 1); j++)
                        {
                            if (strAry[j].Trim() != "")
                            {
                                string scratch;
                                scratch = "";
                                scratch = strAry[j].Trim();

                                remainingpts = remainingpts + "," + scratch;
                            }
                        }

                        // The not-found list is cut and its leading comma stripped in the same way
                        // as in the manual points handler.
                        if (remainingpts.Length > 50)
                        { remainingpts = remainingpts.Substring(0, 45) + ".....etc"; }

                        // remove leading comma
                        if (remainingpts.Length > 0)
                        {
                            if (remainingpts.Substring(0, 1) == ",")
                            { remainingpts = remainingpts.TrimStart(','); }
                        }






                        // intConvertErrFound is raised here only when the matching loop threw.
                        // Unfound names alone take the plain result message in the else branch.
                        if (intConvertErrFound > 0)
                        {
                            strMsg = Convert.ToString(intConvertErrFound) + " Warning(s) @  Find user spec'd Point NAMES:\n";
                            strMsg += "\n";
                            strMsg = strMsg + "Found " + Convert.ToString(foundcounta) + " of " + Convert.ToString(strAry.GetLength(0)) + " User Entered Names spec.\n";
                            if (intUserWildcardAsterisk != 0)
                            {
                                strMsg += "User entered * wildcard character for at least one spec;\n";
                                strMsg += "duplicate Finds may exist.\n";
                            }

                            if ((foundcounta < strAry.GetLength(0)) && (remainingpts.Trim() != ""))
                            {
                                strMsg += "Not Found Names:  \n";
                                strMsg = strMsg + remainingpts + "\n";

                            }
                            strMsg += "\n";
                            strMsg += "info / suggestions:\n";
                            strMsg += "       _Your point NAMES should match data base, else No Find;\n";
                            
                            strMsg += "       _Check your syntax; Proper input exs:  A1, B2, P* ;\n";
                            strMsg += "       _Use wildcard asterisk * to query for data similarities;\n";
                            strMsg += "       _Try the [pick from List] option.\n";
                            strMsg += "\n";
                            if (foundcounta > 0 & foundcounta < strAry.GetLength(0))
                            { strMsg += "Display of Non-Problem Points will now be attempted.\n"; }
                            else

                            { strMsg += "Display of All Point PIXELS will now be attempted.\n"; }


                            System.Windows.Forms.DialogResult dlg;
                            dlg = MessageBox.Show(strMsg, "Show Points NAMES via User Manual Input; Problem:", MessageBoxButtons.OK);

                            // Nothing was found, so every vertex that is not a pick is made
                            // visible; name labels stay as the matching left them.
                            if (foundcounta == 0 && dlg == DialogResult.OK)
                            {
                                // give em something
                                Cursor.Current = Cursors.WaitCursor;
                                for (int i = 0; i <= GlobalVars.VarsList.vertName.GetUpperBound(0); i++)
                                {
                                    if (GlobalVars.VarsList.vertColor[i] != GlobalVars.VarsList.vertPickColor)
                                    { GlobalVars.VarsList.vertColor[i] = GlobalVars.VarsList.vertRegularColor; }
                                }
                                Cursor.Current = Cursors.Default;
                            }
                        }
                        else
                        {
                            //no problem found with USER query
                            string strMsg2 = "Found " + Convert.ToString(foundcounta + fcount2) + " point(s).\n";
                            // The reported total adds exact finds and wildcard hits; for example,
                            // P1 found once plus "Q*" matching 4 vertices gives 5.
                            if (fcount2 > 0)
                            {
                                strMsg2 += "duplicate Finds may exist as result of combination w/ asterisk * spec.";
                            }
                            if (remainingpts.Trim() != "")
                            { strMsg2 += "\nNot Found Names:  \n" + remainingpts + "\n"; }

                            MessageBox.Show(strMsg2, "ShowNameManual:", MessageBoxButtons.OK);
                        }
                    }


                
            
                
                else
                {
                    // This branch is reached only when the input held nothing but commas and
                    // spaces, since a bare "*" entry survives the blank removal.
                    MessageBox.Show("NO Point NAMES could be extracted from your input;\n"
                     + "\n"
                     + "Suggestions:\n"
                     + "       _Use [pick from List] option.\n"
                     + "       _Separate each of your Names with a comma; ex:  P1, P2, P3\n"
                     + "\n"
                     + "Procedure Terminated.\n", "Show Points NAMES via User Manual Input:");

                }


            Cursor.Current = Cursors.Default;
            BumpViewerScreen();
            GlobalVars.VarsList.ConstantRender = 1;
            // The status label is overwritten rather than appended, replacing whatever the
            // branches above wrote to it.
            lblInfo2.Text = "Show Point NAMES and display;\nManual Entry;\nProcedure ended.";
        }

    }
}
