/*
 * Handles the viewer form's Help, focus, view-history and point-name menu actions, mostly by
 * working on shared state in GlobalVars.VarsList and in fields of the form. Views are kept in a
 * ten-slot history. RememberPresentView appends the current centre, offset, radius and rotation
 * matrix, and RemoveDuplicateViews compacts the history and sets LastBackPointer and
 * TotalSavedScreens. ShowAView restores a slot and redraws, and UpDateTextFwdBack relabels the
 * Back and Forward items from those two counters. Name display is driven by vertShowPtName flags,
 * which are set by a density step or an explicit Find list and are read when un-picking points in
 * view; vertName, vertShowPtName and vertColor share one index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics.OpenGL;

using Viewer3D;

namespace Viewer3Dcontrol
{
  public partial class Form1 : Form
  {
        
    #region Help_About

    /// <summary>
    /// Builds the input-file format help one line at a time and shows it in a message box;
    /// FileOpen_helpToolStripMenuItem_Click also calls it.
    /// </summary>
    private void openFileDialog1_HelpRequest(object sender, EventArgs e)
    {
      string prmMsg="";
      prmMsg  = "Viewer3D input file format:\n";
      prmMsg += "\n";
      prmMsg += "_ASCII TEXT file.\n";
      prmMsg += "_ONE text line (record) per entity.\n";
      prmMsg += "_COMMA or TAB delimited fields.\n";
      prmMsg += "\n";
      prmMsg += "Point entity:\n";
      prmMsg += "_FIELD1 = point Name.\n";
      prmMsg += "_FIELD2 = point Coordinate for Axis1 (~X).\n";
      prmMsg += "_FIELD3 = point Coordinate for Axis2 (~Y).\n";
      prmMsg += "_FIELD4 = point Coordinate for Axis3 (~Z).\n";
      prmMsg += "\n";
      prmMsg += "optional entities:\n";
      prmMsg += "_<|VECTOR|>,Xb,Yb,Zb,Xh,Yh,Zh,Magnitude\n";
      prmMsg += "_<|LINE|>,X1,Y1,Z1,X2,Y2,Z2\n";
      prmMsg += "\n";
      prmMsg += "Additional fields ignored.\n";
      prmMsg += "Vectors are auto/user Scaled within the Viewer.\n";
      prmMsg += "\n";
      prmMsg += "ex records:\n";
      prmMsg += "P1,100.0005,200,-123.9, Point named 'P1'\n";
      prmMsg += "<|LINE|>,1,2,3,10.001,-20,-30.3, Line per 2 points\n";
      prmMsg += "<|VECTOR|>,1,2,3,4,5,6,5.2, ~5 length Vector starts @ (1 2 3)\n";
      prmMsg += "p2,-234.56785,-987.6543,210\n";
      prmMsg += "..... etc.....\n";
      prmMsg += "\n";
      prmMsg += "   ref example file:\n";
      prmMsg += "   'TestVectorLine.csv' within your install folder.\n";
      prmMsg += "\n";
      prmMsg += "1 data set [Open] allowed per application instance.\n";
      // The axis limit is read from aMaxAxisValue each time the help is shown, so the text follows
      // its current value.
      prmMsg += "Coordinate values should be within +- ~ ";
      prmMsg += aMaxAxisValue.ToString();
      prmMsg += ", else functions may fail.\n";
      prmMsg += "User external files not allowed on Trilogy instances.";
      
      MessageBox.Show(prmMsg);

    }
    /// <summary>
    /// Only pumps pending window messages; no view state changes here.
    /// </summary>
    public void glControl0_Click(object sender, EventArgs e)
    {
      Application.DoEvents();
      return;
    }
    public void glControl0_MouseLeave(object sender, EventArgs e)
    {
      // Hides the hover label when the pointer leaves the GL control, so the label is not left
      // showing after the pointer is gone.
      theFrmScreen.lblViewerHover.Visible = false;
      Application.DoEvents();
      return;
    }
    private void menuStrip1_Click(object sender, EventArgs e)
    {
      Application.DoEvents();
      return;
    }
    private void hoverToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Menu actions that change a setting end with MoveFocusToGLControl, so keyboard input goes
      // back to the GL view.
      MoveFocusToGLControl();
    }
    private void TriadOn_ToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Turns the triad flag on; this handler never sets it back to 0.
      TriadOnOff = 1;
      MoveFocusToGLControl();
    }
    /// <summary>
    /// Shrinks glControl0 by one pixel, lets the message loop process that change, then restores
    /// the width. The final width is unchanged; only the processed intermediate resize matters.
    /// </summary>
    private void MoveFocusToGLControl()
    {
      // ValueChanged methods are NOT enough to assure focus back to GLControl0
      int wThis = theFrmScreen.glControl0.Width;
      theFrmScreen.glControl0.Width = wThis - 1;
      Application.DoEvents(); // this is manadtory to assure focus
      // wsize back to orriginal
      theFrmScreen.glControl0.Width = wThis;
    }

    #endregion Help_About

    /// <summary>
    /// Appends the current view (ACenterPoint, CentroidOffset, SphereR, mAccumulator) to the
    /// ten-slot history, then compacts it and relabels Back/Forward. With IgnoreTime false, a save
    /// happens only when the history is empty or the stopwatch has run for at least 2 s. With
    /// IgnoreTime true, it always saves and restarts the timer.
    /// </summary>
    public void RememberPresentView(bool IgnoreTime)
    {
      int PresentPointer;
      if (IgnoreTime == false)
      {
        // if requested, useful for preventing Views via accidental 1 char move
        int Proceed = 0;
        // Timer running: a gap of 2000 ms or more allows the save and restarts the 2 s window. A
        // shorter gap leaves the timer running, so rapid calls keep measuring from the last
        // restart.
        if (stopWatchV.IsRunning == true)
        {
          if (stopWatchV.ElapsedMilliseconds >= 2 * 1000)
          {
            Proceed = 1;
            stopWatchV.Stop();
            stopWatchV.Reset();
            stopWatchV.Start();
          }
        }
        else
        {
          // Timer not yet running: start it now. This call saves only if the history is still
          // empty.
          Proceed = 0;
          stopWatchV.Reset();
          stopWatchV.Start();
        }

        // Example: a save at t=0 s with one view stored. A call at t=1.5 s returns here; a call at
        // t=2.1 s saves and restarts the timer.
        if (Proceed != 1 && GlobalVars.VarsList.TotalSavedScreens >= 1)
          return;
      }
      else
      {
        // A forced save also restarts the window, so the next timed call must wait another 2 s.
        stopWatchV.Reset();
        stopWatchV.Start();
      }


      int i;
      // Full history: drop the oldest view by shifting slots 1..9 down to 0..8, leaving slot 9 to
      // be overwritten. The count is set to 9 so the increment below makes it 10 and
      // PresentPointer 9.
      if (GlobalVars.VarsList.TotalSavedScreens >= 10)
      {
        GlobalVars.VarsList.TotalSavedScreens = 10;
        for (i = 0; i <= 8; i++)
        {
          GlobalVars.VarsList.LastCentroid[i] = GlobalVars.VarsList.LastCentroid[i + 1];
          GlobalVars.VarsList.LastCentroidOffset[i] =
            GlobalVars.VarsList.LastCentroidOffset[i + 1];
          GlobalVars.VarsList.LastSphereR[i] = GlobalVars.VarsList.LastSphereR[i + 1];
          GlobalVars.VarsList.LastmAccumulator[i] = GlobalVars.VarsList.LastmAccumulator[i + 1];
          GlobalVars.VarsList.Assigned[i] = GlobalVars.VarsList.Assigned[i + 1];
        }
        GlobalVars.VarsList.TotalSavedScreens = 9;
      }

      // Otherwise the new view goes to the first slot past the saved ones. Example: 3 saved gives
      // count 4 and PresentPointer 3.
      GlobalVars.VarsList.TotalSavedScreens++;
      if (GlobalVars.VarsList.TotalSavedScreens > 10)
        GlobalVars.VarsList.TotalSavedScreens = 10;
      PresentPointer = GlobalVars.VarsList.TotalSavedScreens - 1;

      GlobalVars.VarsList.LastCentroid[PresentPointer] = ACenterPoint;
      GlobalVars.VarsList.LastCentroidOffset[PresentPointer] = CentroidOffset;
      GlobalVars.VarsList.LastSphereR[PresentPointer] = SphereR;
      GlobalVars.VarsList.LastmAccumulator[PresentPointer] = mAccumulator;
      // Assigned marks the slot as holding a real view; ShowAView refuses any slot where it is not
      // 1.
      GlobalVars.VarsList.Assigned[PresentPointer] = 1;

      // Must run after the write, because it computes the LastBackPointer and final
      // TotalSavedScreens that UpDateTextFwdBack reads.
      RemoveDuplicateViews();

      UpDateTextFwdBack();
    }
    /// <summary>
    /// Compacts the ten history slots. A slot whose centre, offset, radius and matrix all equal
    /// those of an earlier slot is dropped, and the earlier one is kept. The remaining slots move
    /// down in order into new arrays that replace the global ones. Empty slots hold default values
    /// and so match each other, which leaves only the first empty slot. Example:
    /// A,B,A,empty,empty... becomes A,B,empty, with LastBackPointer 2 and TotalSavedScreens 2.
    /// </summary>
    private void RemoveDuplicateViews()
    {
      int i, j;
      int[] RemoveThis = new int[10];
      for (i = 0; i <= 9; i++) RemoveThis[i] = 0;
      int How_Dup = 0;
      for (i = 0; i <= 8; i++)
      {
        j = i + 1;
        for (; j <= 9; j++)
        {
          How_Dup = 0;
          if (GlobalVars.VarsList.LastCentroid[i] == GlobalVars.VarsList.LastCentroid[j])
            How_Dup++;
          if (GlobalVars.VarsList.LastCentroidOffset[i] ==
              GlobalVars.VarsList.LastCentroidOffset[j]) How_Dup++;
          if (GlobalVars.VarsList.LastSphereR[i] == GlobalVars.VarsList.LastSphereR[j])
            How_Dup++;
          if (GlobalVars.VarsList.LastmAccumulator[i] ==
              GlobalVars.VarsList.LastmAccumulator[j]) How_Dup++;
          // Comparison is exact, so views that differ only by rounding are both kept. Only a match
          // on all four values marks the later slot j; marking the same slot twice has no extra
          // effect.
          if (How_Dup == 4)
            RemoveThis[j] = 1;
        }
      }

      Vector3d[] CopyCentroid = new Vector3d[10];
      float[] CopyCentroidOffset = new float[10];
      float[] CopyRadius = new float[10];
      Matrix4d[] CopyAccum = new Matrix4d[10];
      int[] CopyAssigned = new int[10];
      for (i = 0; i <= 9; i++)
      {
        CopyAssigned[i] = 0;
      }
      // Slot 0 is never marked, because it only ever appears as i. So at least one slot is kept
      // and PresentPointer ends at the last kept slot's new index, never -1.
      int PresentPointer = -1;
      int NewPos = -1;
      for (i = 0; i <= 9; i++)
      {
        if (RemoveThis[i] != 1)
        {
          NewPos++;
          CopyCentroid[NewPos] = GlobalVars.VarsList.LastCentroid[i];
          CopyCentroidOffset[NewPos] = GlobalVars.VarsList.LastCentroidOffset[i];
          CopyRadius[NewPos] = GlobalVars.VarsList.LastSphereR[i];
          CopyAccum[NewPos] = GlobalVars.VarsList.LastmAccumulator[i];
          CopyAssigned[NewPos] = GlobalVars.VarsList.Assigned[i];

          PresentPointer = NewPos;
        }
      }
      // LastBackPointer is the index of the last kept slot. While the history has room that slot
      // is the one empty slot kept, so its index is the count of saved views; when it holds a view
      // (ten saved), the count is one more. Example: 3 saved views give 3 for each.
      GlobalVars.VarsList.LastBackPointer = PresentPointer;
      GlobalVars.VarsList.TotalSavedScreens = GlobalVars.VarsList.LastBackPointer + CopyAssigned[PresentPointer];

      // The globals now refer to the new arrays. These are sized ten and left at defaults past the
      // kept entries, so those positions read as unassigned.
      GlobalVars.VarsList.LastCentroid = CopyCentroid;
      GlobalVars.VarsList.LastCentroidOffset = CopyCentroidOffset;
      GlobalVars.VarsList.LastSphereR = CopyRadius;
      GlobalVars.VarsList.LastmAccumulator = CopyAccum;
      GlobalVars.VarsList.Assigned = CopyAssigned;

      CopyCentroid = new Vector3d[0];
      CopyCentroidOffset = new float[0];
      CopyRadius = new float[0];
      CopyAccum = new Matrix4d[0];
      CopyAssigned = new int[0];
    }

    private void ViewBack_ToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // ShowAView restores the slot before LastBackPointer, then the menu labels are refreshed
      // from the pointer it leaves.
      strViewBackForward = "BACK";
      ShowAView();
      UpDateTextFwdBack();
    }
    /// <summary>
    /// Back shows LastBackPointer. Forward shows TotalSavedScreens - LastBackPointer - 1. A count
    /// of 0 or less disables the item. Example: 4 saved and pointer 2 give Back [2] and Forward
    /// [1]. 3 saved and pointer 3 give Back [3] with Forward disabled.
    /// </summary>
    private void UpDateTextFwdBack()
    {
      if (GlobalVars.VarsList.LastBackPointer <= 0)
      {
        ViewBack_ToolStripMenuItem.Text = "Back";
        ViewBack_ToolStripMenuItem.Enabled = false;
      }
      else
      {
        ViewBack_ToolStripMenuItem.Text = "Back" + " [" +
                                          System.Convert.ToString(GlobalVars.VarsList.
                                                                    LastBackPointer) + "]";
        ViewBack_ToolStripMenuItem.Enabled = true;
      }

      // Pointer at the last slot (9): nothing can follow, so Forward is disabled without computing
      // a count.
      if (GlobalVars.VarsList.LastBackPointer == (10 - 1))
      {
        ViewForward_ToolStripMenuItem.Text = "Forward";
        ViewForward_ToolStripMenuItem.Enabled = false;
        return;
      }
      else
      {
        int BackFwd = GlobalVars.VarsList.TotalSavedScreens - GlobalVars.VarsList.LastBackPointer - 1;
        if (BackFwd > 0)
        {
          ViewForward_ToolStripMenuItem.Text = "Forward" + " [" + System.Convert.ToString(BackFwd) + "]";
          ViewForward_ToolStripMenuItem.Enabled = true;
        }
        else
        {
          ViewForward_ToolStripMenuItem.Text = "Forward";
          ViewForward_ToolStripMenuItem.Enabled = false;
        }
      }
    }
    /// <summary>
    /// Restores one history slot chosen by strViewBackForward. BACK uses LastBackPointer - 1,
    /// FORWARD uses LastBackPointer + 1, and any other value uses slot 0. The slot's centre becomes
    /// the look-at point, the eye sits over the centre's X/Y, the saved matrix is put back and the
    /// scale is fitted to the control. LastBackPointer then moves to the restored slot.
    /// </summary>
    private void ShowAView()
    {
      int ViewPointer = 0;
      if (strViewBackForward == "BACK")
      {
        ViewPointer = GlobalVars.VarsList.LastBackPointer - 1;
        // Pointer 0 means there is no earlier slot, so the pointer is reset to 0 and Back is
        // disabled.
        if (ViewPointer < 0)
        {
          MessageBox.Show("Backup View does not exist\n" +
                          "Procedure Terminated.", "Viewer3D BackUp:", MessageBoxButtons.OK);
          ViewBack_ToolStripMenuItem.Text = "Back";
          ViewBack_ToolStripMenuItem.Enabled = false;
          GlobalVars.VarsList.LastBackPointer = 0;
          return;
        }
        // Going back first saves the view being left, subject to the 2 s rule, so Forward can
        // return to it; ViewPointer was taken before this save. Example: 3 saved, pointer 3, so
        // ViewPointer is 2. If the save happens, the count becomes 4, and after the restore the
        // labels read Back [2] Forward [1].
        bool IgnoreTime = false;
        RememberPresentView(IgnoreTime);
      }
      if (strViewBackForward == "FORWARD")
      {
        ViewPointer = GlobalVars.VarsList.LastBackPointer + 1;
        // Slot 9 is the last one; a forward step past it ends here with the pointer reset to 0.
        if (ViewPointer > 9)
        {
          MessageBox.Show("Forward View does not exist\n" +
                          "Procedure Terminated.", "Viewer3D Forward:", MessageBoxButtons.OK);
          ViewBack_ToolStripMenuItem.Text = "Forward";
          ViewBack_ToolStripMenuItem.Enabled = false;
          GlobalVars.VarsList.LastBackPointer = 0;
          return;
        }
      }
      int i = ViewPointer;
      // An unassigned slot, such as the empty slot kept after the last saved view, is not
      // restored, and LastBackPointer is not moved.
      if (GlobalVars.VarsList.Assigned[i] != 1)
        return;

      // update view variables here

      ACenterPoint = GlobalVars.VarsList.LastCentroid[i];
      LookAtX = ACenterPoint.X;
      LookAtY = ACenterPoint.Y;
      LookAtZ = ACenterPoint.Z;
      // CentroidOffset is recomputed as the centre's distance from the origin, not read from the
      // slot. The slot's stored offset is used only for the eye distance and the fit below.
      // Example: centre (3,4,0) gives 5.
      CentroidOffset =
        System.Convert.ToSingle(Math.Sqrt(Math.Pow(ACenterPoint.X, 2) +
                                          Math.Pow(ACenterPoint.Y, 2) +
                                          Math.Pow(ACenterPoint.Z, 2)));

      var sw = theFrmScreen.glControl0.Width;
      var sh = theFrmScreen.glControl0.Height;

      EyeX = System.Convert.ToSingle(ACenterPoint.X);
      EyeY = System.Convert.ToSingle(ACenterPoint.Y);
      // BaseData is the extent to fit: twice the sphere radius plus the stored offset. The eye is
      // placed a little further out, at 2.1 times the radius plus the offset.
      float BaseData = 2f *
                       GlobalVars.VarsList.LastSphereR[i] +
                       GlobalVars.VarsList.LastCentroidOffset[i];
      EyeZ = (float)(2.1 * GlobalVars.VarsList.LastSphereR[i] +
                     GlobalVars.VarsList.LastCentroidOffset[i]);
      float aspecRatio = 0;
      float aspecRatio2 = 0;
      float theBiggerAspecRatio = 0;

      // These are units per pixel for each side of the control. The larger ratio belongs to the
      // smaller side and sets theScale, so BaseData spans that side. Example: BaseData 200 on an
      // 800×400 control gives 0.25 and 0.5, so theScale is 2 and 200 units fill 400 pixels.
      aspecRatio = BaseData / sw;
      aspecRatio2 = BaseData / sh;
      theBiggerAspecRatio = aspecRatio;
      if (aspecRatio < aspecRatio2)
        theBiggerAspecRatio = aspecRatio2;

      mAccumulator = GlobalVars.VarsList.LastmAccumulator[i];
      theScale = 1f / theBiggerAspecRatio;

      // Flags a redraw. The resize handler and rotateScene are then called with the restored
      // centre, eye, matrix and scale in place.
      GlobalVars.VarsList.ConstantRender = 1;
      GlobalVars.VarsList.LastBackPointer = ViewPointer;

      glControl0_Resize(theFrmScreen.glControl0, System.EventArgs.Empty);
      rotateScene();
    }

    private void helpToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }
    private void FileOpen_helpToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Shows the same file-format help that openFileDialog1_HelpRequest builds.
      openFileDialog1_HelpRequest(sender, e);

    }

    #region DENSITY

    private void singlePointSelect_ToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Shows instructions only, then flags a redraw and reports in lblInfo2; no point data
      // changes here.
      MessageBox.Show("how to   Pick/UnPick a Point {view properties}:\n" + "\n" +
                      "     With Viewer3D Screen having active Focus:\n" + "\n" +
                      "         hold down [P] key while selecting a Point via [L.Mouse].");

      GlobalVars.VarsList.ConstantRender = 1;
      lblInfo2.Text = "Instructions: Pick/UnPick points;\nProcedure Complete.";
    }
    private void multiplePointsSelect_ToolStripMenuItem_Click(object sender, EventArgs e)
    {
      MessageBox.Show(
        "how to   Pick/UnPick MULTIPLE Points {view properties}:\n" + "\n" +
        "     With Viewer3D Screen having active Focus:\n" + "\n" +
        "         hold down [G] key while Outlining a Point Group via [R.Mouse].");

      GlobalVars.VarsList.ConstantRender = 1;
      lblInfo2.Text = "Instructions: Pick/UnPick Multiple points;\nProcedure Complete.";

    }
    /// <summary>
    /// Asks for the largest number of point names AssignNamesDensity may flag and stores it in
    /// MaxNoPtNamesToDisplay. Any value above 5000 first gets a warning, and every value needs an
    /// OK/Cancel confirmation. The sign is dropped, so "-250" stores 250. Text that is not a whole
    /// number in Int32 range, an empty entry, and -2147483648 (whose absolute value overflows) are
    /// caught and reported, leaving the setting unchanged.
    /// </summary>
    private void ShowNamesMax_ToolStripMenuItem_Click(object sender, EventArgs e)
    {
      string strRecordNo = "";
      InputBox.frmInputBox inputbox = new InputBox.frmInputBox();
      string strText = "Enter:\n";
      strText = strText + "Max # of Point NAMES to Display:\n";
      strText = strText + "current= " + System.Convert.ToString(MaxNoPtNamesToDisplay);
      if (PerformingNameFIND == "YES")
      {
        strText = strText + "\n";
        strText = strText + "NOTE: This will ReSet your recent FIND.";
      }
      inputbox.lblInputBox.Text = strText;
      if (inputbox.ShowDialog(this) == DialogResult.OK)
      {
        strRecordNo = inputbox.txtInputBox.Text;
        try
        {
          long PoolChange = Math.Abs(System.Convert.ToInt32(strRecordNo));
          // The warning is advisory; the confirmation that follows still decides.
          if (PoolChange > 5000)
          {
            strText = "WARNING:\n";
            strText = strText + "Viewer3D suggests to NOT render > 5k NAMES;\n";
            strText = strText + "Extended Time to Render may noticeably Slow functions.\n";
            strText = strText + "\n";
            strText = strText + "Change Options follow.";
            MessageBox.Show(strText);
          }

          strText = "Per your input, Viewer will attempt to Display the below # of Point NAMES;\n";
          strText = strText + "Starting at beginning of data base, less user NAME Density changes:\n";
          strText = strText + "     " + System.Convert.ToString(PoolChange);
          // Cancel keeps the old maximum. The name flags are not reassigned here, so a new limit
          // applies from the next density run.
          if (MessageBox.Show(strText, "Max # of Point NAMES for Display:", MessageBoxButtons.OKCancel) !=
              DialogResult.Cancel)
          {
            // The value is stored as entered. Example: 100 stores 100. AssignNamesDensity stops
            // once its count, which starts at 1, goes past this value, so 100 names are shown.
            if ((PoolChange - 1) >= 1)
              MaxNoPtNamesToDisplay = PoolChange;
            else
              MaxNoPtNamesToDisplay = PoolChange;
            GlobalVars.VarsList.ConstantRender = 1;
          }
        }
        catch
        {
          strText = "Unacceptable User Entry;\n";
          strText = strText + "Procedure Terminated.";
          MessageBox.Show(strText, "Max # of PointNames for Display:");
        }
      }
      // The input box is disposed whether the entry was accepted, cancelled or rejected.
      inputbox.Dispose();
    }
    /// <summary>
    /// Reads a density N and has AssignNamesDensity show the name of every Nth point. The entry may
    /// be a whole number, whose sign is dropped; 0, which becomes NameCount + 1 so that no name
    /// qualifies; or a percentage, which is first converted to a step. The OK/Cancel confirmation
    /// decides whether any flags change. Entries that do not convert are caught and reported.
    /// </summary>
    private void ShowNamesViaDensity_ToolStripMenuItem_Click(object sender, EventArgs e)
    {
      lblInfo2.Text = "";
      string strRecordNo = "";
      InputBox.frmInputBox inputbox = new InputBox.frmInputBox();
      string strText = "Enter:\n";
      strText = strText + "Desired Point NAMES Density to Display:\n";
      strText = strText + "\n";
      strText = strText + " ex:  '1'= Display every Name\n";
      strText = strText + "      '3'= Display every 3rd Name, etc.\n";
      strText = strText + "      '0' = Do Not Display any Point Names\n";
      strText = strText + "      '#%' = Names Display per Percentage\n";
      if (PerformingNameFIND == "YES")
      {
        strText = strText + "\n";
        strText = strText + "NOTE:\n";
        strText = strText + "      _Density applied to Visible points only.\n";
        strText = strText + "      _Any recent FIND will be reset.\n";
        // The FIND flag is cleared here, before the dialog, so it stays cleared even if the entry
        // is then cancelled.
        PerformingNameFIND = "NO";
      }
      inputbox.lblInputBox.Text = strText;
      if (inputbox.ShowDialog(this) == DialogResult.OK)
      {
        strRecordNo = inputbox.txtInputBox.Text.Trim();
        int PointNamesDensity;
        // A percentage is turned into an every-Nth-name step. Example: 25% gives 100/25 = 4. A
        // value of 100% or more gives 1, meaning every name. A value below 1/NameCount gives 0,
        // meaning none.
        // A percentage that is not a number is left as typed, so the conversion below fails
        // and reports it.
        if (strRecordNo.EndsWith("%") && double.TryParse(strRecordNo.Replace("%", "").Replace("-", ""), out _))
        {
          int vertNamesCount = GlobalVars.VarsList.vertName.Length;
          strRecordNo = strRecordNo.Replace("%", "");
          if (strRecordNo.Contains("-"))
          {
            strText = "Negative Percentage input not allowed.";
            MessageBox.Show(strText, "Point NAMES Density for Display; % Conversion:",
                            MessageBoxButtons.OK);
            // The minus sign is reported and then dropped, so -25% is treated as 25%.
            strRecordNo = strRecordNo.Replace("-", "");
          }
          int iConvert = 0;
          // Keeps the 1/count threshold below from dividing by zero when no names are loaded.
          if (vertNamesCount <= 0) vertNamesCount = 1;
          if (System.Convert.ToDouble(strRecordNo) < System.Convert.ToDouble(1.0 / vertNamesCount))
          {
            iConvert = 0;
          }
          else
          {
            if (System.Convert.ToDouble(strRecordNo) >= (100))
            {
              iConvert = 1;
            }
            else
            {
              if (System.Convert.ToDouble(strRecordNo) > 0)
              {
                // Convert.ToInt32 rounds to the nearest integer, with ties going to even. So 30%
                // gives 3.33 → 3, 40% gives 2.5 → 2, and 60% gives 1.67 → 2.
                iConvert = System.Convert.ToInt32(100 / System.Convert.ToDouble(strRecordNo));
              }
              else
                iConvert = 0;
            }
          }
          // The step replaces the typed text, so the percentage path joins the whole-number path
          // below.
          strRecordNo = iConvert.ToString();
        }
        try
        {
          long NameCount = GlobalVars.VarsList.vertName.Length;
          // A non-integer such as "2.5" fails here and is reported by the catch.
          PointNamesDensity = Math.Abs(System.Convert.ToInt32(strRecordNo));
          // Zero becomes NameCount + 1, which is larger than any index, so no names are flagged.
          // This also keeps the division below from dividing by zero.
          if (PointNamesDensity == 0)
            PointNamesDensity = System.Convert.ToInt32(NameCount + 1);
          // Integer division estimates how many names the step would show. Example: 10000 names at
          // step 2 gives 5000, and with a maximum of 1000 the warning appears. The button chosen
          // in that box is not read, so the procedure continues either way.
          if ((NameCount / PointNamesDensity) > MaxNoPtNamesToDisplay)
          {
            strText = "Your input " +
                      System.Convert.ToString(PointNamesDensity) +
                      " Exceeds Present Max Density of " +
                      System.Convert.ToString(MaxNoPtNamesToDisplay) + " Names;\n";
            strText = strText + "System will Attempt to accomodate;\n";
            strText = strText + "Text Color may also be impacted.\n";
            MessageBox.Show(strText, "Point NAMES Density for Display:",
                            MessageBoxButtons.OKCancel);
          }

          // A step above the name count reports no names, a step of 1 reports all names, and any
          // other step is reported as given.
          if (PointNamesDensity > NameCount)
          {
            strText =
              "Per your input, Viewer will attempt to Display 0 Point NAMES;\n";
          }
          else
          {
            if (PointNamesDensity == 1)
            {
              strText =
                "Per your input, Viewer will attempt to Display ALL Point NAMES;\n";
            }
            else
            {
              strText =
                "Per your input, Viewer will attempt to Display the below Point NAMES Density;\n";
              strText = strText + "     " + PointNamesDensity;

            }
          }
          if (MessageBox.Show(strText, "Point NAMES Density for Display:",
                              MessageBoxButtons.OKCancel) != DialogResult.Cancel)
          {
            AssignNamesDensity(PointNamesDensity);
            GlobalVars.VarsList.ConstantRender = 1;
          }
        }
        catch
        {
          strText = "Unacceptable User Entry;\n";
          strText = strText + "Procedure Terminated.";
          MessageBox.Show(strText, "Point NAMES Density for Display:");
        }
      }
      inputbox.Dispose();

      // This status line is set on every path, including cancelled and rejected entries.
      lblInfo2.Text = "Show Point NAMES Density; Procedure ended.";
    }
    /// <summary>
    /// Clears every name flag, then walks the points in index order. Only points whose colour is
    /// not vertClearColor are counted, and every New_PointNamesDensity-th counted point is flagged,
    /// starting with the first. A flagged point is recoloured to vertRegularColor unless it is
    /// picked. Example with step 3 and points 0-6 all counted: points 0, 3 and 6 are flagged. The
    /// walk stops with a message at the first point reached after MaxNoPtNamesToDisplay names are
    /// flagged.
    /// </summary>
    private void AssignNamesDensity(int New_PointNamesDensity)
    {
      int i;
      for (i = 0; i <= GlobalVars.VarsList.vertName.GetUpperBound(0); i++)
      {
        GlobalVars.VarsList.vertShowPtName[i] = 0;
      }
      int PointShowCounter;
      PointShowCounter = New_PointNamesDensity;
      int Dislayed_Pt_Count;
      Dislayed_Pt_Count = 1;
      for (i = 0; i <= GlobalVars.VarsList.vertName.GetUpperBound(0); i++)
      {
        if (Dislayed_Pt_Count > MaxNoPtNamesToDisplay)
        {
          MessageBox.Show(
            "Max NAMES Density (" + System.Convert.ToString(MaxNoPtNamesToDisplay) + ") Reached.",
            "Show NAMES via user entered Density:");
          return;
        }
        if (GlobalVars.VarsList.vertColor[i] != GlobalVars.VarsList.vertClearColor)
        {
          // A step above the last index flags nothing, and that includes a step equal to the name
          // count. Example: 5 names (indices 0-4) with step 5 flag none.
          if (PointShowCounter == New_PointNamesDensity &&
              New_PointNamesDensity <= GlobalVars.VarsList.vertName.GetUpperBound(0))
          {
            GlobalVars.VarsList.vertShowPtName[i] = 1;
            if (GlobalVars.VarsList.vertColor[i] != GlobalVars.VarsList.vertPickColor)
              GlobalVars.VarsList.vertColor[i] = GlobalVars.VarsList.vertRegularColor;
            Dislayed_Pt_Count++;
            PointShowCounter = 1;
          }
          else
          {
            PointShowCounter++;
          }
        }
      }
    }
    /// <summary>
    /// Lists every point as "index,  name" in a frmPickBox. On OK with picks, it shows names only
    /// for the picked points, recolours each of them to vertRegularColor unless it is picked, and
    /// sets PerformingNameFIND to "YES". The leading index in each record maps it back to a point,
    /// so names containing commas still resolve.
    /// </summary>
    public void ShowNamesFind_ToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // display list to use
      ViewerScreen.frmPickBox myFrmPickBox = new ViewerScreen.frmPickBox();
      myFrmPickBox.lblPrompt.Text = "StandBy .... populating:";
      int howmanytoList = GlobalVars.VarsList.vertName.GetUpperBound(0) + 1;
      // Above 50000 entries, the user can stop before the list is built.
      if (howmanytoList > 50000)
      {
        if (MessageBox.Show("# of Items > 50k.\n" +
                            "Expect issues selecting/viewing;\n" +
                            "Contact your app supplier if you desire this functionality.\n" +
                            "Procedure can attempt to continue.\n", "Viewer3D [Show Names],[Find]:",
                            MessageBoxButtons.OKCancel) == DialogResult.Cancel)
        {
          myFrmPickBox.Dispose();
          myFrmPickBox.PickedListBoxRecord = new string[0];
          myFrmPickBox.ListBoxRecord = new string[0];
          lblInfo2.Text = "Find Point NAMES and display; Procedure Terminated.";
          return;
        }
      }

      myFrmPickBox.PickedListBoxRecord = new string[0];
      // ListBoxRecord has one entry per vertName index, hidden points included, as the prompt text
      // states.
      myFrmPickBox.ListBoxRecord = new string[howmanytoList];
      System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

      myFrmPickBox.listBox1.BeginUpdate();
      string ReturnRecordNo = "";
      int i;
      for (i = 0; i <= howmanytoList - 1; i++)
      {
        ReturnRecordNo = System.Convert.ToString(i);
        // This format is parsed back below: the field before the first comma is the point index.
        myFrmPickBox.ListBoxRecord[i] = ReturnRecordNo + ",  " + GlobalVars.VarsList.vertName[i];
      }
      myFrmPickBox.listBox1.EndUpdate();
      System.Windows.Forms.Cursor.Current = Cursors.Default;
      myFrmPickBox.lblPrompt.Text = "Select Point NAMES to Find:\n";
      myFrmPickBox.lblPrompt.Text = myFrmPickBox.lblPrompt.Text + "\n";
      myFrmPickBox.lblPrompt.Text = myFrmPickBox.lblPrompt.Text + "_Displayed & Hidden Points searched;\n";
      myFrmPickBox.lblPrompt.Text = myFrmPickBox.lblPrompt.Text + "_Only FOUND Names displayed.\n";
      myFrmPickBox.lblPrompt.Text = myFrmPickBox.lblPrompt.Text + "_Blanks may represent Vectors, Lines, or ?/null records.\n";
      myFrmPickBox.lblPrompt.Text = myFrmPickBox.lblPrompt.Text + "\n";
      myFrmPickBox.lblPrompt.Text = myFrmPickBox.lblPrompt.Text + "  {hold [Ctrl] for multiple select/de-select}";
      if (myFrmPickBox.ShowDialog(this) == DialogResult.OK)
      {
        int PicksList = myFrmPickBox.PickedListBoxRecord.GetLength(0);
        if (PicksList > 0)
        {
          System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
          string strText = "";
          PerformingNameFIND = "YES";

          int i2;
          for (i2 = 0; i2 <= GlobalVars.VarsList.vertName.GetUpperBound(0); i2++)
          {
            // Every name flag is cleared first, so afterwards only the found names are shown.
            GlobalVars.VarsList.vertShowPtName[i2] = 0;
          }

          // assign displayed list //////////////////
          string[] PickListRecord;
          int TotalTryFiltered = 0;
          int TotalTryExceptions = 0;
          int RecNo = 0;
          int i3;
          for (i3 = 0; i3 <= PicksList - 1; i3++)
          {
            PickListRecord = myFrmPickBox.PickedListBoxRecord[i3].Trim().Split(',');
            try
            {
              // A record whose first field is not an integer, or whose index is out of range,
              // lands in the catch and is counted there; the other records still apply.
              RecNo = System.Convert.ToInt32(PickListRecord[0]);
              GlobalVars.VarsList.vertShowPtName[RecNo] = 1;
              if (GlobalVars.VarsList.vertColor[RecNo] != GlobalVars.VarsList.vertPickColor)
                GlobalVars.VarsList.vertColor[RecNo] = GlobalVars.VarsList.vertRegularColor;
              TotalTryFiltered++;
            }
            catch
            {
              TotalTryExceptions++;
            }
          }
          // If any record failed, the summary reports that the result may be incomplete instead of
          // giving the found count.
          if (TotalTryExceptions > 0)
          {
            strText = "\n";
            strText = strText + "Exceptions encoutered while determining Find;\n";
            strText = strText + "Points Found may not be complete:\n";
            strText = strText + "\n";
          }
          else
          {
            strText = strText + "\n" +
                      System.Convert.ToString(TotalTryFiltered) + " of " +
                      System.Convert.ToString(myFrmPickBox.PickedListBoxRecord.GetLength(0)) +
                      " ITEMs found for Display:\n";
          }
          System.Windows.Forms.Cursor.Current = Cursors.Default;

          MessageBox.Show(strText, "Viewer3D [Find]; ref Text NAMES:");
        }
        else
        {
          System.Windows.Forms.Cursor.Current = Cursors.Default;
          MessageBox.Show("Nothing Selected; [Find] Procedure Terminated.");
        }
      }
      // Reached after OK or Cancel; the pick box is disposed and its arrays are emptied.
      myFrmPickBox.Dispose();
      myFrmPickBox.PickedListBoxRecord = new string[0];
      myFrmPickBox.ListBoxRecord = new string[0];
      lblInfo2.Text = "Find Point NAMES and display; Procedure Completed.";
    }
    /// <summary>
    /// Un-picks points that are in the current view, have their name shown and are coloured
    /// vertPickColor. Each such point gets its vertColor1 colour back, and its first matching entry
    /// in the picked-points lists is blanked and later removed. In-view picked points without a
    /// shown name are not touched. The reported count includes every recoloured point, whether or
    /// not a pick entry matched.
    /// </summary>
    private void ResetInView_ToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show("Un-Pick all points, if any, within present View ?",
                          "Reset InView Picks:",
                          MessageBoxButtons.YesNo) == DialogResult.No)
      {
        return;
      }

      lblInfo2.Text = "";
      System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

      long Un_Hides = 0;
      long Un_Picks = 0;
      List<string> ToProcess = new List<string>();
      List<int> ToProcessIndex = new List<int>();

      // The current centroid, look-at point and matrix are copied into globals before the screen
      // search, which takes no view arguments of its own.
      GlobalVars.VarsList.bCentroid = centroid;
      GlobalVars.VarsList.bLookAt = LookAt;
      GlobalVars.VarsList.BmAccumulator = mAccumulator;
      int[] PtsInView = new int[0];
      int iException = 0;
      Viewer3D.GlobalMethods.FindAllPointsWithinScreen(out PtsInView, out iException);
      // An error code, no points in view or an empty colour array ends the procedure here.
      if (iException != 0 ||
          PtsInView.GetLength(0) <= 0 || GlobalVars.VarsList.vertColor.GetLength(0) <= 0)
      {
        MessageBox.Show("Problem or No Points found processing;\n" +
                        "Procedure Terminated.",
                        "Reset All Picks InView:");
        this.Cursor = Cursors.Default;
        return;
      }
      int NumPtsInView = PtsInView.GetUpperBound(0);
      int PtsIndex = 0;
      for (int PN = 0; PN <= NumPtsInView; PN++)
      {
        PtsIndex = PtsInView[PN];
        // Only in-view points with a shown name are collected; name and index are kept at the same
        // position in the two lists.
        if (GlobalVars.VarsList.vertShowPtName[PtsIndex] == 1)
        {
          ToProcess.Add(GlobalVars.VarsList.vertName[PtsIndex].Trim().ToUpper());
          ToProcessIndex.Add(PtsIndex);
        }
      }
      Array.Resize(ref PtsInView, 0);
      Array.Resize(ref PtsInView, 0);


      // Pick names are compared trimmed and in upper case, like the names in ToProcess, so the
      // match ignores case and surrounding spaces.
      List<string> ListAllPicksNames
        = new List<string>(GlobalVars.VarsList.pPickedPointsName.Count);
      for (int a2 = 0; a2 <= (GlobalVars.VarsList.pPickedPointsName.Count - 1); a2++)
        ListAllPicksNames.Add(GlobalVars.VarsList.pPickedPointsName[a2].Trim().ToUpper());

      int whereUshouldBe = -1;
      Predicate<string> findMethod = ContainsThisString;

      for (int NP = 0; NP <= ToProcess.Count - 1; NP++)
      {
        try
        {
          string pName = ToProcess[NP];

          whereUshouldBe = -1;
          // The point is the in-view one found above; its pick entry is the first one with the
          // same name that is not yet blanked, so duplicate names each clear their own entry.
          whereUshouldBe = ToProcessIndex[NP];
          if (whereUshouldBe > -1)
          {
            if (GlobalVars.VarsList.vertColor[whereUshouldBe] == GlobalVars.VarsList.vertPickColor)
            {
              GlobalVars.VarsList.vertColor[whereUshouldBe] =
                GlobalVars.VarsList.vertColor1[whereUshouldBe];

              whereUshouldBe = -1;
              whereUshouldBe = ListAllPicksNames.IndexOf(pName);
              if (whereUshouldBe > -1)
              {
                // The pick entry is blanked rather than removed, so indexes in ListAllPicksNames
                // and the four pPickedPoints lists stay aligned during the loop; the blanks are
                // removed afterwards.
                ListAllPicksNames[whereUshouldBe] = "";
                GlobalVars.VarsList.pPickedPointsName[whereUshouldBe] = "";
                GlobalVars.VarsList.pPickedPointsX[whereUshouldBe] = 0;
                GlobalVars.VarsList.pPickedPointsY[whereUshouldBe] = 0;
                GlobalVars.VarsList.pPickedPointsZ[whereUshouldBe] = 0;
              }
              Un_Picks += 1;
            }
          }
        }
        catch
        {
          // Any exception stops the loop; changes already made stay in place.
          System.Windows.Forms.Cursor.Current = Cursors.Default;
          MessageBox.Show("Exception encoutered @ re-setting User Picks;\n" +
                          "Procedure Terminated",
                          "Re-Set Pick(s):");
          lblInfo2.Text = "Exception @ Re-Setting User Picks;\nProcedure Terminated.";
          break;
        }
      }

      //clean up pPickedPointsName
      whereUshouldBe = -1;
      // With FindThisString empty, ContainsThisString matches any entry, because every string
      // contains the empty string. FindIndex therefore returns 0 for a non-empty list, so this
      // test only checks that the list has entries.
      FindThisString = "";
      whereUshouldBe = GlobalVars.VarsList.
                         pPickedPointsName.FindIndex(0, findMethod);
      if (whereUshouldBe > -1)
      {
        // Runs backwards so each RemoveAt shifts only entries already visited. The same index is
        // removed from all four lists to keep them aligned, and entries that were blank before
        // this handler ran are removed too.
        for (int NP = (GlobalVars.VarsList.pPickedPointsName.Count - 1);
             NP >= 0; NP--)
        {
          if (GlobalVars.VarsList.pPickedPointsName[NP].Trim() == "")
          {
            GlobalVars.VarsList.pPickedPointsName.RemoveAt(NP);
            GlobalVars.VarsList.pPickedPointsX.RemoveAt(NP);
            GlobalVars.VarsList.pPickedPointsY.RemoveAt(NP);
            GlobalVars.VarsList.pPickedPointsZ.RemoveAt(NP);
          }
        }
      }

      ListAllPicksNames.Clear();
      ToProcess.Clear();

      string strText = "";
      if (Un_Picks > 0)
      {
        strText = Un_Picks.ToString() + " 'Re-Set Picks' found;\n";
        strText = strText + "\n";
        strText = strText + "   Next: \n";
        strText = strText + "   _Picks De-Selected\n";
        strText = strText + "   _Point Colors rendered to Original values";
      }
      else
      {
        strText = "No user picks found.";
      }
      MessageBox.Show(strText, "Re-Set Pick(s):");

      lblInfo2.Text = "User Picks Re-Set Completed;\n";
      if (Un_Hides > 0)
      {
        lblInfo2.Text =
          lblInfo2.Text +
          Un_Hides.ToString() +
          " points remain Hidden";
      }

      System.Windows.Forms.Cursor.Current = Cursors.Default;
      GlobalVars.VarsList.ConstantRender = 1;

    }
    private bool ContainsThisString(string str)
    {
      // Predicate for FindIndex: matches when the trimmed, upper-cased entry contains
      // FindThisString.
      return str.Trim().ToUpper().Contains(FindThisString);
    }
    #endregion DENSITY
  }
}
