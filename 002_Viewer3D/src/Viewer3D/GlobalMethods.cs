/*
 * Helpers that act on the shared state in GlobalVars.VarsList: vertex colors, picked-point lists,
 * the decimal-place setting and the current view matrices. A vertex counts as picked when its
 * color is set to vertPickColor. PreservePandG_Picks reapplies that color to vertices whose names
 * match the picked names. ResetAllPicks restores colors from vertColor1 and empties the picked
 * lists. The two screen searches copy view state and the control size into locals and pass them by
 * ref to Analysis.FindPickedPointsGroup, with a rectangle covering the whole control, to get back
 * the indices it reports.
 */
using System;
using System.Windows.Forms;
using Viewer3D;
using OpenTK;
using Analysis;

namespace Viewer3D
{
    public static class GlobalMethods
    {
        #region ResetPicks / AssignPicks

        /// <summary>
        /// Compares trimmed upper-case names, so a picked name "p1 " matches vertex "P1". Because
        /// of the break, only the first matching vertex for each name is recolored. Null vertex
        /// names are skipped, and nothing happens when no names are picked.
        /// </summary>
        public static void PreservePandG_Picks()
        {
            string vPt = string.Empty;
            string vertPtName = string.Empty;
            if (GlobalVars.VarsList.pPickedPointsName.Count > 0)
            {
                // The wait cursor covers the nested scan, which does picked-count times
                // vertex-count comparisons.
                Cursor.Current = Cursors.WaitCursor;
                for (int pih = 0; pih <= (GlobalVars.VarsList.pPickedPointsName.Count - 1); pih++)
                {
                    vPt = GlobalVars.VarsList.pPickedPointsName[pih].Trim().ToUpper();
                    for (int npp = 0; npp <= GlobalVars.VarsList.vertName.GetUpperBound(0); npp++)
                    {
                        if (GlobalVars.VarsList.vertName[npp] != null)
                        {
                            vertPtName = GlobalVars.VarsList.vertName[npp].Trim().ToUpper();
                            if (vPt == vertPtName)
                            {
                                GlobalVars.VarsList.vertColor[npp] = GlobalVars.VarsList.vertPickColor;
                                break;
                            }
                        }
                    }
                }
                Cursor.Current = Cursors.Default;
            }
        }


        /// <summary>
        /// ReSetCount returns how many vertices were restored to their vertColor1 color, or a
        /// negative value if indexing threw.
        /// </summary>
        public static void ResetAllPicks(ref long ReSetCount)
        {
            ReSetCount = 0;
            // GetUpperBound(0) is the last index, hence the <= test: 10 entries give aLength 9 and
            // apg runs 0 to 9.
            int aLength = GlobalVars.VarsList.vertColor1.GetUpperBound(0);

            for (long apg = 0; apg <= aLength; apg++ )
            {
                try
                {
                    // Only vertices whose current color equals vertPickColor are restored, so
                    // unpicked colors are left as they are.
                    if (GlobalVars.VarsList.vertColor[apg] == GlobalVars.VarsList.vertPickColor)
                    {
                        GlobalVars.VarsList.vertColor[apg] = GlobalVars.VarsList.vertColor1[apg];
                        ReSetCount = ReSetCount + 1;
                    }
                }
                catch 
                {
                    // The first exception stops the loop; vertices already restored stay restored
                    // and the count is replaced by this negative marker.
                    ReSetCount = -1 * 86;
                    break;
                }
            }

            // The lists are cleared even after a failure, so a later PreservePandG_Picks recolors
            // nothing.
            GlobalVars.VarsList.pPickedPointsName.Clear();  // Clear out all piked centroid points
            GlobalVars.VarsList.pPickedPointsX.Clear();
            GlobalVars.VarsList.pPickedPointsY.Clear();
            GlobalVars.VarsList.pPickedPointsZ.Clear();
        }

        #endregion //ResetPicks / AssignPicks


        #region Format Conversion Method for ScreenText Write/Display

        /// <summary>
        /// Builds a custom numeric format with intVectorDecimalPlcs zero digits after the point.
        /// With 2, "######.00" turns 12.3456 into "12.35" and 0.5 into ".50", since '#' drops
        /// leading zeros. With 0, "######." rounds 12.7 to "13".
        /// </summary>
        public static void AssignFormatString(out string strVectMagFormat)
        {
            switch (GlobalVars.VarsList.intVectorDecimalPlcs)
            {
                // Any value outside 0 to 6 falls through to three decimal places.
                default:
                case 3:
                    {
                        strVectMagFormat = "######.000";
                        break;
                    }
                case 0:
                    {
                        strVectMagFormat = "######.";
                        break;
                    }
                case 1:
                    {
                        strVectMagFormat = "######.0";
                        break;
                    }
                case 2:
                    {
                        strVectMagFormat = "######.00";
                        break;
                    }
                case 4:
                    {
                        strVectMagFormat = "######.0000";
                        break;
                    }
                case 5:
                    {
                        strVectMagFormat = "######.00000";
                        break;
                    }
                case 6:
                    {
                        strVectMagFormat = "######.000000";
                        break;
                    }
            }
        }

