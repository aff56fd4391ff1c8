/*
 * Lets the user pick two text files of named 3D points, checks each pick, then matches points by
 * name and passes the differences to Viewer3D.exe for display. Each select handler shows the
 * shared open-file dialog and reads the chosen file. It checks up to the first 102 lines for at
 * least four non-blank comma- or tab-separated fields, and only on success stores the path in that
 * file's fields and label. The compare handler needs both stored paths: it rereads and parses both
 * files, writes one vector record per matched name plus all file1 points to an output file beside
 * the exe, asks for the coordinate hand and starts Viewer3D.exe on that file. Both select handlers
 * share one folder field, so each dialog opens where the last pick was made. The progress bar
 * steps through fixed values and is set back to 0 on each handled stop and at the normal end.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Klik.Windows.Forms.SizeLib.v3;

namespace ComparePts
{
    public partial class ComparePts : Form
    {
        #region "- Data Member Declarations -"

        /// <summary>
        /// aPickedFileSpec and aPickedBaseFileName hold the current dialog pick. The 1 and 2 fields
        /// hold committed, validated picks and are empty when there is none. aInitialDirectory
        /// holds the folder of the last picked file.
        /// </summary>
        private string aInitialDirectory = "";
        private string aPickedFileSpec = "";
        private string aPickedBaseFileName = "";
        /// <summary>
        /// btnCompare reads only these committed fields, never aPickedFileSpec, so a failed or
        /// cancelled pick cannot reach the comparison.
        /// </summary>
        private string aPickedFileSpec1 = "";
        private string aPickedBaseFileName1 = "";
        private string aPickedFileSpec2 = "";
        private string aPickedBaseFileName2 = "";

        #endregion

        #region "- Constructor etc -"
        /// <summary>
        /// Creates an instance of ComparePts.
        /// </summary>
        public ComparePts()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Builds the help text line by line and shows it in one message box; the text includes the
        /// running module's name and the product version.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            string aString = "This application for 3D comparison of 2 'Point Files'.\n";
            aString += "\n";
            aString += "'Point File' requirements:\n";
            aString += "   _file format= TEXT\n";
            aString += "   _Each Point occupies 1 Record\n";
            aString += "   _Each Record contains 4 Fields minimum\n";
            aString += "   _Fields are Comma or Tab delimited\n";
            aString += "   _First Field= Point NAME\n";
            aString += "   _Second Field= axis1 (X) Coordinate\n";
            aString += "   _Third  Field= axis2 (Y) Coordinate\n";
            aString += "   _Fourth Field= axis3 (Z) Coordinate\n";
            aString += "   _Additional Fields are Ignored\n";
            aString += "   _Blank Records are Ignored\n";
            aString += "   _Each Record ends with a carriage return\n";
            aString += "   _Max #Records/RenderTime depends upon computer system\n";
            aString += "   _#Records typically less than a few thousand, else extended times\n";
            aString += "\n";
            aString += "Typical Example Records:\n";
            aString += "   P1, 1.0002, -6508.0009, 2\n";
            aString += "   CP304, -75.01, 0.004, 2E-3\n";
            aString += "\n";
            aString += "Comparison Logic:\n";
            aString += "   _File2 points are compared to same in File1\n";
            aString += "   _Duplicate Point NAMEs Ignored; First Name found employed\n";
            aString += "   _File2 'Hand' assumed = File1 'Hand' else RH/LH error @ display\n";
            aString += "   _3D Vector display, per Viewer3D, represents difference\n";
            aString += "   _Vectors Emit from the base data (file1)\n";
            aString += "\n";
            aString += "This application is a part of the 'Viewer3D' install.\n";
            aString += "Requirements of 'Viewer3D' provide for this application.\n";
            // The module name is the executable's file name, such as ComparePts.exe; it is
            // upper-cased in the text and used as the box title.
            string sAssy = System.Diagnostics.Process.GetCurrentProcess().MainModule.ModuleName;
            aString += "This application, " + sAssy.Trim().ToUpper() + " , must reside @ Viewer3D.exe install location.\n";

            aString += "\n";
            aString += "version:\n";
            aString += Application.ProductVersion + "\n";

            MessageBox.Show(aString, sAssy.Trim() + "  Help:");
            aString = "";
        }

        /// <summary>
        /// Looks for Viewer3D.exe in the application's base directory when the form loads. If the
        /// file is missing, the handler only warns and the form stays usable; btnCompare checks the
        /// same path again before launching.
        /// </summary>
        private void ComparePts_Load(object sender, EventArgs e)
        {
            string sPathBase = System.AppDomain.CurrentDomain.BaseDirectory;
            string aLoc = sPathBase + "Viewer3D.exe";
            if (!System.IO.File.Exists(aLoc))
            {
                // The full path and the bare module name are both read here so the message can
                // show where this exe runs and what to copy.
                string sPathExe = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
                string sAssy = System.Diagnostics.Process.GetCurrentProcess().MainModule.ModuleName;
                string aMsg = "the 'Viewer3D' application is required, but not found, for this app.\n";
                aMsg += "\n";
                aMsg += "this app= " + sPathExe + "\n";
                aMsg += "\n";
                aMsg += "   1) Insure Viewer3D application is installed.\n";
                aMsg += "   2) Copy  " + sAssy.Trim().ToUpper() + "  to same location as  Viewer3D.exe";
                MessageBox.Show(aMsg, sAssy);
                aMsg = "";
            }
        }

        #endregion

        /// <summary>
        /// Ends the message loop, which closes this form and the application.
        /// </summary>
        private void btnQuit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }



        /// <summary>
        /// Asks for file1 and checks it before committing it to aPickedFileSpec1 and lblPathFile1.
        /// Every problem is appended to sErrLst and counted in iErrCount. Only when the count stays
        /// 0 is the pick stored; otherwise the list is shown and the earlier committed file1 is
        /// cleared.
        /// </summary>
        private void btnSelectFile1_Click(object sender, EventArgs e)
        {
            Int32 iErrCount = 0;
            // Each error grows this array by one through Array.Resize, so the final message lists
            // the problems in the order they were found.
            string[] sErrLst = new string[0];

            string[] txtLines = new string[0];

            try
            {
                // prompt user for file to read data points from:
                string sUserResponse = "";
                openFileDialog1.Title = "Select Base File containing point data (file1):";
                openFileDialog1.FileName = "";
                openFileDialog1.DefaultExt = "";
                openFileDialog1.Multiselect = false;
                openFileDialog1.SupportMultiDottedExtensions = true;
                openFileDialog1.ShowHelp = true;

                // The dialog's folder is changed only when a previous pick left one; after a
                // cancel or an exception the dialog keeps whatever folder it last used.
                if (aInitialDirectory.Trim() != "")
                {
                    openFileDialog1.InitialDirectory = aInitialDirectory;
                }

                Application.DoEvents();
                // The dialog itself rejects names that do not exist, and the File.Exists check
                // further down tests the returned path again.
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.CheckPathExists = true;

                DialogResult dr = DialogResult.None;
                try
                {
                    // An exception from ShowDialog is turned into DialogResult.Ignore with its
                    // message kept, so it follows the same path as a cancel but also gets shown.
                    dr = openFileDialog1.ShowDialog();
                    Application.DoEvents();
                }
                catch (Exception excDlg)
                {
                    dr = DialogResult.Ignore;
                    sUserResponse = excDlg.Message;
                }

                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    aPickedFileSpec = openFileDialog1.FileName;
                    aPickedBaseFileName = openFileDialog1.SafeFileName;
                    aPickedFileSpec = aPickedFileSpec.Trim();
                    aPickedBaseFileName = aPickedBaseFileName.Trim();
                }
                else
                {
                    // On a plain cancel sUserResponse is empty, so no box appears here. Clearing
                    // aPickedFileSpec then also adds the zero-length error below, and the problem
                    // list shows two lines.
                    string aMsg = sUserResponse;
                    if (aMsg.Trim().Length > 0)
                    {
                        MessageBox.Show(aMsg);
                    }

                    iErrCount++;
                    Array.Resize(ref sErrLst, sErrLst.Length + 1);
                    sErrLst[sErrLst.GetUpperBound(0)] = "file Selection unsuccesssful";
                    aPickedFileSpec = "";
                    aPickedBaseFileName = "";
                }

                long lCountRow = 0;
                // test file exists:
                if (aPickedFileSpec.Length > 0)
                {
                    if (!File.Exists(aPickedFileSpec))
                    {
                        iErrCount++;
                        Array.Resize(ref sErrLst, sErrLst.Length + 1);
                        sErrLst[sErrLst.GetUpperBound(0)] = "selected file NOT Found";
                    }

                    // test content:
                    if (iErrCount == 0)
                    {
                        // read in text from file:
                        Cursor.Current = Cursors.WaitCursor;

                        try
                        {
                            // ReadAllLines returns one element per line. An unreadable file is
                            // caught below and leaves txtLines empty with lCountRow at 0.
                            txtLines = File.ReadAllLines(aPickedFileSpec);    // each line is string element in Array
                            Int64 lCount = txtLines.GetUpperBound(0) + 1;
                            lCountRow = lCount;
                        }
                        catch
                        {
                            Cursor.Current = Cursors.Default;
                            txtLines = new string[0];
                            MessageBox.Show("An Exception has occurred @ File pick; Procedure Terminated");
                            Cursor.Current = Cursors.Default;
                            Application.DoEvents();
                            iErrCount++;
                            Array.Resize(ref sErrLst, sErrLst.Length + 1);
                            sErrLst[sErrLst.GetUpperBound(0)] = "unable to Read file; perhaps binary or special characters?";
                        }
                        Cursor.Current = Cursors.Default;

                        // Both an empty file and a failed read reach this with lCountRow at 0. The
                        // blank-record test below then also fires, because both counts stay 0.
                        if (lCountRow <= 0)
                        {
                            iErrCount++;
                            Array.Resize(ref sErrLst, sErrLst.Length + 1);
                            sErrLst[sErrLst.GetUpperBound(0)] = "ZERO records found";
                        }

                        // check formats for up to first few 100 records:
                        Cursor.Current = Cursors.WaitCursor;
                        int lBlkFldCnt = 0;
                        int lRowCnt = 0;
                        string aRecord = "";
                        char[] aDelims = new char[2] { ',', '\t' };
                        // The loop stops after index 101, so at most 102 lines are checked. It
                        // also stops right after the line that raised the first error. Later lines
                        // are parsed only by btnCompare.
                        for (int i = 0; i <= txtLines.GetUpperBound(0); i++)
                        {
                            // read from file line by line:
                            aRecord = txtLines[i];
                            lRowCnt++;
                            // skip blank record; tally count:
                            if (aRecord.Trim().Length > 0)
                            {

                                string[] txtParsed = new string[0];
                                // Commas and tabs are both delimiters, so "P1, 1.0, 2" gives three
                                // fields and fails, while "P1\t1\t2\t3,x" gives five and passes.
                                txtParsed = aRecord.Split(aDelims);
                                if (txtParsed.Length < 4)
                                {
                                    iErrCount++;
                                    Array.Resize(ref sErrLst, sErrLst.Length + 1);
                                    sErrLst[sErrLst.GetUpperBound(0)] = "Unexpected Format: less than 4 fields found in a populated record";

                                    break;// exit if one found
                                }
                                // Only the first four fields must be non-blank. For "P1,,2,3"
                                // field 1 is blank and the error names record 1 (i + 1). The break
                                // leaves only this inner loop; the test after it then stops the
                                // outer loop.
                                for (int j = 0; j <= 3; j++)
                                {
                                    if (txtParsed[j].Trim().Length < 1)
                                    {
                                        iErrCount++;
                                        Array.Resize(ref sErrLst, sErrLst.Length + 1);
                                        sErrLst[sErrLst.GetUpperBound(0)] = "BLANK field found @ record " + (i + 1).ToString();
                                        break; // exit if one found
                                    }
                                }
                            }
                            else
                            {
                                lBlkFldCnt++;
                            }
                            // For example, with no errors in a 500-line file, checking stops after
                            // i reaches 101.
                            if (i > 100 || iErrCount > 0)
                            {
                                break; // exit loop
                            }
                        }
                        Cursor.Current = Cursors.Default;

                        // discern all records were BLANK:
                        if (lBlkFldCnt == lRowCnt)
                        {
                            iErrCount++;
                            Array.Resize(ref sErrLst, sErrLst.Length + 1);
                            sErrLst[sErrLst.GetUpperBound(0)] = "All Checked records were blank; Elliminate Blank Header Records";
                        }
                    }
                }
                else
                {
                    iErrCount++;
                    Array.Resize(ref sErrLst, sErrLst.Length + 1);
                    sErrLst[sErrLst.GetUpperBound(0)] = "Selected file Specification is Zero Length";
                }

                Cursor.Current = Cursors.Default;

                // Report results:
                string aMsg2 = "";
                if (iErrCount == 0)
                {
                    // The committed fields change only here, after every check passed.
                    aPickedFileSpec1 = aPickedFileSpec;
                    aPickedBaseFileName1 = aPickedBaseFileName;
                    aMsg2 = "File Selected:\n";
                    aMsg2 = aMsg2 + aPickedFileSpec + "\n";
                    aMsg2 += "\n";
                    // This count is the raw number of lines, including blank and header lines.
                    aMsg2 = aMsg2 + "Total # Records found= " + txtLines.Length + "\n";
                    aMsg2 += " {above Total may not represent actual # of points}";
                    MessageBox.Show(aMsg2, btnSelectFile1.Text);
                }
                else
                {
                    aMsg2 = "Problem(s) encountered with your file selection:\n" + "\n";
                    for (Int32 j = 0; j <= sErrLst.GetUpperBound(0); j++)
                    {
                        aMsg2 = aMsg2 + sErrLst[j] + "\n";
                    }

                    MessageBox.Show(aMsg2, btnSelectFile1.Text);
                    // The current pick is rejected, so the earlier committed file1 is cleared too,
                    // and the label is emptied at the end of the handler.
                    Array.Resize(ref sErrLst, 0);
                    aPickedFileSpec1 = "";
                    aPickedBaseFileName1 = "";
                }

                // Its folder is stored even after a failed check, so the next dialog opens from
                // there. After a cancel it is empty, and the test near the top of the handler then
                // leaves the dialog's previous InitialDirectory in place.
                aInitialDirectory = aPickedFileSpec.Length > 0 ? Path.GetDirectoryName(aPickedFileSpec) : "";

            } // end of try
            catch (Exception exc1z)
            {  // exception for main try
                // An unexpected exception clears the current pick, the committed file1 and the
                // stored folder, so the next dialog falls back to its own last folder.
                MessageBox.Show(exc1z.Message);
                aPickedFileSpec = "";
                aPickedFileSpec1 = "";
                aPickedBaseFileName = "";
                aPickedBaseFileName1 = "";

                aInitialDirectory = "";
            }   // end of main try/catch

            Cursor.Current = Cursors.Default;

            // Runs after both the success and the failure paths, so the label always shows the
            // committed path, or nothing when there is none.
            lblPathFile1.Text = aPickedFileSpec1;

        }

        /// <summary>
        /// Does the same as btnSelectFile1_Click for the comparison file, but it commits to
        /// aPickedFileSpec2, aPickedBaseFileName2 and lblPathFile2. It shares aInitialDirectory
        /// with that handler, so each dialog opens in the folder of the last file picked by either
        /// button.
        /// </summary>
        private void btnSelectFile2_Click(object sender, EventArgs e)
        {
            Int32 iErrCount = 0;
            string[] sErrLst = new string[0];

            string[] txtLines = new string[0];

            try
            {
                // prompt user for file to read data points from:
                string sUserResponse = "";
                openFileDialog1.Title = "Select Comparison File containing point data (file2):";
                openFileDialog1.FileName = "";
                openFileDialog1.DefaultExt = "";
                openFileDialog1.Multiselect = false;
                openFileDialog1.SupportMultiDottedExtensions = true;

                openFileDialog1.ShowHelp = true;

                if (aInitialDirectory.Trim() != "")
                {
                    openFileDialog1.InitialDirectory = aInitialDirectory;
                }

                Application.DoEvents();
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.CheckPathExists = true;

                DialogResult dr = DialogResult.None;
                try
                {
                    // As for file1, an exception here is treated as a failed selection and its
                    // message is shown.
                    dr = openFileDialog1.ShowDialog();
                    Application.DoEvents();
                }
                catch (Exception excDlg)
                {
                    dr = DialogResult.Ignore;
                    sUserResponse = excDlg.Message;
                }

                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    aPickedFileSpec = openFileDialog1.FileName;
                    aPickedBaseFileName = openFileDialog1.SafeFileName;
                    aPickedFileSpec = aPickedFileSpec.Trim();
                    aPickedBaseFileName = aPickedBaseFileName.Trim();
                }
                else
                {
                    // As for file1, a cancel records the selection failure and then the
                    // zero-length error, and clears the committed file2.
                    string aMsg = sUserResponse;
                    if (aMsg.Trim().Length > 0)
                    {
                        MessageBox.Show(aMsg);
                    }

                    iErrCount++;
                    Array.Resize(ref sErrLst, sErrLst.Length + 1);
                    sErrLst[sErrLst.GetUpperBound(0)] = "file Selection unsuccesssful";
                    aPickedFileSpec = "";
                    aPickedBaseFileName = "";
                }

                long lCountRow = 0;
                // test file exists:
                if (aPickedFileSpec.Length > 0)
                {
                    if (!File.Exists(aPickedFileSpec))
                    {
                        iErrCount++;
                        Array.Resize(ref sErrLst, sErrLst.Length + 1);
                        sErrLst[sErrLst.GetUpperBound(0)] = "selected file NOT Found";
                    }

                    // test content:
                    if (iErrCount == 0)
                    {
                        // read in text from file:
                        Cursor.Current = Cursors.WaitCursor;

                        try
                        {
                            txtLines = File.ReadAllLines(aPickedFileSpec);    // each line is string element in Array
                            Int64 lCount = txtLines.GetUpperBound(0) + 1;
                            lCountRow = lCount;
                        }
                        catch
                        {
                            Cursor.Current = Cursors.Default;
                            txtLines = new string[0];
                            MessageBox.Show("An Exception has occurred @ File pick; Procedure Terminated");
                            Cursor.Current = Cursors.Default;
                            Application.DoEvents();
                            iErrCount++;
                            Array.Resize(ref sErrLst, sErrLst.Length + 1);
                            sErrLst[sErrLst.GetUpperBound(0)] = "unable to Read file; perhaps binary or special characters?";
                        }
                        Cursor.Current = Cursors.Default;

                        if (lCountRow <= 0)
                        {
                            iErrCount++;
                            Array.Resize(ref sErrLst, sErrLst.Length + 1);
                            sErrLst[sErrLst.GetUpperBound(0)] = "ZERO records found";
                        }

                        // check formats for up to first few 100 records:
                        Cursor.Current = Cursors.WaitCursor;
                        int lBlkFldCnt = 0;
                        int lRowCnt = 0;
                        string aRecord = "";
                        char[] aDelims = new char[2] { ',', '\t' };
                        // Checks the same at most 102 lines with the same rules as file1, stopping
                        // at the first error.
                        for (int i = 0; i <= txtLines.GetUpperBound(0); i++)
                        {
                            // read from file line by line:
                            aRecord = txtLines[i];
                            lRowCnt++;
                            // skip blank record; tally count:
                            if (aRecord.Trim().Length > 0)
                            {

                                string[] txtParsed = new string[0];
                                txtParsed = aRecord.Split(aDelims);
                                if (txtParsed.Length < 4)
                                {
                                    iErrCount++;
                                    Array.Resize(ref sErrLst, sErrLst.Length + 1);
                                    sErrLst[sErrLst.GetUpperBound(0)] = "Unexpected Format: less than 4 fields found in a populated record";

                                    break;// exit if one found
                                }
                                for (int j = 0; j <= 3; j++)
                                {
                                    if (txtParsed[j].Trim().Length < 1)
                                    {
                                        iErrCount++;
                                        Array.Resize(ref sErrLst, sErrLst.Length + 1);
                                        sErrLst[sErrLst.GetUpperBound(0)] = "BLANK field found @ record " + (i + 1).ToString();
                                        break; // exit if one found
                                    }
                                }
                            }
                            else
                            {
                                lBlkFldCnt++;
                            }
                            if (i > 100 || iErrCount > 0)
                            {
                                break; // exit loop
                            }
                        }
                        Cursor.Current = Cursors.Default;

                        // discern all records were BLANK:
                        if (lBlkFldCnt == lRowCnt)
                        {
                            iErrCount++;
                            Array.Resize(ref sErrLst, sErrLst.Length + 1);
                            sErrLst[sErrLst.GetUpperBound(0)] = "All Checked records were blank; Elliminate Blank Header Records";
                        }
                    }
                }
                else
                {
                    iErrCount++;
                    Array.Resize(ref sErrLst, sErrLst.Length + 1);
                    sErrLst[sErrLst.GetUpperBound(0)] = "Selected file specification is Zero Length";
                }

                Cursor.Current = Cursors.Default;

                // Report results:
                string aMsg2 = "";
                if (iErrCount == 0)
                {
                    // file2 becomes available to btnCompare only here.
                    aPickedFileSpec2 = aPickedFileSpec;
                    aPickedBaseFileName2 = aPickedBaseFileName;
                    aMsg2 = "File Selected:\n";
                    aMsg2 = aMsg2 + aPickedFileSpec + "\n";
                    aMsg2 += "\n";
                    aMsg2 = aMsg2 + "Total # Records found= " + txtLines.Length + "\n";
                    aMsg2 += " {above Total may not represent actual # of points}";
                    MessageBox.Show(aMsg2, btnSelectFile2.Text);
                }
                else
                {
                    aMsg2 = "Problem(s) encountered with your file selection:\n" + "\n";
                    for (Int32 j = 0; j <= sErrLst.GetUpperBound(0); j++)
                    {
                        aMsg2 = aMsg2 + sErrLst[j] + "\n";
                    }

                    MessageBox.Show(aMsg2, btnSelectFile2.Text);
                    Array.Resize(ref sErrLst, 0);
                    // The rejected pick also clears any earlier committed file2.
                    aPickedFileSpec2 = "";
                    aPickedBaseFileName2 = "";
                }

                // Records the picked file's folder even when the checks failed, and leaves it
                // empty after a cancel.
                aInitialDirectory = aPickedFileSpec.Length > 0 ? Path.GetDirectoryName(aPickedFileSpec) : "";

            } // end of try
            catch (Exception exc1z)
            {  // exception for main try
                // Clears the current pick, the committed file2 and the shared folder, which also
                // affects the next file1 dialog.
                MessageBox.Show(exc1z.Message);
                aPickedFileSpec = "";
                aPickedFileSpec2 = "";
                aPickedBaseFileName = "";
                aPickedBaseFileName2 = "";

                aInitialDirectory = "";
            }   // end of main try/catch

            Cursor.Current = Cursors.Default;

            // Shows the committed file2 path, or nothing after any failure.
            lblPathFile2.Text = aPickedFileSpec2;

        }

        /// <summary>
        /// Raised by the dialog's Help button, which ShowHelp turns on in both select handlers; it
        /// shows a short pointer to the main Help text.
        /// </summary>
        private void openFileDialog1_HelpRequest(object sender, EventArgs e)
        {
            string aMsg = "";
            aMsg = "Select file which contains the desired Point data.\n";
            aMsg += "Refer to [Help] @ application's main window for specifics.";

            MessageBox.Show(aMsg, openFileDialog1.Title);
        }

        /// <summary>
        /// Reads both committed files, parses each non-blank line into name, X, Y and Z, matches
        /// names and writes the vectors file. It then asks for the coordinate hand and starts
        /// Viewer3D.exe. Each failure shows a message, resets the progress bar and returns before
        /// anything later runs.
        /// </summary>
        private void btnCompare_Click(object sender, EventArgs e)
        {
            #region "initializations:"

            progBar1.Value = 5;

            // check for viable file selection(s):
            if (aPickedFileSpec1.Trim().Length < 1 || aPickedFileSpec2.Trim().Length < 1)
            {
                MessageBox.Show("Missing Select file(s); Compare procedure terminated.");
                progBar1.Value = 0;
                return;
            }

            // check for file(s) still resident:
            if (!File.Exists(aPickedFileSpec1))
            {
                MessageBox.Show("Base file1 NOT found; Compare procedure terminated.");
                progBar1.Value = 0;
                return;
            }

            if (!File.Exists(aPickedFileSpec2))
            {
                MessageBox.Show("Comparison file2 NOT found; Compare procedure terminated.");
                progBar1.Value = 0;
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            progBar1.Value = 7;

            // read base file1 into array:
            string[] txtLines1 = new string[0];
            long lCount1 = 0;
            try
            {
                // Both files are read in full here, because the select handlers keep only the
                // paths.
                txtLines1 = File.ReadAllLines(aPickedFileSpec1);    // each line is string element in Array
                lCount1 = txtLines1.GetUpperBound(0) + 1;
            }
            catch (Exception exc1)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Problem reading file1;\n" + exc1.Message + "\nCompare procedure terminated.");
                progBar1.Value = 0;
                return;
            }
            progBar1.Value = 15;

            // read comparison file2 into array:
            string[] txtLines2 = new string[0];
            long lCount2 = 0;
            try
            {
                txtLines2 = File.ReadAllLines(aPickedFileSpec2);    // each line is string element in Array
                lCount2 = txtLines2.GetUpperBound(0) + 1;
            }
            catch (Exception exc1)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Problem reading file2;\n" + exc1.Message + "\nCompare procedure terminated.");
                progBar1.Value = 0;
                return;
            }
            progBar1.Value = 25;

            // check for extended processing time:
            if (lCount1 > 15000 || lCount2 > 15000)
            {
                string aMsg = "A large number of records exist.\n";
                aMsg += "Expect EXTENDED processing time.\n";
                aMsg += "\n";

                // With 20000 lines in each file, 20000·20000·15 / 256000000 = 23.4375, which
                // rounds to 23, plus 5 gives 28 seconds. With 100000 each the result is 586 + 5 =
                // 591, which is then shown in minutes.
                Int64 lProcTime = Convert.ToInt64((lCount2 * lCount1 * 15) / 256000000.0);
                lProcTime += 5;

                if (lProcTime <= 120)
                    aMsg += "Processing time guess (seconds) ~= " + lProcTime.ToString() + "\n";
                else
                {
                    // Integer division then adding 1: 591 / 60 = 9, so about 10 minutes is shown.
                    lProcTime = Convert.ToInt64(lProcTime/60);
                    lProcTime++;
                    aMsg += "Processing time guess (minutes) ~= " + lProcTime.ToString() + "\n";
                }

                aMsg += "\n";
                aMsg += "   {time based on various assumptions, your time will vary}";
                DialogResult dr = MessageBox.Show(aMsg, "Notice; ComparePts TIME To Process Alert:", MessageBoxButtons.OKCancel);
                if (dr == DialogResult.Cancel)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Extended Processing Time;\n User Terminated;\n Compare procedure terminated.");
                    progBar1.Value = 0; 
                    return;
                }
            }

            //files into alphanumeric sequence of names, keeping file order within a name, but not really needed:
            txtLines1 = txtLines1.OrderBy(l => l.Split(',', '\t')[0].Trim().ToUpper()).ToArray();
            // Both sorts use the same key, the first field trimmed and upper-cased. So "p1" and "
            // P1" sort together, and blank lines, whose key is empty, move to the front.
            txtLines2 = txtLines2.OrderBy(l => l.Split(',', '\t')[0].Trim().ToUpper()).ToArray();
            progBar1.Value = 35;

            // read base file1 pretty much here:
            //read with delimiters read further down; see aDelims array
            string[] aPtNames1 = new string[0];
            double[] aXs1 = new double[0];
            double[] aYs1 = new double[0];
            double[] aZs1 = new double[0];
            char[] aDelims = new char[2] { ',', '\t' };
            int lFilePtCnt1 = 0;
            try
            {
                // The split runs before the blank test, but a blank line is skipped before its
                // fields are used. The first non-blank line with fewer than four fields ends the
                // whole compare.
                for (int i = 0; i <= txtLines1.GetUpperBound(0); i++)
                {
                    string[] txtParsed = new string[0];
                    txtParsed = txtLines1[i].Split(aDelims);

                    // load if not a blank row:
                    if (txtLines1[i].Trim().Length >= 1)
                    {
                        if (txtParsed.GetUpperBound(0) >= 3)
                        {
                            // Each point grows all four arrays by one, so index k in aPtNames1,
                            // aXs1, aYs1 and aZs1 always describes the same record.
                            lFilePtCnt1 = aPtNames1.Length + 1;
                            Array.Resize(ref aPtNames1, lFilePtCnt1);
                            aPtNames1[lFilePtCnt1 - 1] = txtParsed[0];
                            Array.Resize(ref aXs1, lFilePtCnt1);
                            // The invariant culture needs '.' as the decimal point and accepts
                            // exponents, so "2E-3" becomes 0.002. A non-numeric field throws,
                            // which the catch below turns into the file1 parse message.
                            aXs1[lFilePtCnt1 - 1] = Convert.ToDouble(txtParsed[1], CultureInfo.InvariantCulture);
                            Array.Resize(ref aYs1, lFilePtCnt1);
                            aYs1[lFilePtCnt1 - 1] = Convert.ToDouble(txtParsed[2], CultureInfo.InvariantCulture);
                            Array.Resize(ref aZs1, lFilePtCnt1);
                            aZs1[lFilePtCnt1 - 1] = Convert.ToDouble(txtParsed[3], CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            Cursor.Current = Cursors.Default;
                            // The record number counts lines after the sort, so it may not match
                            // the line number in the file.
                            MessageBox.Show("Problem parsing file1;\nInsufficient fields @ record " + (i + 1).ToString() + "\nCompare procedure terminated.");
                            progBar1.Value = 0;
                            return;
                        }
                    }

                } // end of for loop of all lines
            }
            catch (Exception exc1)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Problem parsing file1;\n" + exc1.Message + "\nCompare procedure terminated.");
                progBar1.Value = 0;
                return;
            }
            progBar1.Value = 45;


            // read comparison file2 pretty much here:
            //read with delimiters read further down; see aDelims array
            string[] aPtNames2 = new string[0];
            double[] aXs2 = new double[0];
            double[] aYs2 = new double[0];
            double[] aZs2 = new double[0];
            int lFilePtCnt2 = 0;
            try
            {
                // Parses file2 with the same rules and the same delimiters as file1.
                for (int i = 0; i <= txtLines2.GetUpperBound(0); i++)
                {

                    string[] txtParsed = new string[0];
                    txtParsed = txtLines2[i].Split(aDelims);

                    // load if not a blank row:
                    if (txtLines2[i].Trim().Length >= 1)
                    {
                        if (txtParsed.GetUpperBound(0) >= 3)
                        {
                            lFilePtCnt2 = aPtNames2.Length + 1;
                            Array.Resize(ref aPtNames2, lFilePtCnt2);
                            aPtNames2[lFilePtCnt2 - 1] = txtParsed[0];
                            Array.Resize(ref aXs2, lFilePtCnt2);
                            aXs2[lFilePtCnt2 - 1] = Convert.ToDouble(txtParsed[1], CultureInfo.InvariantCulture);
                            Array.Resize(ref aYs2, lFilePtCnt2);
                            aYs2[lFilePtCnt2 - 1] = Convert.ToDouble(txtParsed[2], CultureInfo.InvariantCulture);
                            Array.Resize(ref aZs2, lFilePtCnt2);
                            aZs2[lFilePtCnt2 - 1] = Convert.ToDouble(txtParsed[3], CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show("Problem parsing file2;\nInsufficient fields @ record " + (i + 1).ToString() + "\nCompare procedure terminated.");
                            progBar1.Value = 0;
                            return;
                        }
                    }
                } // end of for loop of all lines
            }
            catch (Exception exc1)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Problem parsing file2;\n" + exc1.Message + "\nCompare procedure terminated.");
                progBar1.Value = 0;
                return;
            }
            progBar1.Value = 55;


            // check if anything is loaded:
            if (lFilePtCnt1 <= 0 || lFilePtCnt2 <= 0)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("File does not contain any points;\nNothing to Compare;\nCompare procedure terminated.");
                progBar1.Value = 0;
                return;
            }

            // capitalize all names for later find:
            for (int i = 0; i <= aPtNames1.GetUpperBound(0); i++)
            {
                // Names are trimmed and upper-cased in place so that matching is case-insensitive:
                // "cp304 " in one file matches "CP304" in the other.
                aPtNames1[i] = aPtNames1[i].Trim().ToUpper();
            }

            progBar1.Value = 65;

            for (int i = 0; i <= aPtNames2.GetUpperBound(0); i++)
            {
                aPtNames2[i] = aPtNames2[i].Trim().ToUpper();
            }

            // start file to Viewer3D:
            progBar1.Value = 75;

            #endregion


            #region "- write composite file2 'Points-Vectors' File -"

            // first, write the file:
            Cursor.Current = Cursors.WaitCursor;

            Assembly thisAssembly;
            // The output file is placed next to this executable, not next to either input file.
            thisAssembly = Assembly.GetExecutingAssembly();
            string aPathExe = thisAssembly.Location;

            // Every period in the exe's file name becomes an underscore, and ".Viewer3D" is appended,
            // e.g. C:\Apps\ComparePts.exe → C:\Apps\ComparePts_exe.Viewer3D. The same name is
            // reused, so each compare overwrites the previous output.
            string aPathWithPeriodAsUnderscore = Path.Combine(Path.GetDirectoryName(aPathExe), Path.GetFileName(aPathExe).Replace(".", "_")); // since other programs allow only ONE period in name...
            string aFileSpec = aPathWithPeriodAsUnderscore + ".Viewer3D";

            // CreateText creates the file or overwrites an existing one, so the previous output is
            // lost even when this compare finds no matches.
            StreamWriter writer = System.IO.File.CreateText(aFileSpec);
            string rec = "";

            // match points by name, iterating over the file with fewer points:
            int iCompRcds = 0;
            double dDistance = 0;
            int iFilePtsIdx = -1;
            // Loops over the file with fewer points and searches the other with FindIndex, one
            // linear scan per point. For example, with 500 file1 points and 20 file2 points, 20
            // searches each scan up to 500 names.
            if (aPtNames2.Length <= aPtNames1.Length)
            {
                for (int i2 = 0; i2 <= aPtNames2.GetUpperBound(0); i2++)
                {
                    iFilePtsIdx = -1;
                    // FindIndex returns only the first equal name, so later duplicates in the
                    // searched list are never used, while each duplicate in the list being looped
                    // over yields its own vector. Both arrays were sorted by name alone, keeping
                    // the file's order within a name, so "first" is the earliest line in the file.
                    // Equals here is an exact ordinal comparison of the trimmed, upper-cased names.
                    iFilePtsIdx = Array.FindIndex(aPtNames1, (string element) => element.Equals(aPtNames2[i2]));
                    if (iFilePtsIdx >= 0)
                    {

                        // if both are matching return result record, else pass over:
                        dDistance = Math.Sqrt(Math.Pow(aXs1[iFilePtsIdx] - aXs2[i2], 2) + Math.Pow(aYs1[iFilePtsIdx] - aYs2[i2], 2) + Math.Pow(aZs1[iFilePtsIdx] - aZs2[i2], 2));

                        // Record layout: marker, file1 X,Y,Z, file2 X,Y,Z, distance. The example
                        // above gives "<|VECTOR|>,0,0,0,3,4,0,5".
                        rec = string.Format(CultureInfo.InvariantCulture, "<|VECTOR|>,{0},{1},{2},{3},{4},{5},{6}",
                            aXs1[iFilePtsIdx], aYs1[iFilePtsIdx], aZs1[iFilePtsIdx], aXs2[i2], aYs2[i2], aZs2[i2], dDistance);
                        writer.WriteLine(rec);

                        iCompRcds++;
                    }
                }
            }
            else
            {
                for (int i1 = 0; i1 <= aPtNames1.GetUpperBound(0); i1++)
                {
                    iFilePtsIdx = -1;
                    // In this branch file1 is looped over, so each duplicate file1 name yields a
                    // vector, and only the first file2 entry with that name is used.
                    iFilePtsIdx = Array.FindIndex(aPtNames2, (string element) => element.Equals(aPtNames1[i1]));
                    if (iFilePtsIdx >= 0)
                    {

                        // if both are matching return result record, else pass over:
                        dDistance = Math.Sqrt(Math.Pow(aXs2[iFilePtsIdx] - aXs1[i1], 2) + Math.Pow(aYs2[iFilePtsIdx] - aYs1[i1], 2) + Math.Pow(aZs2[iFilePtsIdx] - aZs1[i1], 2));

                        // The columns keep the same order as in the other branch, file1 first, so
                        // every vector starts at the base point whichever file is looped over.
                        rec = string.Format(CultureInfo.InvariantCulture, "<|VECTOR|>,{0},{1},{2},{3},{4},{5},{6}",
                            aXs1[i1], aYs1[i1], aZs1[i1], aXs2[iFilePtsIdx], aYs2[iFilePtsIdx], aZs2[iFilePtsIdx], dDistance);
                        writer.WriteLine(rec);

                        iCompRcds++;
                    }
                }
            }

            progBar1.Value = 85;

            // With no matches the file is closed empty, its length is 0, and the check further
            // down stops the compare.
            if (iCompRcds <= 0)
            {
                writer.Close();
            }
            else
            {
                // write base file1 now:  
                try
                {
                    // After the vectors, every file1 point is written as name,X,Y,Z, in sorted
                    // order and with the upper-cased names.
                    for (int i = 0; i <= aPtNames1.GetUpperBound(0); i++)
                    {
                        rec = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}",
                            aPtNames1[i], aXs1[i], aYs1[i], aZs1[i]);
                        writer.WriteLine(rec);
                    }

                    writer.Close();
                }
                catch (Exception exc2)
                {
                    writer.Close();
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Problem writing data for V3D;\n" + exc2.Message + "\nCompare procedure terminated.");
                    progBar1.Value = 0;
                    return;
                }
            }

            // size of file being written out to run thru Point Viewer:
            System.IO.FileInfo m_thisFile = new System.IO.FileInfo(aFileSpec);
            // The length is read only after the writer is closed, so it counts all written
            // records.
            long lFileLength = m_thisFile.Length;

            // launch Viewer3D:
            string sHAND = "";
            if (System.IO.File.Exists(aFileSpec))
            {
                if (lFileLength > 0)
                {
                    // prompt user for coordinate system hand:
                    InputBox.frmInputBox aInBoxCtrl = new InputBox.frmInputBox();
                    // The prompt starts with "?H", which fails the RH/LH test below unless the
                    // user replaces it.
                    aInBoxCtrl.lblInputBox.Text = "Enter:\n" + "Coordinate System HAND (LH or RH):";
                    aInBoxCtrl.txtInputBox.Text = "?H";

                    // If the box is cancelled, sHAND stays empty and also fails the test below.
                    if (aInBoxCtrl.ShowDialog(this) == DialogResult.OK)
                    {
                        sHAND = aInBoxCtrl.txtInputBox.Text;
                    }
                    aInBoxCtrl.Dispose();
                    // Upper-casing and trimming let " rh " count as "RH".
                    sHAND = sHAND.ToUpper();
                    sHAND = sHAND.TrimEnd();
                    sHAND = sHAND.TrimStart();
                    if (sHAND != "RH" && sHAND != "LH")
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("RH or LH not defined;\nCompare procedure terminated.");
                        progBar1.Value = 0;
                        return;
                    }
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("No data prodcued for V3D;\nCompare procedure terminated.");
                    progBar1.Value = 0;
                    return;
                }
            }
            else
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("No data prodcued for V3D;\nCompare procedure terminated.");
                progBar1.Value = 0;
                return;
            }

            progBar1.Value = 95;

            #endregion

            #region "- Viewer3D Run -"

            // The same base directory is used in ComparePts_Load, so the viewer must sit beside
            // this executable.
            string sPathBase = System.AppDomain.CurrentDomain.BaseDirectory;
            string aLoc = "";

            // Always true at this point, since every other case has already returned.
            if (System.IO.File.Exists(aFileSpec) && lFileLength > 0)
            {

                try
                {
                    aLoc = sPathBase + "Viewer3D.exe";
                    if (System.IO.File.Exists(aLoc))
                    {
                        char aSPcode = Convert.ToChar('\u0009');    // tab character separating the arguments
                        string aFileTick = aFileSpec.Replace(' ', '\u0015'); // replace file path '\s' with '\u0015'
                        System.Diagnostics.Process aProc = new Process();
                        aProc.StartInfo.FileName = aLoc;
                        // The argument string is the output path with spaces replaced, then the
                        // hand, then the axis labels X, Y and Z, all separated by tabs.
                        aProc.StartInfo.Arguments = aFileTick + aSPcode + sHAND + aSPcode + "X" + aSPcode + "Y" + aSPcode + "Z";
                        aProc.Start();
                        // Start returns without waiting for the viewer. Disposing releases only
                        // this form's process handle, and the started viewer keeps running.
                        aProc.Dispose();
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;

                        string aMsg3 = "Viewer3D.exe not found.\n" +
                                       "\n" +
                                       "   1) Insure Viewer3D.exe is installed;\n" +
                                       "   2) Copy ComparePts.exe to the Viewer3D.exe install folder;\n" +
                                       "   3) Launch ComparePts.exe from the Viewer3D.exe install folder;\n" +
                                       "\n" +
                                       "Compare procedure terminated.";
                        MessageBox.Show(aMsg3);
                        progBar1.Value = 0;
                        return;
                    }
                }
                catch (Exception excV3D)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Problem displaying data to Viewer3D;\n" + excV3D.Message + "\nCompare procedure terminated.");
                    progBar1.Value = 0;
                    return;
                }
            }
            #endregion

            // Normal end: the cursor and the progress bar are reset while the viewer may still be
            // opening.
            Cursor.Current = Cursors.Default;
            progBar1.Value = 0;

        }


        #region "- Dispose Pattern Implementor -"



        /// <summary>
        /// Clean up any resources being used ASAP!!
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1 and slResizer1, which the designer code created with it, so
            // they are disposed here along with the form.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


    }

}
