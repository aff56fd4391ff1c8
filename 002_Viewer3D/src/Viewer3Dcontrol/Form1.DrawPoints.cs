/*
 * Draws the viewer's overlays in OpenGL immediate mode: an axis triad with optional cone
 * arrowheads and text labels, the point cloud with its per-point labels, and a four-sided outline;
 * it also handles key releases. Point data lives in parallel arrays on GlobalVars.VarsList,
 * indexed by point number. DrawPoints reads vertNameColor in its point pass and rewrites it in its
 * label pass, so the two passes exchange colours through that shared array from one call to the
 * next. Each method opens and closes its own GL.Begin/GL.End blocks, and text goes through
 * TextLetters.DrawText with the form's mAccumulator and LookAt.
 */
using OpenTK;
using OpenTK.Graphics.OpenGL;
using ViewerScreen;
using GlobalVars;
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TextLetters;
using System.Resources;
using System.Drawing.Drawing2D;

namespace Viewer3Dcontrol
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Draws three axis lines from aAxesIntersectCoord: X in red, Y in forest green and Z in
        /// blue. When DrawArrowHeads is 1 it adds cone arrowheads, and it always adds a name label
        /// at each tip. All parameters are passed by ref but are only read here.
        /// </summary>
        void DrawAxesIcon(ref float aAxisLength, ref OpenTK.Vector3d aAxesIntersectCoord, ref int DrawArrowHeads)
        {
            GL.Begin(PrimitiveType.Lines);
            GL.Color3(Color.Red);
            GL.Vertex3(aAxesIntersectCoord);
            GL.Vertex3((aAxesIntersectCoord.X + (1.0f * aAxisLength)), aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);

            GL.Color3(Color.ForestGreen);
            GL.Vertex3(aAxesIntersectCoord);
            GL.Vertex3(aAxesIntersectCoord.X, (aAxesIntersectCoord.Y + (1.0f * aAxisLength)), aAxesIntersectCoord.Z);

            // c multiplies every Z offset, so -1 makes the Z line, its arrowhead and its label
            // point toward negative Z. The culling choice below tests only for -1; any other value
            // is handled like +1.
            int c = GlobalVars.VarsList.aLhRhValue;
            GL.Color3(Color.Blue);
            GL.Vertex3(aAxesIntersectCoord);
            GL.Vertex3(aAxesIntersectCoord.X, aAxesIntersectCoord.Y, ((1.0f * aAxisLength * c) + aAxesIntersectCoord.Z));
            GL.End();

            // Each cone uses the same proportions of aAxisLength: apex at 1.0, a base ring at 0.8
            // with radius 0.1, a black ring at 0.9 with radius 0.04, and tip lines from 1.05. With
            // length 10 at the origin, the X apex is (10,0,0), the base ring points are (8,±1,0)
            // and (8,0,±1), and the edge lines start at (10.5,0,0).
            if (DrawArrowHeads == 1)
            {
                // The fans have no base cap, so culling decides which side of the cone surface
                // shows. With OpenGL's default counter-clockwise front faces, the X fan's vertex
                // order makes its outward faces back faces, so front culling keeps them. Culling
                // stays enabled after this branch; only the else branch disables it.
                GL.Enable(EnableCap.CullFace);
                GL.CullFace(CullFaceMode.Front);
                GL.Begin(PrimitiveType.TriangleFan);
                GL.Color3(Color.DarkSalmon);
                // The apex plus five ring vertices make four triangles; the first ring vertex is
                // repeated at the end to close the cone.
                GL.Vertex3((1.0d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3((0.8d * aAxisLength) + aAxesIntersectCoord.X, (0.1d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3((0.8d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (-0.1d * aAxisLength) + aAxesIntersectCoord.Z);
                GL.Vertex3((0.8d * aAxisLength) + aAxesIntersectCoord.X, (-0.1d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3((0.8d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (0.1d * aAxisLength) + aAxesIntersectCoord.Z);
                GL.Vertex3((0.8d * aAxisLength) + aAxesIntersectCoord.X, (0.1d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.End();

                // Black outline ring across the cone, drawn as a closed loop; the repeated first
                // vertex duplicates the closing edge LineLoop already adds.
                GL.Begin(PrimitiveType.LineLoop);
                GL.Color3(Color.Black);
                GL.Vertex3((0.9d * aAxisLength) + aAxesIntersectCoord.X, (0.04d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3((0.9d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (-0.04d * aAxisLength) + aAxesIntersectCoord.Z);
                GL.Vertex3((0.9d * aAxisLength) + aAxesIntersectCoord.X, (-0.04d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3((0.9d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (0.04d * aAxisLength) + aAxesIntersectCoord.Z);
                GL.Vertex3((0.9d * aAxisLength) + aAxesIntersectCoord.X, (0.04d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.End();

                // Outline of the cone's base ring, using the same four points as the fan.
                GL.Begin(PrimitiveType.LineLoop);
                GL.Color3(Color.Black);
                GL.Vertex3((0.8d * aAxisLength) + aAxesIntersectCoord.X, (0.1d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3((0.8d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (-0.1d * aAxisLength) + aAxesIntersectCoord.Z);
                GL.Vertex3((0.8d * aAxisLength) + aAxesIntersectCoord.X, (-0.1d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3((0.8d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (0.1d * aAxisLength) + aAxesIntersectCoord.Z);
                GL.Vertex3((0.8d * aAxisLength) + aAxesIntersectCoord.X, (0.1d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.End();

                // Four separate segments run from just past the apex (1.05) to each base ring
                // point, marking the cone's edges.
                GL.Begin(PrimitiveType.Lines);
                GL.Color3(Color.Black);
                GL.Vertex3((1.05d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3((0.8d * aAxisLength) + aAxesIntersectCoord.X, (0.1d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3((1.05d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3((0.8d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (-0.1d * aAxisLength) + aAxesIntersectCoord.Z);
                GL.Vertex3((1.05d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3((0.8d * aAxisLength) + aAxesIntersectCoord.X, (-0.1d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3((1.05d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3((0.8d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (0.1d * aAxisLength) + aAxesIntersectCoord.Z);
                GL.End();
                // The Y fan's ring is ordered so that its outward faces are front faces, which is
                // why this cone switches to back culling.
                GL.CullFace(CullFaceMode.Back);

                GL.Begin(PrimitiveType.TriangleFan);
                GL.Color3(Color.LightGreen);
                GL.Vertex3(aAxesIntersectCoord.X, (1.0d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3((0.1d * aAxisLength) + aAxesIntersectCoord.X, (0.8d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3(aAxesIntersectCoord.X, (0.8d * aAxisLength) + aAxesIntersectCoord.Y, (-0.1d * aAxisLength) + aAxesIntersectCoord.Z);
                GL.Vertex3((-0.1d * aAxisLength) + aAxesIntersectCoord.X, (0.8d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3(aAxesIntersectCoord.X, (0.8d * aAxisLength) + aAxesIntersectCoord.Y, (0.1d * aAxisLength) + aAxesIntersectCoord.Z);
                GL.Vertex3((0.1d * aAxisLength) + aAxesIntersectCoord.X, (0.8d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.End();

                GL.Begin(PrimitiveType.LineLoop);
                GL.Color3(Color.Black);
                GL.Vertex3((0.04d * aAxisLength) + aAxesIntersectCoord.X, (0.9d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3(aAxesIntersectCoord.X, (0.9d * aAxisLength) + aAxesIntersectCoord.Y, (-0.04d * aAxisLength) + aAxesIntersectCoord.Z);
                GL.Vertex3((-0.04d * aAxisLength) + aAxesIntersectCoord.X, (0.9d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3(aAxesIntersectCoord.X, (0.9d * aAxisLength) + aAxesIntersectCoord.Y, (0.04d * aAxisLength) + aAxesIntersectCoord.Z);
                GL.Vertex3((0.04d * aAxisLength) + aAxesIntersectCoord.X, (0.9d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.End();

                GL.Begin(PrimitiveType.LineLoop);
                GL.Color3(Color.Black);
                GL.Vertex3((0.1d * aAxisLength) + aAxesIntersectCoord.X, (0.8d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3(aAxesIntersectCoord.X, (0.8d * aAxisLength) + aAxesIntersectCoord.Y, (-0.1d * aAxisLength) + aAxesIntersectCoord.Z);
                GL.Vertex3((-0.1d * aAxisLength) + aAxesIntersectCoord.X, (0.8d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3(aAxesIntersectCoord.X, (0.8d * aAxisLength) + aAxesIntersectCoord.Y, (0.1d * aAxisLength) + aAxesIntersectCoord.Z);
                GL.Vertex3((0.1d * aAxisLength) + aAxesIntersectCoord.X, (0.8d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                GL.Color3(Color.Black);
                GL.Vertex3(aAxesIntersectCoord.X, (1.05d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3((0.1d * aAxisLength) + aAxesIntersectCoord.X, (0.8d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3(aAxesIntersectCoord.X, (1.05d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3(aAxesIntersectCoord.X, (0.8d * aAxisLength) + aAxesIntersectCoord.Y, (-0.1d * aAxisLength) + aAxesIntersectCoord.Z);
                GL.Vertex3(aAxesIntersectCoord.X, (1.05d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3((-0.1d * aAxisLength) + aAxesIntersectCoord.X, (0.8d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3(aAxesIntersectCoord.X, (1.05d * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
                GL.Vertex3(aAxesIntersectCoord.X, (0.8d * aAxisLength) + aAxesIntersectCoord.Y, (0.1d * aAxisLength) + aAxesIntersectCoord.Z);
                GL.End();

                // Mirroring Z by c = -1 reverses the Z fan's winding, so the cull mode flips too
                // and the outward faces stay visible in both orientations.
                if (c == -1)
                {
                    GL.CullFace(CullFaceMode.Back);
                }
                else
                {
                    GL.CullFace(CullFaceMode.Front);
                }

                GL.Begin(PrimitiveType.TriangleFan);
                GL.Color3(Color.CadetBlue);
                GL.Vertex3(aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (1.0d * aAxisLength * c) + aAxesIntersectCoord.Z);
                GL.Vertex3((0.1d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (0.8d * aAxisLength * c) + aAxesIntersectCoord.Z);
                GL.Vertex3(aAxesIntersectCoord.X, (-0.1d * aAxisLength) + aAxesIntersectCoord.Y, ((0.8d * aAxisLength) * c) + aAxesIntersectCoord.Z);
                GL.Vertex3((-0.1d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (0.8d * aAxisLength * c) + aAxesIntersectCoord.Z);
                GL.Vertex3(aAxesIntersectCoord.X, (0.1d * aAxisLength) + aAxesIntersectCoord.Y, (0.8d * aAxisLength * c) + aAxesIntersectCoord.Z);
                GL.Vertex3((0.1d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (0.8d * aAxisLength * c) + aAxesIntersectCoord.Z);
                GL.End();
                GL.Begin(PrimitiveType.LineLoop);
                GL.Color3(Color.Black);
                GL.Vertex3((0.04d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (0.9d * aAxisLength) * c + aAxesIntersectCoord.Z);
                GL.Vertex3(aAxesIntersectCoord.X, (-0.04d * aAxisLength) + aAxesIntersectCoord.Y, (0.9d * aAxisLength) * c + aAxesIntersectCoord.Z);
                GL.Vertex3((-0.04d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (0.9d * aAxisLength) * c + aAxesIntersectCoord.Z);
                GL.Vertex3(aAxesIntersectCoord.X, (0.04d * aAxisLength) + aAxesIntersectCoord.Y, ((0.9d * aAxisLength) * c) + aAxesIntersectCoord.Z);
                GL.Vertex3((0.04d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (0.9d * aAxisLength) * c + aAxesIntersectCoord.Z);
                GL.End();
                GL.Begin(PrimitiveType.LineLoop);
                GL.Color3(Color.Black);
                GL.Vertex3((0.1d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (0.8d * aAxisLength) * c + aAxesIntersectCoord.Z);
                GL.Vertex3(aAxesIntersectCoord.X, (-0.1d * aAxisLength) + aAxesIntersectCoord.Y, (0.8d * aAxisLength) * c + aAxesIntersectCoord.Z);
                GL.Vertex3((-0.1d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (0.8d * aAxisLength) * c + aAxesIntersectCoord.Z);
                GL.Vertex3(aAxesIntersectCoord.X, (0.1d * aAxisLength) + aAxesIntersectCoord.Y, ((0.8d * aAxisLength) * c) + aAxesIntersectCoord.Z);
                GL.Vertex3((0.1d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (0.8d * aAxisLength) * c + aAxesIntersectCoord.Z);
                GL.End();
                GL.Begin(PrimitiveType.Lines);
                GL.Color3(Color.Black);
                GL.Vertex3(aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (1.05d * aAxisLength) * c + aAxesIntersectCoord.Z);
                GL.Vertex3((0.1d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (0.8d * aAxisLength) * c + aAxesIntersectCoord.Z);
                GL.Vertex3(aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (1.05d * aAxisLength) * c + aAxesIntersectCoord.Z);
                GL.Vertex3(aAxesIntersectCoord.X, (-0.1d * aAxisLength) + aAxesIntersectCoord.Y, ((0.8d * aAxisLength) * c) + aAxesIntersectCoord.Z);
                GL.Vertex3(aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (1.05d * aAxisLength) * c + aAxesIntersectCoord.Z);
                GL.Vertex3((-0.1d * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (0.8d * aAxisLength) * c + aAxesIntersectCoord.Z);
                GL.Vertex3(aAxesIntersectCoord.X, aAxesIntersectCoord.Y, (1.05d * aAxisLength) * c + aAxesIntersectCoord.Z);
                GL.Vertex3(aAxesIntersectCoord.X, (0.1d * aAxisLength) + aAxesIntersectCoord.Y, ((0.8d * aAxisLength) * c) + aAxesIntersectCoord.Z);
                GL.End();
            }
            else
            {
                GL.Disable(EnableCap.CullFace);
            }

            // This Lines block encloses the three DrawText calls. Label size is a fifth of the
            // axis length, so a length of 10 gives 2.
            GL.Begin(PrimitiveType.Lines);
            double aTextSize = aAxisLength * 0.2d;
            int pWinWidth = theFrmScreen.glControl0.Width;
            int pWinHeight = theFrmScreen.glControl0.Height;



            string xAxisName = "";
            string yAxisName = "";
            string zAxisName = "";

            // Custom axis names are used only when the command-line file spec has more than one
            // non-blank character; otherwise all three stay empty.
            if (GlobalVars.VarsList.strCommandLineFileSpec.Trim().Length > 1)
            {
                xAxisName = GlobalVars.VarsList.strCommandLineAxis1Name.Trim();
                yAxisName = GlobalVars.VarsList.strCommandLineAxis2Name.Trim();
                zAxisName = GlobalVars.VarsList.strCommandLineAxis3Name.Trim();

            }

            // An empty or all-blank name, from either source, falls back to the single letter of
            // its axis.
            if (xAxisName == "") xAxisName = "X";
            if (yAxisName == "") yAxisName = "Y";
            if (zAxisName == "") zAxisName = "Z";

            GL.Color3(Color.Red);
            // Each label sits exactly at its axis tip, in the same colour as its line, and a new
            // TextLetters instance is made for each label.
            OpenTK.Vector3d tV3 = new Vector3d((1.0f * aAxisLength) + aAxesIntersectCoord.X, aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
            TextLetters.TextLetters mTA = new TextLetters.TextLetters();
            mTA.DrawText(ref pWinWidth, ref pWinHeight, ref xAxisName, ref aTextSize, ref tV3, ref mAccumulator, ref LookAt);


            GL.Color3(Color.ForestGreen);
            tV3 = new Vector3d(aAxesIntersectCoord.X, (1.0f * aAxisLength) + aAxesIntersectCoord.Y, aAxesIntersectCoord.Z);
            mTA = new TextLetters.TextLetters();
            mTA.DrawText(ref pWinWidth, ref pWinHeight, ref yAxisName, ref aTextSize, ref tV3, ref mAccumulator, ref LookAt);

            GL.Color3(Color.Blue);
            // The Z label position uses the same c sign as the Z line, so the label follows the
            // axis when it is mirrored.
            tV3 = new Vector3d(aAxesIntersectCoord.X, aAxesIntersectCoord.Y, ((1.0f * aAxisLength * c) + aAxesIntersectCoord.Z));
            mTA = new TextLetters.TextLetters();
            mTA.DrawText(ref pWinWidth, ref pWinHeight, ref zAxisName, ref aTextSize, ref tV3, ref mAccumulator, ref LookAt);
            GL.End();
        }
        /// <summary>
        /// Makes two passes over the points. The first plots each visible point and updates the
        /// "drawn of total" label. The second writes a coloured name beside every point flagged in
        /// vertShowPtName, then grows SphereR to reach the centroid. Any exception ends the call in
        /// the outer catch.
        /// </summary>
        public void DrawPoints()
        {
            try
            {
                // Points whose names are null or blank count as hidden and are left out of the
                // total shown in lblPtsDisplayed.
                int arrIndexMax = GlobalVars.VarsList.vertCoord.GetLength(0);
                int totalhiddenPts = GlobalVars.VarsList.vertName.Count(p => p == null || p.Trim() == "");

                // The point size must be set before GL.Begin, because OpenGL ignores state calls
                // made inside a Begin/End block.
                GL.PointSize(APointSize);
                GL.Begin(PrimitiveType.Points);
                int noPointsDrawn = 0;
                for (int i = 0; i < arrIndexMax; i++)
                {
                    // Colour lookups can fail on per-point arrays shorter than vertCoord; the
                    // catch falls back to the regular colour so the point is still plotted, and a
                    // point with no vertColor entry is not taken as hidden.
                    try
                    {
                        // The colour comes from vertNameColor for named points and from
                        // vertRegularColor for the rest. A point whose vertColor equals the pick
                        // colour gets the pick colour instead.
                        if (GlobalVars.VarsList.vertShowPtName[i] == 1)
                        {
                            GL.Color3(GlobalVars.VarsList.vertNameColor[i]);
                        }
                        else
                        {
                            GL.Color3(GlobalVars.VarsList.vertRegularColor);
                        }
                        if (GlobalVars.VarsList.vertColor[i] == GlobalVars.VarsList.vertPickColor)
                        {
                            GL.Color3(GlobalVars.VarsList.vertPickColor);
                        }
                    }
                    catch
                    {
                        GL.Color3(GlobalVars.VarsList.vertRegularColor);
                    }
                    // A point is skipped if its vertColor matches the clear colour or its name is
                    // blank. The colour set above still applies but no vertex is emitted. A
                    // vertName shorter than vertCoord throws here, outside the inner try.
                    if (i < GlobalVars.VarsList.vertColor.Length && GlobalVars.VarsList.vertColor[i] == GlobalVars.VarsList.vertClearColor) continue;
                    if (GlobalVars.VarsList.vertName[i] == null || GlobalVars.VarsList.vertName[i].Trim() == "") continue;

                    GL.Vertex3(GlobalVars.VarsList.vertCoord[i]);
                    noPointsDrawn += 1;
                }
                GL.End();

                // With 10 points, 2 of them blank-named and 1 in the clear colour, 7 are drawn
                // against a total of 8, so the label reads "7  of  8" in red. When all non-blank
                // points are drawn it turns black.
                if (noPointsDrawn < arrIndexMax - totalhiddenPts)
                {
                    lblPtsDisplayed.ForeColor = Color.Red;
                }
                else
                {
                    lblPtsDisplayed.ForeColor = Color.Black;
                }
                lblPtsDisplayed.Text = Convert.ToSingle(noPointsDrawn) + "  of  " + Convert.ToSingle(Convert.ToInt32(arrIndexMax - totalhiddenPts));

                // aTextSize here is a class field scaled by the global CSmultiplier; the local
                // CSmultiplier below is a separate variable that holds each label's size.
                double ATextSize = aTextSize * GlobalVars.VarsList.CSmultiplier;

                String tStr1 = "";
                int pWinWidth = theFrmScreen.glControl0.Width;
                int pWinHeight = theFrmScreen.glControl0.Height;

                double CSmultiplier;

                // layerNo persists across labelled points within this call and restarts at 0 on
                // each call, so colours depend on each point's order among the labelled points.
                int layerNo = 0;
                GL.Begin(PrimitiveType.Lines);
                Color strColor = Color.Black;
                for (int i = 0; i < arrIndexMax; i++)
                {
                    if (GlobalVars.VarsList.vertShowPtName[i] == 1)
                    {
                        layerNo++;
                        // The colours cycle through five: labelled points 1 to 4 get olive, dark
                        // red, blue violet and chocolate. The 5th gets orange and resets layerNo,
                        // so the 6th is olive again.
                        switch (layerNo)
                        {
                            case 1:
                                strColor = Color.DarkOliveGreen;
                                break;
                            case 2:
                                strColor = Color.DarkRed;
                                break;
                            case 3:
                                strColor = Color.BlueViolet;
                                break;
                            case 4:
                                strColor = Color.Chocolate;
                                break;
                            default:
                                strColor = Color.Orange;
                                layerNo = 0;
                                break;
                        }

                        // The colour stored before this pass is kept so that a change can be
                        // detected after vertNameColor is overwritten.
                        Color aDrawnColor = GlobalVars.VarsList.vertNameColor[i];
                        if (i < GlobalVars.VarsList.vertColor.Length && GlobalVars.VarsList.vertColor[i] == GlobalVars.VarsList.vertPickColor)
                        {
                            GL.Color3(GlobalVars.VarsList.vertPickColor);
                            // The chosen colour is written back into vertNameColor, and the point
                            // loop above reads it on the next draw, so point colour lags label
                            // colour by one frame; when it changes, the idle loop draws that frame.
                            GlobalVars.VarsList.vertNameColor[i] = GlobalVars.VarsList.vertPickColor;
                        }
                        else
                        {
                            GL.Color3(strColor);
                            GlobalVars.VarsList.vertNameColor[i] = strColor;
                        }
                        // A change in label colour sets aLastRender 100 ms ahead of now.
                        if (GlobalVars.VarsList.vertNameColor[i] != aDrawnColor)
                            aLastRender = System.DateTime.Now.AddMilliseconds(100);

                        // A null name is replaced with "" in the shared array itself, so later
                        // readers of vertName see an empty string there.
                        if (GlobalVars.VarsList.vertName[i] == null)
                        {
                            GlobalVars.VarsList.vertName[i] = "";
                        }
                        tStr1 = GlobalVars.VarsList.vertName[i];
                        CSmultiplier = ATextSize;
                        // The prefix test is case-insensitive and ignores leading spaces.
                        // "point.a" is drawn at 0.6 of the size, " Vector.b" at 0.4, and "P1" at
                        // full size. Only names already known to start with POINT. or VECTOR.
                        // reach the "P" test. tStr1 is passed untrimmed.
                        string tStrGr = tStr1.Trim().ToUpper();
                        if (tStrGr.StartsWith("POINT.") == true ||
                            tStrGr.StartsWith("VECTOR.") == true)
                        {
                            if (tStrGr.StartsWith("P") == true)
                            {
                                CSmultiplier = 0.6 * ATextSize;
                            }
                            else
                            {
                                CSmultiplier = 0.4 * ATextSize;
                            }
                        }
                        // The label is anchored at the point's own coordinate, passed by ref as
                        // the element of the shared vertCoord array. This loop plots labels
                        // without checking the clear colour or a blank name.
                        TextLetters.TextLetters mTA = new TextLetters.TextLetters();
                        mTA.DrawText(ref pWinWidth, ref pWinHeight, ref tStr1, ref CSmultiplier, ref GlobalVars.VarsList.vertCoord[i], ref mAccumulator, ref LookAt);
                    }
                }
                GL.End();
                // SphereR only grows here: a centroid at (3,4,0) gives a distance of 5, which
                // raises a SphereR of 2 to 5, while a SphereR of 7 stays 7.
                double testDist = Math.Sqrt(Math.Pow(centroid.X, 2) + Math.Pow(centroid.Y, 2) + Math.Pow(centroid.Z, 2));
                if (SphereR < testDist) SphereR = (float)testDist;
            }
            catch
            {
                // Any exception from either pass lands here, for example vertShowPtName or
                // vertName being shorter than vertCoord. The user is shown a message and drawing
                // continues on later calls.
                MessageBox.Show("Your OS is not allowing correct Render @ 'Viewer3D:DrawPoints'\n" +
                                        "Attempt will be made to continue.\n" +
                                        "Suggestion: reboot Viewer & re-load data.", "Viewer3D Render Issue:",
                                                                                    MessageBoxButtons.OK);
                // ConstantRender is cleared to 0 after the message is dismissed.
                GlobalVars.VarsList.ConstantRender = 0;
            }

        }
        /// <summary>
        /// Draws a closed purple outline as four segments: start corner to Corner2, Corner2 to end
        /// corner, end corner to Corner3, and Corner3 back to start. Each shared corner is sent
        /// twice because Lines pairs vertices.
        /// </summary>
        public void DrawBoundingRectangle()
        {

            GL.Color3(Color.Purple);

            GL.Begin(PrimitiveType.Lines);
            GL.Vertex3(BBoxStartX, BBoxStartY, BBoxStartZ);
            GL.Vertex3(Corner2X, Corner2Y, Corner2Z);
            GL.Vertex3(Corner2X, Corner2Y, Corner2Z);
            GL.Vertex3(BBoxEndX, BBoxEndY, BBoxEndZ);
            GL.Vertex3(BBoxEndX, BBoxEndY, BBoxEndZ);
            GL.Vertex3(Corner3X, Corner3Y, Corner3Z);
            GL.Vertex3(Corner3X, Corner3Y, Corner3Z);
            GL.Vertex3(BBoxStartX, BBoxStartY, BBoxStartZ);
            GL.End();
            // Blocks the calling thread for 2 ms on every call, after the outline is drawn.
            Thread.Sleep(2);
        }

        /// <summary>
        /// Handles key release on the GL control. F12 grabs a screenshot.
        /// </summary>
        public void glControl0_KeyUp(object sender, KeyEventArgs e)
        {
            // aPressedKey is cleared when any key is released, not only P, because the test reads
            // the stored string rather than e.KeyCode.
            if (GlobalVars.VarsList.aPressedKey == "P") GlobalVars.VarsList.aPressedKey = "";
            // Any key release also ends the view-change state held in aViewChanging.
            if (aViewChanging == 1) aViewChanging = 0;
            if (e.KeyCode == Keys.F12)
            {
                GrabScreenshot();
            }
        }
    }
}
