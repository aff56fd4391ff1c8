/*
 * Loads a point, vector and line data file into the shared arrays of GlobalVars.VarsList and
 * frames it on the screen form's GL control. First it checks whether a hard key is present, which
 * can stop the load, and takes the file and axis hand either from command-line values or from a
 * file dialog and an input box. Before parsing it reads every line at once, chooses how densely
 * point names are shown, warns on large files and resets the view history. It then restores a
 * saved view and hidden points and names from companion files, fits the scale and switches
 * continuous rendering back on. Each early exit resets both window titles and closes the stand-by
 * form before returning.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using InputBox;
using System.Collections.Generic;
using System.Linq;
using FileInfo = System.IO.FileInfo;

namespace Viewer3Dcontrol
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Handles the Open menu command and runs the whole load on the UI thread, calling
        /// Application.DoEvents between steps so that dialogs, the progress label and the Esc key
        /// stay responsive.
        /// </summary>
        private void FileOpen_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // anInt ends as 1 only when HardKeyCheck.IsPresent() returns true; a false result or
            // any exception from the check leaves it at 0.
            int anInt = 0;
            try
            {
                if (!HardKeyCheck.IsPresent())
                    anInt = 0;
                else
                    anInt = 1;
            }
            catch
            {
                anInt = 0;
            }
            BeenHere2 = 0;

            // args[0] is the executable path, so args[1] is the first real argument; only its last
            // backslash-separated segment is tested, case-insensitively, for the transfer-file
            // name.
            string[] args = Environment.GetCommandLineArgs();
            bool demandedFromControl = args.Length >= 2 &&
                args[1].Split('\\')[args[1].Split('\\').Length - 1].ToUpper().Contains("Viewer3DTransferFile.csv".ToUpper());

            // A launch that passes the transfer file skips the key test entirely, so the demo-mode
            // stop below applies only to other launches.
            if (!demandedFromControl)
            {
                if (anInt == 0)
                {
                    Application.DoEvents();
                    MessageBox.Show("Viewer3D is presently in Demonstration Mode.\n" +
                        "\n" +
                       "Obtain Full Access via:\n" +
                       "   _From fully installed Viewer3D,\n" +
                       "     If Trilogy Fully Installed:\n" +
                       "        Connect the Trilogy HardKey & Re-Start.\n" +
                       "     If Viewer3D Stand-Alone:\n" +
                       "        Connect V3D HardKey if previously installed, else\n" +
                       "        Obtain V3D HardKey & Select [Install HardKey] from [Help].\n" +
                       "\n" +
                       "Accessory 'plug-ins' not designed to fully function in demo mode.\n" +
                       "\n" +
                       "Desire additional information?:\n" +
                       "   _Contact your Trilogy/Viewer3D supplier.");
                    Application.DoEvents();
                    // The Open item is disabled before returning, so in demo mode it cannot be
                    // chosen again from this form.
                    openToolStripMenuItem.Enabled = false;
                    Cursor.Current = Cursors.Default;
                    Text = "Viewer3D  Control:";
                    theFrmScreen.Text = "Viewer3D Screen:";
                    if ((aStandByForm.Visible))
                        aStandByForm.Close();
                    return;
                }
                Cursor.Current = Cursors.Default;
            }

            Cursor.Current = Cursors.Default;

            // Stays false on the command-line path and becomes true on the interactive path; near
            // the end it decides whether the control window title gets a timestamp.
            bool aTrueLhRhWasfound = false;
            try
            {
                // Continuous rendering is off while the data arrays are rebuilt; it is set back to
                // 1 only after a successful load, so every early return leaves it at 0.
                GlobalVars.VarsList.ConstantRender = 0;

                //======================================
                // [Open] capability **************
                string strFileSpec = "";
                string strCleanStubFileName = "";
                // A command-line spec longer than one character means the file was handed over at
                // start-up, so no dialog is shown; the same test is repeated below for the hand
                // and for name density.
                if (GlobalVars.VarsList.strCommandLineFileSpec.Trim().Length > 1)
                {
                    strFileSpec = GlobalVars.VarsList.strCommandLineFileSpec;
                    string[] PicPathFileStub = new string[] { };
                    char[] aDelimiter6 = new char[3];
                    /*Change delimiters if needed:*/ aDelimiter6[0] = '\\'; aDelimiter6[1] = ':'; aDelimiter6[2] = Path.DirectorySeparatorChar;
                    // Splitting on backslash, colon and the platform separator leaves the bare
                    // file name in the last element, e.g. "C:\data\pts.txt" gives "C", "", "data",
                    // "pts.txt".
                    PicPathFileStub = strFileSpec.Split(aDelimiter6);
                    int aStubUpperBound = PicPathFileStub.GetUpperBound(0);
                    // The path must hold at least one '\\', ':' or the machine's separator to yield a file name. A bare
                    // name such as "data.txt" gives an upper bound of 0 and ends the procedure.
                    if (aStubUpperBound >= 1)
                        strCleanStubFileName = PicPathFileStub[aStubUpperBound];
                    else
                    {
                        MessageBox.Show("Incoming data base appears mis-addressed; Procedure Termiated.");
                        strCleanStubFileName = "";
                        strFileSpec = "";
                        Text = "Viewer3D  Control:";
                        theFrmScreen.Text = "Viewer3D Screen:";
                        if (aStandByForm.Visible)
                            aStandByForm.Close();
                        return;
                    }
                }
                else
                {
                    // The spec is cleared so that the later `Trim() != ""` test also treats this
                    // load as interactive, even if a single stray character was stored.
                    GlobalVars.VarsList.strCommandLineFileSpec = "";
                    GlobalVars.VarsList.ConstantRender = 0;
                    Application.DoEvents();
                    openFileDialog1.Title = "Select file containing Viewer3D point data:";
                    openFileDialog1.FileName = "";
                    openFileDialog1.DefaultExt = "txt";
                    openFileDialog1.Multiselect = false;
                    openFileDialog1.SupportMultiDottedExtensions = true;
                    openFileDialog1.ShowHelp = true;
                    Application.DoEvents();
                    openFileDialog1.CheckFileExists = true;
                    openFileDialog1.CheckPathExists = true;
                    DialogResult anAnswer21 = DialogResult.None;
                    try
                    {
                        anAnswer21 = openFileDialog1.ShowDialog();
                    }
                    catch
                    {
                        // A failure to show the dialog counts as a cancel: the spec stays empty
                        // and the existence check below reports that no file was selected.
                        anAnswer21 = DialogResult.Ignore;
#pragma warning disable
                        e.ToString();
#pragma warning restore
                    }
                    Application.DoEvents();
                    // FileName is the full path and SafeFileName only the name with its extension;
                    // the name length is later removed from the full path to work out the
                    // directory.
                    if (anAnswer21 == DialogResult.OK)
                    {
                        strFileSpec = openFileDialog1.FileName;
                        strCleanStubFileName = openFileDialog1.SafeFileName;
                    }
                    else
                    {
                        strFileSpec = "";
                        strCleanStubFileName = "";
                    }
                }

                // The incoming-file path is stored before GetFilespecPIC is called, and any
                // existing file at the path it returns is deleted, even when the chosen data file
                // turns out not to exist.
                GlobalVars.VarsList.strInComingPointsFile = strFileSpec.Trim();
                string strfilespec2 = "";
                GetFilespecPIC(out strfilespec2);
                if (File.Exists(strfilespec2) == true)
                    File.Delete(strfilespec2);
                strfilespec2 = "";

                // ===================================================
                if (File.Exists(strFileSpec) == false)
                {
                    if (strFileSpec.Trim() == "")
                        MessageBox.Show("No File Selected or Found; Procedure Terminated.");
                    else
                        MessageBox.Show("File: \"" + strFileSpec + "\" does not exist; Procedure Terminated.");
                    strFileSpec = "";
                    Text = "Viewer3D  Control:";
                    theFrmScreen.Text = "Viewer3D Screen:";
                    if (aStandByForm.Visible)
                        aStandByForm.Close();
                    return;
                }

                //======== [determine Axes Orientation] ==================================
                string strDataHANDedness = "";
                // The command-line hand is trimmed and upper-cased. Typed input is upper-cased and
                // trimmed below as well, so " rh " matches "RH".
                if (GlobalVars.VarsList.strCommandLineFileSpec.Trim().Length > 1)
                    strDataHANDedness = GlobalVars.VarsList.strCommandLineLHRH.Trim().ToUpper();
                else
                {
                    frmInputBox anInputForm = new frmInputBox();
                    anInputForm.lblInputBox.Text = "Enter:\nCoordinate System HAND (LH or RH):";
                    // The "?H" prefill matches neither case, so leaving it unchanged or cancelling
                    // the box, which leaves the hand empty, ends in the "not recognized" branch.
                    anInputForm.txtInputBox.Text = "?H";
                    if (anInputForm.ShowDialog(this) == DialogResult.OK)
                        strDataHANDedness = anInputForm.txtInputBox.Text;
                    anInputForm.Dispose();
                    strDataHANDedness = strDataHANDedness.ToUpper();
                    strDataHANDedness = strDataHANDedness.TrimEnd();
                    strDataHANDedness = strDataHANDedness.TrimStart();
                }

                // On the command-line path the hand is applied without confirmation and an unknown
                // value resets the data; on the interactive path each hand needs a Yes in a
                // confirmation box.
                if (GlobalVars.VarsList.strCommandLineFileSpec.Trim().Length > 1)
                {
                    aTrueLhRhWasfound = false;
                    switch (strDataHANDedness)
                    {
                        case "LH":
                            {
                                // LhRhFactor is +1 for both hands. aLhRhValue carries the hand: -1
                                // for LH, 1 for RH, and every parsed z coordinate is multiplied by
                                // it.
                                LhRhFactor = +1;
                                GlobalVars.VarsList.aLhRhValue = -1;
                                lblLHRH.Text = "LH";
                                break;
                            }

                        case "RH":
                            {
                                LhRhFactor = +1;
                                GlobalVars.VarsList.aLhRhValue = 1;
                                lblLHRH.Text = "RH";
                                break;
                            }

                        // Unlike a declined confirmation, an unrecognized hand also calls
                        // InitializeVariables(0L), which clears any previously loaded data.
                        default:
                            {
                                MessageBox.Show("Designation of Axes Orientation HAND not recognized.\n" +
                                "\n" +
                                "Procedure Terminated.");
                                Application.DoEvents();
                                InitializeVariables(0L);
                                Text = "Viewer3D  Control:";
                                theFrmScreen.Text = "Viewer3D Screen:";
                                if (aStandByForm.Visible)
                                    aStandByForm.Close();
                                return;
                            }
                    }
                }
                else
                {
                    aTrueLhRhWasfound = true;
                    switch (strDataHANDedness)
                    {
                        case "LH":
                            {
                                string strConfirmLH =
                                    "Please Confirm the to-be-opened File\'s HAND:\n" +
                                   "\n" +
                                   "your in-coming Coordinate System  HAND  is:\n" +
                                   "\n" +
                                   "\n" +
                                   "       LEFT     hand\n" +
                                   "\n";
                                // OnOffEvents is "OFF" only while the modal confirmation is open
                                // and is set back to "ON" right after it.
                                OnOffEvents = "OFF";
                                // Button2 (No) is the default button, so pressing Enter without
                                // reading the box cancels the load.
                                var aHandAnswer =
                                    MessageBox.Show(strConfirmLH, "HAND Confirmation:", MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2);
                                Application.DoEvents();
                                OnOffEvents = "ON";
                                // Answering No returns before InitializeVariables is called, so
                                // data from a previous load stays in memory.
                                if (aHandAnswer == DialogResult.No)
                                {
                                    Text = "Viewer3D  Control:";
                                    theFrmScreen.Text = "Viewer3D Screen:";
                                    if ((aStandByForm.Visible))
                                        aStandByForm.Close();
                                    return;
                                }
                                LhRhFactor = +1;
                                GlobalVars.VarsList.aLhRhValue = -1;
                                lblLHRH.Text = "LH";
                                break;
                            }

                        case "RH":
                            {
                                string strConfirmRH =
                                    "Please Confirm the to-be-opened File\'s HAND:\n" +
                                   "\n" +
                                   "your in-coming Coordinate System  HAND  is:\n" +
                                   "\n" +
                                   "\n" +
                                   "       RIGHT     hand\n" +
                                   "\n";
                                OnOffEvents = "OFF";
                                var aHandAnswer =
                                    MessageBox.Show(strConfirmRH, "HAND Confirmation:", MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2);
                                OnOffEvents = "ON";
                                Application.DoEvents();
                                if (aHandAnswer == DialogResult.No)
                                {
                                    Text = "Viewer3D  Control:";
                                    theFrmScreen.Text = "Viewer3D Screen:";
                                    if ((aStandByForm.Visible))
                                        aStandByForm.Close();
                                    return;
                                }

                                LhRhFactor = 1;
                                GlobalVars.VarsList.aLhRhValue = 1;
                                lblLHRH.Text = "RH";
                                break;
                            }

                        default:
                            {
                                // The hand label shows "?" because the typed value matched neither
                                // "LH" nor "RH".
                                lblLHRH.Text = "?";
                                string strHandNotRecognized =
                                    "Designation of Axes Orientation HAND not recognized.\n" +
                                   "\n" +
                                   "Expecting only Two characters:   \"LH\"  -or-   \"RH\"\n" +
                                   "\n" +
                                   "Procedure Terminated.";
                                OnOffEvents = "OFF";
                                MessageBox.Show(strHandNotRecognized);
                                OnOffEvents = "ON";
                                Application.DoEvents();
                                Application.DoEvents();
                                InitializeVariables(0L);
                                Text = "Viewer3D  Control:";
                                theFrmScreen.Text = "Viewer3D Screen:";
                                if ((aStandByForm.Visible))
                                    aStandByForm.Close();
                                return;
                            }
                    }
                }

                Cursor.Current = Cursors.WaitCursor;
                // Above this many records the large-data notice appears; above twice this many
                // (40,000), point names are never shown automatically.
                int MaxNoOfPts_InMemory = 20000;
                long aCount = 0;
                string[] lines = new string[] { };
                int intPointNameDensityMode = 1;
                try
                {
                    // The whole file is read into memory at once; the line count, blank lines
                    // included, sizes the arrays and drives the progress percentage.
                    lines = File.ReadAllLines(strFileSpec);
                    long aLineCount = lines.GetUpperBound(0) + 1;
                    aCount = aLineCount;
                    // Caps how many point names the density pass below may switch on.
                    MaxNoPtNamesToDisplay = 3000L;
                    if (aLineCount > MaxNoPtNamesToDisplay)
                    {
                        // aLineCount and MaxNoPtNamesToDisplay are both long, so the division
                        // truncates before Math.Round. For 9000 lines: 9000/3000 = 3, bumped to 4.
                        // With the counter logic below, a name is then shown on every 5th record.
                        intPointNameDensityMode = Convert.ToInt32(Math.Round(Convert.ToDouble((aLineCount / MaxNoPtNamesToDisplay)), 0));
                        if (intPointNameDensityMode > 1)
                            intPointNameDensityMode += 1; // 1 position diff.
                    }
                    else
                        intPointNameDensityMode = 1;
                    // For 40,001 or more lines the density becomes 0, which skips the naming pass
                    // whatever ratio was computed above.
                    if (aLineCount > MaxNoOfPts_InMemory * 2)
                        intPointNameDensityMode = 0;
                }
                catch
                {
                    // Any read failure, such as a locked or unreadable file, clears the lines,
                    // reports a general exception and resets the variables.
                    lines = new string[] { };
                    MessageBox.Show("An Exception has occurred @ [Open] procedure; Procedure Terminated");
                    Text = "Viewer3D  Control:";
                    theFrmScreen.Text = "Viewer3D Screen:";
                    Cursor.Current = Cursors.Default;
                    Application.DoEvents();
                    InitializeVariables(0L);
                    if ((aStandByForm.Visible))
                        aStandByForm.Close();
                    return;
                }

                // Files supplied on the command line never get names switched on by the density
                // pass.
                if (GlobalVars.VarsList.strCommandLineFileSpec.Trim() != "")
                    intPointNameDensityMode = 0;

                // Only files of more than 20,000 lines reach this notice, so from 20,001 to 40,000
                // lines the density set above is still overridden to 0 at the end of this block.
                if (aCount > MaxNoOfPts_InMemory)
                {
                    string strMessage = "Large # of point records exist;\n";
                    strMessage = strMessage + "   Total Record Count= " + Convert.ToString(aCount) + "\n";
                    strMessage += "\n";
                    strMessage += "       _Settings may modify to aid loading.\n";
                    strMessage += "\n";
                    strMessage += "   Viewer3D Rendering time is function of your computer\'s power.\n";
                    strMessage += "      {1million records = ~8sec via SSD on 2.2GHz corei7 win7 Pro}\n";
                    strMessage += "   {Large # of points may result in very slow or unuseable functions}\n";
                    strMessage += "\n";
                    strMessage += "[Cancel] = Quit showing this Prompt for present instance, & Continue.\n";
                    strMessage += "\n";
                    strMessage += "Continue ?";
                    DialogResult aresult3;
                    // Once the user has chosen Cancel, BeenHere7 is 1 and later large loads skip
                    // the prompt, continuing as if Yes had been chosen.
                    if (BeenHere7 == 0)
                        aresult3 = MessageBox.Show(strMessage, "Viewer3D NOTICE: Large # of Points",
                            MessageBoxButtons.YesNoCancel);
                    else
                        aresult3 = DialogResult.Yes;
                    // No aborts the load and resets the data; Yes and Cancel both continue, and
                    // Cancel also turns off future prompts.
                    if (aresult3 == DialogResult.No)
                    {
                        strMessage = "Data Import has been aborted;\n";
                        strMessage += "You will need to Open new data If to obtain relavent views.";
                        aresult3 = MessageBox.Show(strMessage);

                        LhRhFactor = 1;
                        InitializeVariables(0L);
                        Text = "Viewer3D  Control:";
                        theFrmScreen.Text = "Viewer3D Screen:";
                        Cursor.Current = Cursors.Default;
                        if ((aStandByForm.Visible))
                            aStandByForm.Close();
                        return;
                    }
                    else if (aresult3 == DialogResult.Cancel)
                    {
                        strMessage = "Data Import will Continue;\n";
                        strMessage += "Future \'Large Data Sets\' prompts will be supressed.";
                        aresult3 = MessageBox.Show(strMessage);
                        BeenHere7 = 1;
                    }

                    // The stand-by form is recreated only if it was disposed; the block that
                    // follows runs either way, so the form is shown and point size and increment
                    // drop to 1.0 for every large load.
                    if (aStandByForm.IsDisposed)
                        aStandByForm = new Viewer3D.frmV3D_StandBy();
                    {
                        aStandByForm.Show();
                        PointSizeIncrement = 1.0f;
                        APointSize = 1.0f;
                        pointSizeToolStripMenuItem.Text = "Point&Size {" + Convert.ToString(APointSize).Trim() + "}";
                        pointsize_incrementToolStripMenuItem.Text = "&Increment {" +
                                                                    Convert.ToString(PointSizeIncrement).Trim() + "}";
                        intPointNameDensityMode = 0;
                    }
                }

                {
                    lblInfo2.Text = "10%";
                }
                // The parse loop writes indexes 0 to aCount-1 into the vertex, vector and line
                // arrays, so after this call they must hold at least aCount entries.
                InitializeVariables(aCount);
                // Prevent overlay of New Data with Pre-existing data
                // Resizing to zero empties the user point and line arrays, so names and
                // coordinates from a previous file cannot mix with the new data.
                Array.Resize(ref GlobalVars.VarsList.UserPointsVertName, 0);
                Array.Resize(ref GlobalVars.VarsList.UserPointsVertCoord, 0);
                Array.Resize(ref GlobalVars.VarsList.UserLineVertName, 0);
                Array.Resize(ref GlobalVars.VarsList.UserLineVertCoord, 0);

                // Setup new defaults for safety:
                GlobalVars.VarsList.aPressedKey = "";

                // Below Sets 'Hover' Default Values:
                //   fewer than 5,000 records: Dim Hover on the Control screen only
                //   otherwise: both Hover options off
                if (aCount < 5000L)
                {
                    GlobalVars.VarsList.aSimulatedKey2_Control = "H";  // => simulates pressing [h] on control screen
                    HoverOnOff_Control = "ON";
                    hoverControl_ToolStripMenuItem.Text = "hover Control {ON}";
                    GlobalVars.VarsList.aSimulatedKey2_Viewer = "";
                    HoverOnOff_Viewer = "OFF";
                    hoverViewer_ToolStripMenuItem.Text = "hover Viewer {OFF}";
                }
                else
                {
                    GlobalVars.VarsList.aSimulatedKey2_Control = "";
                    HoverOnOff_Control = "OFF";
                    hoverControl_ToolStripMenuItem.Text = "&hover Control {OFF}";
                    GlobalVars.VarsList.aSimulatedKey2_Viewer = "";
                    HoverOnOff_Viewer = "OFF";
                    hoverViewer_ToolStripMenuItem.Text = "hover Viewer {OFF}";
                }

                // Rest 'Back' View Values
                aViewChanging = 0;
                // The back/forward view history is cleared: no saved screens and the pointer at
                // the start.
                GlobalVars.VarsList.LastBackPointer = 0;
                GlobalVars.VarsList.TotalSavedScreens = 0;
                UpDateTextFwdBack();

                // Clears all nine saved-view slots (indexes 0 to 8) so that no stored centroid,
                // radius or matrix from the previous file survives.
                for (int i = 0; i <= 8; i++)
                {
                    GlobalVars.VarsList.LastCentroid[i] = new Vector3d();
                    GlobalVars.VarsList.LastCentroidOffset[i] = 0.0f;
                    GlobalVars.VarsList.LastSphereR[i] = 0.0f;
                    GlobalVars.VarsList.LastmAccumulator[i] = new Matrix4d();
                    GlobalVars.VarsList.Assigned[i] = 0;
                }

                // Reset local matrix
                mAccumulator = new Matrix4d();

                // Attempt Auto-Load of *.pic
                string strViewFilespec = "";
                int anInt2 = 0;
                string strFileName23 = "";
                var v_Centroid_Values = new Vector3d();
                var anOffsetValue = new float();
                var aSphereR = new float();
                Matrix4d m_AccumulatorValue = new Matrix4d();
                // The companion view file is the upper-cased full data path with ".PIC" appended,
                // e.g. "C:\DATA\PTS.TXT" becomes "C:\DATA\PTS.TXT.PIC".
                strViewFilespec = strFileSpec.Trim().ToUpper() + ".PIC";
                ReadViewFile(strViewFilespec, out anInt2, out strFileName23, out v_Centroid_Values, out anOffsetValue, out aSphereR, out m_AccumulatorValue);
                // A zero in anInt2 means ReadViewFile succeeded; the same flag later gates the
                // hidden-point and hidden-name restores.
                if (anInt2 == 0) // success in read
                {
                    // match found between selected file to process and the *.pic fileName
                    var QuickPIC = new FileInfo(strFileSpec.Trim().ToUpper() + ".PIC");
                    // The stored name must equal the view file's own name, ignoring case, e.g.
                    // "PTS.TXT.PIC", before the saved view is trusted for this data file.
                    if (QuickPIC.Name.Trim().ToUpper() == strFileName23.Trim().ToUpper())
                    {
                        // The saved view goes into slot 0; setting the total and pointer to 1
                        // makes it the single entry in the history.
                        GlobalVars.VarsList.LastCentroid[0] = v_Centroid_Values;
                        GlobalVars.VarsList.LastCentroidOffset[0] = Convert.ToSingle(anOffsetValue);
                        GlobalVars.VarsList.LastSphereR[0] = Convert.ToSingle(aSphereR);
                        GlobalVars.VarsList.LastmAccumulator[0] = m_AccumulatorValue;
                        GlobalVars.VarsList.Assigned[0] = 1;
                        GlobalVars.VarsList.TotalSavedScreens = 1;
                        GlobalVars.VarsList.LastBackPointer = 1;
                        UpDateTextFwdBack();
                        AttemptAutoLoadPrevView = 1; // attempt auto load attempted and 'success'
                    }
                }
                else
                {
                    // AttemptAutoLoadPrevView is reset only on a failed read; together with anInt2
                    // it decides whether the hidden-point and hidden-name files are applied.
                    AttemptAutoLoadPrevView = 0; // Attempt at Auto Load PM's was not attempted or not 'succesfull'
                }

                // Automatically Read Last Settings File if Exists
                string strViewFilespec2 = "";
                // User settings are read from the path that GetFilespecPIC returns, after the view
                // file has been processed.
                GetFilespecPIC(out strViewFilespec2);
                ReadUserSettings(strViewFilespec2);

                openToolStripMenuItem.Enabled = false;

                Cursor.Current = Cursors.WaitCursor;
                int aCount2 = 0;
                int aCount3 = 0;
                string aLineText4 = "";
                int bTemp_Count = 0;
                // Each record is split on commas or tabs, so one file may mix both separators.
                char[] aDelimiter5 = new char[2];
                /*Change delimiters if needed:*/ aDelimiter5[0] = ','; aDelimiter5[1] = '\t';
                string strProgressMessage = "";
                var strVectorPrefix = "<|VECTOR|>";
                var strLinePrefix = "<|LINE|>";
                // Perform Vert List Assignments -----------------------------------------------------------
                while (bTemp_Count <= aCount - 1)
                {
                    // bTemp_Count is incremented once per line, blank or not, so the record index
                    // always equals the line index.
                    aLineText4 = lines[bTemp_Count];
                    if (aLineText4 == null)
                        break;
                    aLineText4 = aLineText4.Trim();
                    // A blank line goes to the origin through AssignBlankRecordData and is counted
                    // in both aCount3 (blank) and aCount2 (blank or malformed), which the final
                    // warning reports.
                    if (aLineText4 == "")
                    {
                        aCount3 += 1;
                        AssignBlankRecordData(bTemp_Count);
                        aCount2 += 1;
                        bTemp_Count += 1;
                    }
                    else
                    {
                        bTemp_Count += 1;
                        // The Esc key is polled once per non-blank record; the DoEvents call below
                        // is what lets the key press be processed during the loop.
                        if (GlobalVars.VarsList.aPressedKey == "ESC")
                        {
                            LhRhFactor = 1;
                            {
                                lblInfo2.Text = "";
                                strProgressMessage = "User TERMINATED Open File @ record:  " + Convert.ToString(bTemp_Count) + " ; Procedure will now be Terminated.\n";
                                strProgressMessage += "\n";
                                strProgressMessage += "You should re-load Data -or- Exit Viewer.\n";
                            }
                            MessageBox.Show(strProgressMessage);
                            Application.DoEvents();
                            InitializeVariables(0L);
                            Text = "Viewer3D  Control:";
                            theFrmScreen.Text = "Viewer3D Screen:";
                            if ((aStandByForm.Visible))
                                aStandByForm.Close();
                            Cursor.Current = Cursors.Default;
                            return;
                        }

                        {
                            // An integer percentage of lines done, e.g. 150 of 300 gives "50%".
                            strProgressMessage = (bTemp_Count * 100 / aCount).ToString("###") + "%\n";
                            strProgressMessage += "\n";
                            strProgressMessage += "Escape option: Select [Esc]\n";
                            lblInfo2.Text = strProgressMessage;
                            Application.DoEvents();
                        }
                        // The counter was already incremented above, so this test always passes
                        // and aIndexCount below points back to the current line.
                        if (bTemp_Count > 0)
                        {
                            try
                            {
                                string[] aTransferRecordItems = new string[] { };
                                aTransferRecordItems = aLineText4.Split(aDelimiter5);
                                int aIndexCount = bTemp_Count - 1;

                                // The first field chooses the record kind: the vector or line
                                // prefix, or anything else, which is taken as a point name.
                                string strRecordType = aTransferRecordItems[0].Trim();
                                string strRecordTypeSummary = "";
                                if (strRecordType == strVectorPrefix.Trim())
                                    strRecordTypeSummary = "VECTOR";
                                else if (strRecordType == strLinePrefix.Trim())
                                    strRecordTypeSummary = "LINE";  // "<|LINE|>"
                                else
                                    strRecordTypeSummary = "";

                                int aItemsUpperBound = aTransferRecordItems.GetUpperBound(0);
                                switch (strRecordTypeSummary)
                                {
                                    case "VECTOR":
                                        {
                                            // A vector record needs at least eight fields: the
                                            // prefix, base x,y,z, head x,y,z and a magnitude;
                                            // shorter records become blank records at the origin.
                                            if (aItemsUpperBound < 7)
                                            {
                                                AssignBlankRecordData(aIndexCount);
                                                aCount2 += 1;
                                            }
                                            else
                                            {
                                                GlobalVars.VarsList.intVectShow[aIndexCount] = 1;
                                                // Numbers parse with the invariant culture, so '.'
                                                // is the decimal mark; z is multiplied by the hand
                                                // value, e.g. "1,2,3" loaded as LH becomes (1,2,-3).
                                                GlobalVars.VarsList.vectCoordBase[aIndexCount] = new Vector3d(Convert.ToDouble(aTransferRecordItems[1], CultureInfo.InvariantCulture), Convert.ToDouble(aTransferRecordItems[2], CultureInfo.InvariantCulture), (Convert.ToDouble(aTransferRecordItems[3], CultureInfo.InvariantCulture) * GlobalVars.VarsList.aLhRhValue));
                                                GlobalVars.VarsList.vectCoordHead[aIndexCount] = new Vector3d(Convert.ToDouble(aTransferRecordItems[4], CultureInfo.InvariantCulture), Convert.ToDouble(aTransferRecordItems[5], CultureInfo.InvariantCulture), (Convert.ToDouble(aTransferRecordItems[6], CultureInfo.InvariantCulture) * GlobalVars.VarsList.aLhRhValue));
                                                GlobalVars.VarsList.vectMagnitude[aIndexCount] = Convert.ToDouble(aTransferRecordItems[7], CultureInfo.InvariantCulture);
                                                GlobalVars.VarsList.vectColor[aIndexCount] = Color.DarkGray;
                                            }

                                            break;
                                        }

                                    case "LINE":
                                        {
                                            // A line record needs at least seven fields: the
                                            // prefix and two x,y,z endpoints, with z again flipped
                                            // for LH.
                                            if (aItemsUpperBound < 6)
                                            {
                                                AssignBlankRecordData(aIndexCount);
                                                aCount2 += 1;
                                            }
                                            else
                                            {
                                                GlobalVars.VarsList.lineCoord1[aIndexCount] = new Vector3d(Convert.ToDouble(aTransferRecordItems[1], CultureInfo.InvariantCulture), Convert.ToDouble(aTransferRecordItems[2], CultureInfo.InvariantCulture), (Convert.ToDouble(aTransferRecordItems[3], CultureInfo.InvariantCulture) * GlobalVars.VarsList.aLhRhValue));
                                                GlobalVars.VarsList.lineCoord2[aIndexCount] = new Vector3d(Convert.ToDouble(aTransferRecordItems[4], CultureInfo.InvariantCulture), Convert.ToDouble(aTransferRecordItems[5], CultureInfo.InvariantCulture), (Convert.ToDouble(aTransferRecordItems[6], CultureInfo.InvariantCulture) * GlobalVars.VarsList.aLhRhValue));
                                                GlobalVars.VarsList.lineColor[aIndexCount] = Color.LightGray;
                                            }

                                            break;
                                        }

                                    default:
                                        {
                                            // A point record needs at least four fields,
                                            // name,x,y,z; extra fields are ignored, e.g.
                                            // "A1,1.5,2,3" gives name "A1" at (1.5,2,3).
                                            if (aItemsUpperBound >= 3)
                                            {
                                                {
                                                    if (aTransferRecordItems[0] == null)
                                                        aTransferRecordItems[0] = "";
                                                    GlobalVars.VarsList.vertName[aIndexCount] = aTransferRecordItems[0];
                                                    GlobalVars.VarsList.vertCoord[aIndexCount] = new Vector3d(Convert.ToDouble(aTransferRecordItems[1], CultureInfo.InvariantCulture), Convert.ToDouble(aTransferRecordItems[2], CultureInfo.InvariantCulture), (Convert.ToDouble(aTransferRecordItems[3], CultureInfo.InvariantCulture)*GlobalVars.VarsList.aLhRhValue));
                                                    GlobalVars.VarsList.vertColor[aIndexCount] = GlobalVars.VarsList.vertRegularColor;
                                                    GlobalVars.VarsList.vertColor1[aIndexCount] = GlobalVars.VarsList.vertRegularColor;
                                                    GlobalVars.VarsList.vertNameColor[aIndexCount] = GlobalVars.VarsList.vertRegularColor;
                                                    // Double quotes are removed from the stored name, so
                                                    // a quoted name such as "\"A1\"" is stored and
                                                    // matched as A1.
                                                    GlobalVars.VarsList.vertName[aIndexCount] = GlobalVars.VarsList.vertName[aIndexCount].Replace(Convert.ToString("\""), "");
                                                }
                                            }
                                            else
                                            {
                                                AssignBlankRecordData(aIndexCount);
                                                aCount2 += 1;
                                            }

                                            break;
                                        }
                                }

                            }
                            catch
                            {
                                // Any conversion failure, such as a non-numeric coordinate, aborts
                                // the whole load rather than skipping the record; the number
                                // reported is the 1-based line number.
                                MessageBox.Show("Problem Parsing File Record # " + Convert.ToString(bTemp_Count) + "\n" +
                                   "   Suggestion: Produce New File per Viewer3D specifications;\n" +
                                   "Data Removed; Procedure Terminated.");
                                Application.DoEvents();
                                LhRhFactor = 1;
                                Cursor.Current = Cursors.Default;
                                InitializeVariables(0L);
                                {
                                    lblInfo2.Text = "";
                                    Text = "Viewer3D  Control:";
                                    theFrmScreen.Text = "Viewer3D Screen:";
                                    if ((aStandByForm.Visible))
                                        aStandByForm.Close();
                                    return;
                                }
                            }
                        }
                    }
                }

                // Called only after every record has been parsed, including blank and malformed
                // ones.
                CleanVectorEntites();
                CleanLineEntites();

                Cursor.Current = Cursors.Default;
                // bTemp_Count counts every line read, blank lines included, so only an empty file
                // takes the "No Points Found" branch.
                if (bTemp_Count > 0)
                {
                    GlobalVars.VarsList.intTotalNoPts = bTemp_Count;
                    Cursor.Current = Cursors.WaitCursor;
                    {
                        // Handle Naming
                        for (int i = 0; i <= GlobalVars.VarsList.vertName.GetUpperBound(0); i++)
                        {
                            // With 20 or fewer lines the density becomes 1 and the loop stops at
                            // once, so existing name flags are left as they are; otherwise every
                            // name flag is cleared before the density pass.
                            if (bTemp_Count < 21)
                            {
                                intPointNameDensityMode = 1;
                                break;
                            }
                            else
                                GlobalVars.VarsList.vertShowPtName[i] = 0;
                        }

                        {
                            Cursor.Current = Cursors.Default;
                            Cursor.Current = Cursors.WaitCursor;
                            if (intPointNameDensityMode > 0)
                            {
                                int aCounter = 0;
                                // Density 1 starts the counter at 1 so every vertex matches. For
                                // density k above 1 the counter starts at 0, so names fall on
                                // indexes k, 2k+1, 3k+2 and so on; k = 4 names 4, 9, 14, one in
                                // every five.
                                if (intPointNameDensityMode == 1)
                                    aCounter = 1; // start w/n display of pt name
                                int intUserDisplayCount = 0;
                                for (int i = 0; i <= GlobalVars.VarsList.vertName.GetUpperBound(0); i++)
                                {
                                    // The check runs before a name is switched on, so the pass
                                    // stops with a message once more than MaxNoPtNamesToDisplay
                                    // names have been shown.
                                    if (intUserDisplayCount > MaxNoPtNamesToDisplay)
                                    {
                                        MessageBox.Show("Max NAMES Density (" + Convert.ToString(MaxNoPtNamesToDisplay) +
                                                        ") Reached.", "Show NAMES via user entered Density:");
                                        break;
                                    }

                                    if (aCounter == intPointNameDensityMode)
                                    {
                                        GlobalVars.VarsList.vertShowPtName[i] = 1;
                                        GlobalVars.VarsList.vertColor[i] = GlobalVars.VarsList.vertRegularColor;
                                        intUserDisplayCount += 1;
                                        aCounter = 0;
                                        if (intPointNameDensityMode == 1)
                                            aCounter = 1;
                                    }
                                    else
                                        aCounter += 1;
                                }
                            }
                        }
                        Cursor.Current = Cursors.Default;
                        Cursor.Current = Cursors.WaitCursor;
#pragma warning disable
                        try
                        {
                            // The hidden-point restore runs only when the view file was read and
                            // matched this data file.
                            if (anInt2 == 0 && AttemptAutoLoadPrevView == 1)
                            {
                                // Auto Load HIDpts; if exists
                                var aList_ReadHidList_HideAll = new List<string>(0);
                                string strViewFilespec_SaveInterupt = "";
                                GetFilespecPIC(out strViewFilespec_SaveInterupt);
                                ReadHIDptsFile(strViewFilespec_SaveInterupt, ref aList_ReadHidList_HideAll);
                                int i = 0;
                                if (aList_ReadHidList_HideAll.Count > 0)
                                {
                                    if (GlobalVars.VarsList.vertName.GetLength(0) > 0)
                                    {
                                        // Ordinal list of names: "index, NAME"
                                        var aList_VertNames = new List<string>(GlobalVars.VarsList.vertName.GetLength(0));
                                        // Names are upper-cased and trimmed for the join, but the
                                        // list read from the file is only trimmed, so only entries
                                        // already in upper case can match.
                                        for (int n = 0; n <= GlobalVars.VarsList.vertName.GetUpperBound(0); n++)
                                            aList_VertNames.Add(n.ToString() + ", " + GlobalVars.VarsList.vertName[n].Trim().ToUpper());
                                        char[] delimiter = new char[1];
                                        delimiter[0] = ',';
                                        // Joining on the text after the first comma matches every
                                        // vertex with a listed name, so duplicate vertex names are
                                        // all hidden.
                                        var groupJoinQuery =
                                            from first in aList_VertNames
                                            join second in aList_ReadHidList_HideAll
                                                on first.Split(delimiter[0])[1].Trim() equals second.Trim()
                                            select new { first };
                                        i = -1;
                                        // Each element is the anonymous object's ToString, e.g. "{
                                        // first = 12, NAME }". Splitting it on ',' and '=' gives
                                        // three parts, the second being " 12".
                                        var itemsArray = new string[groupJoinQuery.Count()];
                                        foreach (var I_item in groupJoinQuery)
                                        {
                                            i += 1;
                                            itemsArray[i] = I_item.ToString();
                                        }
                                        aList_VertNames.Clear();
                                        aList_ReadHidList_HideAll.Clear();

                                        if (i >= 0)
                                        {
                                            // Now we know the relavent members to use to wholesale change the visible property of each vertex entity found within itemsArray
                                            string[] DecodedItem_Array = new string[] { };
                                            int itemIndex = -1;
                                            char[] Char2Parse_Array = new char[2];
                                            Char2Parse_Array[0] = ',';
                                            Char2Parse_Array[1] = '=';
                                            for (int ii = 0; ii <= itemsArray.GetUpperBound(0); ii++)
                                            {
                                                DecodedItem_Array = itemsArray[ii].Split(Char2Parse_Array);

                                                // Items that do not split into exactly three parts
                                                // are skipped, which happens when a stored name
                                                // holds a comma or an '='.
                                                if (DecodedItem_Array.GetLength(0) == 3)
                                                {
                                                    itemIndex = -1;
                                                    // int.TryParse accepts the leading space, so " 12"
                                                    // yields index 12.
                                                    int.TryParse(DecodedItem_Array[1], out itemIndex);
                                                    if (itemIndex >= 0)
                                                    {
                                                        // A hidden point is not removed: it is drawn in
                                                        // vertClearColor.
                                                        GlobalVars.VarsList.vertColor[itemIndex] = GlobalVars.VarsList.vertClearColor;
                                                    }
                                                }
                                            }
                                        }

                                        // Renove array in prep to use in subsequent block again 
                                        Array.Resize(ref itemsArray, 0);
                                        i = -1;
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
#pragma warning restore

#pragma warning disable
                        try
                        {
                            if (anInt2 == 0 && AttemptAutoLoadPrevView == 1)
                            {
                                // Auto Load HIDnames; if exists
                                var aList_ReadHidList_HideAll = new List<string>(0);
                                string strViewFilespec_SaveInterupt = "";
                                GetFilespecPIC(out strViewFilespec_SaveInterupt);
                                bool aBool_4_HideAll = false;
                                // Fills the list of names whose labels stay hidden and a separate
                                // flag for the all-names case.
                                ReadHIDnamesFile(strViewFilespec_SaveInterupt, ref aList_ReadHidList_HideAll, out aBool_4_HideAll);
                                int i = 0;
                                // When the flag is set but no names are listed, every label is
                                // switched on, but only if there are at most MaxNoPtNamesToDisplay
                                // vertices.
                                if (aBool_4_HideAll == true)
                                {
                                    if (aList_ReadHidList_HideAll.Count == 0)
                                    {
                                        if (GlobalVars.VarsList.vertName.GetLength(0) > 0)
                                        {
                                            if (GlobalVars.VarsList.vertName.GetLength(0) <= MaxNoPtNamesToDisplay)
                                            {
                                                for (int ii = 0; ii <= GlobalVars.VarsList.vertShowPtName.GetUpperBound(0); ii++)
                                                    GlobalVars.VarsList.vertShowPtName[ii] = 1;
                                            }
                                        }
                                    }
                                    aBool_4_HideAll = false;
                                }
                                // Uses the same name join and index decoding as the hidden-point
                                // block, but here it acts on label flags instead of colours.
                                if (aList_ReadHidList_HideAll.Count > 0)
                                {
                                    if (GlobalVars.VarsList.vertName.GetLength(0) > 0)
                                    {
                                        // Ordinal list of names: "index, NAME"
                                        var aList_VertNames = new List<string>(GlobalVars.VarsList.vertName.GetLength(0));
                                        for (int n = 0; n <= GlobalVars.VarsList.vertName.GetUpperBound(0); n++)
                                            aList_VertNames.Add(n.ToString() + ", " + GlobalVars.VarsList.vertName[n].Trim().ToUpper());
                                        char[] delimiter = new char[1];
                                        delimiter[0] = ',';
                                        var groupJoinQuery =
                                            from first in aList_VertNames
                                            join second in aList_ReadHidList_HideAll
                                                on first.Split(delimiter[0])[1].Trim() equals second.Trim()
                                            select new { first };
                                        i = -1;
                                        var itemsArray = new string[groupJoinQuery.Count()];
                                        foreach (var I_item in groupJoinQuery)
                                        {
                                            i += 1;
                                            itemsArray[i] = I_item.ToString();
                                        }
                                        aList_VertNames.Clear();
                                        aList_ReadHidList_HideAll.Clear();

                                        // While there are more vertices than matches, every label
                                        // is first switched on; the matched ones are then switched
                                        // off below, so only listed names stay hidden.
                                        if (i >= 0)
                                        {
                                            // Now we know the relavent members to use to wholesale change the visible property of each vertex entity found within itemsArray
                                            if (GlobalVars.VarsList.vertShowPtName.Length - itemsArray.Count() > 0)
                                            {
                                                // ensure all are label-available first
                                                for (int ii = 0; ii <= GlobalVars.VarsList.vertShowPtName.GetUpperBound(0); ii++)
                                                    GlobalVars.VarsList.vertShowPtName[ii] = 1;
                                            }

                                            string[] DecodedItem_Array = new string[] { };
                                            int itemIndex = -1;
                                            char[] Char2Parse_Array = new char[2];
                                            Char2Parse_Array[0] = ',';
                                            Char2Parse_Array[1] = '=';
                                            for (int ii = 0; ii <= itemsArray.GetUpperBound(0); ii++)
                                            {
                                                DecodedItem_Array = itemsArray[ii].Split(Char2Parse_Array);

                                                if (DecodedItem_Array.GetLength(0) == 3)
                                                {
                                                    itemIndex = -1;
                                                    int.TryParse(DecodedItem_Array[1], out itemIndex);
                                                    if (itemIndex >= 0)
                                                    {
                                                        // A cleared flag hides only this vertex's name
                                                        // label; its colour and position are unchanged.
                                                        GlobalVars.VarsList.vertShowPtName[itemIndex] = 0;
                                                    }
                                                }
                                            }
                                        }

                                        // Renove array in prep to use in subsequent block again 
                                        Array.Resize(ref itemsArray, 0);
                                        i = -1;
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
#pragma warning restore

                        // The identity matrix restarts the transform, so the fit scale below is
                        // the only scaling applied to the fresh data.
                        mAccumulator = Matrix4d.Identity;
                        CalcDataVariables();
                        Cursor.Current = Cursors.Default;
                        Cursor.Current = Cursors.WaitCursor;
                        // Uses SphereR and CentroidOffset as left after CalcDataVariables. The
                        // larger of the two ratios wins, e.g. 2R+offset = 100 on an 800x600
                        // control gives 0.125 and 0.1667, so the scale is 6 and the data spans the
                        // 600-pixel height.
                        float wi = SphereR * 2.0f + CentroidOffset;
                        wi /= theFrmScreen.glControl0.Width;
                        float h = SphereR * 2.0f + CentroidOffset;
                        h /= theFrmScreen.glControl0.Height;
                        float ascen = wi;
                        if (wi < h)
                            ascen = h;
                        {
                            // The same factor goes into both the matrix and theScale, which builds
                            // up across loads rather than being reset here.
                            mAccumulator *= Matrix4d.Scale(1.0f / ascen);
                            theScale *= Convert.ToSingle((1.0f / ascen));
                        }
                        // Rendering is switched back on before the resize handler and rotateScene
                        // run, so the first frame uses the new data.
                        GlobalVars.VarsList.ConstantRender = 1;
                        glControl0_Resize(theFrmScreen.glControl0, EventArgs.Empty);
                        rotateScene();
                        Cursor.Current = Cursors.Default;
                        string strMessage = Convert.ToString(GlobalVars.VarsList.intTotalNoPts) + " Records Found;  View will now be Generated\n";
                        // The warning separates blank lines from malformed records; both kinds
                        // were placed at the origin by AssignBlankRecordData.
                        if (aCount2 > 0)
                        {
                            strMessage += "\n";
                            strMessage += "\n";
                            strMessage += "Warning:\n";
                            strMessage = strMessage + Convert.ToInt32(aCount2) + " records contain UnExpected or Blank Format;\n";
                            strMessage = strMessage + Convert.ToInt32(aCount3) + " of the " + Convert.ToInt32(aCount2) + " records are Blank;\n";
                            strMessage += "All of these records assigned to Origin (0,0,0)\n";
                            MessageBox.Show(strMessage);
                        }

                        string strFileName1 = strFileSpec.Trim();
                        // Removing the file name's length from the full path leaves the directory
                        // part, e.g. "C:\data\pts.txt" minus "pts.txt" gives "C:\data\".
                        int aFileLength = strCleanStubFileName.Length;
                        strFileName1 = strFileName1.Substring(0, strFileName1.Length - aFileLength);
                        try
                        {
                            DateTime aDate = DateTime.Now;
                            // For the transfer file the screen title gets only a timestamp; any
                            // other file also shows its name.
                            if (strCleanStubFileName.Trim().ToUpper() == "Viewer3DTransferFile.csv".ToUpper())
                            {
                                theFrmScreen.Text = "Viewer3D Screen:  @:" + aDate.ToString().Trim();
                            }
                            else
                            {
                                theFrmScreen.Text = "Viewer3D Screen:  |  " + strCleanStubFileName + "  @:" + aDate.ToString().Trim();
                            }

                            // Only an interactive load, where the hand was typed and confirmed,
                            // stamps the control window title.
                            if (aTrueLhRhWasfound)
                            {
                                this.Text = "Viewer3D Control:  @ " + aDate.ToString().Trim();
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    // Reached only for a file with no lines at all; the data is reset and the
                    // procedure ends.
                    MessageBox.Show("No Points Found.\r" +
                       "\r" +
                       "     optional:\r" +
                       "     [View],[Zoom],[Extents] may reveal demo data.\r" +
                       "\r" +
                       "Procedure Terminated.");
                    Application.DoEvents();
                    InitializeVariables(0L);
                    {
                        lblInfo2.Text = "";
                        Text = "Viewer3D  Control:";
                        theFrmScreen.Text = "Viewer3D Screen:";
                        Cursor.Current = Cursors.Default;
                        if ((aStandByForm.Visible))
                            aStandByForm.Close();
                        return;
                    }
                }

                {
                    lblInfo2.Text = "";
                }
                // Set again here so that rendering is on after a successful load on every path,
                // before the viewer screen is refreshed.
                GlobalVars.VarsList.ConstantRender = 1;
                Cursor.Current = Cursors.Default;
                BumpViewerScreen();
            }
            catch (Exception ex)
            {
                // Exceptions not handled by the inner blocks end here with a message;
                // ConstantRender stays 0 unless rendering had already been switched back on before
                // the failure.
                MessageBox.Show("Exception @ FileOpen:\n" + ex.Message + ";\nProcedure Terminated");
                OnOffEvents = "ON";
            }

            // Runs after a completed load or a caught exception; the early returns above close the
            // stand-by form themselves and do not reach this point.
            if ((aStandByForm.Visible))
                aStandByForm.Close();
            OnOffEvents = "ON";
        }
    }
}