        #endregion


        #region Find all of the points within a screen rectangle

        /// <summary>
        /// Finds every vertex in vertCoord that lies inside the full glControl0 area for the
        /// current view. Indices and status come back through the out parameters, which the callee
        /// writes directly because they are passed on by ref.
        /// </summary>
        public static void FindAllPointsWithinScreen(out int[] bVertNosInView, out int bStatus)
        {
            // Out parameters must be assigned before they can be passed by ref. These are the
            // results if the search leaves them unchanged.
            bStatus = 0;
            bVertNosInView = new int[0];
            int bWidth = Viewer3Dcontrol.Form1.theFrmScreen.glControl0.Width;
            int bHeight = Viewer3Dcontrol.Form1.theFrmScreen.glControl0.Height;

            double bCentroidX = GlobalVars.VarsList.bCentroid.X;
            double bCentroidY = GlobalVars.VarsList.bCentroid.Y;
            double bCentroidZ = GlobalVars.VarsList.bCentroid.Z;
            // Values are copied into locals so they can be passed by ref. Reassigning them in the
            // callee leaves the VarsList fields as they were, though array elements are still
            // shared.
            Matrix4d bMatrix1 = GlobalVars.VarsList.bLookAt;                               // Input variable
            Vector3d[] arrVertixes = GlobalVars.VarsList.vertCoord;                        // Input variable
            string[] arrVertixesName = GlobalVars.VarsList.vertName;                       // Input variable
            int bScreenX_c1 = 0;
            int bScreenY_c1 = 0;
            int bScreenZ_c1 = 0;
            // The search rectangle runs from corner (0,0) to (Width,Height), with both Z values 0,
            // so it covers the whole control.
            int bScreenX_c2 = bWidth;
            int bScreenY_c2 = bHeight;
            int bScreenZ_c2 = 0;
            Matrix4d bModelViewProj = GlobalVars.VarsList.BmAccumulator;                   // Input variable
            int bLHmode = GlobalVars.VarsList.aLhRhValue;                                  // Input variable
            bool bFindAll = true;                                                          // Input variable
            Analysis.Analysis bAnalysisX = new Analysis.Analysis();
            bAnalysisX.FindPickedPointsGroup(ref bFindAll, ref bScreenX_c1, ref bScreenY_c1, ref bScreenZ_c1,
                ref bScreenX_c2, ref bScreenY_c2, ref bScreenZ_c2, ref bCentroidX,
                ref bCentroidY, ref bCentroidZ, ref bMatrix1, ref bModelViewProj, ref bWidth, ref bHeight,
                ref bLHmode, ref arrVertixes, ref arrVertixesName, ref bStatus, ref bVertNosInView);
        }

        #endregion //Find all of the points within a screen rectangle



        #region Find all Vector Base points within a screen rectangle

        /// <summary>
        /// Same search as FindAllPointsWithinScreen, run over the vector base points in
        /// vectCoordBase.
        /// </summary>
        public static void FindAllVectorBasesWithinScreen(out int[] bVertNosInView, out int bStatus)
        {
            bStatus = 0;
            bVertNosInView = new int[0];
            int bWidth = Viewer3Dcontrol.Form1.theFrmScreen.glControl0.Width;
            int bHeight = Viewer3Dcontrol.Form1.theFrmScreen.glControl0.Height;

            double bCentroidX = GlobalVars.VarsList.bCentroid.X;
            double bCentroidY = GlobalVars.VarsList.bCentroid.Y;
            double bCentroidZ = GlobalVars.VarsList.bCentroid.Z;
            Matrix4d bMatrix1 = GlobalVars.VarsList.bLookAt;                               // Input variable
            Vector3d[] arrVertixes = GlobalVars.VarsList.vectCoordBase;                    // Input variable
            // An array of nulls sized to match, only to fill the name argument.
            string[] arrVertixesName = new string[arrVertixes.Length];                     // we don't have them, but do not have a use for them either!
            int bScreenX_c1 = 0;
            int bScreenY_c1 = 0;
            int bScreenZ_c1 = 0;
            int bScreenX_c2 = bWidth;
            int bScreenY_c2 = bHeight;
            int bScreenZ_c2 = 0;
            Matrix4d bModelViewProj = GlobalVars.VarsList.BmAccumulator;                   // Input variable
            int bLHmode = GlobalVars.VarsList.aLhRhValue;                                  // Input variable
            bool bFindAll = true;                                                          // Input variable
            Analysis.Analysis bAnalysisX = new Analysis.Analysis();
            bAnalysisX.FindPickedPointsGroup(ref bFindAll, ref bScreenX_c1, ref bScreenY_c1, ref bScreenZ_c1,
                ref bScreenX_c2, ref bScreenY_c2, ref bScreenZ_c2, ref bCentroidX,
                ref bCentroidY, ref bCentroidZ, ref bMatrix1, ref bModelViewProj, ref bWidth, ref bHeight,
                ref bLHmode, ref arrVertixes, ref arrVertixesName, ref bStatus, ref bVertNosInView);
        }

        #endregion       // end Find all Vector Base points within a screen rectangle
    }
}
