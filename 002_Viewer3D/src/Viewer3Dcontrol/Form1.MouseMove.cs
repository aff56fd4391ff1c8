/*
 * Saves screenshots of the GL view, prepares the view when the form is activated, fits a centroid
 * and radius to the loaded points, adjusts point size from menus, and handles mouse moves and
 * releases on glControl0. A left drag feeds spinX and spinY into rotateScene, which folds the
 * rotation into mAccumulator while keeping ACenterPoint fixed on screen. A right drag turns screen
 * corners into world corners through UnProject and marks either a zoom or a group pick. MouseUp
 * then uses that rubber band either to recenter and scale mAccumulator or to toggle the pick
 * colour and picked list of each point found inside it. Hover lookups through FindPickedPoint are
 * throttled by stopWatchH, and reentry into the mouse-move handler is blocked by the InHere1 flag.
 * The handlers share GlobalVars.VarsList arrays (vertCoord, vertName, vertColor) and form fields
 * such as mAccumulator, ACenterPoint, the BBox values and the string flags strCustomZoom and
 * strDrawBox.
 */
#region #### NAMESPACES / USING :: #########################################################
using System;
using System.Drawing;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using OpenTK.Graphics;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Threading;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.IO;
using ViewerScreen;
#endregion #### NAMESPACES / USING :: #####################################################

namespace Viewer3Dcontrol
{
    public partial class Form1 : Form
    {
        //\\ Form1 :: GLOBAL DECLARATIONS:
        #region #### Global Declarations :: ###############################################


        #endregion #### Global Declarations :: ###########################################

        /////////////////////////// FORM PROCEEDURES BELOW //////////////////////////////////////


        #region #### Form Procedures :: ###################################################

