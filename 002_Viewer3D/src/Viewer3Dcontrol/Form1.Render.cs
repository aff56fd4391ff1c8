/*
 * Positions the two windows, sets up the camera from the data's bounding sphere, and draws the
 * OpenGL scene for the viewer. Keys and resizes change the shared state (the accumulated transform
 * mAccumulator, theScale, the eye and look-at values, the projection) and set
 * GlobalVars.VarsList.ConstantRender to 1. While that flag is 1, the Application_Idle handler
 * calls Render again and again. Render ends the run by clearing the flag, either after about a
 * thousand frames or when the idle timing check finds aLastRender reached. Render builds the
 * modelview from LookAt times mAccumulator, then draws points, axis icons, the triad, vectors,
 * added lines, the box and user lines, and swaps buffers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using OpenTK;
using OpenTK.Graphics.OpenGL;


namespace Viewer3Dcontrol
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        // want to automatically define start positioning, size of Viewer3D and SubForm

        private void SetFormPositionsDefault()
        {
            // Any failure here is swallowed and leaves the windows wherever they were. Example on
            // a 1920x1080 screen: the screen window is 1229 wide at left 204, top 77 (integer
            // division by 14) and 810 high, and this form sits at left 1433 with width 283.
            try
            {
                // Convert.ToInt32 rounds to the nearest integer (0.64*1920 = 1228.8 gives 1229),
                // while the cast used for the height truncates.
                int aWidthTemp = Convert.ToInt32(0.64 * Screen.PrimaryScreen.Bounds.Width);
                Form1.theFrmScreen.Width = aWidthTemp;

                int aLeftTemp = Convert.ToInt32(0.106 * Screen.PrimaryScreen.Bounds.Width);
                Form1.theFrmScreen.Left = aLeftTemp;

                int aTopTemp = Screen.PrimaryScreen.Bounds.Height / 14;
                Form1.theFrmScreen.Top = aTopTemp;

                int aHeightTemp = (int)(Screen.PrimaryScreen.Bounds.Height * 0.75);
                Form1.theFrmScreen.Height = aHeightTemp;

                // This control form is placed directly to the right of the screen window, with the
                // same top and height.
                this.Left = Form1.theFrmScreen.Left + Form1.theFrmScreen.Width;
                this.Top = Form1.theFrmScreen.Top;
                this.Height = Form1.theFrmScreen.Height;
                this.Width = Convert.ToInt32(Form1.theFrmScreen.Width * 0.23);
            }
            catch { }
        }


        /// <summary>
        /// Needs the loaded data, because CalcBoundingSphere fills SphereR and centroid. The
        /// original centroid is kept apart from ACenterPoint, so the centre used for viewing can
        /// change later while OrigCentroid still holds the data's own centre.
        /// </summary>
        private void CalcDataVariables()
        {
            CalcBoundingSphere(ref SphereR, ref centroid);

            OrigCentroid.X = centroid.X;
            OrigCentroid.Y = centroid.Y;
            OrigCentroid.Z = centroid.Z;

            ACenterPoint.X = OrigCentroid.X;
            ACenterPoint.Y = OrigCentroid.Y;
            ACenterPoint.Z = OrigCentroid.Z;

            EyeX = (float)ACenterPoint.X;
            EyeY = (float)ACenterPoint.Y;
            // CentroidOffset is the distance of the centroid from the origin. Example: centroid
            // (3,4,0) with SphereR 10 gives offset 5, so the eye sits at (3,4,15) looking at
            // (3,4,0).
            CentroidOffset = Convert.ToSingle(Math.Sqrt(Math.Pow(ACenterPoint.X, 2) + Math.Pow(ACenterPoint.Y, 2) + Math.Pow(ACenterPoint.Z, 2)));
            EyeZ = SphereR + CentroidOffset;

            LookAtX = ACenterPoint.X;
            LookAtY = ACenterPoint.Y;
            LookAtZ = ACenterPoint.Z;

            // Mouse and spin tracking start from zero, so the first drag after a load does not
            // jump.
            mouseX = 0;
            mouseY = 0;
            spinX = 0;
            spinY = 0;
        }


        private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) 
        {
            // Clearing the flag first makes any idle tick that is still pending return without
            // rendering during shutdown.
            GlobalVars.VarsList.ConstantRender = 0;

            // BeenHere9 makes the pre-close work run at most once, even if this handler is raised
            // more than once.
            if (BeenHere9 == 0)
            {
                DoThisJustBeforeClosingViewer3D();
                BeenHere9 = 1;
            }

            // Pending messages are handled before the idle handler is detached, so no further idle
            // renders are scheduled.
            Application.DoEvents();
            Application.Idle -= Application_Idle;

            base.OnClosing(e);
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The screen window and the program end with the control window. Under Mono the quit
            // that closing posts is taken by the DoEvents calls around Close, so the loop is not left.
            theFrmScreen.Close();
            // Ends the process outright, so nothing after this handler runs.
            Environment.Exit(0);
        }

        /// <summary>
        /// Keeps drawing frames for as long as ConstantRender is 1, and only when the GL control
        /// has no pending messages.
        /// </summary>
        void Application_Idle(object sender, EventArgs e)
        {
            if (GlobalVars.VarsList.ConstantRender == 0)
                return;

            try
            {
                if (theFrmScreen.glControl0.IsIdle == true)
                {
                    Render();
                    // The short sleep hands the CPU back between frames.
                    System.Threading.Thread.Sleep(3);
                    DateTime ThisDateTime = System.DateTime.Now;
                    //one way to look at the timer: 1000 is sec., 1 is .001 sec, so 1000 = sec, 100 = tenth, 10 = hundredth.
                    if ((aLastRender - ThisDateTime).TotalMilliseconds < 10)  // closer to 0, the faster it is to exit. 50 gets slow.
                    {
                        // aLastRender minus now is under 10 ms once aLastRender is in the past or
                        // less than 10 ms ahead. Example: Render sets aLastRender to now+100 ms
                        // when the text size changes, so frames go on for about 90 ms before the
                        // flag is cleared here.
                        GlobalVars.VarsList.ConstantRender = 0;
                        aLastRender = ThisDateTime;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Ignored while OnOffEvents is "OFF". Any resize turns custom zoom off and asks the idle
        /// loop to redraw.
        /// </summary>
        public void glControl0_Resize(object sender, EventArgs e)
        {
            if (OnOffEvents == "OFF")
                return;

            strCustomZoom = "OFF";
            GlobalVars.VarsList.ConstantRender = 1;
            // check if we have data to work with, will not work if no data
            if (SphereR != 0)
            {
                // A height of 0 is replaced by 1 in the viewport, so a minimized or collapsed
                // control still gets a valid size.
                if (theFrmScreen.glControl0.Height == 0)
                    GL.Viewport(0, 0, theFrmScreen.glControl0.Width, 1);
                else
                    GL.Viewport(0, 0, theFrmScreen.glControl0.Width, theFrmScreen.glControl0.Height);

                zFar = aMaxCoordDist;
                // The depth range is symmetric around the eye, from -aMaxCoordDist to
                // +aMaxCoordDist.
                zNear = -zFar;
                // If the depth range is under four sphere radii, the data may be clipped.
                // BeenHere1 limits the warning to one showing per run.
                if (zFar < SphereR * 4)
                {
                    if (BeenHere1 == 0)
                    {
                        BeenHere1 = 1;
                        MessageBox.Show("Data functions & viewing may Not be available for your data.\n"
                                    + "Viewer is designed for max coordinate values of ~ " + aMaxAxisValue.ToString("E2") + "\n"
                                    + "Suggestion:\n"
                                    + "    _Scale your coordinate data.\n"
                                    + "    _Convert your coordinate data to a larger Unit of Measure.\n"
                                    + "Viewer will attempt to continue.");

                    }

                }


                // The orthographic volume measures the control's pixel width and height, so
                // scaling comes from mAccumulator and not from the projection.
                perspective = Matrix4d.CreateOrthographic(theFrmScreen.glControl0.Width, theFrmScreen.glControl0.Height, zNear, zFar);
                GL.MatrixMode(MatrixMode.Projection);
                GL.LoadMatrix(ref perspective);
            }
        }


        public void glControl0_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Ctrl+I, Ctrl+O, PageUp and PageDown are zoom keys. The first of them in a run saves
            // the current view through RememberPresentView, unless aDirection is set.
            // aViewChanging then stays 1, so keys that follow don't save again; it is cleared
            // outside this method.
            Matrix4d TempMat = new Matrix4d();

            if (aViewChanging == 0)
            {
                int ToContinue = 0;
                if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.I)
                        ToContinue = 1;
                    if (e.KeyCode == System.Windows.Forms.Keys.O)
                        ToContinue = 1;
                }
                if (e.KeyCode == System.Windows.Forms.Keys.PageUp)
                    ToContinue = 1;
                if (e.KeyCode == System.Windows.Forms.Keys.PageDown)
                    ToContinue = 1;

                if (aDirection != "")
                    ToContinue = 0;

                if (ToContinue == 1)
                {
                    RememberPresentView(false);
                    ToContinue = 0;
                    aViewChanging = 1;
                }
            }

            // Zooming multiplies by these factors. One step in and one step out give 1.2*0.8 =
            // 0.96, not the scale you started from.
            ZoomOutFactor = 0.80f;
            ZoomInFactor = 1.2f;

            switch (e.KeyCode)
            {
                // Prior and Next are the PageUp and PageDown key codes.
                case System.Windows.Forms.Keys.Prior:   //zoom in
                    if (true)
                    {
                        TempMat = OpenTK.Matrix4d.Scale(ZoomInFactor);
                        // The step is multiplied onto the right of the accumulated transform, and
                        // rotateScene applies the result.
                        mAccumulator = mAccumulator * TempMat;
                        theScale = theScale * ZoomInFactor;
                        rotateScene();
                        GlobalVars.VarsList.ConstantRender = 1;
                    }
                    break;

                case System.Windows.Forms.Keys.Next://zoom out
                    if (true)
                    {
                        TempMat = OpenTK.Matrix4d.Scale(ZoomOutFactor);
                        mAccumulator = mAccumulator * TempMat;
                        // theScale only shrinks while it is above 1. Example: 1.2 times 0.8 gives
                        // 0.96, and further zoom-outs leave it at 0.96 while mAccumulator keeps
                        // shrinking.
                        if (theScale > 1)
                            theScale = theScale * ZoomOutFactor;
                        rotateScene();
                        GlobalVars.VarsList.ConstantRender = 1;
                    }
                    break;

                case System.Windows.Forms.Keys.I:   //zoom in
                    if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
                    {
                        TempMat = OpenTK.Matrix4d.Scale(ZoomInFactor);
                        mAccumulator = mAccumulator * TempMat;
                        theScale = theScale * ZoomInFactor;
                        rotateScene();
                        GlobalVars.VarsList.ConstantRender = 1;
                    }
                    break;

                case System.Windows.Forms.Keys.O://zoom out
                    if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
                    {
                        TempMat = OpenTK.Matrix4d.Scale(ZoomOutFactor);
                        mAccumulator = mAccumulator * TempMat;
                        if (theScale > 1)
                            theScale = theScale * ZoomOutFactor;
                        rotateScene();
                        GlobalVars.VarsList.ConstantRender = 1;
                    }
                    break;

                case System.Windows.Forms.Keys.L: //rotate left by 2-degrees
                    if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
                    {
                        // RotateZ takes radians, and 2/57.3 is about 0.0349 rad, or 2 degrees.
                        // Ctrl+L and Ctrl+R turn in opposite directions.
                        TempMat = OpenTK.Matrix4d.RotateZ(-2.0 / 57.3);
                        mAccumulator = mAccumulator * TempMat;
                        rotateScene();
                        GlobalVars.VarsList.ConstantRender = 1;
                    }
                    break;
                case System.Windows.Forms.Keys.R: //rotate right by 2-degrees
                    if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
                    {
                        TempMat = OpenTK.Matrix4d.RotateZ(2.0 / 57.3);
                        mAccumulator = mAccumulator * TempMat;
                        rotateScene();
                        GlobalVars.VarsList.ConstantRender = 1;
                    }
                    break;

                #region Keys area

                // These keys only record a mode string in aPressedKey for other handlers to act
                // on; nothing is redrawn here.
                case System.Windows.Forms.Keys.Escape:
                    GlobalVars.VarsList.aPressedKey = "ESC";
                    break;

                case System.Windows.Forms.Keys.P:  //pan
                    GlobalVars.VarsList.aPressedKey = "P";
                    break;
                case System.Windows.Forms.Keys.G:  //lines creation
                    GlobalVars.VarsList.aPressedKey = "G";
                    break;
                case System.Windows.Forms.Keys.C:  //misc. Coordinate functions
                    GlobalVars.VarsList.aPressedKey = "C";
                    break;

                #endregion Keys
            }

            // Arrow keys give no KeyPress character; their key codes (37..40) go to the pan there.
            if (e.KeyCode >= System.Windows.Forms.Keys.Left && e.KeyCode <= System.Windows.Forms.Keys.Down)
                glControl0_KeyPress(this, new System.Windows.Forms.KeyPressEventArgs((char)e.KeyCode));
        }



        /// <summary>
        /// Ignored while OnOffEvents is "OFF". Even when called, Render draws only if
        /// ConstantRender is 1 or a previous view is waiting to be loaded.
        /// </summary>
        public void glControl0_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (OnOffEvents == "OFF")
                return;
            Render();
        }


        #region ---------------- Display Functions ---------------------------------------------------------------------

        /// <summary>
        /// Draws one frame of the whole scene. It keeps drawing while ConstantRender is 1, and also
        /// once when AttemptAutoLoadPrevView is 1 so the saved view can be restored.
        /// </summary>
        public void Render()
        {
            if (GlobalVars.VarsList.ConstantRender == 0 && AttemptAutoLoadPrevView != 1)
                return;

            // CRcount caps a continuous run: after 1001 frames the render flag is cleared and the
            // counter restarts, even if the idle timing check has not stopped it.
            CRcount++;
            if (CRcount > 1000)
            {
                GlobalVars.VarsList.ConstantRender = 0;
                CRcount = 0;
            }

            // Some types of query require you to make sure glFinish (or glFlush) has been called before making the query.
            // glGetQueryObject may return an available result with Finish, but not always without
            GL.Finish();

            // Restores the previous view once by calling the view-back menu handler with a dummy
            // sender. The flag is then cleared, so later frames skip this step.
            if (AttemptAutoLoadPrevView == 1)
            {
                Object theSender = "";
                System.EventArgs e = System.EventArgs.Empty;
                ViewBack_ToolStripMenuItem_Click(theSender, e);
                AttemptAutoLoadPrevView = 0;
                Thread.Sleep(100);
            }

            // The modelview becomes LookAt times mAccumulator, because MultMatrix multiplies onto
            // the matrix already loaded. So zooms and rotations act in model space before the
            // camera transform.
            LookAt = Matrix4d.LookAt(new Vector3d(EyeX, EyeY, EyeZ), new Vector3d(LookAtX, LookAtY, LookAtZ), Vector3d.UnitY);

            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadMatrix(ref LookAt);

            GL.MultMatrix(ref mAccumulator);

            GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);

            GL.ClearDepth(1.0);

            DrawPoints();


            // The origin axes icon is sized as a fraction of the bounding sphere radius and drawn
            // at (0,0,0).
            float IconSize = (float)(GlobalVars.VarsList.OriginIconSize * SphereR);
            Vector3d AxesCenter = new Vector3d(0, 0, 0);
            int aOriginIcon = 1;
            DrawAxesIcon(ref IconSize, ref AxesCenter, ref aOriginIcon);

            //for TriadArrowHeads
            Vector3d intersectionGLCoord = new Vector3d(0, 0, 0);
            BoxSideLength = 0;
            // GetTriadAxesIntersectCoord fills in the triad's corner point and its side length,
            // and that length is then used for the triad, the arrowheads, the text and the vector
            // lengths.
            GetTriadAxesIntersectCoord(ref intersectionGLCoord, ref BoxSideLength);

            IconSize = BoxSideLength;
            float aDrawnTextSize = aTextSize;
            // Text size is 30% of the triad length, with 0.1 as the lowest value, and is compared
            // with the size used for the last frame.
            aTextSize = (float)(0.3 * IconSize);
            if (aTextSize <= 0)   //to avoid Texty viewing error
                aTextSize = (float).1;
            // When the size changes, the names above were drawn at the last view's size, so the idle
            // loop goes on to draw the frames that follow.
            if (aTextSize != aDrawnTextSize)
                aLastRender = System.DateTime.Now.AddMilliseconds(100);

            if (TriadOnOff == 1)
            {
                if (DrawArrowHeads == 1)
                {
                    // Each arrowhead point sits at 1.05*L - 2*L = -0.95*L from the intersection
                    // along one axis. The Z offset is also multiplied by aLhRhValue. Point size
                    // goes back to APointSize afterwards.
                    GL.PointSize(5);
                    GL.Begin(PrimitiveType.Points);
                    GL.Color3(System.Drawing.Color.Crimson);
                    GL.Vertex3((1.05 * IconSize) + intersectionGLCoord.X - IconSize * 2, intersectionGLCoord.Y, intersectionGLCoord.Z);
                    GL.Vertex3(intersectionGLCoord.X, (1.05 * IconSize) + intersectionGLCoord.Y - IconSize * 2, intersectionGLCoord.Z);
                    GL.Vertex3(intersectionGLCoord.X, intersectionGLCoord.Y, (((1.05 * IconSize) - (IconSize * 2)) * GlobalVars.VarsList.aLhRhValue) + intersectionGLCoord.Z);
                    GL.End();
                    GL.PointSize(APointSize);
                }
                DrawAxesIcon(ref IconSize, ref intersectionGLCoord, ref DrawArrowHeads);
                // The triad length is appended to the points label, in E2 format from one million
                // up and in N3 format below that.
                if (IconSize >= 1000000)
                    lblPtsDisplayed.Text += " | TL~ " + IconSize.ToString("E2").Trim();
                else
                    lblPtsDisplayed.Text += " | TL~ " + IconSize.ToString("N3").Trim();
            } // if (TriadOnOff == 1)

            try
            {
                // GetUpperBound(0) is the last index, so a 3-element array gives 2 and the loop
                // runs 0..2. If the arrays are null, the exception is swallowed and the vector
                // label keeps its old text.
                int aArrayLength = GlobalVars.VarsList.vectMagnitude.GetUpperBound(0);
                if (GlobalVars.VarsList.vectMagnitude.GetLength(0) >= 1)
                {
                    for (int aVectNum = 0; aVectNum <= aArrayLength; aVectNum++)
                    {
                        // A vector is drawn only when its show flag is nonzero and there is a
                        // positive triad length to scale it to.
                        if (IconSize > 0 && GlobalVars.VarsList.intVectShow[aVectNum] != 0)
                        {
                            DrawVector_PassedIn(IconSize, ref GlobalVars.VarsList.vectCoordBase[aVectNum], ref GlobalVars.VarsList.vectCoordHead[aVectNum]);
                        }
                    }

                    lblVectorInfo.Visible = true;
                    // want to show number of vectors loaded, and the max vector show in size
                    if (strVectMagFormat.Trim() != "")
                        lblVectorInfo.Text = (aArrayLength + 1).ToString() + " Vectors,  vMAX=  " + GlobalVars.VarsList.vectMagnitudeMax.ToString(strVectMagFormat);
                    else
                        lblVectorInfo.Text = (aArrayLength + 1).ToString() + " Vectors,  vMAX=  " + GlobalVars.VarsList.vectMagnitudeMax.ToString();                        
                }
                else
                {
                    // With no vectors, the label is cleared and hidden once. Later frames skip
                    // this because it is no longer visible.
                    if (lblVectorInfo.Visible == true)
                    {
                        lblVectorInfo.Text = "";
                        lblVectorInfo.Visible = false;
                    }
                }
            }

            catch { }

            try //lines added to the view (not normal coordinate lines)
            {
                // An empty array gives an upper bound of -1, so nothing is drawn. lineCoord2 must
                // be at least as long as lineCoord1.
                int aArrayLength = GlobalVars.VarsList.lineCoord1.GetUpperBound(0);
                if (aArrayLength >= 0)
                {
                    for (int aLineNum = 0; aLineNum <= aArrayLength; aLineNum++)
                    {
                        DrawLine_PassedIn(GlobalVars.VarsList.lineCoord1[aLineNum], GlobalVars.VarsList.lineCoord2[aLineNum]);
                    }
                }
            }
            catch { }

            // The box, the user lines and their temporary points are drawn last, over the data.
            if (strDrawBox == "ON")
            {
                DrawBoundingRectangle();
            }

            if (GlobalVars.VarsList.strDrawUserLines == "ON")
            {
                DrawUserLines();
                DrawTemporaryLinePoints();
            }

            GL.PopMatrix();
            theFrmScreen.glControl0.SwapBuffers();
        }


        /// <summary>
        /// Draws the in-progress line points in pink at the current point size. A null or empty
        /// array draws nothing.
        /// </summary>
        private void DrawTemporaryLinePoints()
        {
            // Draw the temporary points that help the end-user with line creation
            try
            {
                if (GlobalVars.VarsList.TemporaryLineCoord.GetUpperBound(0) >= 0)
                {
                    GL.PointSize(APointSize);
                    GL.Begin(PrimitiveType.Points);
                    GL.Color3(System.Drawing.Color.Pink);                       // sets color of points

                    for (int PointNum = 0; PointNum <= GlobalVars.VarsList.TemporaryLineCoord.Length - 1; PointNum++)
                    {
                        GL.Vertex3(GlobalVars.VarsList.TemporaryLineCoord[PointNum]);
                    }
                    GL.End();
                }
            }
            catch { }
        }


        /// <summary>
        /// With Lines, each two vertices in a row form one segment, so the array holds pairs of
        /// endpoints. There is no try block here, so a null array throws to the caller.
        /// </summary>
        private void DrawUserLines()
        {
            GL.Begin(PrimitiveType.Lines);
            GL.Color3(System.Drawing.Color.LightSlateGray);                       // sets color of lines

            for (int PointNum = 0; PointNum <= GlobalVars.VarsList.UserLineVertCoord.Length - 1; PointNum++)
            {
                GL.Vertex3(GlobalVars.VarsList.UserLineVertCoord[PointNum]);
            }
            GL.End();
        }



        /// <summary>
        /// Redraws a vector with its length scaled so that the largest vector (vectMagnitudeMax) is
        /// drawn vectLScale triad lengths long. Its direction is kept, and the label shows the real
        /// magnitude.
        /// </summary>
        private void DrawVector_PassedIn(float aTriadAxisLength, ref Vector3d aBaseCoord, ref Vector3d aHeadCoord)
        {
            try
            {
                double Factor1, Factor2;
                float aNormalization = aTriadAxisLength;
                double aVectMax = GlobalVars.VarsList.vectMagnitudeMax;

                double aMag = Math.Sqrt(Math.Pow(aHeadCoord.X - aBaseCoord.X, 2) + Math.Pow(aHeadCoord.Y - aBaseCoord.Y, 2) + Math.Pow(aHeadCoord.Z - aBaseCoord.Z, 2));
                double ScaleMag = 0;

                // A scale factor of zero or below is replaced by 2, and that value is written back
                // to the shared setting.
                if (GlobalVars.VarsList.vectLScale <= 0)
                    GlobalVars.VarsList.vectLScale = 2;

                Vector3d aNewHeadCoord = new Vector3d();

                // Vectors of zero length, a zero maximum or no triad length are skipped before
                // anything is drawn.
                if (aMag > 0 && aVectMax > 0 && aNormalization > 0)
                {
                    // Example: magnitude 5, maximum 10, triad 4, scale 2 gives ScaleMag 4.
                    ScaleMag = aMag * aNormalization * GlobalVars.VarsList.vectLScale / aVectMax;
                    if (ScaleMag == aMag)
                        aNewHeadCoord = aHeadCoord;
                    else if (ScaleMag < aMag)
                    {
                        // Shortening: with factors 4 and 1, the new head is (4*head + 1*base)/5,
                        // which is 4/5 of the way from base to head, so the length is 4.
                        Factor1 = ScaleMag;
                        Factor2 = aMag - Factor1;
                        aNewHeadCoord.X = ((Factor1 * aHeadCoord.X) + (Factor2 * aBaseCoord.X)) / (Factor1 + Factor2);
                        aNewHeadCoord.Y = ((Factor1 * aHeadCoord.Y) + (Factor2 * aBaseCoord.Y)) / (Factor1 + Factor2);
                        aNewHeadCoord.Z = ((Factor1 * aHeadCoord.Z) + (Factor2 * aBaseCoord.Z)) / (Factor1 + Factor2);
                    }
                    else
                    {
                        // Lengthening by extrapolation: with magnitude 5 and ScaleMag 8 (factors 5
                        // and 3), the new head is (8*head - 3*base)/5 = base + 1.6*(head - base).
                        Factor1 = aMag;
                        Factor2 = ScaleMag - Factor1;
                        aNewHeadCoord.X = ((aHeadCoord.X * (Factor1 + Factor2)) - (Factor2 * aBaseCoord.X)) / Factor1;
                        aNewHeadCoord.Y = ((aHeadCoord.Y * (Factor1 + Factor2)) - (Factor2 * aBaseCoord.Y)) / Factor1;
                        aNewHeadCoord.Z = ((aHeadCoord.Z * (Factor1 + Factor2)) - (Factor2 * aBaseCoord.Z)) / Factor1;
                    }
                }
                else
                    return;

                // point at 90% of the way from base to head, where the arrow head color starts
                Factor1 = (1d * 90);
                Factor2 = (1d * 10);
                Vector3d aScaledCoord = new Vector3d();
                aScaledCoord.X = ((Factor1 * aNewHeadCoord.X) + (Factor2 * aBaseCoord.X)) / (Factor1 + Factor2);
                aScaledCoord.Y = ((Factor1 * aNewHeadCoord.Y) + (Factor2 * aBaseCoord.Y)) / (Factor1 + Factor2);
                aScaledCoord.Z = ((Factor1 * aNewHeadCoord.Z) + (Factor2 * aBaseCoord.Z)) / (Factor1 + Factor2);

                // The shaft is drawn navy from the base to the 90% point, and the last 10% is
                // orange-red as the head.
                GL.Begin(PrimitiveType.Lines);
                GL.Color3(System.Drawing.Color.Navy);                       // sets color of arrow
                GL.Vertex3(aBaseCoord);
                GL.Vertex3(aScaledCoord);

                GL.Color3(System.Drawing.Color.OrangeRed);   // sets color of arrow
                GL.Vertex3(aScaledCoord);
                GL.Vertex3(aNewHeadCoord);
                GL.End();

                //Draw text for vector
                GL.Begin(PrimitiveType.Lines);
                GL.Color3(System.Drawing.Color.Firebrick);                       // sets color of text
                // Vector text is half the triad text size (0.15 times the triad length), with 0.1
                // as the lowest value, then multiplied by CSmultiplier.
                float aTextSize = (float)(0.3 * aTriadAxisLength / 2);
                if (aTextSize <= 0)   //to avoid Texty viewing error
                    aTextSize = (float).1;
                double CSmultiplier2 = aTextSize * GlobalVars.VarsList.CSmultiplier;
                int aWidthSize = theFrmScreen.glControl0.Width;
                int aHeightSize = theFrmScreen.glControl0.Height;
                Vector3d aTextViewCoord = aNewHeadCoord;
                // The label is the unscaled magnitude, placed at the scaled head. DrawText is
                // given the current transforms so it can place the text on screen.
                string aTextString = aMag.ToString(strVectMagFormat);

                new TextLetters.TextLetters().DrawText(ref aWidthSize, ref aHeightSize, ref aTextString, ref CSmultiplier2, ref aTextViewCoord, ref mAccumulator, ref LookAt);
                GL.End();
            }

            catch
            {
                // Any failure while drawing a vector is reported in lblInfo2, and the rest of
                // Render goes on.
                lblInfo2.Text = "Vector View ERROR;\n";
                lblInfo2.Text += "Procedure Terminated.";
            }
                    
        }





        /// <summary>
        /// Lines whose two ends are equal are skipped, so no zero-length segment is drawn.
        /// </summary>
        private void DrawLine_PassedIn(Vector3d lineEnd1, Vector3d lineEnd2)
        {
            // Draw the line
            try
            {
                if (lineEnd1 != lineEnd2)
                {
                    GL.Begin(PrimitiveType.Lines);
                    GL.Color3(System.Drawing.Color.Maroon);                       // sets color of line
                    GL.Vertex3(lineEnd1);
                    GL.Vertex3(lineEnd2);
                    GL.End();
                }
            }
            catch { }
        }


        #endregion ------------- Display Functions -----------------------------------------------------------------------

    }

}
