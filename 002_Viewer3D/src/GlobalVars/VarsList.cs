/*
 * Holds the program's shared state as static fields, so every form that reads a field sees the
 * same value. GetCoord.Main fills the command-line fields before any form exists, and frmScreen
 * stores its GL control's handle in Control0Handle. frmDrawPoints never grows the point arrays in
 * place: it builds resized copies and assigns them back. Code holding an older array reference
 * therefore keeps seeing the old length.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using OpenTK;

namespace GlobalVars
{
    /// <summary>
    /// State shared by the control window, the screen window and the tool forms. Arrays and lists
    /// start empty; the saved-view history holds 10 slots.
    /// </summary>
    public static class VarsList
    {
        // points: the per-point arrays are parallel, index i in each is the same point
        public static int intTotalNoPts = 0;
        /// <summary>
        /// frmDrawPoints replaces these six arrays together, with copies of one common length, so
        /// an index stays valid across all six only when read after the same assignment.
        /// </summary>
        public static string[] vertName = new string[0];
        public static Vector3d[] vertCoord = new Vector3d[0];
        public static Color[] vertColor = new Color[0];
        /// <summary>
        /// This is the colour a point returns to when picks are cleared. RestoreVertColors in
        /// frmDrawPoints copies it into vertColor, except where vertColor currently equals
        /// vertClearColor.
        /// </summary>
        public static Color[] vertColor1 = new Color[0];
        public static Color[] vertNameColor = new Color[0];
        /// <summary>
        /// Holds one byte per point. frmDrawPoints adds each user point with 1 here.
        /// </summary>
        public static byte[] vertShowPtName = new byte[0];
        public static Color vertRegularColor;
        public static Color vertPickColor;
        public static Color vertClearColor;

        // user points and user lines
        public static int intTotalNoUserPts = -1;
        /// <summary>
        /// frmDrawPoints puts this character in front of each user point name it adds, ahead of the
        /// upper-cased typed name.
        /// </summary>
        public static char UserPointPrefixChar;
        /// <summary>
        /// intTotalNoUserPts above is the last index into these two arrays, Length - 1, so -1 means
        /// there are no user points. frmDrawPoints updates it after each add and erase.
        /// </summary>
        public static string[] UserPointsVertName = new string[0];
        public static Vector3d[] UserPointsVertCoord = new Vector3d[0];
        public static string[] UserLineVertName = new string[0];
        public static Vector3d[] UserLineVertCoord = new Vector3d[0];
        public static Vector3d[] TemporaryLineCoord = new Vector3d[0];
        public static string strDrawUserLines = "OFF";
        public static int intDrawLinesInstance = 0;
        public static int intPickingDrawLinePt = 0;
        /// <summary>
        /// frmDrawPoints sets this to 1 while its pick mode is on and to 0 on load and close.
        /// </summary>
        public static int intPickingDrawPointPt = 0;
        public static string aLastDrawLinePtName = "";
        /// <summary>
        /// frmDrawPoints resets this to "" when picking starts, when picks are cleared or erased,
        /// and when the form closes.
        /// </summary>
        public static string aLastDrawPointPtName = "";
        public static double LastDrawLineCoordX;
        public static double LastDrawLineCoordY;
        public static double LastDrawLineCoordZ;

        // vectors and lines from the transfer file
        public static Vector3d[] vectCoordBase = new Vector3d[0];
        public static Vector3d[] vectCoordHead = new Vector3d[0];
        public static Color[] vectColor = new Color[0];
        public static double[] vectMagnitude = new double[0];
        public static double vectMagnitudeMax = 0;
        public static double vectLScale = 0;
        public static int[] intVectShow = new int[0];
        public static int intVectorDecimalPlcs = 3;
        public static Vector3d[] lineCoord1 = new Vector3d[0];
        public static Vector3d[] lineCoord2 = new Vector3d[0];
        public static Color[] lineColor = new Color[0];

        // picked points
        public static List<string> pPickedPointsName = new List<string>();
        public static List<double> pPickedPointsX = new List<double>();
        public static List<double> pPickedPointsY = new List<double>();
        public static List<double> pPickedPointsZ = new List<double>();

        // saved views (Back / Forward)
        public static int LastBackPointer = -1;
        public static int TotalSavedScreens = 0;
        public static int[] Assigned = new int[10];
        public static Vector3d[] LastCentroid = new Vector3d[10];
        public static float[] LastCentroidOffset = new float[10];
        public static float[] LastSphereR = new float[10];
        public static Matrix4d[] LastmAccumulator = new Matrix4d[10];

        // view state handed to the pick code
        public static Vector3d bCentroid;
        public static Matrix4d bLookAt;
        public static Matrix4d BmAccumulator;

        // screen and settings
        public static IntPtr Control0Handle;
        public static int ConstantRender = 0;
        public static Color ViewerScrnColor = Color.White;
        /// <summary>
        /// The Z of each user point typed into frmDrawPoints is multiplied by this value. 1 keeps Z
        /// as typed, and -1 would turn 2.5 into -2.5.
        /// </summary>
        public static int aLhRhValue = 1;
        public static double CSmultiplier = 1;
        public static double OriginIconSize = 0.3;
        /// <summary>
        /// frmDrawPoints switches this between "DEFAULT" and "HAND" together with the real cursor.
        /// </summary>
        public static string aCursorFileName = "DEFAULT";
        /// <summary>
        /// Holds "P" while frmDrawPoints is picking, and is cleared when that form closes.
        /// </summary>
        public static string aPressedKey = "";
        public static string aSimulatedKey2_Control = "";
        public static string aSimulatedKey2_Viewer = "";

        // command line: file, hand, axis names
        public static string strCommandLineFileSpec = "";
        /// <summary>
        /// GetCoord.Main copies the second argument here as given, without checking it. It stays ""
        /// when there is no second argument.
        /// </summary>
        public static string strCommandLineLHRH = "";
        /// <summary>
        /// The three axis names are set only when at least five arguments arrive, and then all
        /// together.
        /// </summary>
        public static string strCommandLineAxis1Name = "";
        public static string strCommandLineAxis2Name = "";
        public static string strCommandLineAxis3Name = "";
        public static string strInComingPointsFile = "";
    }
}
