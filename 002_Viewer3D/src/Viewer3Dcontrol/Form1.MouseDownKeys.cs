/*
 * Handles mouse, key and menu input for the 3D viewer: a left click can pick the nearest data
 * point, pick points for line or point drawing, or set a new center of rotation, and a right click
 * starts a zoom box. Which left-click path runs depends on flags in GlobalVars.VarsList, mainly
 * aPressedKey and the intPickingDraw*Pt switches, which these handlers read and reset so most
 * picks act once. View state is held in fields shared across the partial class (mAccumulator,
 * LookAt, ACenterPoint, the Eye and LookAt coordinates). Zoom reset rebuilds that state from the
 * bounding sphere, while panning and clock rotation edit mAccumulator directly, and setting
 * ConstantRender to 1 requests a redraw. UnProject turns a pixel position into world coordinates
 * by undoing those same matrices.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using OpenTK;
using OpenTK.Graphics.OpenGL;
using OpenTK.Graphics;

using System.Linq;
using System.Drawing;
                                        
namespace Viewer3Dcontrol
{
    public partial class Form1 : Form
    {



        /// <summary>
        /// Dispatches on the mouse button and on mode flags set elsewhere. The right button records
        /// the zoom box start. The left button either swallows a context-menu click, runs a pick,
        /// sets the center of rotation, or, when none of these modes apply, stores the current
        /// view.
        /// </summary>
        public void glControl0_MouseDown(object sender, MouseEventArgs e)
        {
            theFrmScreen.lblViewerHover.Visible = false;
            // The press position is kept in the shared mouseX and mouseY fields.
            mouseX = e.X;
            mouseY = e.Y;
            if (e.Button == MouseButtons.Right)    //zoom box;
            {
                //StartPosScrn
                BBoxStartX = e.X;
                BBoxStartY = e.Y;
                BBoxStartZ = 0.0;
                // The raw pixel start is kept in scrn_BBoxStart* before BBoxStart* is overwritten
                // with the world position below.
                scrn_BBoxStartX = BBoxStartX;
                scrn_BBoxStartY = BBoxStartY;
                scrn_BBoxStartZ = BBoxStartZ;
                // convert screen position to world coordinates
                Vector4d vec = new Vector4d(0.0, 0.0, 0.0, 0.0);
                // The centroid is passed as the on-plane point that UnProject hands on to
                // ProjectPtOnPlnParallelToScrn.
                double Xonplane = centroid.X;
                double Yonplane = centroid.Y;
                double Zonplane = centroid.Z;

                // The values came from integer pixel positions, so the conversion loses nothing; Z
                // is 0.
                int ai = Convert.ToInt32(BBoxStartX);
                int aj = Convert.ToInt32(BBoxStartY);
                int ak = Convert.ToInt32(BBoxStartZ);
                UnProject(ref ai, ref aj, ref ak, ref Xonplane, ref Yonplane, ref Zonplane, ref vec);
                // Only vec is read after the call, so BBoxStart* now hold the world-space corner
                // of the zoom box.
                BBoxStartX = vec.X;
                BBoxStartY = vec.Y;
                BBoxStartZ = vec.Z;
                if (GlobalVars.VarsList.aPressedKey == "P")
                {
                    GlobalVars.VarsList.aPressedKey = "";   //allow ZOOM AREA @ PICK POINTS
                }
            }

            if (e.Button == MouseButtons.Left)
            {

                if (GlobalVars.VarsList.aPressedKey == "G")     //Disable Pick for 3DWindow COntext MouseMenu Requests;
                {
                    GlobalVars.VarsList.aPressedKey = "";
                    // Pending window messages are processed before leaving; this early return also
                    // skips RememberPresentView at the end of the handler.
                    Application.DoEvents();
                    return;
                }

                int DoRememberPresentView = 1;  //assume adjustment applied to current view

                // Pick work runs for a plain pick (key P) or while either the draw-line or the
                // draw-point picking switch is on. The single | is a plain boolean or here and
                // evaluates all three tests.
                if (GlobalVars.VarsList.aPressedKey == "P" |
                    GlobalVars.VarsList.intPickingDrawLinePt == 1 |
                    GlobalVars.VarsList.intPickingDrawPointPt == 1 )
                {

                    DoRememberPresentView = 0;  //disallow adjustment of current view

                    Vector3d[] overtCoord = new Vector3d[0];             // create vertex array for 'temp' vertex data 
                    // overtCoord now refers to the shared vertex array itself, not to a copy.
                    overtCoord = GlobalVars.VarsList.vertCoord;
                    int nvert = overtCoord.GetLength(0);   

                    if (GlobalVars.VarsList.intPickingDrawLinePt == 1)
                    {
                        int nTmpLineVert = 0;
                        nTmpLineVert = GlobalVars.VarsList.UserLineVertCoord.GetLength(0);
                        int ntotvert = nvert + nTmpLineVert;
                        // Array.Resize allocates a new array and copies into it, so appending the
                        // user line vertices leaves GlobalVars.VarsList.vertCoord unchanged.
                        // Example: 100 data vertices and 3 line vertices give 103 entries, with
                        // the line vertices at indices 100 to 102.
                        Array.Resize(ref overtCoord, ntotvert);                 // add memory to end of points array
                        int k = -1;   // begins new memory assignment for DrawLine UserSelected Points
                        // k runs from 0 to nTmpLineVert - 1 while i runs from nvert to ntotvert -
                        // 1, so each user line vertex is copied once, in order.
                        for (int i = nvert; i <= ntotvert - 1; i++)
                        {
                            k = k + 1;
                            overtCoord[i] = GlobalVars.VarsList.UserLineVertCoord[k]; //add points to be drawn
                        }
                    }
                    else if (GlobalVars.VarsList.intPickingDrawPointPt == 1)
                    {
                        //no action required
                    }
                    else
                    {
                        // A plain P pick with neither drawing switch on clears the key here,
                        // before the point is searched for.
                        GlobalVars.VarsList.aPressedKey = "";
                    }


                    // Get new coords and find name of closest match to point selected;
                    int nMsrPtNo = 0;
                    int x = e.X;
                    int y = e.Y;
                    int Dist2PlnPt = 0;
                    Matrix4d Lk = LookAt;
                    Matrix4d mAccum = mAccumulator;
                    Vector4d vec = new Vector4d(0.0, 0.0, 0.0, 1.0);
                    //--------------------------------
                    int sWdth = theFrmScreen.glControl0.Width;
                    int sHght = theFrmScreen.glControl0.Height;
                    // FindPickedPoint returns in nSort_Num the index into overtCoord of the chosen
                    // point and in nMsrPtNo the outcome, where 0 means a point was found. The
                    // other ref values carry the view matrices, viewport size and center point
                    // into the search.
                    long nSort_Num = 0;
                    double cptx = ACenterPoint.X;
                    double cpty = ACenterPoint.Y;
                    double cptz = ACenterPoint.Z;
                    // -86.0 is only a starting value; an out parameter is always assigned by the
                    // call, and its value is not read afterwards.
                    double dMinVector_Pencil = -86.0;
                    Analysis.Analysis aAnalysis = new Analysis.Analysis();

                    aAnalysis.FindPickedPoint(overtCoord, ref x, ref y, ref Dist2PlnPt,
                        ref cptx, ref cpty, ref cptz, ref Lk, ref mAccum,
                        ref sWdth, ref sHght, ref LhRhFactor, ref vec, ref nSort_Num,
                        ref nMsrPtNo, out dMinVector_Pencil);

                    //-------------------------

                    if (nMsrPtNo == 0)
                    {
                        string aName = "";
                        //use 1st data point in array who's name = 'clrPickColor'

                        double Xonplane2 = overtCoord[nSort_Num].X;       //beginning X,Y;Z coord for Millwork Line end/center point
                        double Yonplane2 = overtCoord[nSort_Num].Y;       //beginning X,Y;Z coord for Millwork Line end/center point
                        double Zonplane2 = overtCoord[nSort_Num].Z;       //beginning X,Y;Z coord for Millwork Line end/center point

                        // Only the local reference is replaced; the shared vertex array is not
                        // affected.
                        overtCoord = new Vector3d[0];       //release memory

                        // Indices past the data vertices belong to appended user line points,
                        // which have no vertName entry, so their name stays empty.
                        if (nSort_Num <= GlobalVars.VarsList.vertCoord.GetLength(0) - 1)
                        {
                            if (GlobalVars.VarsList.vertName[nSort_Num] != null)
                            {
                                // Names are trimmed and upper-cased so later comparisons with
                                // stored picks ignore case and padding.
                                aName = (GlobalVars.VarsList.vertName[nSort_Num]).Trim().ToUpper();
                            }
                            else
                            {
                                aName = "";
                            }
                        }
                        // This text is built for every successful pick but is shown only by the
                        // Pick Points prompt below; the drawing branches use the name and
                        // coordinates directly.
                        string aMsg = "user select;   Closest Point Found is:" + "\n";
                        aMsg = aMsg + "\n";
                        aMsg = aMsg + "\n";
                        aMsg = aMsg + "Point Name=  " + aName + "\n";
                        string aMsg2 = GlobalVars.VarsList.strCommandLineAxis1Name + "," + GlobalVars.VarsList.strCommandLineAxis2Name + "," +
                            GlobalVars.VarsList.strCommandLineAxis3Name + "=       ";
                        aMsg = aMsg + aMsg2 + Convert.ToString(Xonplane2) + ", " + Convert.ToString(Yonplane2) + ", " + Convert.ToString(Zonplane2 * GlobalVars.VarsList.aLhRhValue) + "\n";
                        aMsg = aMsg + "\n";
                        aMsg = aMsg + "PICKED Points acquire Color:   " + Convert.ToString(GlobalVars.VarsList.vertPickColor) + "\n";
                        aMsg = aMsg + "\n";
                        aMsg = aMsg + "Re-Pick of existing PICKs results in UnPick.\n";
                        aMsg = aMsg + "Access the [Reset] function @ [Pick Points] to UnPick ALL.\n";
                        if (GlobalVars.VarsList.intPickingDrawLinePt == 1)
                        {
                            // Entries are added only while P is active. If the key was cleared,
                            // this click just sets P again below.
                            if (GlobalVars.VarsList.aPressedKey == "P")
                            {
                                // aCompResult counts matches against the previous line pick. When
                                // all four match, the same point was clicked twice in a row and is
                                // not added again. If a different point is picked in between, the
                                // first point can be added again.
                                int aCompResult = 0;
                                if (GlobalVars.VarsList.aLastDrawLinePtName == aName)
                                {
                                    aCompResult++;
                                }
                                if (Xonplane2 == GlobalVars.VarsList.LastDrawLineCoordX)
                                {
                                    aCompResult++;
                                }
                                if (Yonplane2 == GlobalVars.VarsList.LastDrawLineCoordY)
                                {
                                    aCompResult++;
                                }
                                if (Zonplane2 == GlobalVars.VarsList.LastDrawLineCoordZ)
                                {
                                    aCompResult++;
                                }
                                if (aCompResult != 4)
                                {
                                    // Each entry reads "NAME, x, y, z", with Z multiplied by
                                    // aLhRhValue for display, and is added already checked.
                                    aDrawLinesForm.clbPicked.Items.Add(aName + ", " +
                                        Convert.ToString(Xonplane2) + ", " + Convert.ToString(Yonplane2) + ", " + Convert.ToString(Zonplane2 * GlobalVars.VarsList.aLhRhValue),
                                        CheckState.Checked);
                                    aDrawLinesForm.clbPicked.SetItemChecked(aDrawLinesForm.clbPicked.Items.Count - 1, true);
                                    // The last-pick record keeps the unscaled Z, which matches the
                                    // raw Zonplane2 compared above.
                                    GlobalVars.VarsList.aLastDrawLinePtName = aName;
                                    GlobalVars.VarsList.LastDrawLineCoordX = Xonplane2;
                                    GlobalVars.VarsList.LastDrawLineCoordY = Yonplane2;
                                    GlobalVars.VarsList.LastDrawLineCoordZ = Zonplane2;
                                    // Named data points are marked by color. An unnamed pick, such
                                    // as a grid point or an appended line point, is recorded by
                                    // its coordinates instead.
                                    if (aName != "")
                                    {
                                        //highlight varsvertColor
                                        if (nSort_Num <= GlobalVars.VarsList.vertCoord.GetLength(0) - 1)
                                        {
                                            GlobalVars.VarsList.vertColor[nSort_Num] = GlobalVars.VarsList.vertPickColor;
                                        }
                                    }
                                    else
                                    {
                                        //grid lines don'/ have names; therefore, store acquired grid style line point data pts
                                        //note:  works for user selection EXACT pts only; interpolation points won't be found;
                                        int ntempcoords = GlobalVars.VarsList.TemporaryLineCoord.GetLength(0);
                                        // The array grows by one on each such pick, and the new
                                        // last slot, GetUpperBound(0), receives the point.
                                        Array.Resize(ref GlobalVars.VarsList.TemporaryLineCoord, ntempcoords + 1);                 // add memory to end of points array
                                        GlobalVars.VarsList.TemporaryLineCoord[GlobalVars.VarsList.TemporaryLineCoord.GetUpperBound(0)] =
                                             new Vector3d(Xonplane2, Yonplane2, Zonplane2);

                                    }
                                }
                            }
                            // P is set again so the next left click continues line picking.
                            GlobalVars.VarsList.aPressedKey = "P";
                        }
                        else if (GlobalVars.VarsList.intPickingDrawPointPt == 1)
                        {
                            if (GlobalVars.VarsList.aPressedKey == "P")
                            {
                                //don't re-pick an existing pick @ erase point marker!!
                                if (GlobalVars.VarsList.aLastDrawPointPtName != aName)
                                {
                                   
                                    // Only points whose trimmed, upper-cased name appears in
                                    // UserPointsVertName are accepted; aCompResult becomes 1 on
                                    // the first match. When the list is empty, no point qualifies.
                                    int aCompResult = 0;
                                    int uptCount = GlobalVars.VarsList.UserPointsVertName.GetLength(0);
                                    if (uptCount > 0 )
                                    {
                                        string aUptname = "";
                                        for (int j = 0; j <= uptCount - 1; j++)
                                        {
                                            aUptname = GlobalVars.VarsList.UserPointsVertName[j].Trim().ToUpper();

                                            if (aName == aUptname)
                                            {
                                                aCompResult = 1;
                                                break;
                                            }
                                        }
                                    }
                                    if (aCompResult == 1)
                                    {

                                        // Any earlier list entry for this name ("NAME, x, y, z")
                                        // is removed first, so each point is listed once, as the
                                        // newest checked entry. After a removal the same index is
                                        // looked at again, since later items shift down by one.
                                        for (int i = 0; i <= aDrawPointsForm.clbPickedErasePts.Items.Count - 1; i++)
                                        {

                                            if (aDrawPointsForm.clbPickedErasePts.Items[i].ToString().StartsWith(aName + ","))
                                            {
                                                aDrawPointsForm.clbPickedErasePts.SetItemCheckState(i, CheckState.Unchecked);
                                                aDrawPointsForm.clbPickedErasePts.Items.RemoveAt(i);
                                                i--;
                                            }
                                        }

                                        // The refreshed entry goes last and is checked, in the
                                        // same "NAME, x, y, z" layout that the StartsWith test
                                        // above relies on.
                                        aDrawPointsForm.clbPickedErasePts.Items.Add(aName + ", " +
                                        Convert.ToString(Xonplane2) + ", " + Convert.ToString(Yonplane2) + ", " + Convert.ToString(Zonplane2 * GlobalVars.VarsList.aLhRhValue),
                                        CheckState.Checked);
                                        aDrawPointsForm.clbPickedErasePts.SetItemChecked(aDrawPointsForm.clbPickedErasePts.Items.Count - 1, true);
                                        // The name is remembered so that an immediate second click
                                        // on the same point is ignored by the check above.
                                        GlobalVars.VarsList.aLastDrawPointPtName = aName;

                                        //highlight varsvertColor
                                        if (nSort_Num <= GlobalVars.VarsList.vertCoord.GetLength(0) - 1)
                                        {
                                            GlobalVars.VarsList.vertColor[nSort_Num] = GlobalVars.VarsList.vertPickColor;
                                        }
                                    }
                                    else
                                    {   //non userpoint may be picked
                                        // This text replaces the pick message built earlier.
                                        aMsg = "NON User Point selected;\n";
                                        aMsg = aMsg + "Only User Entered Points allowed @ present function;\n";
                                        aMsg = aMsg + "Selection dismissed";
                                        MessageBox.Show(aMsg, "Draw Points:");
                                    }
                                }
                            }
                            // P is set again so the next left click continues point picking.
                            GlobalVars.VarsList.aPressedKey = "P";
                        }
                        else
                        {
                            //provide user with MessageBox with options to 'UnPick' point and remove from array GlobalVars.VarsList.pPickedPointsName
                            Viewer3D.MsgBoxSS aMsgBox = new Viewer3D.MsgBoxSS();
                            aMsgBox.Text = "Pick Points:";
                            aMsgBox.StartPosition = FormStartPosition.CenterScreen;
                            aMsg = aMsg + "\n";
                            aMsg = aMsg + "[Reject]= Do Not Accept PICK\n";
                            aMsg = aMsg + "[OK/Quit]= Accept and Quit showing this prompt\n";
                            aMsg = aMsg + "[Continue]= Accept this PICK\n";
                            aMsg = aMsg + "\n";

                            string[] StrTempParts = new string[0];
                            // The dialog text is rebuilt line by line with Environment.NewLine,
                            // because a multi-line TextBox breaks lines on CR LF and not on a lone
                            // "\n".
                            StrTempParts = aMsg.Split('\n');
                            aMsgBox.txtMsgDialog_Text = "";
                            for (int ii = 0; ii <= StrTempParts.GetUpperBound(0); ii++)
                            {
                                aMsgBox.txtMsgDialog.AppendText(StrTempParts[ii] + Environment.NewLine);
                            }

                            aMsgBox.btn1_Text = "Reject";
                            aMsgBox.btn2_Text = "OK/Quit";
                            aMsgBox.btn3_Text = "Continue";
                            aMsgBox.txtMsgDialog_ReadOnly = true;
                            // Btn_Selected starts at 3 (Continue). When the prompt is turned off
                            // and ShowDialog is skipped, the pick is toggled as if Continue had
                            // been pressed.
                            aMsgBox.Btn_Selected = 3;
                            if (ShowPickPointPrompt == 1)
                            {
                                aMsgBox.ShowDialog();
                            }
                            aMsgBox.txtMsgDialog_Text = "";
                            Array.Resize(ref StrTempParts, 0);
                            aMsgBox.btn1_Text = "";
                            aMsgBox.btn2_Text = "";
                            aMsgBox.btn3_Text = "";
                            aMsgBox.txtMsgDialog_ReadOnly = false;
                            aMsgBox.Dispose();
                            // Reject leaves the colors and the picked list unchanged. OK/Quit and
                            // Continue both toggle the pick. A vertex already in the pick color
                            // returns to its original vertColor1 color and is removed from the
                            // picked list; any other vertex takes the pick color and is added with
                            // its name and coordinates. OK/Quit also turns the prompt off for
                            // later picks.
                            if (aMsgBox.Btn_Selected == 1)
                            {
                                //pick rejected; no change
                            }
                            else if (aMsgBox.Btn_Selected == 2)
                            {
                                //turn off checkbox which allows further msg display for this pt
                                ShowPickPointPrompt = 0;
                                if (GlobalVars.VarsList.vertColor[nSort_Num] == GlobalVars.VarsList.vertPickColor)
                                {
                                    GlobalVars.VarsList.vertColor[nSort_Num] = GlobalVars.VarsList.vertColor1[nSort_Num];
                                    long ndel_nSortNum = 0;
                                    // ndel_nSortNum is passed by ref for Remove_pPickedPoint and
                                    // is not read afterwards.
                                    Remove_pPickedPoint(GlobalVars.VarsList.vertName[nSort_Num], ref ndel_nSortNum);
                                }
                                else
                                {
                                    GlobalVars.VarsList.vertColor[nSort_Num] = GlobalVars.VarsList.vertPickColor;
                                    Add_pPickedPoint(GlobalVars.VarsList.vertName[nSort_Num],
                                        GlobalVars.VarsList.vertCoord[nSort_Num].X,
                                        GlobalVars.VarsList.vertCoord[nSort_Num].Y,
                                        GlobalVars.VarsList.vertCoord[nSort_Num].Z);
                                }
                            }
                            else
                            {
                                if (GlobalVars.VarsList.vertColor[nSort_Num] == GlobalVars.VarsList.vertPickColor)
                                {
                                    GlobalVars.VarsList.vertColor[nSort_Num] = GlobalVars.VarsList.vertColor1[nSort_Num];
                                    long ndel_nSortNum = 0;
                                    Remove_pPickedPoint(GlobalVars.VarsList.vertName[nSort_Num], ref ndel_nSortNum);
                                }
                                else
                                {
                                    GlobalVars.VarsList.vertColor[nSort_Num] = GlobalVars.VarsList.vertPickColor;
                                    Add_pPickedPoint(GlobalVars.VarsList.vertName[nSort_Num],
                                        GlobalVars.VarsList.vertCoord[nSort_Num].X,
                                        GlobalVars.VarsList.vertCoord[nSort_Num].Y,
                                        GlobalVars.VarsList.vertCoord[nSort_Num].Z);
                                }
                            }
                            // The menu caption follows ShowPickPointPrompt so the user can see
                            // whether the prompt will appear.
                            if (ShowPickPointPrompt == 0)
                            {
                                pickPointPromptToolStripMenuItem.Text = "Pick Prompt {OFF}";
                            }
                            else
                            {
                                pickPointPromptToolStripMenuItem.Text = "Pick Prompt {ON}";
                            }
                            if (GlobalVars.VarsList.aPressedKey == "P")
                            {
                                GlobalVars.VarsList.aPressedKey = "";   //allow single pick only!
                            }
                        }


                        GlobalVars.VarsList.ConstantRender = 1; //allows 2D or 3D rendering via Application.Run in GetCoord.cs;
                    }
                    else
                    {
                        // Any nonzero result ends the pick. The result code is reset and P is
                        // cleared, so the user must press P again to pick.
                        nMsrPtNo = 0;
                        MessageBox.Show("Unable to determine Pick; Pick procedure Terminated.");
                        if (GlobalVars.VarsList.aPressedKey == "P")
                        {
                            GlobalVars.VarsList.aPressedKey = "";   //allow single pick only!
                        }
                    }
                }
                // C is checked after the pick block within the same click. It is cleared at once,
                // so each C press sets the center only once.
                if (GlobalVars.VarsList.aPressedKey == "C")
                {
                    DoRememberPresentView = 0;  //disallow adjustment of current view
                    GlobalVars.VarsList.aPressedKey = "";
                    // Get new coords and find name of closest match to point selected;
                    int x = e.X;
                    int y = e.Y;
                    int Dist2PlnPt = 0;
                    Matrix4d Lk = LookAt;
                    Matrix4d mAccum = mAccumulator;
                    Vector4d vec = new Vector4d(0.0, 0.0, 0.0, 1.0);

                    int nMsrPtNo = 0;
                    int sWdth = theFrmScreen.glControl0.Width;
                    int sHght = theFrmScreen.glControl0.Height;
                    long nSort_Num = 0;

                    double cptx, cpty, cptz, dMinVector_Pencil;
                    cptx = ACenterPoint.X;
                    cpty = ACenterPoint.Y;
                    cptz = ACenterPoint.Z;
                    dMinVector_Pencil = -86.0;
                    Analysis.Analysis aAnalysis = new Analysis.Analysis();
                    Vector3d[] vertCoord = GlobalVars.VarsList.vertCoord;
                    aAnalysis.FindPickedPoint(vertCoord, ref x, ref y, ref Dist2PlnPt,
                        ref cptx, ref cpty, ref cptz, ref Lk, ref mAccum,
                        ref sWdth, ref sHght, ref LhRhFactor, ref vec, ref nSort_Num,
                        ref nMsrPtNo, out dMinVector_Pencil);

                    GlobalVars.VarsList.vertCoord = vertCoord;
                    vertCoord = new Vector3d[0];
                    if (nMsrPtNo == 0)  //found point
                    {
                        //change CenterOfRotation to equal the selected PICKED point in window
                        string bMessageTemp = "user picked Center Of Rotation:" + "\n";
                        bMessageTemp = bMessageTemp + "\n";
                        bMessageTemp = bMessageTemp + "Viewer will use Nearest Data Point found for Center:" + "\n";
                        bMessageTemp = bMessageTemp + "PtNo=             " + Convert.ToString(nSort_Num) + "\n";
                        bMessageTemp = bMessageTemp + "Point Name=       " + GlobalVars.VarsList.vertName[nSort_Num] + "\n";
                        string bMessageTemp2 = GlobalVars.VarsList.strCommandLineAxis1Name + "," + GlobalVars.VarsList.strCommandLineAxis2Name + "," +
                            GlobalVars.VarsList.strCommandLineAxis3Name + "=            ";
                        // The reported and applied coordinates come from vec as filled by
                        // FindPickedPoint, not from vertCoord[nSort_Num].
                        bMessageTemp = bMessageTemp + bMessageTemp2 + Convert.ToString(vec.X) + ", " + Convert.ToString(vec.Y) + ", " + Convert.ToString(vec.Z);
                        MessageBox.Show(bMessageTemp);
                        //
                        ACenterPoint = new Vector3d((float)vec.X, (float)vec.Y, (float)vec.Z);
                        // ACenterPoint was just built from float casts of vec, so the new center
                        // keeps only single precision. SetCenterOfRotation then applies it and
                        // rotateScene redraws.
                        SetCenterOfRotation(ref ACenterPoint);
                        GlobalVars.VarsList.ConstantRender = 1; //allows 2D or 3D rendering via Application.Run in GetCoord.cs;
                        rotateScene();
                    }
                    else
                    {
                        nMsrPtNo = 0;
                        MessageBox.Show("Unable to determine Pick; Center-Of-Rotation procedure Terminated.");
                    }
                }

                // Only a left click that was neither a point pick nor a center-of-rotation pick
                // stores the current view.
                if (DoRememberPresentView == 1)
                {
                    RememberPresentView(false);
                }
            }
        }



        /// <summary>
        /// Restores point colors and then rebuilds the whole view so the bounding sphere fits the
        /// control. Rendering is paused while this runs.
        /// </summary>
        private void ZoomReset_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GlobalVars.VarsList.ConstantRender = 0;     //zero amount of rendering via Application.Run in GetCoord.cs;

            Cursor.Current = Cursors.WaitCursor;
            //replace UnPicked Points
            //canned subroutine to verify highlight pickpoints exist in original vertName array to be used if highlight|unmark
            int nPickedCntr = 0;
            int npPickedListCnt = GlobalVars.VarsList.pPickedPointsName.Count;
            string[] astrPickedListNames = new string[0];
            string anOriginalPt = "";
            //
            astrTempList = new List<string>();

            // Every vertex in the clear color goes back to its original vertColor1 color. If its
            // name is still in pPickedPointsName, it is set back to the pick color, so cleared
            // points that remain listed as picked stay marked.
            for (int i = 0; i <= GlobalVars.VarsList.vertColor.GetUpperBound(0); i++)
            {
                if (GlobalVars.VarsList.vertColor[i] == GlobalVars.VarsList.vertClearColor)
                {
                    GlobalVars.VarsList.vertColor[i] = GlobalVars.VarsList.vertColor1[i];
                    //
                    if (npPickedListCnt > 0)
                    {
                        // Checking continues while the match count is at most the list size; with
                        // two picked names it continues for counts 0, 1 and 2.
                        if (nPickedCntr <= npPickedListCnt)
                        {
                            // Until the first match, the picked names are copied, trimmed and
                            // upper-cased, into astrPickedListNames. astrTempList is a shared
                            // field and is cleared after each copy.
                            if (nPickedCntr == 0)
                            {
                                //the index of the item is altered when adding new points.Add 
                                //move string list to array, then use this array for reset..
                                for (int k = 0; k <= GlobalVars.VarsList.pPickedPointsName.Count - 1; k++)
                                {
                                    astrTempList.Insert(k, GlobalVars.VarsList.pPickedPointsName[k].Trim().ToUpper());
                                }
                                Array.Resize(ref astrPickedListNames, astrTempList.Count);
                                astrPickedListNames = astrTempList.ToArray();
                                astrTempList.Clear();
                            }
                            //
                            anOriginalPt = GlobalVars.VarsList.vertName[i].Trim().ToUpper();
                            if (astrPickedListNames.Contains(anOriginalPt) == true)
                            {
                                GlobalVars.VarsList.vertColor[i] = GlobalVars.VarsList.vertPickColor;
                                nPickedCntr++;
                            }
                         }
                    }
                }
            }
            // The temporary name array is emptied before the view reset.
            Array.Resize(ref astrPickedListNames, 0);
            Cursor.Current = Cursors.Default;
            //
            CalcBoundingSphere(ref SphereR, ref centroid);
            OrigCentroid = centroid;

            ACenterPoint.X = OrigCentroid.X;
            ACenterPoint.Y = OrigCentroid.Y;
            ACenterPoint.Z = OrigCentroid.Z;

            LookAtX = ACenterPoint.X;    //potential for influence on centroid
            LookAtY = ACenterPoint.Y;
            LookAtZ = ACenterPoint.Z;
            //
            CentroidOffset = Convert.ToSingle(Math.Sqrt(Math.Pow(ACenterPoint.X, 2) + Math.Pow(ACenterPoint.Y, 2) + Math.Pow(ACenterPoint.Z, 2)));
            EyeX = (float)ACenterPoint.X;
            EyeY = (float)ACenterPoint.Y;
            EyeZ = (float)(2.1 * SphereR + CentroidOffset);
            //
            mouseX = mouseY = 0;
            spinX = spinY = 0;
            //
            float ScaleX = (2.0f * SphereR + CentroidOffset) / theFrmScreen.glControl0.Width;
            float ScaleY = (2.0f * SphereR + CentroidOffset) / theFrmScreen.glControl0.Height;
            //
            float scale = ScaleX;
            if (ScaleX < ScaleY)
            {
                scale = ScaleY;
            }
            //
            Matrix4d s = default(Matrix4d);
            s = Matrix4d.Scale((1.0f / scale));
            //
            mAccumulator = Matrix4d.Identity;
            mAccumulator *= s;
            theScale = (1.0f / scale);
            //
            lblInfo2.Text = "Zoom Extents @ Viewer;" + "\n" + "Procedure Complete:";
            GlobalVars.VarsList.ConstantRender = 1; //allows 2D or 3D rendering via Application.Run in GetCoord.cs;
            // The resize handler runs with the current control, and then rotateScene draws the
            // reset view.
            glControl0_Resize(theFrmScreen.glControl0, EventArgs.Empty);
            rotateScene();
        }
        private void pointsize_incToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The point size grows by PointSizeIncrement on each click. In the menu caption, "&"
            // makes the following S the access key.
            APointSize = APointSize + PointSizeIncrement;
            GlobalVars.VarsList.ConstantRender = 1;        //allows 2D or 3D rendering via Application.Run in GetCoord.cs;
            pointSizeToolStripMenuItem.Text = "Point&Size {" + Convert.ToString(APointSize) + "}";
            lblInfo2.Text = "Point PIXELS size INCREASED;" + "\n" + "Procedure Complete.";
        }
        /// <summary>
        /// Shows instructions only; the panning itself is done in glControl0_KeyPress.
        /// </summary>
        private void panToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("how to   Pan:" + "\n" + "\n" +
                "     With Viewer3D Screen having active Focus:" + "\n" +
                "\n" + "         select Cursor Arrow keys" + "\n" + "            -or-" + "\n" +
                "         select [Ctrl] + [W]=Up, [S]=Dn, [A]=Lt, [D]=Rt");
            lblInfo2.Text = "Pan Instructions;" + "\n" + "Procedure Complete:";
        }
        private void ClockMinus_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A fixed rotation about Z is multiplied onto the right of mAccumulator, so it
            // composes after the existing transform. Clock- uses the positive angle and Clock+ the
            // negative one.
            Matrix4d s = default(Matrix4d);
            s = Matrix4d.RotateZ(0.17452006980802792);       //rotation allows left [+] movement @ viewer and doc file settings
            mAccumulator *= s;
            rotateScene();
            GlobalVars.VarsList.ConstantRender = 1;        //allows 2D or 3D rendering via Application.Run in GetCoord.cs;
            lblInfo2.Text = "Clock- @ Viewer;" + "\n" + "Procedure Complete:";
        }
        private void ClockPlus_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This is the same step as Clock- with the sign reversed, so one of each returns to
            // the earlier view.
            Matrix4d s = default(Matrix4d);
            s = Matrix4d.RotateZ(-0.17452006980802792);      //rotation allows left [-] movement @ viewer and doc file settings
            mAccumulator *= s;
            rotateScene();
            GlobalVars.VarsList.ConstantRender = 1;        //allows 2D or 3D rendering via Application.Run in GetCoord.cs;
            lblInfo2.Text = "Clock+ @ Viewer;" + "\n" + "Procedure Complete:";
        }

        //below uses two keys pressed in sequence top pan @ difference Z heights 

        public void glControl0_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // aDirection is cleared on each key press, so an unmapped key causes no pan.
            aDirection = "";
            switch (e.KeyChar)
            {       //problems begin only after char 31! leave the rest
                // With Ctrl held, letters arrive as control characters (Ctrl+A = 1 up to Ctrl+Z =
                // 26), so W, S, A and D arrive as 23, 19, 1 and 4. ModifierKeys must equal Control
                // alone, so Ctrl+Shift does not pan.
                case (char)23:                 //23=W;
                    if (ModifierKeys == Keys.Control)
                    {
                        aDirection = "up";
                    }
                    break;
                case (char)19:              //19=S
                    if (ModifierKeys == Keys.Control)
                    {
                        aDirection = "dn";
                    }
                    break;
                case (char)1:               //01=A;
                    if (ModifierKeys == Keys.Control)
                    {
                        aDirection = "lf";
                    }
                    break;
                case (char)4:                 //04=D;
                    if (ModifierKeys == Keys.Control)
                    {
                        aDirection = "rt";
                    }
                    break;
                // The sender test separates arrow codes handed on from the form from typed
                // punctuation that has the same character code.
                case (char)Keys.Up:    //up arrow's key code, handed on by KeyDown; typed '&' is not
                    if (sender == this) aDirection = "up";
                    break;
                case (char)Keys.Down:    //dn arrow's key code, handed on by KeyDown; typed '(' is not
                    if (sender == this) aDirection = "dn";
                    break;
                case (char)Keys.Left:    //left arrow's key code, handed on by KeyDown; typed '%' is not
                    if (sender == this) aDirection = "lf";
                    break;
                case (char)Keys.Right:    //right arrow's key code, handed on by KeyDown; typed "'" is not
                    if (sender == this) aDirection = "rt";
                    break;
            }
            //
            float aMovePanAmount = 0f;
            // The pan step is 4% of the control's larger side. Example: an 800 × 600 control pans
            // 32 units per press.
            if (theFrmScreen.glControl0.Width > theFrmScreen.glControl0.Height)
            {
                aMovePanAmount = (float)(0.04 * theFrmScreen.glControl0.Width);
            }
            else
            {
                aMovePanAmount = (float)(0.04 * theFrmScreen.glControl0.Height);
            }

            // M41 and M42 are the X and Y translation terms of an OpenTK matrix, so panning shifts
            // the scene without changing its rotation or scale.
            switch (aDirection)
            {
                case "up":
                    mAccumulator.M42 = mAccumulator.M42 + aMovePanAmount;
                    break;
                case "dn":
                    mAccumulator.M42 = mAccumulator.M42 - aMovePanAmount;
                    break;
                case "lf":
                    mAccumulator.M41 = mAccumulator.M41 - aMovePanAmount;
                    break;
                case "rt":
                    mAccumulator.M41 = mAccumulator.M41 + aMovePanAmount;
                    break;
            }

            //if a pan key was pressed; fix target location to same viewer location
            if ((aDirection != "") && (aViewChanging == 0 | aViewChanging == 1))
            {
                // This runs only while aViewChanging is 0 or 1. Screen position 0,0 is unprojected
                // through the updated matrices by aUnProject2 and becomes the new center of
                // rotation; the view is then stored and aViewChanging is set to 1.
                Vector4d vec = new Vector4d(0.0, 0.0, 0.0, 1.0);
                int sWdth = theFrmScreen.glControl0.Width;
                int sHght = theFrmScreen.glControl0.Height;

                int x = 0;
                int y = 0;
                int Dist2PlnPt = 0;
                double cptx = ACenterPoint.X;
                double cpty = ACenterPoint.Y;
                double cptz = ACenterPoint.Z;
                Analysis.Analysis aAnalysis = new Analysis.Analysis();
                aAnalysis.aUnProject2(ref x, ref y, ref Dist2PlnPt, ref cptx, ref cpty, ref cptz,
                    ref LookAt, ref mAccumulator, ref sWdth, ref sHght, ref LhRhFactor, ref vec);
                ACenterPoint.X = (float)vec.X;
                ACenterPoint.Y = (float)vec.Y;
                ACenterPoint.Z = (float)vec.Z;
                SetCenterOfRotation(ref ACenterPoint);

                //
                RememberPresentView(false);
                aViewChanging = 1;
                GlobalVars.VarsList.ConstantRender = 1;        //allows 2D or 3D rendering via Application.Run in GetCoord.cs;
                rotateScene();
                // DoEvents lets the redraw and other pending messages run before the handler
                // returns.
                Application.DoEvents();
            }
            e.Handled = true; // required to capture 3D key presses
        }
        private void HelpRotate_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("how to   Orbit View 3D:" + "\n" + "\n" +
                "     With Viewer3D Screen having active Focus:" + "\n" +
                "\n" + "         Hold Down  [L.Mouse]  button while moving on viewer screen.");
            lblInfo2.Text = "3D Orbit Instructions;" + "\n" + "Procedure Complete:";
        }
        private void SpeedRotate_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any value other than ON is shown and treated as OFF.
            if (strSpeedRotateToggle != "ON")
            {
                strSpeedRotateToggle = "OFF";
            }
            DialogResult result = MessageBox.Show("how to   Speed Orbit View {toggle= " + strSpeedRotateToggle + " }:" + "\n" + "\n" + "\n" +
                "         the view Rotation Speed increases when toggle= ON." + "\n" + "\n" +
                "         Toggle Speed Rotation ON/Off ?", "Speed Orbit 3D", MessageBoxButtons.OKCancel);
            // OK flips the toggle; Cancel only reports the current setting.
            if (result == DialogResult.OK)
            {
                if (strSpeedRotateToggle == "ON")
                {
                    strSpeedRotateToggle = "OFF";
                    lblInfo2.Text = "Rotation Speed set to OFF;" + "\n" + "Procedure Complete:";
                }
                else
                {
                    strSpeedRotateToggle = "ON";
                    lblInfo2.Text = "Rotation Speed set to ON;" + "\n" + "Procedure Complete:";
                }
            }
            else
            {
                lblInfo2.Text = "Rotation Speed = " + strSpeedRotateToggle + ";" + "\n" + "Procedure Complete:";
            }
        }
        private void inOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("how to   ZOOM In/Out:" + "\n" + "\n" +
                "     With Viewer3D Screen having active Focus:" + "\n" +
                "\n" + "         select [Ctrl] + [I]   = In" + "\n" +
                "         select [Ctrl] + [O]   = Out" + "\n" + "\n" +
                "         -or-" + "\n" + "\n" +
                "         select [PgUp]   = In" + "\n" +
                "         select [PgDn]   = Out");
            lblInfo2.Text = "Zoom In/Out Instructions;" + "\n" +
                "Procedure Complete:";
        }
        private void rotat2d_help_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("how to   ROTATE Left/Right:" + "\n" + "\n" + "\n" +
                "     With Viewer3D Screen having active Focus:" + "\n" +
                "\n" + "         select  Clock+-  within drop-down menu" + "\n" +
                "                           -or-" + "\n" +
                "         select [Ctrl] + [L]   = +Left  {clockwise}" + "\n" +
                "         select [Ctrl] + [R]   = -Right {counter-clockwise}");
            lblInfo2.Text = "Clock Instructions;" + "\n" + "Procedure Complete:";
        }
        /// <summary>
        /// Besides showing help, this requests a redraw.
        /// </summary>
        private void CenterOfRotation_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("how to   adjust Center-Of-Rotation:" + "\n" + "\n" +
                "     With Viewer3D Screen having active Focus:" + "\n" +
                "\n" + "         hold down [C] key while selecting rotation Point via [L.Mouse].");
            lblInfo2.Text = "User Instructions: Center-of-Rotation @ Viewer;" + "\n" +
                "Procedure Complete:";
            GlobalVars.VarsList.ConstantRender = 1; //allows 2D or 3D rendering via Application.Run in GetCoord.cs;
        }
        private void ZoomCustom_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("how to   Custom ZOOM:" + "\n" + "\n" +
                "     With Viewer3D Screen having active Focus:" + "\n" +
                "\n" + "         hold down  [R.Mouse]  button while outlining desired zoom area.");
            lblInfo2.Text = "Zoom Custom Instructions;" + "\n" + "Procedure Complete:";
        }

        /// <summary>
        /// Converts a pixel position to world coordinates. It centers and flips the position,
        /// undoes LookAt and then mAccumulator, divides by W, and hands the result on for
        /// projection onto a plane.
        /// </summary>
        public void UnProject(ref int aScreenX, ref int aScreenY, ref int aScreenZ, ref double Xonplane, ref double Yonplane, ref double Zonplane, ref Vector4d vec)
        {
            try
            {
                // With alpha = π and beta = gamma = 0, the nine terms reduce, up to rounding in
                // sin π, to s1 = 1, s5 = -1, s9 = -1 and zero for the rest.
                double alpha = Math.PI;
                double beta = 0.0d;
                double gamma = 0.0d;
                double xCenter = -(theFrmScreen.glControl0.Width / 2.0f);
                double yCenter = (theFrmScreen.glControl0.Height / 2.0f);
                double zCenter = 0.0f;

                double s1 = Math.Cos(beta) * Math.Cos(gamma);
                double s2 = Math.Cos(alpha) * Math.Sin(gamma) + (Math.Sin(alpha) * Math.Sin(beta) * Math.Cos(gamma));
                double s3 = Math.Sin(alpha) * Math.Sin(gamma) - (Math.Cos(alpha) * Math.Sin(beta) * Math.Cos(gamma));
                double s4 = -1.0 * Math.Cos(beta) * Math.Sin(gamma);
                double s5 = Math.Cos(alpha) * Math.Cos(gamma) - (Math.Sin(alpha) * Math.Sin(beta) * Math.Sin(gamma));
                double s6 = Math.Sin(alpha) * Math.Cos(gamma) + (Math.Cos(alpha) * Math.Sin(beta) * Math.Sin(gamma));
                double s7 = Math.Sin(beta);
                double s8 = -1.0 * Math.Sin(alpha) * Math.Cos(beta);
                double s9 = Math.Cos(alpha) * Math.Cos(beta);

                // This gives X = x - width/2, Y = height/2 - y and Z = -z, so the origin moves
                // from the top-left pixel to the control center and Y points up. Example: on 800 ×
                // 600, pixel (500, 100) becomes (100, 200, 0).
                vec.X = aScreenX * s1 + aScreenY * s2 + aScreenZ * s3 + xCenter;
                vec.Y = aScreenX * s4 + aScreenY * s5 + aScreenZ * s6 + yCenter;
                vec.Z = aScreenX * s7 + aScreenY * s8 + aScreenZ * s9 + zCenter;
                vec.W = 1.0;

                // The inverse of LookAt is applied first, then the inverse of mAccumulator.
                Matrix4d mAccuminv = Matrix4d.Invert(mAccumulator);
                Matrix4d LookAtinv = Matrix4d.Invert(LookAt);

                Vector4d.Transform(ref vec, ref LookAtinv, out vec);
                Vector4d.Transform(ref vec, ref mAccuminv, out vec);

                // The homogeneous divide is skipped when W is within float.Epsilon of zero, which
                // leaves X, Y and Z as transformed.
                if (vec.W > float.Epsilon || vec.W < -float.Epsilon)
                {
                    vec.X /= vec.W;
                    vec.Y /= vec.W;
                    vec.Z /= vec.W;
                }
                int WindowWidth = theFrmScreen.glControl0.Width;
                int WindowHeight = theFrmScreen.glControl0.Height;
                Analysis.Analysis aAnalysis = new Analysis.Analysis();
                // The point, together with the on-plane point passed in, goes to
                // ProjectPtOnPlnParallelToScrn; callers read vec after the call.
                aAnalysis.ProjectPtOnPlnParallelToScrn(ref vec, ref LookAt, ref mAccumulator, ref WindowWidth, ref WindowHeight, ref Xonplane, ref Yonplane, ref Zonplane, ref LhRhFactor);

            }
            catch
            {
                // On any exception, the label reports the time and vec is set to (1, 1, 1) with W
                // left as it was, and callers continue with that value.
                string sDt = Convert.ToString(System.DateTime.Now);
                string sAll = "Problem occurred @ Control.UnProject() @ " + sDt + "\n";
                sAll += "Suggestion:  ReLoad Data into Viewer.";
                lblInfo2.Text = sAll;
                sAll = "";
                vec.X = 1.0d;
                vec.Y = 1.0d;
                vec.Z = 1.0d;
            }
        }

        
    }
}