        /// <summary>
        /// Screenshot grab, based on http://stackoverflow.com/questions/1565387/c-make-screenshot
        /// and http://nehe.gamedev.net/article/making_screenshots/18003/
        /// modified for use on Form structure with Opentk
        /// Based on user input modified to provide a more usable screenshot methodology
        /// </summary>
        private void GrabScreenshot()
        {
            // Declared outside the try so the finally block can dispose the bitmap even when a
            // later step throws.
            Bitmap bmp = null;
            try  //// 2015v2.3 general
            {
                // The bitmap takes the active form's client size. When no form is active,
                // ActiveForm is null and the resulting exception goes to the catch below, which
                // reports the save as not successful.
                bmp = new Bitmap(Form.ActiveForm.ClientSize.Width, Form.ActiveForm.ClientSize.Height);  //<-this causes ACTUAL !!!!!! size != from design size 
                // The bits are locked as 24-bit RGB, which GDI+ stores in memory as B,G,R bytes.
                // Both GDI+ and OpenGL's default pack alignment pad each row to 4 bytes, so
                // ReadPixels can write straight into Scan0.
                System.Drawing.Imaging.BitmapData data = bmp.LockBits(Form.ActiveForm.ClientRectangle, System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                // Reads the current framebuffer with BGR byte order to match the locked layout.
                // The origin is the bottom-left corner.
                GL.ReadPixels(0, 0, Form.ActiveForm.ClientSize.Width, Form.ActiveForm.ClientSize.Height, OpenTK.Graphics.OpenGL.PixelFormat.Bgr, PixelType.UnsignedByte, data.Scan0);
                bmp.UnlockBits(data);
                // OpenGL returns rows from the bottom up, while a bitmap's first row is its top
                // row, so a vertical flip makes the image upright.
                bmp.RotateFlip(RotateFlipType.RotateNoneFlipY);

                // The capture moment is taken once, so the date and the time parts of the file
                // name agree.
                DateTime moment = DateTime.Now;

                string strTimePortion = "";
                string varDate = moment.ToString("yyyyMMdd");

                string varHour = moment.Hour.ToString().Trim();
                // Pads to two digits by prefixing "0" and keeping the last two characters. Hour 7
                // gives "07" and stays "07"; hour 14 gives "014" and becomes "14".
                varHour = "0" + varHour; varHour = varHour.Substring(varHour.Length - 2, 2);

                string varMinutes = moment.Minute.ToString().Trim();
                // Minutes use the same padding: minute 5 becomes "05".
                varMinutes = "0" + varMinutes; varMinutes = varMinutes.Substring(varMinutes.Length - 2, 2);

                string varSeconds = moment.Second.ToString().Trim();
                varSeconds = "0" + varSeconds; varSeconds = varSeconds.Substring(varSeconds.Length - 2, 2);

                // Hour, minute and second join into a six-digit time, for example 07, 05 and 03
                // give "070503".
                strTimePortion = varHour + varMinutes + varSeconds;

                string aScreenShotTime = varDate + "-" + strTimePortion;
                aScreenShotTime = aScreenShotTime.Replace("/", "_");
                aScreenShotTime = aScreenShotTime.Replace(" ", "_");
                aScreenShotTime = aScreenShotTime.Replace(":", "-");

                // The application base directory is used only when no data file path is known, and
                // in that case it appears only in the simulated message.
                string aDefaultScreenDirectoryFolderPath = System.AppDomain.CurrentDomain.BaseDirectory;
                string screenShotFileName = "Viewer3D_ScreenShot_" + aScreenShotTime + ".bmp";

                // Set to 1 when a loaded file supplies the folder. The command-line file is
                // checked first, so it wins over the incoming points file when both are set.
                int aUsePathLocationOnCommandLineOrForInComingPointFilePath = 0;
                // A length greater than 1 after trimming is needed, so an empty, blank or
                // one-character spec does not count as a file.
                if (GlobalVars.VarsList.strCommandLineFileSpec.Trim().Length > 1)
                {
                    FileInfo myFileInfo = new FileInfo(GlobalVars.VarsList.strCommandLineFileSpec);
                    // The backslash is appended so the file name can be concatenated directly to
                    // the folder.
                    aDefaultScreenDirectoryFolderPath = myFileInfo.DirectoryName.Trim() + @"\";

                    aUsePathLocationOnCommandLineOrForInComingPointFilePath = 1;
                }
                else if (GlobalVars.VarsList.strInComingPointsFile.Trim().Length > 1)
                {
                    FileInfo myFileInfo = new FileInfo(GlobalVars.VarsList.strInComingPointsFile);
                    aDefaultScreenDirectoryFolderPath = myFileInfo.DirectoryName.Trim() + @"\";

                    aUsePathLocationOnCommandLineOrForInComingPointFilePath = 1;
                }

                // Proposed full path: the chosen folder plus the timestamped name. It seeds the
                // save dialog below.
                string theScreenSaveFile = aDefaultScreenDirectoryFolderPath + screenShotFileName;
                int aScreenSaveConfirm = 0;

                Int64 aSize = 0;
                // Without a data file path, no file is written. The message shows the proposed
                // path with a fixed size text, and aScreenSaveConfirm stays 0, so the "did Not
                // occur" notice follows as well.
                if (aUsePathLocationOnCommandLineOrForInComingPointFilePath == 0)
                {
                    System.Windows.Forms.MessageBox.Show("******example only******\r\r\r" +
                                    "Screen Saved per:\r" +
                                                "\r\r" + aDefaultScreenDirectoryFolderPath + "\r\r" +
                                                          screenShotFileName +
                        "\r\r(12186 bytes)\r" +
                        "\r\r\r" +
                        "  this is only a simulation;\r" +
                        "  screen has NOT actually been saved;\r" +
                        "  open a data point file for actual function.",
                        "Screen Save;  Confirmation:");
                }
                else if (aUsePathLocationOnCommandLineOrForInComingPointFilePath == 1)
                {
                    // The dialog starts from the proposed folder and name, and the user may rename
                    // the file or cancel.
                    SaveFileDialog aSaveFileDialog = new SaveFileDialog();
                    string StartPathAndFile = theScreenSaveFile;
                    string aPath = "";
                    // GetDirectoryName throws on malformed paths. An empty fallback leaves
                    // InitialDirectory unset, so the dialog picks its own start folder.
                    try { aPath = System.IO.Path.GetDirectoryName(StartPathAndFile); }
                    catch { aPath = ""; }
                    if (aPath != "") { aSaveFileDialog.InitialDirectory = aPath; }

                    aSaveFileDialog.Title = "Name/Save file for Screen Capture:";
                    aSaveFileDialog.FileName = StartPathAndFile;
                    aSaveFileDialog.DefaultExt = "BMP";
                    aSaveFileDialog.SupportMultiDottedExtensions = true;
                    aSaveFileDialog.ShowHelp = false;
                    Application.DoEvents();
                    // An existing file is not required, but the folder must exist, and replacing a
                    // file asks for confirmation first.
                    aSaveFileDialog.CheckFileExists = false;
                    aSaveFileDialog.CheckPathExists = true;
                    aSaveFileDialog.OverwritePrompt = true;
                    aSaveFileDialog.ValidateNames = true;
                    DialogResult result = DialogResult.None;
                    // An exception raised while showing the dialog is treated like a cancel:
                    // result becomes Ignore and no save happens.
                    try { result = aSaveFileDialog.ShowDialog(); Application.DoEvents(); }
                    catch (Exception ex) { aScreenSaveConfirm = 0; result = DialogResult.Ignore; string ahmessage = ex.Message.ToString(); }
                    // Only an OK result keeps a path and confirms the save. Any other result
                    // clears the path and leaves the confirm flag at 0.
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        theScreenSaveFile = aSaveFileDialog.FileName;
                        aScreenSaveConfirm = 1;
                    }
                    else
                    {
                        theScreenSaveFile = ""; aScreenSaveConfirm = 0;
                    }
                    // The dialog is disposed once its FileName has been read.
                    aSaveFileDialog.Dispose();
                }     ////else ... if (aUsePathLocationOnCommandLineOrForInComingPointFilePath == 1)
                // Reached with 0 both in simulation mode and after a cancelled or failed dialog,
                // so both show the same notice.
                if (aScreenSaveConfirm == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Screen Save did Not occur",
                                                            "Screen Save; Notice:");
                }
                else   ////if (aScreenSaveConfirm== 0)  else ... 
                {
                    // The image is written as BMP to the chosen path. Its length on disk is then
                    // read for the confirmation text.
                    bmp.Save(theScreenSaveFile, ImageFormat.Bmp);
                    FileInfo fi = new FileInfo(theScreenSaveFile);
                    aSize = fi.Length;
                    // A confirmation with folder, name and byte size is shown only when the file
                    // is present after saving.
                    if (System.IO.File.Exists(theScreenSaveFile) == true)
                    {
                        System.Windows.Forms.MessageBox.Show("Screen Saved per: \r\r\r" +
                                                Path.GetDirectoryName(theScreenSaveFile) + "\r\r" +
                                                Path.GetFileName(theScreenSaveFile) +
                                                "\r\r(" + Convert.ToString(aSize) + " bytes)",
                                                "Screen Save;  Confirmation:");
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Screen Save NOT SUCCESSFUL",
                                                        "Screen Save;  Warning:");
                    }
                }    ////end of .... if (aScreenSaveConfirm== 0) else ...
            }    ////END of try try ///// 2015v2.3 general
            catch (Exception gsE) ///// 2016v4.2 Dotnet 4.5.2 upgrade
            {
                // Any exception from capture, naming, the dialog or saving ends up here, including
                // the case where no form is active.
                System.Windows.Forms.MessageBox.Show("Screen Save NOT SUCCESSFUL or Demo mode: \n" + gsE.Message,
                                                     "Screen Save;  Warning:");
            }
            finally
            {
                // Runs on every path, so the bitmap's GDI+ resources are released after success,
                // cancel or error.
                if (bmp != null) bmp.Dispose();
            }
        }     ////END of .... private void GrabScreenshot()

        
        /// <summary>
        /// Form.Activated -- This code creates the opening view (drawing) for the "Viewer" window screen.
        /// </summary>
        /// <param name="sender">System.Object : This is an object that defines 'who called this method'.</param>
        /// <param name="e">System.EventArgs : This is the default event arguments record. Not used here-in.</param>
        private void Form1_Activated(object sender, EventArgs e)
        {
            // OnLoad raises the form's Load event, so this happens again on every activation, not
            // only on the first one.
            base.OnLoad(e);
            // Sets the colour used by later GL clears from the shared viewer colour setting.
            GL.ClearColor(GlobalVars.VarsList.ViewerScrnColor);

            // The hover code treats points whose colour equals vertClearColor as hidden. After
            // this reset, only points whose colour is Color.Empty are skipped.
            GlobalVars.VarsList.vertClearColor = Color.Empty;

            // Activated can fire many times; the Idle handler is taken off before it is added, so
            // it is attached once.
            Application.Idle -= Application_Idle;
            Application.Idle += new EventHandler(Application_Idle);
            // Calls the resize handler for glControl0 directly, so its size-dependent work also
            // runs on each activation.
            glControl0_Resize(theFrmScreen.glControl0, EventArgs.Empty);
        }

        
        /// <summary>
        /// CalcBoundingSphere -- finds centroid and maximum spherical fit
        /// </summary>
        /// <param name="SphereR">float</param>
        /// <param name="centroid">Vector3d</param>
        private void CalcBoundingSphere(ref float SphereR, ref Vector3d centroid)
        {
            // Precondition: vertCoord must hold at least one element. These reads are outside the
            // try, so an empty array throws to the caller instead of producing the sentinel
            // radius.
            float minX = (float)GlobalVars.VarsList.vertCoord[0].X;
            float minY = (float)GlobalVars.VarsList.vertCoord[0].Y;
            float minZ = (float)GlobalVars.VarsList.vertCoord[0].Z;
            float maxX = minX, maxY = minY, maxZ = minZ;
            int i;
            int aNoTotal = 0;
            double aGeoAvgX = 0; double aGeoAvgY = 0; double aGeoAvgZ = 0;
            try
            {
                // Loops to intTotalNoPts rather than to the array length. An index past the end
                // throws inside the try and yields the sentinel radius.
                for (i = 0; i < GlobalVars.VarsList.intTotalNoPts; ++i)
                {
                    if (GlobalVars.VarsList.vertCoord[i].X < minX) minX = (float)GlobalVars.VarsList.vertCoord[i].X;
                    if (GlobalVars.VarsList.vertCoord[i].Y < minY) minY = (float)GlobalVars.VarsList.vertCoord[i].Y;
                    if (GlobalVars.VarsList.vertCoord[i].Z < minZ) minZ = (float)GlobalVars.VarsList.vertCoord[i].Z;
                    if (GlobalVars.VarsList.vertCoord[i].X > maxX) maxX = (float)GlobalVars.VarsList.vertCoord[i].X;
                    if (GlobalVars.VarsList.vertCoord[i].Y > maxY) maxY = (float)GlobalVars.VarsList.vertCoord[i].Y;
                    if (GlobalVars.VarsList.vertCoord[i].Z > maxZ) maxZ = (float)GlobalVars.VarsList.vertCoord[i].Z;
                    
                    aNoTotal = aNoTotal + 1;
                    // Running mean: avg_n = (avg_{n-1}·(n−1) + x)/n. For X values 2, 4 and 9 it
                    // goes 2, then (2·1+4)/2 = 3, then (3·2+9)/3 = 5, which equals the plain
                    // average.
                    aGeoAvgX = (aGeoAvgX * (aNoTotal - 1) + GlobalVars.VarsList.vertCoord[i].X) / (aNoTotal);
                    aGeoAvgY = (aGeoAvgY * (aNoTotal - 1) + GlobalVars.VarsList.vertCoord[i].Y) / (aNoTotal);
                    aGeoAvgZ = (aGeoAvgZ * (aNoTotal - 1) + GlobalVars.VarsList.vertCoord[i].Z) / (aNoTotal);
                    
                }  ////end of ... for (i = 0; i < GlobalVars.VarsList.intTotalNoPts; ++i)

                // Each mean is converted to float before being stored, so the centroid carries
                // only single precision even though Vector3d holds doubles.
                centroid = new Vector3d(Convert.ToSingle(aGeoAvgX), Convert.ToSingle(aGeoAvgY), Convert.ToSingle(aGeoAvgZ));

                //// using the centroid, center of the radiating sphere.
                float aDist = 0;
                float aMaxDist = 0;

                for (i = 0; i < GlobalVars.VarsList.intTotalNoPts; ++i)
                {
                    // Euclidean distance of each point from the centroid. The radius is the
                    // largest such distance, so a sphere centred at the centroid encloses every
                    // point, though it is not the smallest enclosing sphere.
                    aDist = Convert.ToSingle(Math.Sqrt(Math.Pow(GlobalVars.VarsList.vertCoord[i].X - centroid.X, 2)
                                                     + Math.Pow(GlobalVars.VarsList.vertCoord[i].Y - centroid.Y, 2)
                                                     + Math.Pow(GlobalVars.VarsList.vertCoord[i].Z - centroid.Z, 2)));
                    // Worked case: points at X = 0, 2 and 10 on one axis give centroid 4 and
                    // distances 4, 2 and 6, so the radius is 6.
                    if (aDist > aMaxDist) { aMaxDist = aDist; }
                }
                // When intTotalNoPts is 0, neither loop runs, so the centroid is (0,0,0) and the
                // radius is 0.
                SphereR = aMaxDist;
            }  ////END of ... try
            catch
            {
                // A negative sentinel radius marks the failure, and ConstantRender is set to 0.
                SphereR = -9191.192f;
                GlobalVars.VarsList.ConstantRender = 0;
            }  ////END of ... try catch
        }   ////END of ... private void CalcBoundingSphere(ref float SphereR, ref Vector3d centroid)

        
        /// <summary>
        /// PointsSize Decrease from current state
        /// </summary>
        /// <param name="sender">System.Object : This is an object that defines 'who called this method'.</param>
        /// <param name="e">System.EventArgs : This is the default event arguments record. Not used here-in.</param>
        private void pointsize_decToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Subtracts the current increment and clamps at 1 pixel. Size 3 with increment 5 gives
            // −2, which becomes 1.
            APointSize = APointSize - PointSizeIncrement;
            if (APointSize < 1) { APointSize = 1; }
            // The menu caption shows the new size. The ampersand makes the following letter the
            // menu mnemonic.
            pointSizeToolStripMenuItem.Text = "Point&Size {" + Convert.ToString(APointSize) + "}";
            // ConstantRender is set to 1, as this file does after each change that affects what is
            // drawn.
            GlobalVars.VarsList.ConstantRender = 1;
            lblInfo2.Text = "Point PIXELS size DECREASED;\nProcedure Complete.";
        }

        /// <summary>
        /// PointsSize Increment Setup
        /// </summary>
        /// <param name="sender">System.Object : This is an object that defines 'who called this method'.</param>
        /// <param name="e">System.EventArgs : This is the default event arguments record. Not used here-in.</param>
        private void PointsizeIncrement_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sValue = "";
            // A modal input box owned by this form. Its label shows the current increment as a
            // hint.
            InputBox.frmInputBox aInputBoxFrm = new InputBox.frmInputBox();
            aInputBoxFrm.lblInputBox.Text = "Enter  Desired Point Pixel  Size ("
                         + Convert.ToString(PointSizeIncrement) + ") INCREMENT:";
            // Only an OK result copies the text. On cancel, sValue stays empty, the conversion
            // fails, and the increment is kept.
            if (aInputBoxFrm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                sValue = aInputBoxFrm.txtInputBox.Text;
            }
            aInputBoxFrm.Dispose();
            float fValue = 0;
            try
            {
                // Only whole numbers are accepted. Text that does not parse, like zero or negative
                // values, keeps the current increment and is not announced.
                fValue = Convert.ToInt32(sValue);
            }
            catch
            { }
            // Worked cases: "3" is stored as 3, while "2.5" or "abc" makes Convert.ToInt32 throw,
            // so fValue stays 0 and nothing changes.
            if (fValue > 0)
            {
                PointSizeIncrement = fValue;
                MessageBox.Show("accepted new point size Increment= "
                                     + Convert.ToString(PointSizeIncrement) + " pixels \n"
                                    + "Select [Point Size], [Increase / Decrease] to implement.");
            }
            // The caption is refreshed whether or not the increment changed, so it always shows
            // the value in force.
            pointsize_incrementToolStripMenuItem.Text = "&Increment {"
                      + Convert.ToString(PointSizeIncrement).Trim() + "}";
            // The status text and render flag are set even when the entry was rejected.
            lblInfo2.Text = "Point PIXELS size INCREMENT modified;\nProcedure Complete.";
            GlobalVars.VarsList.ConstantRender = 1;
        }   ////END of .... pointsize_incrementToolStripMenuItem_Click

        
        /// <summary>
        /// mouseX,Y used to capture beginning point for number pickup on viewer,
        /// Shift + mouseX,Y calling this proceedure (below:mouseMoveEvent)
        /// </summary>
        /// <param name="sender">System.Object : This is an object that defines 'who called this method'.</param>
        /// <param name="e">System.Windows.Forms.MouseEventArgs : mouse position and pressed buttons.</param>
        private void glControl0_MouseMove(object sender, MouseEventArgs e)
        {
            // The whole handler runs inside a try whose catch swallows errors. Execution then
            // continues to the InHere1 reset at the end, so the guard is cleared after a failure
            // too.
            try  /////2015v2.3 general
            {
                // Reentry guard: the DoEvents calls further down can dispatch another MouseMove
                // while this one is still running. The nested call only pumps messages and
                // returns.
                if (InHere1 == 1)
                {
                    Application.DoEvents();
                    return;
                }
                InHere1 = 1;  ///reenter flagged and reset

                //// 1 of 2:: (let's see if we can HOVER 3Viewer over NEW-Viewer...)
                if ((e.Button == System.Windows.Forms.MouseButtons.Left)
                    || (e.Button == System.Windows.Forms.MouseButtons.Right))
                {
                    // While a button is held, the status label is cleared and no hover lookup
                    // runs. The drag code below handles the move.
                    lblInfo2.Text = "";
                }
                else
                {
                    // A hover lookup is wanted when either simulated key is "H" and no key is
                    // currently pressed.
                    int a_find_Control_file_point = 0;
                    if (GlobalVars.VarsList.aSimulatedKey2_Control == "H"
                        && (GlobalVars.VarsList.aPressedKey == ""))
                    {
                        a_find_Control_file_point = 1;
                    }
                    if (GlobalVars.VarsList.aSimulatedKey2_Viewer == "H"
                        && (GlobalVars.VarsList.aPressedKey == ""))
                    {
                        a_find_Control_file_point = 1;
                    }
                    if (a_find_Control_file_point == 1)
                    {
                        //// 2 of 2
                        int a_yes_found_new_point = 0;
                        // Throttle: the first qualifying move starts stopWatchH without a lookup.
                        // A later move at least 100 ms after the start does the lookup and resets
                        // the stopwatch. With moves at 0, 40, 90 and 120 ms, only the move at 120
                        // ms looks up a point.
                        if (stopWatchH.IsRunning)
                        {
                            if (stopWatchH.ElapsedMilliseconds >= 100)
                            {
                                a_yes_found_new_point = 1;
                                stopWatchH.Stop();
                                stopWatchH.Reset();
                            }
                        }
                        else
                        {
                            a_yes_found_new_point = 0;
                            stopWatchH.Start();
                        }
                        //// 2 of 2
                        if (a_yes_found_new_point == 1)
                        {
                            // Copies are passed by ref, so whatever FindPickedPoint writes to them
                            // cannot reach LookAt, mAccumulator, ACenterPoint or the control size.
                            // LhRhFactor and RotatedPoint go in directly.
                            int anX = e.X; int anY = e.Y;
                            int aNoLhRh = 0;
                            Matrix4d aLookAt = LookAt;
                            Matrix4d anmAccumulator = mAccumulator;

                            Vector4d RotatedPoint = new Vector4d(0, 0, 0, 1);
                            int aClickHere = 0;
                            int aWidth = theFrmScreen.glControl0.Width; int aHeight = theFrmScreen.glControl0.Height;
                            long aNo = 0;
                            double aCentroidX = ACenterPoint.X;
                            double aCentroidY = ACenterPoint.Y;
                            double aCentroidZ = ACenterPoint.Z;
                            Vector3d[] avertCoord = GlobalVars.VarsList.vertCoord;
                            // The starting value is never read: as an out argument, aProjectPtDist
                            // is always assigned by FindPickedPoint.
                            double aProjectPtDist = -86;

                            Analysis.Analysis localFindPicked3DPt = new Analysis.Analysis();
                            // The code below reads aNo as an index into the vertex arrays,
                            // aClickHere as 0 for a usable hit, and aProjectPtDist as a distance
                            // compared against a tenth of the view's side length.
                            localFindPicked3DPt.FindPickedPoint(avertCoord, ref anX, ref anY, ref aNoLhRh,
                                ref aCentroidX, ref aCentroidY, ref aCentroidZ, ref aLookAt,
                                            ref anmAccumulator, ref aWidth, ref aHeight, ref (LhRhFactor),
                                            ref (RotatedPoint), ref aNo, ref aClickHere,
                                            out aProjectPtDist);
                            // The array was passed by ref, so whatever reference FindPickedPoint
                            // left in it is stored back. Clearing the local only drops this
                            // method's reference.
                            GlobalVars.VarsList.vertCoord = avertCoord;
                            avertCoord = new Vector3d[0];


                            // A negative aNo means no point was found, and the hover state is left
                            // as it is.
                            if (aClickHere == 0 && aNo >= 0)
                            {
                                // Points coloured with vertClearColor count as hidden, so the
                                // status text and hover label are cleared instead of naming them.
                                if (GlobalVars.VarsList.vertColor[aNo] == GlobalVars.VarsList.vertClearColor)
                                {
                                    lblInfo2.Text = "";
                                    theFrmScreen.lblViewerHover.Text = "";
                                    theFrmScreen.lblViewerHover.Visible = false;
                                }
                                else   ////if (GlobalVars.VarsList.vertColor[aNo] == GlobalVars.VarsList.vertClearColor) ... else
                                {
                                    // HoverOnOff_Viewer controls only the floating label. The
                                    // status panel update below runs independently of it.
                                    if (HoverOnOff_Viewer == "ON")   // a flag added to help Hover-This-Point be able to be turned off
                                    {
                                        // The side length comes from BoxSideLength, or, when that
                                        // is zero or negative, from the larger control dimension.
                                        // An 800×600 control gives 800, so the label appears only
                                        // within 80 units.
                                        double aScreenSideLength = BoxSideLength;
                                        if (aScreenSideLength <= 0)
                                        {
                                            aScreenSideLength = theFrmScreen.glControl0.Width;
                                            if (aScreenSideLength < theFrmScreen.glControl0.Height)
                                            { aScreenSideLength = theFrmScreen.glControl0.Height; }
                                        }

                                        // The label is placed 10 pixels right of and below the
                                        // cursor so it is not hidden under the pointer.
                                        if (aProjectPtDist >= 0 && aProjectPtDist <= 0.1 * aScreenSideLength)
                                        {
                                            theFrmScreen.lblViewerHover.Top = e.Y + 10;
                                            theFrmScreen.lblViewerHover.Left = e.X + 10;
                                            theFrmScreen.lblViewerHover.Text = GlobalVars.VarsList.vertName[aNo];
                                            theFrmScreen.lblViewerHover.Visible = true;
                                        }
                                        else
                                        {
                                            theFrmScreen.lblViewerHover.Text = "";
                                            theFrmScreen.lblViewerHover.Visible = false;
                                        }
                                        // BumpViewerScreen and DoEvents run here, so the label
                                        // change can be processed while this handler is still
                                        // active. The InHere1 guard absorbs any moves dispatched
                                        // meanwhile.
                                        BumpViewerScreen();
                                        Application.DoEvents();
                                    }

                                    // The status panel is filled only when the control-side
                                    // simulated key is "H". The viewer-side key alone drives just
                                    // the floating label.
                                    if (GlobalVars.VarsList.aSimulatedKey2_Control == "H")
                                    {
                                        lblInfo2.Text = Convert.ToString(GlobalVars.VarsList.vertName[aNo]) + "\n";
                                        lblInfo2.Text += "\n";
                                        string aLabelText2 = "";
                                        aLabelText2 = GlobalVars.VarsList.vertCoord[aNo].X.ToString() + ",\n";
                                        aLabelText2 = aLabelText2 + GlobalVars.VarsList.vertCoord[aNo].Y.ToString() + ",\n";
                                        // Z is shown multiplied by aLhRhValue, while X and Y are
                                        // shown as stored.
                                        aLabelText2 = aLabelText2
                                            + (GlobalVars.VarsList.vertCoord[aNo].Z * GlobalVars.VarsList.aLhRhValue).ToString() + "\n";
                                        lblInfo2.Text = lblInfo2.Text + aLabelText2;
                                    }    ////END of ... if (GlobalVars.VarsList.aSimulatedKey2_Control == "H")
                                }    ////END of (GlobalVars.VarsList.vertColor[aNo] == GlobalVars.VarsList.vertClearColor) ... else
                            }  ////END of ... if (aClickHere==0  && aNo >= 0)
                        }   ////END of ... if (a_yes_found_new_point == 1)
                        // Restarts the stopwatch after a lookup, so the next 100 ms window begins
                        // from here.
                        if (!stopWatchH.IsRunning)
                        {
                            stopWatchH.Start();
                        }
                    }
                    else if (stopWatchH.IsRunning) 
                    {
                        // When hover mode is off, the stopwatch is stopped and the labels are
                        // cleared. Stop keeps the elapsed time, so a later Start resumes from it
                        // rather than from zero.
                        stopWatchH.Stop();
                        lblInfo2.Text = "";
                        theFrmScreen.lblViewerHover.Text = "";
                        theFrmScreen.lblViewerHover.Visible = false;  
                    }
                } ////END of ... if ((e.Button == System.Windows.Forms.MouseButtons.Left)
                                ////        || (e.Button == System.Windows.Forms.MouseButtons.Right))

                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    // Left drag: each pixel of motion is 1/600 radian. A 60-pixel move to the
                    // right gives spinY = 0.1 rad (about 5.7°). Vertical motion turns about X and
                    // horizontal motion about Y.
                    GlobalVars.VarsList.ConstantRender = 1;
                    spinX = (e.Y - mouseY) / 600.0;
                    spinY = (e.X - mouseX) / 600.0;
                    rotateScene();
                }
                // With speed rotate on, the anchor is not moved. Each event then measures from the
                // drag start, so the scene keeps turning by the whole offset on every move, faster
                // the farther the cursor is.
                if (strSpeedRotateToggle != "ON")
                {
                    mouseX = e.X;
                    mouseY = e.Y;
                }

                // Right drag updates the rubber band's end corner, in screen space and in world
                // space.
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // The screen position is kept in the scrn_ fields, while the BBoxEnd fields
                    // are overwritten just below with the world position.
                    BBoxEndX = e.X; BBoxEndY = e.Y; BBoxEndZ = 0;
                    scrn_BBoxEndX = BBoxEndX; scrn_BBoxEndY = BBoxEndY; scrn_BBoxEndZ = BBoxEndZ;

                    Vector4d RotatedPoint = new Vector4d(0, 0, 0, 1);

                    //// 2of3
                    double aCentroidX = centroid.X;// We know this is the "knew center of rotation" (center of mass)
                    double aCentroidY = centroid.Y;
                    double aCentroidZ = centroid.Z;

                    //// 3of3
                    int wAnX = Convert.ToInt32(BBoxEndX);
                    int wAnY = Convert.ToInt32(BBoxEndY);
                    int wANoLhRh = Convert.ToInt32(BBoxEndZ);

                    // UnProject fills RotatedPoint from the screen position and the centroid. Its
                    // X, Y and Z become the world end corner of the box.
                    UnProject(ref wAnX, ref wAnY, ref wANoLhRh,
                            ref aCentroidX, ref aCentroidY, ref aCentroidZ,
                            ref RotatedPoint);
                    //// 1of3
                    BBoxEndX = RotatedPoint.X;
                    BBoxEndY = RotatedPoint.Y;
                    BBoxEndZ = RotatedPoint.Z;

                    int anX; int anY; int aNoLhRh;
                                                         //// 2of3
                    aCentroidX = centroid.X;// We know this is the "knew center of rotation" (center of mass)
                    aCentroidY = centroid.Y;
                    aCentroidZ = centroid.Z;

                    //// 3of3

                    anX = Convert.ToInt32(scrn_BBoxEndX);
                    // The other two corners combine the start and end values. With start (100,50)
                    // and end (300,200), Corner2 comes from (300,50) and Corner3 from (100,200).
                    anY = Convert.ToInt32(scrn_BBoxStartY);
                    aNoLhRh = Convert.ToInt32(scrn_BBoxStartZ);

                    UnProject(ref anX, ref anY, ref aNoLhRh,
                                ref aCentroidX, ref aCentroidY, ref aCentroidZ,
                                ref RotatedPoint);
                        //// 1of3

                    Corner2X = RotatedPoint.X;
                    Corner2Y = RotatedPoint.Y;
                    Corner2Z = RotatedPoint.Z;



                    //// 3of3
                    anX = Convert.ToInt32(scrn_BBoxStartX);
                    anY = Convert.ToInt32(scrn_BBoxEndY);
                    aNoLhRh = Convert.ToInt32(scrn_BBoxEndZ);

                    UnProject(ref anX, ref anY, ref aNoLhRh,
                        ref aCentroidX, ref aCentroidY, ref aCentroidZ,
                        ref RotatedPoint);
                    //// 1of3
                    Corner3X = RotatedPoint.X;
                    Corner3Y = RotatedPoint.Y;
                    Corner3Z = RotatedPoint.Z;

                    // The exact match on ModifierKeys means Alt held together with another
                    // modifier does not count. Alt or a pressed "G" draws the box without marking
                    // a zoom, and MouseUp then treats "G" as a group pick.
                    if ((Control.ModifierKeys == (Keys.Alt))
                        || (GlobalVars.VarsList.aPressedKey == "G"))
                    {
                        if ((Control.ModifierKeys == (Keys.Alt)))
                        {
                            strCustomZoom = "OFF";
                            strDrawBox = "ON";
                            GlobalVars.VarsList.ConstantRender = 1;
                        }
                        if (GlobalVars.VarsList.aPressedKey == "G")
                        {
                            strCustomZoom = "OFF";
                            strDrawBox = "ON";
                            GlobalVars.VarsList.ConstantRender = 1;
                        }
                    }                                    ////END of ... if ((Control.ModifierKeys == (Keys.Alt))
                    else
                    {
                        // A plain right drag marks a zoom for MouseUp. The return skips the
                        // InHere1 reset at the end, so the flag is cleared here first.
                        strCustomZoom = "ON";
                        strDrawBox = "ON";
                        GlobalVars.VarsList.ConstantRender = 1;
                        Thread.Sleep(2);
                        InHere1 = 0;
                        return;
                    }   ////END of ... if (Control.ModifierKeys == (Keys.Alt)) ... else ...
                }    ////END of ... if (e.Button == System.Windows.Forms.MouseButtons.Right)
            }  ////END of ... try
            catch  ////2016v4.2 dotnet 4.5.2 upgrade
            {
            }  ////END of ... try catch
            // Clears the reentry guard after normal completion and after a swallowed exception.
            InHere1 = 0;  ///reenter flag closed

        }  ////END of ... private void glControl0_MouseMove(object sender, MouseEventArgs e)

        
        /// <summary>
        /// rotateScene -- multiplies accumulator with rotation and translation
        /// </summary>
        private void rotateScene()
        {
            Matrix4d rx;
            Matrix4d ry;
            // Angles are in radians and are incremental. Multiplying them into mAccumulator adds
            // this step's rotation to the view accumulated so far.
            rx = Matrix4d.RotateX(spinX);
            ry = Matrix4d.RotateY(spinY);
            mAccumulator *= rx;
            mAccumulator *= ry;
            Vector3d rv = new Vector3d();
            // Keeps ACenterPoint fixed on screen. rv is the centre rotated by the upper 3×3 block
            // in row-vector form, and the translation row becomes centre − rv, so centre·M = rv +
            // (centre − rv) = centre.
            Vector3d ACenterPointToApply = new Vector3d(ACenterPoint.X, ACenterPoint.Y, ACenterPoint.Z);
            rv.X = (float)(ACenterPointToApply.X * mAccumulator.M11 + ACenterPointToApply.Y * mAccumulator.M21 + ACenterPointToApply.Z * mAccumulator.M31);
            rv.Y = (float)(ACenterPointToApply.X * mAccumulator.M12 + ACenterPointToApply.Y * mAccumulator.M22 + ACenterPointToApply.Z * mAccumulator.M32);
            rv.Z = (float)(ACenterPointToApply.X * mAccumulator.M13 + ACenterPointToApply.Y * mAccumulator.M23 + ACenterPointToApply.Z * mAccumulator.M33);
            // Worked case: if the centre (1,0,0) rotates to rv (0,0,−1), the translation is
            // (1,0,1) and the centre maps back to (1,0,0). The previous translation is replaced,
            // not added to, which also recenters after a pure scale.
            mAccumulator.M41 = -(rv.X - ACenterPointToApply.X);
            mAccumulator.M42 = -(rv.Y - ACenterPointToApply.Y);
            mAccumulator.M43 = -(rv.Z - ACenterPointToApply.Z);
        }       ////END of ... private void rotateScene()
        
        /// <summary>
        /// Form1 MouseUp, event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">System.Windows.Forms.MouseEventArgs : mouse position and released button.</param>
        private void glControl0_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing a button ends the drag: the spin is zeroed and the anchor is cleared.
            spinX = 0;
            spinY = 0;
            mouseX = 0;
            mouseY = 0;

            // strCustomZoom is set to "ON" by a plain right drag in MouseMove, so this block runs
            // only after such a drag.
            if (strCustomZoom == "ON")
            {
                // Called before the centre and scale change.
                RememberPresentView(false);

                strCustomZoom = "OFF"; strDrawBox = "OFF";

                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // The first guess for the new centre is the midpoint of the world box corners. A
                // start of (0,0,0) and an end of (4,2,0) give (2,1,0).
                ACenterPoint.X = (BBoxStartX + BBoxEndX) / 2.0; ACenterPoint.Y = (BBoxStartY + BBoxEndY) / 2.0; ACenterPoint.Z = (BBoxStartZ + BBoxEndZ) / 2.0;

                //// Find vertice of the drawing that is either contained in this box, or closest to this box (from RUBBER BANDING) 
                if (GlobalVars.VarsList.vertCoord.Length <= 11000)
                {
                    int aNoPts = 0;
                    int[] A_RubberBandFoundPts = new int[0];

                    int aWidth = theFrmScreen.glControl0.Width; int aHeight = theFrmScreen.glControl0.Height;
                    double aCentroidX = System.Convert.ToDouble(centroid.X);
                    double aCentroidY = System.Convert.ToDouble(centroid.Y);
                    double aCentroidZ = System.Convert.ToDouble(centroid.Z);
                    Vector3d[] a_vertCoord = GlobalVars.VarsList.vertCoord;
                    string[] a_vertName = GlobalVars.VarsList.vertName;

                    //let's re-guess with the RUBBERBAND selected corners to form the 2 points of a diagonal
                    int anX1 = Convert.ToInt32(scrn_BBoxStartX);
                    int anY1 = Convert.ToInt32(scrn_BBoxStartY);
                    int aNoLhRh1 = Convert.ToInt32(scrn_BBoxStartZ);
                    int anX2 = Convert.ToInt32(scrn_BBoxEndX);
                    int anY2 = Convert.ToInt32(scrn_BBoxEndY);
                    int aNoLhRh2 = Convert.ToInt32(scrn_BBoxEndZ);

                    a_vertCoord = GlobalVars.VarsList.vertCoord;
                    a_vertName = GlobalVars.VarsList.vertName;
                    bool a_IsPickRubberBandSelection = false;
                    Analysis.Analysis localFindOnePickedPointGroup = new Analysis.Analysis();
                    // Fills aNoPts, which the code below treats as 0 for success, and
                    // A_RubberBandFoundPts with indices of the vertices found for the box.
                    localFindOnePickedPointGroup.FindPickedPointsGroup(
                        ref a_IsPickRubberBandSelection,
                        ref (anX1), ref (anY1), ref (aNoLhRh1),
                        ref (anX2), ref (anY2), ref (aNoLhRh2),
                        ref (aCentroidX), ref (aCentroidY), ref (aCentroidZ),
                        ref (LookAt), ref (mAccumulator), ref (aWidth), ref (aHeight), ref (LhRhFactor),
                        ref (a_vertCoord), ref (a_vertName), ref (aNoPts),
                        ref (A_RubberBandFoundPts));

                    try
                    {
                        if (aNoPts == 0)
                        {
                            int aI = 0;
                            // GetUpperBound(0) is the length minus 1, so −1 means no vertex was
                            // found and the box midpoint is kept.
                            long aNoG = A_RubberBandFoundPts.GetUpperBound(0);
                            if (aNoG > -1)   ////IF they DOESNT EXIST THEN - do NOTHING; ELSE...
                            {
                                // With exactly one vertex found, the centre snaps onto that
                                // vertex.
                                if (aNoG == 0) { aI = A_RubberBandFoundPts[0]; ACenterPoint = a_vertCoord[aI]; }
                                else
                                {
                                    Vector3d ACenterPointGroup;
                                    ACenterPointGroup = new Vector3d();
                                    int aNoX = 0;
                                    // Running mean of the found vertices, in the same form as in
                                    // CalcBoundingSphere. Two hits with X of 1 and 5 give X = 3.
                                    for (long aNo = 0; aNo <= aNoG; aNo++)
                                    {
                                        aI = A_RubberBandFoundPts[aNo];
                                        aNoX = aNoX + 1;
                                        ACenterPointGroup.X = (ACenterPointGroup.X * (aNoX - 1) + a_vertCoord[aI].X) / aNoX;
                                        ACenterPointGroup.Y = (ACenterPointGroup.Y * (aNoX - 1) + a_vertCoord[aI].Y) / aNoX;
                                        ACenterPointGroup.Z = (ACenterPointGroup.Z * (aNoX - 1) + a_vertCoord[aI].Z) / aNoX;
                                    }
                                    // The mean is stored first because the projection calls below
                                    // receive ACenterPoint's components by ref as their plane
                                    // reference.
                                    ACenterPoint = ACenterPointGroup;

                                    ////This is the center of the RubberBand Rectangle
                                    ACenterPointGroup = new Vector3d(0);

                                    //// find the RB corner ONE vertices
                                    Vector4d RotatedPoint;
                                    RotatedPoint = new Vector4d();
                                    // W is set to 0 before projecting the world start corner.
                                    RotatedPoint.X = BBoxStartX;
                                    RotatedPoint.Y = BBoxStartY;
                                    RotatedPoint.Z = BBoxStartZ;
                                    RotatedPoint.W = 0;
                                    Analysis.Analysis localProjectPtOnPlnParallelToScrn8 = new Analysis.Analysis();
                                    // Receives the start corner together with the mean centre and
                                    // the current view matrices. RotatedPoint's X, Y and Z are
                                    // read back afterwards.
                                    localProjectPtOnPlnParallelToScrn8.ProjectPtOnPlnParallelToScrn(
                                    ref RotatedPoint,
                                    ref LookAt, ref mAccumulator, ref aWidth, ref aHeight,
                                    ref ACenterPoint.X, ref ACenterPoint.Y, ref ACenterPoint.Z,
                                    ref LhRhFactor);

                                    //// find the RB corner TWO vertices
                                    Vector4d RotatedPoint2;
                                    RotatedPoint2 = new Vector4d();
                                    RotatedPoint2.X = BBoxEndX;
                                    RotatedPoint2.Y = BBoxEndY;
                                    RotatedPoint2.Z = BBoxEndZ;
                                    RotatedPoint2.W = 0;
                                    Analysis.Analysis localProjectPtOnPlnParallelToScrn9 = new Analysis.Analysis();
                                    localProjectPtOnPlnParallelToScrn9.ProjectPtOnPlnParallelToScrn(
                                            ref RotatedPoint2, ref LookAt, ref mAccumulator, ref aWidth, ref aHeight,
                                            ref ACenterPoint.X, ref ACenterPoint.Y, ref ACenterPoint.Z,
                                            ref LhRhFactor);

                                    //// The RUBBERBAND's Half-way center position:
                                    ACenterPoint.X = (RotatedPoint.X + RotatedPoint2.X) / 2.0;
                                    ACenterPoint.Y = (RotatedPoint.Y + RotatedPoint2.Y) / 2.0;
                                    ACenterPoint.Z = (RotatedPoint.Z + RotatedPoint2.Z) / 2.0;
                                }      ////end of ... if (aNoG == 0) else ...
                            }    ////end of ...  if (aNoG > -1)
                        }      ////end of ... if (aNoPts == 0)
                    }    ////end of ... try
                    catch
                    {
                    }    ////end of ... try catch
                    // Drops only the local references. The shared vertex arrays are not affected.
                    a_vertCoord = new Vector3d[0];
                    a_vertName = new string[0];
                    A_RubberBandFoundPts = new int[0];
                }      ////END of .... if (GlobalVars.VarsList.vertCoord.Length <= 11000)  
                // ACenterPoint is passed by ref, so the centre used from here on is whatever
                // SetCenterOfRotation leaves in it.
                SetCenterOfRotation(ref ACenterPoint);

                GlobalVars.VarsList.ConstantRender = 1;
                // spinX and spinY were zeroed above, so both rotations are the identity. This call
                // only recomputes the translation so the new centre stays fixed.
                rotateScene();
                try
                {
                    // The zoom factor is the smaller of height/box height and width/box width, so
                    // the whole box fits. An 800×600 view with a 200×100 pixel box gives 3 and 4,
                    // so the factor is 3. If only one side is zero, the other side's finite ratio
                    // wins.
                    double aray = theFrmScreen.glControl0.Height / (Math.Abs(scrn_BBoxStartY - scrn_BBoxEndY));
                    double aray2 = theFrmScreen.glControl0.Width / (Math.Abs(scrn_BBoxStartX - scrn_BBoxEndX));
                    double aray3 = 0.0;
                    if (aray < aray2) { aray3 = aray; }
                    else { aray3 = aray2; }
                    // A box with neither width nor height gives no factor; the scale is kept.
                    if (double.IsInfinity(aray3)) { aray3 = 1.0; }

                    Matrix4d ra;
                    ra = new Matrix4d();
                    ra = Matrix4d.Scale(aray3);
                    // The uniform scale is multiplied into mAccumulator, and theScale keeps the
                    // cumulative factor: a scale of 2 followed by a zoom of 3 gives 6.
                    mAccumulator *= ra;
                    theScale = (float)(theScale * aray3);
                    GlobalVars.VarsList.ConstantRender = 1;
                    // rotateScene runs again so the translation is recomputed for the scaled
                    // matrix and the centre stays in place.
                    rotateScene();
                }
                catch
                {
                    // On an exception, the cursor is restored and the handler returns, so the
                    // group-pick section below does not run for this release.
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    System.Windows.Forms.MessageBox.Show("Zoom terminated by your OS; Suggestion: try again.");
                    return;
                }
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }    ////END of... if (strCustomZoom == "ON")

            if (GlobalVars.VarsList.aPressedKey == "G")   ////2016v4.1  picking options section..
            {
                //// when left mouse UP - means we are DONE with a "PickMulti" function (last part), NOT mouseup of the zoom function
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    // Clearing aPressedKey ends pick mode, so later releases skip this whole
                    // branch.
                    GlobalVars.VarsList.aPressedKey = "";
                    Application.DoEvents();
                    return;
                }
                else  ////do this stuff:
                {
                    // A release of any button other than left completes the group pick, and the
                    // box outline is turned off.
                    strDrawBox = "OFF";
                    GlobalVars.VarsList.aPressedKey = "";

                    int aNoPts = 0;
                    int[] A_RubberBandFoundPts = new int[0];

                    int aWidth = theFrmScreen.glControl0.Width; int aHeight = theFrmScreen.glControl0.Height;
                    double aCentroidX = System.Convert.ToDouble(centroid.X);
                    double aCentroidY = System.Convert.ToDouble(centroid.Y);
                    double aCentroidZ = System.Convert.ToDouble(centroid.Z);
                    Vector3d[] a_vertCoord = GlobalVars.VarsList.vertCoord;
                    string[] a_vertName = GlobalVars.VarsList.vertName;


                    //let's re-guess with the RUBBERBAND selected corners to form the 2 points of a diagonal
                    int anX1 = Convert.ToInt32(scrn_BBoxStartX);
                    int anY1 = Convert.ToInt32(scrn_BBoxStartY);
                    int aNoLhRh1 = Convert.ToInt32(scrn_BBoxStartZ);
                    int anX2 = Convert.ToInt32(scrn_BBoxEndX);
                    int anY2 = Convert.ToInt32(scrn_BBoxEndY);
                    int aNoLhRh2 = Convert.ToInt32(scrn_BBoxEndZ);

                    Analysis.Analysis localFindOnePickedPointGroup = new Analysis.Analysis();
                    bool a_IsPickRubberBandSelection = false;
                    localFindOnePickedPointGroup.FindPickedPointsGroup(
                        ref a_IsPickRubberBandSelection,
                        ref (anX1), ref (anY1), ref (aNoLhRh1),
                        ref (anX2), ref (anY2), ref (aNoLhRh2),
                            ref (aCentroidX), ref (aCentroidY), ref (aCentroidZ),
                            ref (LookAt), ref (mAccumulator), ref (aWidth), ref (aHeight), ref (LhRhFactor),
                            ref (a_vertCoord), ref (a_vertName), ref (aNoPts),
                            ref (A_RubberBandFoundPts));
                    // The arrays were passed by ref, so the references left by
                    // FindPickedPointsGroup are stored back before indices into them are used.
                    GlobalVars.VarsList.vertCoord = a_vertCoord;
                    GlobalVars.VarsList.vertName = a_vertName;
                    a_vertCoord = new Vector3d[0]; a_vertName = new string[0]; ////2017v6.5.1
                    // A non-zero aNoPts is treated as a failed search and only produces the status
                    // error message.
                    if (aNoPts == 0)
                    {
                        long aNoPicked = A_RubberBandFoundPts.GetUpperBound(0);
                        if (aNoPicked > -1)   ////IF they DOESNT EXIST THEN - do NOTHING; ELSE...
                        {
                            int aPositiveCount = 0;   ////select point number, one of the "found points"  ASK:: add this point to the MAIN LIST, or SUBTRACT points from MAIN LIST
                            int aNegativeCount = 0;   ////deselect point number, one of the "found points" ASK:: add this point to the MAIN LIST, or SUBTRACT points from MAIN LIST
                            int aHiddenCount = 0;
                            int aMaxTooBig = 0;
                            string aGroupMsgPts = "";
                            for (long aNo = 0; aNo <= aNoPicked; aNo++)
                            {

                                // Points with blank names are skipped entirely: they are neither
                                // toggled nor counted.
                                if (GlobalVars.VarsList.vertName[A_RubberBandFoundPts[aNo]].Trim() == "")
                                {
                                    continue;
                                }
                                else
                                {
                                    // Counts every named point that is processed, whether it ends
                                    // up picked or unpicked.
                                    aHiddenCount = aHiddenCount + 1;

                                    // The message list is capped near 8000 characters. At the
                                    // first overflow, one note gives the remaining count including
                                    // the current point (aNoPicked 99 at aNo 60 gives 40) and the
                                    // last name. Toggling still continues for every point.
                                    if (aGroupMsgPts.Length > 8000)
                                    {
                                        if (aMaxTooBig == 0)
                                        {
                                            aGroupMsgPts = aGroupMsgPts + ".... more (" +
                                                        Convert.ToString(aNoPicked - aNo + 1) +
                                                        ") not shown;  Last picked= " + GlobalVars.VarsList.vertName[A_RubberBandFoundPts[aNoPicked]];
                                            aMaxTooBig = 1;
                                        }
                                    }
                                    else
                                    {
                                        aGroupMsgPts = aGroupMsgPts + GlobalVars.VarsList.vertName[A_RubberBandFoundPts[aNo]] + ",";
                                    }

                                    // Toggle: a point already in the pick colour gets its colour
                                    // from vertColor1 and is removed from the picked list. Any
                                    // other point takes the pick colour and is added with its
                                    // coordinates.
                                    if (GlobalVars.VarsList.vertColor[A_RubberBandFoundPts[aNo]] == GlobalVars.VarsList.vertPickColor)
                                    {

                                        GlobalVars.VarsList.vertColor[A_RubberBandFoundPts[aNo]] = GlobalVars.VarsList.vertColor1[A_RubberBandFoundPts[aNo]];
                                        aNegativeCount = aNegativeCount + 1;
                                        long aZero = 0;
                                        Remove_pPickedPoint(GlobalVars.VarsList.vertName[A_RubberBandFoundPts[aNo]], ref (aZero));
                                    }
                                    else
                                    {
                                        GlobalVars.VarsList.vertColor[A_RubberBandFoundPts[aNo]] = GlobalVars.VarsList.vertPickColor;
                                        aPositiveCount = aPositiveCount + 1;
                                        Add_pPickedPoint(GlobalVars.VarsList.vertName[A_RubberBandFoundPts[aNo]], GlobalVars.VarsList.vertCoord[A_RubberBandFoundPts[aNo]].X,
                                                 GlobalVars.VarsList.vertCoord[A_RubberBandFoundPts[aNo]].Y,
                                                 GlobalVars.VarsList.vertCoord[A_RubberBandFoundPts[aNo]].Z);
                                    }    ////END of .... if (GlobalVars.VarsList.vertColor[pPickedPtNo] == GlobalVars.VarsList.vertPickColor) ... else
                                }
                            }
                            // The summary gives the counts of picked and unpicked points, then the
                            // named total and the collected names.
                            string aMessage = Convert.ToString(aPositiveCount) + " points PICKED, "
                                                + Convert.ToString(aNegativeCount) + " points UnPICKED:\n";
                            aMessage = aMessage + "\n";
                            aMessage = aMessage
                            + "Group Pick/UnPick (" + Convert.ToString(aHiddenCount) + ") = " + aGroupMsgPts;
                            MessageBox.Show(aMessage);
                        }
                        else
                        {
                            // An empty result array means no vertex was found inside the box.
                            MessageBox.Show("Group Pick: No data found; Suggestion: try again.");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Group Pick Status Error; Suggestion: try again.");
                    }    ////END of ... if (aNoPts==0)
                    // Both info labels are cleared once the group pick finishes, whatever its
                    // outcome.
                    lblInfo2Trans.Text = "";
                    lblInfo2.Text = "";
                }  ////END of ... if (e.Button == System.Windows.Forms.MouseButtons.Left)  ////do this stuff:  
            }  ////END of ... if (GlobalVars.VarsList.aPressedKey == "G")  ////2016v4.1  picking options section..
        }  ////END of ... private void glControl0_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)


    }   ////END of ... public partial class Form1 : Form
#endregion #### Form Procedures :: ###############################################

    
}   ////END of ... namespace Viewer3Dcontrol
