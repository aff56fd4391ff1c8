/*
 * Handles a group of Form1 viewer actions that read and write the shared state in
 * GlobalVars.VarsList: listing picked points in a dialog, resetting the per-vertex, vector and
 * line arrays, hiding unpicked points, and turning the scene to axis-aligned or flipped views.
 * Each view change gets a matrix from Analysis, multiplies it into mAccumulator, sets
 * ConstantRender and calls rotateScene; the menu handlers then store the view with
 * RememberPresentView. The view file path is derived from the points file path through
 * GetFilespecPIC and then GetViewFilespec. WriteViewFile saves the file name, centre, offset,
 * radius and matrix, and ReadViewFile reads them back only for a matching file name. An Escape
 * press sets a shared flag that long loops poll through Application.DoEvents so they can stop
 * early, and window sizes and positions are written to a fixed file beside the executable.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System.IO;
using System.Diagnostics;
using System.Reflection;

using GlobalVars;
using Analysis;
using ViewerScreen;
 
namespace Viewer3Dcontrol
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        //-----------------------------
        //---------------------------------------------------END OF DECLARATIONS;
        //#############################################################################

        //#############################################################################
        private void PickedPoints_ListingAndProperties()
    {
        // Builds a text table of the named picked points from the parallel pPickedPoints lists and
        // shows it in a modal frmPickBox. Blank names are skipped, so the table can be shorter
        // than the lists. The first two rows also carry distances from the first listed point;
        // later rows carry coordinates only.
        lblInfo2.Text = "";

        //-------------------Add Enhancement For text listing of picked Items!!!
        frmPickBox test = new frmPickBox();

        // Cursor.Current is switched between wait and default around each busy stretch of this
        // method.
        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
        // The count comes from the name list, and the X, Y and Z lists are read at the same
        // indices, so all four lists must stay the same length.
        int aTotalNumberRecords = GlobalVars.VarsList.pPickedPointsName.Count;
        if (aTotalNumberRecords < 1)
        {//no data
            System.Windows.Forms.MessageBox.Show("0 Picked points Found", "Viewer3D; List [P] [G] Picked Points:");
            return;
        }

        // Each array is sized for every record, but only the first aCount slots get filled.
        string[] aPt = new string[aTotalNumberRecords];
        string[] aXn = new string[aTotalNumberRecords];
        string[] aYn = new string[aTotalNumberRecords];
        string[] aZn = new string[aTotalNumberRecords];

        //-----------------------populate aPT, etc. from data
        int aCount = 0;
        for (int i1 = 0; i1 <= aTotalNumberRecords - 1; i1++)
        {
            // Records with an empty name are dropped and the rest are packed to the front; for
            // names "A", "", "C", aCount ends at 2 with "C" in slot 1.
            if (GlobalVars.VarsList.pPickedPointsName[i1] != "")
            {
                aCount = aCount + 1;
                aPt[aCount - 1] = GlobalVars.VarsList.pPickedPointsName[i1].ToString().Trim();
                aXn[aCount - 1] = GlobalVars.VarsList.pPickedPointsX[i1].ToString();
                aYn[aCount - 1] = GlobalVars.VarsList.pPickedPointsY[i1].ToString();
                aZn[aCount - 1] = GlobalVars.VarsList.pPickedPointsZ[i1].ToString();
            }
        }

        //-----------------------readjust array size to input data size
        Array.Resize<String>(ref aPt, aCount);
        // From here the record count is the number of named points. Only aPt is shrunk, but the
        // loops below read aXn, aYn and aZn only up to this count, so their unused tail slots are
        // never touched.
        aTotalNumberRecords = aPt.GetLength(0);

        //-----------------------Save selected Picked Points; to seed listbox
        System.Windows.Forms.Cursor.Current = Cursors.Default;
        test.lblPrompt.Text = "StandBy .... populating:";
        test.PickedListBoxRecord = new string[] { };
        // There is one extra slot because slot 0 holds the column header, so point i1 is written
        // at slot i1 + 1.
        test.ListBoxRecord = new String[aTotalNumberRecords + 1];

        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
        test.listBox1.BeginUpdate();
        test.ListBoxRecord[0] = "Item#, PtName, Xn, Yn, Zn,    PDist, XDist, YDist, ZDist";
        double aX0 = System.Convert.ToDouble(aXn[0]);
        double aY0 = System.Convert.ToDouble(aYn[0]);
        double aZ0 = System.Convert.ToDouble(aZn[0]);
        //-----Load points into listbox
        double aDx = 0;
        double aDy = 0;
        double aDz = 0;
        double aDr = 0;
        // The axis labels come from the command line settings and prefix each value, so an axis
        // name of " x " gives text like "X=1.5".
        string aAxisName1 = GlobalVars.VarsList.strCommandLineAxis1Name.Trim().ToUpper();
        string aAxisName2 = GlobalVars.VarsList.strCommandLineAxis2Name.Trim().ToUpper();
        string aAxisName3 = GlobalVars.VarsList.strCommandLineAxis3Name.Trim().ToUpper();
        int aPntCount = 0;
        for (int i1 = 0; i1 <= aTotalNumberRecords - 1; i1++)
        {
            aPntCount = aPntCount + 1;
            // Only rows 0 and 1 get distance columns, and row 0 compares the first point with
            // itself, so it shows zeros. PD is sqrt(dx²+dy²+dz²) with each delta taken as
            // reference minus point; for reference (0,0,0) and point (3,4,0), PD is 5 and the
            // deltas are -3, -4 and 0.
            if (i1 <= 1)
            {
                aDr = Math.Sqrt(Math.Pow(aX0 - System.Convert.ToDouble(aXn[i1]), 2) + Math.Pow(aY0 - System.Convert.ToDouble(aYn[i1]), 2) + Math.Pow(aZ0 - System.Convert.ToDouble(aZn[i1]), 2));
                aDx = aX0 - System.Convert.ToDouble(aXn[i1]);
                aDy = aY0 - System.Convert.ToDouble(aYn[i1]);
                aDz = aZ0 - System.Convert.ToDouble(aZn[i1]);
                // Only the Z text shown is multiplied by aLhRhValue; X and Y are printed as
                // stored, and the distances use the unscaled Z.
                test.ListBoxRecord[i1 + 1] = System.Convert.ToString(aPntCount) + ",  " + aPt[i1] + ",      " + aAxisName1 + "=" + aXn[i1] + ", " + aAxisName2 + "=" + aYn[i1] + ", " + aAxisName3 + "=" + (System.Convert.ToDouble(aZn[i1]) * VarsList.aLhRhValue).ToString() + ",      PD=" + aDr.ToString() + ", " + aAxisName1 + "D=" + aDx.ToString() + ", " + aAxisName2 + "D=" + aDy.ToString() + ", " + aAxisName3 + "D=" + aDz.ToString();
            }
            else
            {
                test.ListBoxRecord[i1 + 1] = System.Convert.ToString(aPntCount) + ",  " + aPt[i1] + ",      " + aAxisName1 + "=" + aXn[i1] + ", " + aAxisName2 + "=" + aYn[i1] + ", " + aAxisName3 + "=" + (System.Convert.ToDouble(aZn[i1]) * VarsList.aLhRhValue).ToString();
            }
        }
        // The rows are written into ListBoxRecord rather than added to listBox1's items inside the
        // BeginUpdate/EndUpdate pair.
        test.listBox1.EndUpdate();
        System.Windows.Forms.Cursor.Current = Cursors.Default;
        //-----display prompt heading;by num records
        if (aTotalNumberRecords > 1)
        {
            // The heading wording depends on the count: several points, none (every name was
            // blank), or exactly one.
            test.lblPrompt.Text = System.Convert.ToString(aTotalNumberRecords) + " PICKED [P] [G] Points shown, in present order:\n";
        }
        else if (aTotalNumberRecords <= 0) 
        {
            test.lblPrompt.Text = System.Convert.ToString(aTotalNumberRecords) + " PICKED [P] [G] Points found:\n";
        }
        else
        {
             test.lblPrompt.Text = System.Convert.ToString(aTotalNumberRecords) + " PICKED [P] [G] Points shown:\n";
        }
        
        // ShowDialog blocks until the dialog closes, and a form shown modally is not disposed on
        // close, so Dispose is called here.
        test.ShowDialog(this);
        test.Dispose();
        lblInfo2.Text = "Text Listing of user [P] [G] Picked points;\nProcedure Complete.";
        //-------------------Add Enhancement For text listing of picked Items!!!
    }
        private void lblInfo2_Click(object sender, EventArgs e)
        {
            //blank at the present
        }
        /// <summary>
        /// Resets the shared per-vertex, vector and line arrays in VarsList to aTotNumberRecords
        /// entries. A count of zero is treated as a default load: three placeholder vertices on the
        /// unit axes are filled in and the vector and line arrays are emptied.
        /// </summary>
        private void InitializeVariables(long aTotNumberRecords)
        {
            //-------------------------------Set Vertice Decimal Places
            GlobalVars.VarsList.intVectorDecimalPlcs = 3;
            bool xVirginLoad = true;
            // Zero selects the default set: a handedness factor of 1, three entries, and
            // xVirginLoad false so the placeholder block at the end runs.
            if (aTotNumberRecords == 0)
            {
                GlobalVars.VarsList.aLhRhValue = 1;
                aTotNumberRecords = 3;
                xVirginLoad = false;
            }

            //-------Vertices
            //-------------name
            Array.Resize<String>(ref GlobalVars.VarsList.vertName, System.Convert.ToInt32(aTotNumberRecords));
            // Array.Resize keeps existing entries up to the new length, so each vertex array is
            // overwritten entry by entry to clear values left from an earlier load.
            for (long i1 = 0; i1 <= (aTotNumberRecords - 1); i1++)
            {
                GlobalVars.VarsList.vertName.SetValue("", (int)i1);
            }
            //-------------coordinates
            Array.Resize<Vector3d>(ref GlobalVars.VarsList.vertCoord, System.Convert.ToInt32(aTotNumberRecords));
            Vector3d xTempCoordVal = new Vector3d(0, 0, 0);
            for (long i1 = 0; i1 <= (aTotNumberRecords - 1); i1++)
            {
                GlobalVars.VarsList.vertCoord.SetValue(xTempCoordVal, (int)i1);
            }
            //-------------color
            Array.Resize<Color>(ref GlobalVars.VarsList.vertColor, System.Convert.ToInt32(aTotNumberRecords));
            // Vertex colors, color1 and name colors all start as the viewer control's background
            // color.
            Color xTempColor = theFrmScreen.glControl0.BackColor;
            for (long i1 = 0; i1 <= (aTotNumberRecords - 1); i1++)
            {
                GlobalVars.VarsList.vertColor.SetValue(xTempColor, (int)i1);
            }
            //-------------color1
            Array.Resize<Color>(ref GlobalVars.VarsList.vertColor1, System.Convert.ToInt32(aTotNumberRecords));
            Color xTempColor1 = theFrmScreen.glControl0.BackColor;
            for (long i1 = 0; i1 <= (aTotNumberRecords - 1); i1++)
            {
                GlobalVars.VarsList.vertColor1.SetValue(xTempColor1, (int)i1);
            }
            //-------------show pt name
            Array.Resize<byte>(ref GlobalVars.VarsList.vertShowPtName, System.Convert.ToInt32(aTotNumberRecords));
            // 0 hides a point's name and 1 shows it.
            byte xTempShow = 0; //(show name)1;(hide name)0;
            for (long i1 = 0; i1 <= (aTotNumberRecords - 1); i1++)
            {
                GlobalVars.VarsList.vertShowPtName.SetValue(xTempShow, (int)i1);
            }
            //-------------name color
            Array.Resize<Color>(ref GlobalVars.VarsList.vertNameColor, System.Convert.ToInt32(aTotNumberRecords));
            Color xTempColor2 = theFrmScreen.glControl0.BackColor;
            for (long i1 = 0; i1 <= (aTotNumberRecords - 1); i1++)
            {
                GlobalVars.VarsList.vertNameColor.SetValue(xTempColor2, (int)i1);
            }
            //-------------Origin Icon Size
            GlobalVars.VarsList.OriginIconSize = 0.3;
            //-------Vectors
            //-------------show vector;numbered arrow
            // Resizing to zero first discards the old contents, so the next resize yields
            // all-default entries: zero vectors, zero magnitudes and Color.Empty.
            Array.Resize<int>(ref GlobalVars.VarsList.intVectShow, 0);
            Array.Resize<int>(ref GlobalVars.VarsList.intVectShow, System.Convert.ToInt32(aTotNumberRecords));
            //-------------base coordinate
            Array.Resize<Vector3d>(ref GlobalVars.VarsList.vectCoordBase, 0);
            Array.Resize<Vector3d>(ref GlobalVars.VarsList.vectCoordBase, System.Convert.ToInt32(aTotNumberRecords));
            //-------------head coordinate
            Array.Resize<Vector3d>(ref GlobalVars.VarsList.vectCoordHead, 0);
            Array.Resize<Vector3d>(ref GlobalVars.VarsList.vectCoordHead, System.Convert.ToInt32(aTotNumberRecords));
            //-------------magnitude
            Array.Resize<double>(ref GlobalVars.VarsList.vectMagnitude, 0);
            Array.Resize<double>(ref GlobalVars.VarsList.vectMagnitude, System.Convert.ToInt32(aTotNumberRecords));
            // The longest-magnitude value is reset together with the magnitudes so no value from
            // an earlier load is carried over.
            GlobalVars.VarsList.vectMagnitudeMax = 0;
            //-------------color
            Array.Resize<Color>(ref GlobalVars.VarsList.vectColor, 0);
            Array.Resize<Color>(ref GlobalVars.VarsList.vectColor, System.Convert.ToInt32(aTotNumberRecords));
            //-------Lines
            //-------------lineCoord1
            Array.Resize<Vector3d>(ref GlobalVars.VarsList.lineCoord1, 0);
            Array.Resize<Vector3d>(ref GlobalVars.VarsList.lineCoord1, System.Convert.ToInt32(aTotNumberRecords));
            //-------------lineCoord2;destination
            Array.Resize<Vector3d>(ref GlobalVars.VarsList.lineCoord2, 0);
            Array.Resize<Vector3d>(ref GlobalVars.VarsList.lineCoord2, System.Convert.ToInt32(aTotNumberRecords));
            //-------------color
            Array.Resize<Color>(ref GlobalVars.VarsList.lineColor, 0);
            Array.Resize<Color>(ref GlobalVars.VarsList.lineColor, System.Convert.ToInt32(aTotNumberRecords));
            // The placeholder points are (1,0,0), (0,1,0) and (0,0,1), named Dummy1 to Dummy3, all
            // in vertRegularColor and with their names shown.
            if (xVirginLoad == false)
            {
                //put some default data pts in;for quick fire Cert. pgs3DC,v, F2;IORoutine
                GlobalVars.VarsList.aLhRhValue = 1;
                aTotNumberRecords = 3;
                //----------------------clear display; & Clear other buffers;
                GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
                theFrmScreen.glControl0.SwapBuffers();
                // The total is set to 3 to match the three entries filled in below.
                GlobalVars.VarsList.intTotalNoPts = System.Convert.ToInt32(aTotNumberRecords);
                GlobalVars.VarsList.vertName[0] = "Dummy1";//name
                GlobalVars.VarsList.vertName[1] = "Dummy2";
                GlobalVars.VarsList.vertName[2] = "Dummy3";
                // Vector3d is a struct, so these field assignments change the array elements in
                // place.
                GlobalVars.VarsList.vertCoord[0].X = 1;//coordinate
                GlobalVars.VarsList.vertCoord[1].X = 0;
                GlobalVars.VarsList.vertCoord[2].X = 0;
                GlobalVars.VarsList.vertCoord[0].Y = 0;
                GlobalVars.VarsList.vertCoord[1].Y = 1;
                GlobalVars.VarsList.vertCoord[2].Y = 0;
                GlobalVars.VarsList.vertCoord[0].Z = 0;
                GlobalVars.VarsList.vertCoord[1].Z = 0;
                GlobalVars.VarsList.vertCoord[2].Z = 1;
                GlobalVars.VarsList.vertColor[0] = GlobalVars.VarsList.vertRegularColor;//color
                GlobalVars.VarsList.vertColor[1] = GlobalVars.VarsList.vertRegularColor;
                GlobalVars.VarsList.vertColor[2] = GlobalVars.VarsList.vertRegularColor;
                GlobalVars.VarsList.vertColor1[0] = GlobalVars.VarsList.vertRegularColor;//color1
                GlobalVars.VarsList.vertColor1[1] = GlobalVars.VarsList.vertRegularColor;
                GlobalVars.VarsList.vertColor1[2] = GlobalVars.VarsList.vertRegularColor;
                GlobalVars.VarsList.vertShowPtName[0] = 1;// =1; to allow shelving attained;
                GlobalVars.VarsList.vertShowPtName[1] = 1; //{show name)1, {hide name)0;
                GlobalVars.VarsList.vertShowPtName[2] = 1;
                GlobalVars.VarsList.vertNameColor[0] = GlobalVars.VarsList.vertRegularColor;//color2
                GlobalVars.VarsList.vertNameColor[1] = GlobalVars.VarsList.vertRegularColor;
                GlobalVars.VarsList.vertNameColor[2] = GlobalVars.VarsList.vertRegularColor;
                // The vector and line arrays sized to 3 above are replaced by empty arrays, so the
                // default load holds points only.
                GlobalVars.VarsList.intVectShow = new int[] { }; //vectShow
                GlobalVars.VarsList.vectColor = new Color[] { };//vectColor
                GlobalVars.VarsList.vectCoordBase = new Vector3d[] { };//vectCoordBase
                GlobalVars.VarsList.vectCoordHead = new Vector3d[] { };//vectCoordHead
                GlobalVars.VarsList.vectLScale = 0;//vectLScale
                GlobalVars.VarsList.vectMagnitude = new double[] { };//vectMagnitude
                GlobalVars.VarsList.vectMagnitudeMax = 0; //vectMagnitudeLongest; is long arrow for this set;
                GlobalVars.VarsList.lineCoord1 = new Vector3d[] { };
                GlobalVars.VarsList.lineCoord2 = new Vector3d[] { };
                GlobalVars.VarsList.lineColor = new Color[] { };
            }
        }

        /// <summary>
        /// Escape sets the shared aPressedKey flag to "ESC"; any other key clears a pending "ESC".
        /// Loops such as showPickPointsAtViewer poll this flag between DoEvents calls and clear it
        /// once they have acted on it.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            //----------------do not setup cancel;find cause
            if (e.KeyCode == Keys.Escape)
            { GlobalVars.VarsList.aPressedKey = "ESC"; }
            else if (GlobalVars.VarsList.aPressedKey == "ESC")
            {
                GlobalVars.VarsList.aPressedKey = "";
            }
        }
        /// <summary>
        /// Builds the PIC file path from the incoming points file. With none set, it is the running
        /// executable's full path plus ".PIC", for example "C:\app\Viewer3D.exe.PIC".
        /// </summary>
        public void GetFilespecPIC(out string aPicFileSpec)
        {
            // pic filespec;=original computer po filespec, + PIC, 
            if (GlobalVars.VarsList.strInComingPointsFile == null || GlobalVars.VarsList.strInComingPointsFile.Trim() == "")
            {
                //build a default filename after the main exe filename;
                aPicFileSpec = Process.GetCurrentProcess().MainModule.FileName;//gets drive:\fpath\exefilename.exe
                aPicFileSpec = aPicFileSpec + ".PIC";
                return;
            }
            //got commandline;
            if (GlobalVars.VarsList.strCommandLineFileSpec.Trim().Length > 1)
            {
                aPicFileSpec = GlobalVars.VarsList.strInComingPointsFile.Trim() + ".PIC";
                return;
            }
            else
            { aPicFileSpec = GlobalVars.VarsList.strInComingPointsFile.Trim() + ".PIC"; }
        }
        /// <summary>
        /// Shows the application path, product version and license file location, and copies the
        /// path to the clipboard when that works.
        /// </summary>
        private void HelpAbout_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string xFilePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string xMsg;
            int xClipboardSet = 0;
            // Clipboard.SetText can throw, for example when the clipboard is held elsewhere; the
            // failure is swallowed and only suppresses the note at the end of the message.
            try
            {
                Clipboard.SetText(xFilePath);
                xClipboardSet = 1;
            }
            catch
            {
                xClipboardSet = 0;
                //---------clipboard error ... bad.
            }
            xMsg = "This Application:   Viewer3D\n";
            xMsg = xMsg + "\n";
            xMsg = xMsg + "path:\n";
            xMsg = xMsg + xFilePath + "\n";
            xMsg = xMsg + "\n";
            xMsg = xMsg + "version:\n";
            xMsg = xMsg + Application.ProductVersion + "\n";
            xMsg = xMsg + "\n";
            xMsg = xMsg + "End User License Agreement (EULA):\n";
            // Only the license file path is shown; the file is neither opened nor checked for
            // existence.
            xMsg = xMsg + Application.StartupPath.ToString() + "\\UserEULAview.pdf\n";
            xMsg = xMsg + "\n";
            xMsg = xMsg + "(C) 2012-2017, Contoso Metrology LLC, All Rights Reserved.\n";
            xMsg = xMsg + "\n";
            xMsg = xMsg + "this application is a development version.\n";
            xMsg = xMsg + "this application version may be limited.\n";
            xMsg = xMsg + "\n";
            xMsg = xMsg + "Contact your Viewer3D supplier for requests or additional information.\n";
            xMsg = xMsg + "\n";
            // The clipboard note is added only when SetText returned without throwing.
            if (xClipboardSet == 1)
            {
                xMsg = xMsg + "       {note: application file Path has been sent to your clipboard}";
            }
            MessageBox.Show(xMsg, "Viewer3D [Help]:");
        }
        /// <summary>
        /// Turns the scene to the plan view chosen by aPlanLook. CalcPlanViews gets the current
        /// accumulated matrix, the LookAt point and the control size, and returns the new rotation
        /// in aModelView.
        /// </summary>
        private void lookDownAxisX_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int aWidthIn = theFrmScreen.glControl0.Width;
            int aHeightIn = theFrmScreen.glControl0.Height;
            //------------------------PlanAxis1
            int aPlanLook = 1;//1=Axis3, 2=Axis2, 3=Axis1
            Matrix4d aModelView;
            aModelView = new Matrix4d();
            new Analysis.Analysis().CalcPlanViews(aPlanLook, mAccumulator, LookAt, aWidthIn, aHeightIn, out aModelView);
            // Matrix products do not commute, so the new rotation has to stay the left operand for
            // the result to match the other view handlers in this file.
            mAccumulator = aModelView * mAccumulator; //intent = leftMult: new model=new rot * existent;
            lblInfo2.Text = "Look Down Axis1;\nProcedure Complete:";
            //-------------------------------------render
            GlobalVars.VarsList.ConstantRender = 1; //initiate to allow race cond mvg code change;
            rotateScene();
            //--------------add new view to palette
            // The view reached here is added to the view palette.
            RememberPresentView(true);
        }
        /// <summary>
        /// Same steps as the Axis X handler, with aPlanLook 2.
        /// </summary>
        private void lookDownAxisY_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int aWidthIn = theFrmScreen.glControl0.Width;
            int aHeightIn = theFrmScreen.glControl0.Height;
            //------------------------PlanAxis2
            int aPlanLook = 2; //1=Axis3, 2=Axis2, 3=Axis1
            Matrix4d aModelView;
            aModelView = new Matrix4d();
            new Analysis.Analysis().CalcPlanViews(aPlanLook, mAccumulator, LookAt, aWidthIn, aHeightIn, out aModelView);
            mAccumulator = aModelView * mAccumulator; //intent = leftMult: new model=new rot * existent;
            lblInfo2.Text = "Look Down Axis2;\nProcedure Complete:";
            //-------------------------------------render
            GlobalVars.VarsList.ConstantRender = 1; //initiate to allow race cond mvg code change;
            rotateScene();
            //--------------add new view to palette
            RememberPresentView(true);
        }
        /// <summary>
        /// Same steps as the Axis X handler, with aPlanLook 3.
        /// </summary>
        private void lookDownAxisZ_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int aWidthIn = theFrmScreen.glControl0.Width;
            int aHeightIn = theFrmScreen.glControl0.Height;
            //------------------------PlanAxis3
            int aPlanLook = 3;//1=Axis3, 2=Axis2, 3=Axis1
            Matrix4d aModelView;
            aModelView = new Matrix4d();
            new Analysis.Analysis().CalcPlanViews(aPlanLook, mAccumulator, LookAt, aWidthIn, aHeightIn, out aModelView);
            mAccumulator = aModelView * mAccumulator; //intent = leftMult: new model=new rot * existent;
            lblInfo2.Text = "Look Down Axis3;\nProcedure Complete:";
            //-------------------------------------render
            GlobalVars.VarsList.ConstantRender = 1; //initiate to allow race cond mvg code change;
            rotateScene();
            //--------------add new view to palette
            RememberPresentView(true);
        }
        private void flip_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //skip
        }
        /// <summary>
        /// Flips the view about the screen horizontal by passing "H" to CalcFlipView together with
        /// the current centre point and LhRhFactor. The result is combined into mAccumulator and
        /// rendered as in the plan view handlers.
        /// </summary>
        private void FliparoundHorizontal_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //------------------flip around horizontal- about x-axis Rotation
            Vector3d aCenterPoint = ACenterPoint;
            int aWidthIn = theFrmScreen.glControl0.Width;
            int aHeightIn = theFrmScreen.glControl0.Height;
            string aHorV = "H";//H=Horiz (x-axis horiz), V=Vert (x-axis vert);//outgoing variable;
            Matrix4d aModelView;
            aModelView = new Matrix4d();
            new Analysis.Analysis().CalcFlipView(aCenterPoint, mAccumulator, LookAt, aWidthIn, aHeightIn, LhRhFactor, aHorV, out aModelView);
            mAccumulator = aModelView * mAccumulator; //intent = leftMult: new model=new rot * existent;
            lblInfo2.Text = "Flip around Horizontal;\nProcedure Complete:";
            //-------------------------------------render
            GlobalVars.VarsList.ConstantRender = 1; //initiate to allow race cond mvg code change;
            rotateScene();
            //--------------add new view to palette
            RememberPresentView(true);
        }
        /// <summary>
        /// Same steps as the horizontal flip, with "V" passed to CalcFlipView.
        /// </summary>
        private void FliparoundVertical_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //-----------------------flip around vertical axis - about y-axis Rotation 
            Vector3d aCenterPoint = ACenterPoint;
            int aWidthIn = theFrmScreen.glControl0.Width;
            int aHeightIn = theFrmScreen.glControl0.Height;
            string aHorV = "V";//H=Horiz (x-axis horiz), V=Vert (x-axis vert);//outgoing variable;
            Matrix4d aModelView;
            aModelView = new Matrix4d();
            new Analysis.Analysis().CalcFlipView(aCenterPoint, mAccumulator, LookAt, aWidthIn, aHeightIn, LhRhFactor, aHorV, out aModelView);
            mAccumulator = aModelView * mAccumulator; //intent = leftMult: new model=new rot * existent;
            lblInfo2.Text = "Flip around Vertical;\nProcedure Complete:";
            //-------------------------------------render
            GlobalVars.VarsList.ConstantRender = 1; //initiate to allow race cond mvg code change;
            rotateScene();
            //--------------add new view to palette
            RememberPresentView(true);
        }
        /// <summary>
        /// Hides every vertex whose color is not vertPickColor by setting it to vertClearColor and
        /// its name flag to 0, and counts the vertices left showing. A vertex counts as picked by
        /// its color alone.
        /// </summary>
        private void showPickPointsAtViewer()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor; //------------busy cursor;
            int aCancelFlag = 0;
            // The count comes from vertName's upper bound, so vertColor and vertShowPtName must be
            // at least as long.
            int aTotalNoPts = GlobalVars.VarsList.vertName.GetUpperBound(0) + 1;
            int aTotalNoPtsIsPick = 0;
            for (int i1 = 0; i1 <= aTotalNoPts - 1; i1++)
            {
                //----------cancel feature -just before updateing screen labels....
                lblInfo2.Text = "Collecting Picked Points:" + "   " + ((i1 * 100) / aTotalNoPts).ToString("###") + "% complete";
                // DoEvents lets the label repaint and lets Form1_KeyDown run, so an Escape press
                // can be seen by the check that follows.
                Application.DoEvents();
                if (GlobalVars.VarsList.aPressedKey == "ESC")
                {
                    // The flag is cleared so the same press does not cancel a later operation.
                    GlobalVars.VarsList.aPressedKey = "";
                    //----post msg-----------------
                    MessageBox.Show("User has elected to TERMINATE Only Showing Picked Points @ Viewer;\n"
                                    + "Procedure will now be Terminated.\n"
                                    + "\n"
                                    + "Shown Data not qualified;\n"
                                    + "Suggestion:  ReSet/Select to show All Points.\n");
                    // Vertices before the break are already hidden and the rest are left
                    // unchanged, which is why the message says the shown data is not qualified.
                    aCancelFlag = 1;
                    lblInfo2.Text = lblInfo2.Text + "\nShow Only user Picked points @ Viewer;" + "\n" + "Procedure pre-Terminated by User.";
                    break;
                }
                //--------------
                if (GlobalVars.VarsList.vertColor[i1] == GlobalVars.VarsList.vertPickColor)
                {
                    aTotalNoPtsIsPick = aTotalNoPtsIsPick + 1;
                }
                else
                {
                    GlobalVars.VarsList.vertColor[i1] = GlobalVars.VarsList.vertClearColor;
                    GlobalVars.VarsList.vertShowPtName[i1] = 0;
                }
            }
            if (aCancelFlag == 1)
            {
                lblInfo2.Text = "Only Show Picked Points @ Viewer:" + "\n" + "Procedure Pre-Terminated by User.";
            }
            else
            {
                lblInfo2.Text = "Only Show Picked Points @ Viewer:" + "\n" + "Procedure Complete:" + "\n" + "Total Points to Show= " + aTotalNoPtsIsPick.ToString();
            }
            Application.DoEvents();
            System.Windows.Forms.Cursor.Current = Cursors.Default; //------------busy cursor;
            // This line is appended in both the cancelled and the completed case.
            lblInfo2.Text = lblInfo2.Text + "\nShow Only user Picked points @ Viewer;" + "\n" + "Procedure Completed.";
            //-------------------------------------render
            GlobalVars.VarsList.ConstantRender = 1; //initiate to allow race cond mvg code change;
            rotateScene();
        }
        /// <summary>
        /// When this form is entered, the viewer's hover label is hidden and BumpViewerScreen is
        /// called.
        /// </summary>
        private void Form1_Enter(object sender, EventArgs e)
        {
            theFrmScreen.lblViewerHover.Visible = false;
            BumpViewerScreen();
            Application.DoEvents();
        }
        private void Form1_Click(object sender, EventArgs e)
        {
            //this bump sets next control to properly accept focus; for pasting string into textbox; should not be necessary;
            BumpViewerScreen();
        }
        /// <summary>
        /// Opens the origin icon size form as an owned, non-modal form while this form is disabled.
        /// Show returns at once, so the status label is set before any size is chosen.
        /// </summary>
        private void originICONToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            Form aForm2 = new Viewer3D.frmOriginIconSize();
            AddOwnedForm(aForm2);
            aForm2.Show();
            lblInfo2.Text = "Origin ICON size modified;\nProcedure Complete.";
        }
        /// <summary>
        /// Derives the view file path from the PIC path: a trailing ".PIC" is replaced by ".LV3D",
        /// so "D:\jobs\part.txt.PIC" gives "D:\jobs\part.txt.LV3D".
        /// </summary>
        private void GetViewFilespec(out string ViewFilespec)
        {
            //-------Need to know where this exe ia ... get commandline?	
            string aPicFileSpec = "";
            GetFilespecPIC(out aPicFileSpec);
            // Trim and ToUpper let the check accept ".pic" in any case and trailing spaces.
            if (aPicFileSpec.Trim().ToUpper().EndsWith(".PIC"))
            {
                // Four characters are cut because ".PIC" is four long.
                string TempStr = aPicFileSpec.Trim().Remove(aPicFileSpec.Trim().Length - 4);
                ViewFilespec = TempStr + ".LV3D";
            }
            else
            {
                // Cuts the last twelve characters, the length of "Viewer3D.exe", from the assembly
                // path and adds "LastView.LV3D". This yields the executable's directory only when
                // the assembly file name is exactly that long.
                string aFilePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                string ExeStr = "Viewer3D.exe";
                int ExeStrStart = aFilePath.Length - ExeStr.Length;
                string FilePathMinusExe = aFilePath.Remove(ExeStrStart);
                ViewFilespec = FilePathMinusExe + "LastView.LV3D";
            }
        }
        //###############################################writing and reading views
        private void ReadViewFile(string aPICFileSpecIn, out int aViewProblem, out string aPicFileSpecOfView, out Vector3d aLastCentroid, out float aLastCentroidOffset, out float aLastSphereR, out Matrix4d a_mAccumulator)
        {
            //viewing items are typically written with the PIC file;
            string aLVFileSpec = "";
            // Reads the saved view for aPICFileSpecIn from the file named by GetViewFilespec.
            // aViewProblem is 0 on success and 1 when the file is missing, no name matches, a line
            // has the wrong field count, or a read or conversion throws. All outputs get defaults
            // first, so they are assigned on every return path.
            GetViewFilespec(out aLVFileSpec);
            aViewProblem = 0;
            aPicFileSpecOfView = "";
            aLastCentroid = new Vector3d();
            aLastCentroidOffset = 0F;
            aLastSphereR = 0F;
            a_mAccumulator = new Matrix4d();
            // A missing file returns before anything is opened, with aViewProblem 1 and zeroed
            // outputs.
            if (File.Exists(aLVFileSpec) == false)
            {
                aViewProblem = 1;
                return;
            }
            // The file is opened outside the try, so an open failure reaches the caller. After the
            // open succeeds, the catch swallows every error, so the single Close at the end always
            // runs.
            StreamReader aOpenFile = File.OpenText(aLVFileSpec);
            try
            {
                //-------------------------file passed into command line is first line of file;
                if (File.Exists(aLVFileSpec))
                {
                    string aPicFileSpecIn = "";
                    aPicFileSpecIn = aPICFileSpecIn; //this is what came in on the command line; this must match name found in view file;
                    // Each line is tried as a file name. A matching line is followed by seven more
                    // lines: centre, centre offset, sphere radius and four matrix rows. Lines that
                    // do not match are skipped one at a time, each tried as a name.
                    while (aOpenFile.EndOfStream == false)
                    {
                        //-----------------------------read file name
                        FileInfo xFileNameFound = new FileInfo(aOpenFile.ReadLine());
                        string xFileNameActual = xFileNameFound.Name;
                        //-----------------------------read file name;cmdln passed;
                        FileInfo xFileNameIn = new FileInfo(aPicFileSpecIn);
                        string xFileNameActualIn = xFileNameIn.Name;
                        // The comparison ignores case and surrounding spaces.
                        if (xFileNameActual.Trim().ToUpper() == xFileNameActualIn.Trim().ToUpper())
                        {
                            //-------------------------------processing problems;then clear show list;ignore.
                            aPicFileSpecOfView = xFileNameActual.Trim();
                            //Read Lookat;
                            string aTempStrEx = aOpenFile.ReadLine();
                            string[] aTempStr1ArrayEx = new string[] { };
                            // The centre is three comma-separated values, as WriteViewFile writes
                            // it after stripping parentheses; any other field count sets
                            // aViewProblem, but reading continues.
                            aTempStr1ArrayEx = aTempStrEx.Split(',');
                            if (aTempStr1ArrayEx.GetLength(0) == 3)
                            {
                                aLastCentroid.X = Convert.ToDouble(aTempStr1ArrayEx[0]);
                                aLastCentroid.Y = Convert.ToDouble(aTempStr1ArrayEx[1]);
                                aLastCentroid.Z = Convert.ToDouble(aTempStr1ArrayEx[2]);
                            }
                            else
                            {
                                aViewProblem = 1;
                            }
                            //Read LookAt offset;
                            string aTempStrOffset = aOpenFile.ReadLine();
                            // Convert.ToSingle parses with the current culture, the same culture
                            // the writer formats with.
                            aLastCentroidOffset = Convert.ToSingle(aTempStrOffset);
                            //Read sphere;
                            string aTempStrSphereR = aOpenFile.ReadLine();
                            aLastSphereR = Convert.ToSingle(aTempStrSphereR);
                            //Read Rotation Matrix
                            for (int i1 = 1; i1 <= 4; i1++)
                            {
                                string aTempStr = aOpenFile.ReadLine();
                                string[] aTempStr1Array = new string[] { };
                                aTempStr1Array = aTempStr.Split(',');
                                if (aTempStr1Array.GetLength(0) == 4)
                                {
                                    switch (i1)
                                    {
                                        case 1:
                                            {
                                                a_mAccumulator.M11 = Convert.ToDouble(aTempStr1Array[0]);
                                                a_mAccumulator.M12 = Convert.ToDouble(aTempStr1Array[1]);
                                                a_mAccumulator.M13 = Convert.ToDouble(aTempStr1Array[2]);
                                                a_mAccumulator.M14 = Convert.ToDouble(aTempStr1Array[3]);
                                                break;
                                            }
                                        case 2:
                                            {
                                                a_mAccumulator.M21 = Convert.ToDouble(aTempStr1Array[0]);
                                                a_mAccumulator.M22 = Convert.ToDouble(aTempStr1Array[1]);
                                                a_mAccumulator.M23 = Convert.ToDouble(aTempStr1Array[2]);
                                                a_mAccumulator.M24 = Convert.ToDouble(aTempStr1Array[3]);
                                                break;
                                            }
                                        case 3:
                                            {
                                                a_mAccumulator.M31 = Convert.ToDouble(aTempStr1Array[0]);
                                                a_mAccumulator.M32 = Convert.ToDouble(aTempStr1Array[1]);
                                                a_mAccumulator.M33 = Convert.ToDouble(aTempStr1Array[2]);
                                                a_mAccumulator.M34 = Convert.ToDouble(aTempStr1Array[3]);
                                                break;
                                            }
                                        case 4:
                                            {
                                                a_mAccumulator.M41 = Convert.ToDouble(aTempStr1Array[0]);
                                                a_mAccumulator.M42 = Convert.ToDouble(aTempStr1Array[1]);
                                                a_mAccumulator.M43 = Convert.ToDouble(aTempStr1Array[2]);
                                                a_mAccumulator.M44 = Convert.ToDouble(aTempStr1Array[3]);
                                                break;
                                            }
                                        default:
                                            {
                                                aViewProblem = 1;
                                                break;
                                            }
                                    }
                                }
                                else
                                {
                                    aViewProblem = 1;
                                }
                            }
                        }
                    }
                    // With no matching name there is no view. A later match overwrites earlier
                    // values, and once aViewProblem is 1 it stays 1.
                    if (aPicFileSpecOfView.Trim().Length <= 0)
                    {
                        aViewProblem = 1;//no view found.
                    }
                }
                else
                {
                    aViewProblem = 1; //no view file found.
                }
            }
            catch
            {
                aViewProblem = 1;//error during read.
            }
            aOpenFile.Close(); // Close the file
        }
        /// <summary>
        /// Replaces the view file with one record for aPicFileSpec: its file name, then the current
        /// ACenterPoint, CentroidOffset, SphereR and mAccumulator, in the order ReadViewFile reads
        /// them. Any failure is swallowed, so the caller gets no sign that nothing was written.
        /// </summary>
        public void WriteViewFile(string aPicFileSpec)
        {
            try
            {
                string aLVFileSpec = "";
                GetViewFilespec(out aLVFileSpec);
                if (File.Exists(aLVFileSpec))
                {
                    // CreateText would overwrite the file anyway; deleting it first means a
                    // failure in between leaves no earlier view behind.
                    File.Delete(aLVFileSpec);
                }
                StreamWriter aNewFile = File.CreateText(aLVFileSpec);
                //write header
                string aStr = "";
                FileInfo xFileNameIn = new FileInfo(aPicFileSpec);
                // Only the file name is written, which matches the name-only comparison in
                // ReadViewFile.
                aNewFile.WriteLine(xFileNameIn.Name);
                // DoEvents lets pending UI messages run partway through the write.
                Application.DoEvents();
                //write view-LookAt;CentroidOffset;SphereR;AccumulatorMatrix
                Vector3d xTemp2 = ACenterPoint;
                // Parentheses are stripped so the line splits on commas into the three numbers
                // ReadViewFile expects.
                aStr = xTemp2.ToString().Replace("(", "");
                aStr = aStr.Replace(")", "");
                aNewFile.WriteLine(aStr);
                //write CentroidOffset
                float xTemp3 = CentroidOffset;
                aNewFile.WriteLine(xTemp3);
                //write SphereR;
                float xTemp4 = SphereR;
                aNewFile.WriteLine(xTemp4);
                //write Rotation matrix;
                Matrix4d xTemp1 = mAccumulator;
                // ReadViewFile expects this to become four lines of four comma-separated numbers,
                // one line per matrix row.
                aStr = xTemp1.ToString().Replace("(", "");
                aStr = aStr.Replace(")", "");
                aNewFile.WriteLine(aStr);
                aNewFile.Flush();
                aNewFile.Close();
            }
            catch
            {
                //unable to write new file;
            }
        }
        /// <summary>
        /// Builds the screen layout file path beside the executable, so "C:\app\Viewer3D.exe" gives
        /// "C:\app\Viewer3Dcontrol_Screens.loc", using the same twelve-character cut as
        /// GetViewFilespec. A path shorter than twelve characters makes Remove throw, and the
        /// result stays empty.
        /// </summary>
        private void GetScreenPositionsFilespec(out string ScreenPositionsFileSpec)
        {
            ScreenPositionsFileSpec = "";
            try
            {
                //You might want to construct the new file path based on the application's current location.
                string aFilePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                string ExeStr = "Viewer3D.exe";
                int ExeStrStart = aFilePath.Length - ExeStr.Length;
                string FilePathMinusExe = aFilePath.Remove(ExeStrStart);
                ScreenPositionsFileSpec = FilePathMinusExe + "Viewer3Dcontrol_Screens.loc";
            }
            catch
            {
                ScreenPositionsFileSpec = "";
            }
        }
        /// <summary>
        /// Writes ten lines, each an integer: primary screen height and width, then the top, left,
        /// height and width of theFrmScreen, then the same four for this form. The lines carry no
        /// labels, so their order is the only field marker. Errors, including an empty path, are
        /// swallowed.
        /// </summary>
        public void SaveScreenPositions()
        {
            try
            {
                string aMOXyzScreenPositionsFileSpec = "";
                GetScreenPositionsFilespec(out aMOXyzScreenPositionsFileSpec);
                // CreateText overwrites any earlier file at this path.
                StreamWriter xFile = File.CreateText(aMOXyzScreenPositionsFileSpec);
                //write lengths;PROGRAM SCREEN;window size; screen position;
                string aStr = "";
                // Bounds covers the whole primary screen, not only its working area.
                Rectangle aBounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                aStr = aBounds.Height.ToString();
                xFile.WriteLine(aStr);
                aStr = aBounds.Width.ToString();
                xFile.WriteLine(aStr);
                aStr = theFrmScreen.Top.ToString();
                xFile.WriteLine(aStr);
                aStr = theFrmScreen.Left.ToString();
                xFile.WriteLine(aStr);
                aStr = theFrmScreen.Height.ToString();
                xFile.WriteLine(aStr);
                aStr = theFrmScreen.Width.ToString();
                xFile.WriteLine(aStr);
                aStr = this.Top.ToString();
                xFile.WriteLine(aStr);
                aStr = this.Left.ToString();
                xFile.WriteLine(aStr);
                aStr = this.Height.ToString();
                xFile.WriteLine(aStr);
                aStr = this.Width.ToString();
                xFile.WriteLine(aStr);
                xFile.Close();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Shows install steps together with the Install.exe path in the application's base
        /// directory; nothing is started.
        /// </summary>
        private void InstallHardKey_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string aMessage = "Viewer3D HardKey Install steps:" + "\n"
                            + "\n"
                            + "  If the Trilogy metrology software is installed," + "\n"
                            + "  Connect HardKey to computer & Re-Start Viewer3D." + "\n"
                            + "\n"
                            + "  If employing Viewer3D as 'stand-alone' application," + "\n"
                            + "  Close Viewer3D & Run HardKey Install application:" + "\n";
            string aExeInfo = AppDomain.CurrentDomain.BaseDirectory;
            MessageBox.Show((aMessage) + "  " + aExeInfo + "Install.exe");
        }
        /// <summary>
        /// Removes one picked point whose name matches PointNameToRemove, ignoring case and
        /// surrounding spaces. The same index is deleted from all four parallel lists so they stay
        /// aligned. aRemoveCount ends at 1 on a match and 0 otherwise; with an empty list it keeps
        /// the caller's value.
        /// </summary>
        private void Remove_pPickedPoint(string PointNameToRemove, ref long aRemoveCount)
        {
            //remove the existing Picked point with this name;
            int xTotRecords = GlobalVars.VarsList.pPickedPointsName.Count;
            if (xTotRecords <= 0)
            {
                //-------------no recs
            }
            else
            {
                aRemoveCount = 0;
                string xRecordToRemove = PointNameToRemove.Trim().ToUpper();
                // Searching from the end removes the last matching entry, and the return stops
                // after one removal, so any earlier duplicate stays.
                for (int i1 = xTotRecords - 1; i1 >= 0; i1--)
                {
                    if (GlobalVars.VarsList.pPickedPointsName[i1].Trim().ToUpper() == xRecordToRemove)
                    {
                        GlobalVars.VarsList.pPickedPointsName.RemoveAt(i1);
                        GlobalVars.VarsList.pPickedPointsX.RemoveAt(i1);
                        GlobalVars.VarsList.pPickedPointsY.RemoveAt(i1);
                        GlobalVars.VarsList.pPickedPointsZ.RemoveAt(i1);
                        aRemoveCount = aRemoveCount + 1;
                        return;//normal mode picked; can only be one of these;
                    }
                }
            }
        }
    }
}
