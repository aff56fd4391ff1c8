/*
 * Sets up the control window of a 3D point viewer. The constructor works out coordinate limits,
 * seeds shared settings in GlobalVars.VarsList and routes key, mouse, paint and resize events of
 * theFrmScreen.glControl0 to handlers on this form. On its first run, Form1_Load shows
 * theFrmScreen and restores both windows' saved positions when the saved desktop size still
 * matches. It then calls GetData and CalcDataVariables, in that order. GetData either fills the
 * shared point arrays with a fixed 17-point sample or, when a file was named on the command line,
 * hands loading to the File Open handler. Most view, pick and zoom state lives in private fields
 * shared by the handlers of this partial class.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using ViewerScreen;

namespace Viewer3Dcontrol
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region FormLoad

        /// <summary>
        /// Coordinate limits worked out in the constructor. aMaxCoordDist becomes 268,000,000 and
        /// aMaxAxisValue about 38,682,468. That is the largest equal x, y and z value whose point
        /// lies 67,000,000 from the origin, since 38,682,468 × √3 ≈ 67,000,000.
        /// </summary>
        private int aMaxAxisValue = 0;
        private float aMaxCoordDist = 0.0f;

        public int aViewChanging = 0;
        private int CRcount = 0;

        private long MaxNoPtNamesToDisplay = 3000;
        private float SphereR = 0;
        private float zNear;
        private float zFar;
        private float EyeX;
        private float EyeY;
        private float EyeZ;

        /// <summary>
        /// Starting point size and its step. Form1_Load shows both in their menu captions, so with
        /// these values they read "Point&amp;Size {5}" and "&amp;Increment {5}".
        /// </summary>
        private float PointSizeIncrement = 5;
        private float APointSize = 5;
        private int mouseX, mouseY;
        private int mouseX2, mouseY2;
        private double spinX = 0;
        private double spinY = 0;
        /// <summary>
        /// OpenTK double-precision vectors start at the origin. mAccumulator starts as the identity
        /// matrix, so it leaves coordinates unchanged until something is multiplied into it.
        /// </summary>
        private OpenTK.Vector3d centroid = new OpenTK.Vector3d(0, 0, 0);
        private OpenTK.Vector3d centroidD = new OpenTK.Vector3d(0, 0, 0);
        private float CentroidOffset = 0;
        private OpenTK.Matrix4d mAccumulator = OpenTK.Matrix4d.Identity;
        private OpenTK.Matrix4d LookAt;
        private double LookAtX;
        private double LookAtY;
        private double LookAtZ;
        private OpenTK.Matrix4d perspective;
        private OpenTK.Vector3d OrigCentroid = new OpenTK.Vector3d(0, 0, 0);
        private OpenTK.Vector3d ACenterPoint = new OpenTK.Vector3d(0, 0, 0);
        /// <summary>
        /// The constructor and GetData both publish this value of 1 to
        /// GlobalVars.VarsList.aLhRhValue, and GetData pairs it with the "RH" text of lblLHRH.
        /// </summary>
        private int LhRhFactor = 1;
        public string PerformingNameFIND = "NO";

        //pick zoom_in
        private double BBoxStartX = 0;
        /// <summary>
        /// Two sets of box bounds, the plain names and the scrn_ names. Each set has start and end
        /// values for X, Y and Z, and all of them start at zero.
        /// </summary>
        private double scrn_BBoxStartX = 0;
        private double BBoxStartY = 0;
        private double scrn_BBoxStartY = 0;
        private double BBoxEndX = 0;
        private double scrn_BBoxEndX = 0;
        private double BBoxEndY = 0;
        private double scrn_BBoxEndY = 0;
        private double BBoxStartZ = 0;
        private double scrn_BBoxStartZ = 0;
        private double BBoxEndZ = 0;
        private double scrn_BBoxEndZ = 0;

        private double Corner2X = 0.0;
        private double Corner2Y = 0.0;
        private double Corner2Z = 0.0;
        private double Corner3X = 0.0;
        private double Corner3Y = 0.0;
        private double Corner3Z = 0.0;
        private string strSpeedRotateToggle = "ON";
        private float theScale = 1f;
        private string strCustomZoom = "OFF";
        private string strDrawBox = "OFF";
        /// <summary>
        /// Run-once guards. In this part of the class, BeenHere3 is the one read: the body of
        /// Form1_Load runs only while it is still 0.
        /// </summary>
        private int BeenHere1 = 0;
        private int BeenHere2 = 0;
        private int BeenHere3 = 0;
        private int BeenHere4_Control = 0;
        private int BeenHere4_Viewer = 0;
        private int BeenHere5 = 0;
        private int BeenHere6 = 0;
        private int BeenHere7 = 0;
        private int BeenHere8 = 0;
        private int BeenHere9 = 0;
        private int BeenHere10 = 0;
        private int InHere1 = 0;
        private int InHere2 = 0;
        public float aTextSize;
        public float BoxSideLength = 0;
        private int ShowPickPointPrompt = 1;
        private string OnOffEvents = "ON";
        private int TriadOnOff = 1;
        private int DrawArrowHeads = 1;
        /// <summary>
        /// Zoom multipliers just below and just above 1. They are not exact reciprocals, because
        /// 0.995 × 1.005 = 0.999975 rather than 1.
        /// </summary>
        private float ZoomOutFactor = 0.995f;
        private float ZoomInFactor = 1.005f;
        public string aDirection = "";
        public Viewer3D.frmDrawLines aDrawLinesForm;
        public Viewer3D.frmDrawPoints aDrawPointsForm;
        public Viewer3D.frmFontSize aFontSizeForm;
        public string strViewBackForward = "";
        private Stopwatch stopWatchH = new Stopwatch();
        private Stopwatch stopWatchV = new Stopwatch();
        private int AttemptAutoLoadPrevView = 0;
        public string HoverOnOff_Control = "OFF";
        public string HoverOnOff_Viewer = "OFF";
        private DateTime aLastRender = new DateTime();
        private string FindThisString = "";
        /// <summary>
        /// The field initializer creates this form together with Form1, before the constructor body
        /// runs.
        /// </summary>
        private Form aStandByForm = new Viewer3D.frmV3D_StandBy();
        private List<string> astrTempList = new List<string>();
        /// <summary>
        /// A custom numeric format that always shows three decimals and drops insignificant leading
        /// digits. For example, 12.5 gives "12.500" and 0.25 gives ".250".
        /// </summary>
        public string strVectMagFormat = "######.000";
        private int intDepthTestOnOff = 0;

        private IContainer components;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuView;
        private ToolStripMenuItem mnuZoom;
        private ToolStripMenuItem mnuZoomExtents;
        private ToolStripMenuItem mnuZoomCustom;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem zoomToolStripMenuItem;
        private ToolStripMenuItem pointSizeToolStripMenuItem;
        private ToolStripMenuItem pointsize_incToolStripMenuItem;
        private ToolStripMenuItem pointsize_decToolStripMenuItem;
        private ToolStripMenuItem pointsize_incrementToolStripMenuItem;
        private ToolStripMenuItem rotate3d_ToolStripMenuItem;
        private ToolStripMenuItem panToolStripMenuItem;
        private ToolStripMenuItem zoom_resetToolStripMenuItem;
        private ToolStripSeparator view_toolStripSeparator1;
        private ToolStripMenuItem rotate2DToolStripMenuItem;
        private ToolStripMenuItem clock_plusToolStripMenuItem;
        private ToolStripMenuItem clock_minusToolStripMenuItem1;
        private ToolStripMenuItem helprotateToolStripMenuItem;
        private ToolStripMenuItem automaterotateToolStripMenuItem;
        private ToolStripMenuItem zoom_inOutToolStripMenuItem;
        private ToolStripMenuItem rotat2d_help_ToolStripMenuItem;
        private ToolStripMenuItem centerOfRotation_ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem zoom_customToolStripMenuItem;
        private ToolStripMenuItem analysisToolStripMenuItem;
        private ToolStripMenuItem ViewSaveScreen_ToolStripMenuItem;
        private ToolStripMenuItem ViewFontSize_ToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private OpenFileDialog openFileDialog1;
        private Label lblLHRH;
        private ToolStripMenuItem pointPickPropertiesToolStripMenuItem;
        private ToolStripMenuItem singlePointToolStripMenuItem;
        private ToolStripMenuItem multiplePointsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem FileOpen_helpToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolTip toolTip1;
        private ToolStripMenuItem resetToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem ViewBack_ToolStripMenuItem;
        protected MenuStrip menuStrip1;
        private ToolStripMenuItem triadToolStripMenuItem;
        private ToolStripMenuItem TriadOn_ToolStripMenuItem;
        private ToolStripMenuItem TriadofF_ToolStripMenuItem;
        private ToolStripMenuItem arrowHeadsToolStripMenuItem;
        private ToolStripMenuItem onToolStripMenuItem;
        private ToolStripMenuItem ofFToolStripMenuItem;
        private ToolStripMenuItem ViewForward_ToolStripMenuItem;
        public Label lblInfo2;
        private ToolStripMenuItem pointsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private Label lblPtsDisplayed;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem planViewToolStripMenuItem;
        private ToolStripMenuItem lookDownAxisXToolStripMenuItem;
        private ToolStripMenuItem lookDownAxisYToolStripMenuItem;
        private ToolStripMenuItem lookDownAxisZToolStripMenuItem;
        private ToolStripMenuItem flipToolStripMenuItem;
        private ToolStripMenuItem aroundHorizontalToolStripMenuItem;
        private ToolStripMenuItem aroundVerticalToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem originICONToolStripMenuItem;
        private ToolStripMenuItem installHardKeyToolStripMenuItem;
        public ToolStripMenuItem linesToolStripMenuItem;
        public ToolStripMenuItem drawToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem pickedPropertiesToolStripMenuItem;
        private ToolStripMenuItem pickHelpToolStripMenuItem;
        private ToolStripMenuItem sizeToolStripMenuItem;
        private ToolStripMenuItem decimalPlacesToolStripMenuItem;
        private ToolStripMenuItem resetAllToolStripMenuItem;
        private ToolStripMenuItem colorToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem screenDefaultToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem closeToolStripMenuItem;
        private Klik.Windows.Forms.SizeLib.v3.SLResizer slResizer1;
        private Label lblVectorInfo;
        private ToolStripMenuItem generalToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem Hover_toolStripMenuItem;
        private ToolStripMenuItem hoverViewer_ToolStripMenuItem;
        private ToolStripMenuItem hoverControl_ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem pickPointPromptToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem distanceToolStripMenuItem;
        private ToolStripMenuItem setNamedPickedToolStripMenuItem;
        private ToolStripMenuItem pickFromListToolStripMenuItem;
        private ToolStripMenuItem listPointsToolStripMenuItem;
        private ToolStripMenuItem screenDepthToolStripMenuItem;

        /// <summary>
        /// Resets handedness to right-handed and sizes the six per-point arrays shared through
        /// GlobalVars.VarsList. It then fills them with a built-in sample or passes loading to the
        /// File Open handler when a command-line file was given. A failure anywhere inside is
        /// reported in a message box instead of being thrown to Form1_Load.
        /// </summary>
        public void GetData()
        {
            //first time initializations
            LhRhFactor = 1;
            // Handedness is stored before any points are built. The "RH" label shows the factor of
            // 1.
            GlobalVars.VarsList.aLhRhValue = LhRhFactor;
            lblLHRH.Text = "RH";
            try
            {
                // Every per-point array is sized from this one count, so one index names, places
                // and colours one point. The sample below fills indices 0 to 16, each once, so the
                // count and the sample must change together.
                GlobalVars.VarsList.intTotalNoPts = 17;
                GlobalVars.VarsList.vertName = new String[GlobalVars.VarsList.intTotalNoPts];
                GlobalVars.VarsList.vertCoord = new OpenTK.Vector3d[GlobalVars.VarsList.intTotalNoPts];
                GlobalVars.VarsList.vertColor1 = new System.Drawing.Color[GlobalVars.VarsList.intTotalNoPts];
                GlobalVars.VarsList.vertColor = new System.Drawing.Color[GlobalVars.VarsList.intTotalNoPts];
                GlobalVars.VarsList.vertShowPtName = new byte[GlobalVars.VarsList.intTotalNoPts];
                GlobalVars.VarsList.vertNameColor = new System.Drawing.Color[GlobalVars.VarsList.intTotalNoPts];

                // GetFilespecPIC reports a path through its out parameter, and the file at that
                // path is removed on each data load. File.Delete does nothing when the file is
                // absent, but an unusable path throws into the catch below.
                GlobalVars.VarsList.strInComingPointsFile = "";
                string strPicFilespec = "";
                GetFilespecPIC(out strPicFilespec);
                File.Delete(strPicFilespec);
                strPicFilespec = "";

                // An empty or whitespace-only command-line file spec selects the built-in sample.
                // Because of Trim, a spec of "  " counts as empty.
                if (GlobalVars.VarsList.strCommandLineFileSpec.Trim() == "")
                {
                    // Each sample point fills the same index in all six arrays. It gets a name, a
                    // position, a base colour in vertColor1, copies of that colour in vertColor
                    // and vertNameColor, and a show-name flag of 1.
                    GlobalVars.VarsList.vertName[0] = "P0";
                    GlobalVars.VarsList.vertCoord[0] = new OpenTK.Vector3d(0.001f, 0.001f, 0.001f);
                    GlobalVars.VarsList.vertColor1[0] = GlobalVars.VarsList.vertRegularColor;
                    GlobalVars.VarsList.vertColor[0] = GlobalVars.VarsList.vertColor1[0];
                    GlobalVars.VarsList.vertShowPtName[0] = 1;
                    GlobalVars.VarsList.vertNameColor[0] = GlobalVars.VarsList.vertColor[0];

                    // Points 1 to 6 sit 100 units out along each axis in both directions. Each
                    // coordinate carries a small fraction (0.002, 0.003 and so on) that changes
                    // from point to point.
                    GlobalVars.VarsList.vertName[1] = "P+x";
                    GlobalVars.VarsList.vertCoord[1] = new OpenTK.Vector3d(100.002f, 0.002f, 0.002f);
                    GlobalVars.VarsList.vertColor1[1] = GlobalVars.VarsList.vertRegularColor;
                    GlobalVars.VarsList.vertColor[1] = GlobalVars.VarsList.vertColor1[1];
                    GlobalVars.VarsList.vertShowPtName[1] = 1;
                    GlobalVars.VarsList.vertNameColor[1] = GlobalVars.VarsList.vertColor[1];

                    GlobalVars.VarsList.vertName[2] = "P-x";
                    GlobalVars.VarsList.vertCoord[2] = new OpenTK.Vector3d(-100.003f, 0.003f, 0.003f);
                    GlobalVars.VarsList.vertColor1[2] = GlobalVars.VarsList.vertRegularColor;
                    GlobalVars.VarsList.vertColor[2] = GlobalVars.VarsList.vertColor1[2];
                    GlobalVars.VarsList.vertShowPtName[2] = 1;
                    GlobalVars.VarsList.vertNameColor[2] = GlobalVars.VarsList.vertColor[2];

                    GlobalVars.VarsList.vertName[3] = "P+y";
                    GlobalVars.VarsList.vertCoord[3] = new OpenTK.Vector3d(0.004f, 100.004f, 0.004f);
                    GlobalVars.VarsList.vertColor1[3] = GlobalVars.VarsList.vertRegularColor;
                    GlobalVars.VarsList.vertColor[3] = GlobalVars.VarsList.vertColor1[3];
                    GlobalVars.VarsList.vertShowPtName[3] = 1;
                    GlobalVars.VarsList.vertNameColor[3] = GlobalVars.VarsList.vertColor[3];

                    GlobalVars.VarsList.vertName[4] = "P-y";
                    GlobalVars.VarsList.vertCoord[4] = new OpenTK.Vector3d(0.005f, -100.005f, 0.005f);
                    // P-y is one of three sample points coloured Gold instead of vertRegularColor.
                    // The other two are P-x-y-z and C4.
                    GlobalVars.VarsList.vertColor1[4] = System.Drawing.Color.Gold;
                    GlobalVars.VarsList.vertColor[4] = GlobalVars.VarsList.vertColor1[4];
                    GlobalVars.VarsList.vertShowPtName[4] = 1;
                    GlobalVars.VarsList.vertNameColor[4] = GlobalVars.VarsList.vertColor[4];

                    GlobalVars.VarsList.vertName[5] = "P+z";
                    GlobalVars.VarsList.vertCoord[5] = new OpenTK.Vector3d(0.006f, 0.006f, 100.006f);
                    GlobalVars.VarsList.vertColor1[5] = GlobalVars.VarsList.vertRegularColor;
                    GlobalVars.VarsList.vertColor[5] = GlobalVars.VarsList.vertColor1[5];
                    GlobalVars.VarsList.vertShowPtName[5] = 1;
                    GlobalVars.VarsList.vertNameColor[5] = GlobalVars.VarsList.vertColor[5];

                    GlobalVars.VarsList.vertName[6] = "P-z";
                    GlobalVars.VarsList.vertCoord[6] = new OpenTK.Vector3d(0.007f, 0.007f, -100.007f);
                    GlobalVars.VarsList.vertColor1[6] = GlobalVars.VarsList.vertRegularColor;
                    GlobalVars.VarsList.vertColor[6] = GlobalVars.VarsList.vertColor1[6];
                    GlobalVars.VarsList.vertShowPtName[6] = 1;
                    GlobalVars.VarsList.vertNameColor[6] = GlobalVars.VarsList.vertColor[6];

                    // Points 7 to 10 are four of the eight corners of a 200-unit cube centred on
                    // the origin. The other four corners are not in the sample.
                    GlobalVars.VarsList.vertName[7] = "P+x+y+z";
                    GlobalVars.VarsList.vertCoord[7] = new OpenTK.Vector3d(100.008f, 100.008f, 100.008f);
                    GlobalVars.VarsList.vertColor1[7] = GlobalVars.VarsList.vertRegularColor;
                    GlobalVars.VarsList.vertColor[7] = GlobalVars.VarsList.vertColor1[7];
                    GlobalVars.VarsList.vertShowPtName[7] = 1;
                    GlobalVars.VarsList.vertNameColor[7] = GlobalVars.VarsList.vertColor[7];

                    GlobalVars.VarsList.vertName[8] = "P-x+y+z";
                    GlobalVars.VarsList.vertCoord[8] = new OpenTK.Vector3d(-100.009f, 100.009f, 100.009f);
                    GlobalVars.VarsList.vertColor1[8] = GlobalVars.VarsList.vertRegularColor;
                    GlobalVars.VarsList.vertColor[8] = GlobalVars.VarsList.vertColor1[8];
                    GlobalVars.VarsList.vertShowPtName[8] = 1;
                    GlobalVars.VarsList.vertNameColor[8] = GlobalVars.VarsList.vertColor[8];

                    GlobalVars.VarsList.vertName[9] = "P+x-y-z";
                    GlobalVars.VarsList.vertCoord[9] = new OpenTK.Vector3d(100.01f, -100.01f, -100.01f);
                    GlobalVars.VarsList.vertColor1[9] = GlobalVars.VarsList.vertRegularColor;
                    GlobalVars.VarsList.vertColor[9] = GlobalVars.VarsList.vertColor1[9];
                    GlobalVars.VarsList.vertShowPtName[9] = 1;
                    GlobalVars.VarsList.vertNameColor[9] = GlobalVars.VarsList.vertColor[9];

                    GlobalVars.VarsList.vertName[10] = "P-x-y-z";
                    GlobalVars.VarsList.vertCoord[10] = new OpenTK.Vector3d(-100.011f, -100.011f, -100.011f);
                    GlobalVars.VarsList.vertColor1[10] = System.Drawing.Color.Gold;
                    GlobalVars.VarsList.vertColor[10] = GlobalVars.VarsList.vertColor1[10];
                    GlobalVars.VarsList.vertShowPtName[10] = 1;
                    GlobalVars.VarsList.vertNameColor[10] = GlobalVars.VarsList.vertColor[10];


                    // D+x+y+z and D-x-y-z lie halfway out along the main diagonal, at about ±50 on
                    // every axis.
                    GlobalVars.VarsList.vertName[11] = "D+x+y+z";
                    GlobalVars.VarsList.vertCoord[11] = new OpenTK.Vector3d(50.012f, 50.012f, 50.012f);
                    GlobalVars.VarsList.vertColor1[11] = GlobalVars.VarsList.vertRegularColor;
                    GlobalVars.VarsList.vertColor[11] = GlobalVars.VarsList.vertColor1[11];
                    GlobalVars.VarsList.vertShowPtName[11] = 1;
                    GlobalVars.VarsList.vertNameColor[11] = GlobalVars.VarsList.vertColor[11];

                    GlobalVars.VarsList.vertName[12] = "D-x-y-z";
                    GlobalVars.VarsList.vertCoord[12] = new OpenTK.Vector3d(-50.013f, -50.013f, -50.013f);
                    GlobalVars.VarsList.vertColor1[12] = GlobalVars.VarsList.vertRegularColor;
                    GlobalVars.VarsList.vertColor[12] = GlobalVars.VarsList.vertColor1[12];
                    GlobalVars.VarsList.vertShowPtName[12] = 1;
                    GlobalVars.VarsList.vertNameColor[12] = GlobalVars.VarsList.vertColor[12];

                    // C1 to C4 form a tight cluster near (-25, 25, 25). For example, C1 and C4
                    // differ by 1.003 on each axis, which puts them about 1.74 apart.
                    GlobalVars.VarsList.vertName[13] = "C1";
                    GlobalVars.VarsList.vertCoord[13] = new OpenTK.Vector3d(-25.001f, 25.001f, 25.001f);
                    GlobalVars.VarsList.vertColor1[13] = GlobalVars.VarsList.vertRegularColor;
                    GlobalVars.VarsList.vertColor[13] = GlobalVars.VarsList.vertColor1[13];
                    GlobalVars.VarsList.vertShowPtName[13] = 1;
                    GlobalVars.VarsList.vertNameColor[13] = GlobalVars.VarsList.vertColor[13];

                    GlobalVars.VarsList.vertName[14] = "C2";
                    GlobalVars.VarsList.vertCoord[14] = new OpenTK.Vector3d(-25.502f, 25.402f, 25.402f);
                    GlobalVars.VarsList.vertColor1[14] = GlobalVars.VarsList.vertRegularColor;
                    GlobalVars.VarsList.vertColor[14] = GlobalVars.VarsList.vertColor1[14];
                    GlobalVars.VarsList.vertShowPtName[14] = 1;
                    GlobalVars.VarsList.vertNameColor[14] = GlobalVars.VarsList.vertColor[14];

                    GlobalVars.VarsList.vertName[15] = "C3";
                    GlobalVars.VarsList.vertCoord[15] = new OpenTK.Vector3d(-25.503f, 25.603f, 25.603f);
                    GlobalVars.VarsList.vertColor1[15] = GlobalVars.VarsList.vertRegularColor;
                    GlobalVars.VarsList.vertColor[15] = GlobalVars.VarsList.vertColor1[15];
                    GlobalVars.VarsList.vertShowPtName[15] = 1;
                    GlobalVars.VarsList.vertNameColor[15] = GlobalVars.VarsList.vertColor[15];

                    GlobalVars.VarsList.vertName[16] = "C4";
                    GlobalVars.VarsList.vertCoord[16] = new OpenTK.Vector3d(-26.004f, 26.004f, 26.004f);
                    GlobalVars.VarsList.vertColor1[16] = System.Drawing.Color.Gold;
                    GlobalVars.VarsList.vertColor[16] = GlobalVars.VarsList.vertColor1[16];
                    GlobalVars.VarsList.vertShowPtName[16] = 1;
                    GlobalVars.VarsList.vertNameColor[16] = GlobalVars.VarsList.vertColor[16];
                }
                else
                {
                    // With a command-line file, the three look-down captions take the axis names
                    // given on the command line, trimmed and upper-cased. An axis name of " north
                    // " becomes "Look Down axis NORTH".
                    lookDownAxisXToolStripMenuItem.Text = "Look Down axis " + GlobalVars.VarsList.strCommandLineAxis1Name.Trim().ToUpper();
                    lookDownAxisYToolStripMenuItem.Text = "Look Down axis " + GlobalVars.VarsList.strCommandLineAxis2Name.Trim().ToUpper();
                    lookDownAxisZToolStripMenuItem.Text = "Look Down axis " + GlobalVars.VarsList.strCommandLineAxis3Name.Trim().ToUpper();
                    // Open is disabled, and the File Open handler is called directly with an
                    // empty-string sender and EventArgs.Empty. The named file is therefore loaded
                    // by that handler rather than by separate code here.
                    openToolStripMenuItem.Enabled = false;
                    FileOpen_ToolStripMenuItem_Click("", System.EventArgs.Empty);
                }
            }
            catch (Exception eee)
            {
                // Any failure while building the data is caught here so start-up carries on; the
                // user is told of it.
                string strM = eee.Message;
                MessageBox.Show("Problem encountered loading the data;\n" + strM, "Viewer3D Data:");
            }
        }


        /// <summary>
        /// Builds the form and its controls, sets the limits and shared defaults that later code
        /// reads, and wires the viewer window's events. No data is loaded here; that waits for
        /// Form1_Load.
        /// </summary>
        public Form1()
        {
            // Runs first so that the menu items and labels given text below already exist.
            InitializeComponent();

            // Worked numbers: aMaxCoordDist = 67,000,000 × 10^0... = 67 × 10^6 × 4 = 268,000,000.
            // Then (268,000,000 / 4)² / 3 has a square root of 67,000,000 / √3 ≈ 38,682,468.0,
            // which the int cast truncates.
            int c = 4;
            aMaxCoordDist = (float)(67d * Math.Pow(10, 6) * c);
            aMaxAxisValue = (int)Math.Sqrt(Math.Pow(((double)aMaxCoordDist / c), 2) / 3);

            this.Text = "Viewer3D  Control:";

            // Shared defaults read by the viewer window and other handlers through
            // GlobalVars.VarsList.
            GlobalVars.VarsList.ViewerScrnColor = Color.White;
            GlobalVars.VarsList.ConstantRender = 1;
            GlobalVars.VarsList.LastBackPointer = -1; //-1 means the first call to the view_back_tool stip from File Open
            GlobalVars.VarsList.aCursorFileName = "DEFAULT";
            //DEFAULT, HP means use the triangle model, HAND means use the hand model, PICK means use the pick model
            GlobalVars.VarsList.aPressedKey = "";
            GlobalVars.VarsList.intPickingDrawLinePt = 0; //this is a flag to let us know when it is picking for the drawLine tool strip selections, ie specifying the pt
            GlobalVars.VarsList.intPickingDrawPointPt = 0; //this is a flag to let us know when it is picking for the drawpoint tool strip selections, ie specifying the pt
            GlobalVars.VarsList.strDrawUserLines = "OFF";

            // The field's starting value of 1 is published before any data exists.
            GlobalVars.VarsList.aLhRhValue = LhRhFactor;
            GlobalVars.VarsList.intTotalNoUserPts = -1;

            // vertRegularColor must be set here. GetData, run later from Form1_Load, copies it
            // into each sample point that is not Gold.
            GlobalVars.VarsList.vertRegularColor = Color.SlateGray;
            GlobalVars.VarsList.vertPickColor = Color.HotPink;
            GlobalVars.VarsList.UserPointPrefixChar = '⨭';
            GlobalVars.VarsList.CSmultiplier = 1;
            GlobalVars.VarsList.OriginIconSize = 0.3;

            // Hover starts on for the control window, with simulated key "H", and off for the
            // viewer, with an empty key. Each menu caption shows the current state in braces.
            GlobalVars.VarsList.aSimulatedKey2_Control = "H";
            HoverOnOff_Control = "ON";
            hoverControl_ToolStripMenuItem.Text = "hover &Control {ON}";

            GlobalVars.VarsList.aSimulatedKey2_Viewer = "";
            HoverOnOff_Viewer = "OFF";
            hoverViewer_ToolStripMenuItem.Text = "hover &Viewer {OFF}";

            // Routes ten events of glControl0, the control on theFrmScreen, to handlers on this
            // form, so input and drawing there are handled here. theFrmScreen must already exist
            // when the constructor runs, or these lines throw.
            theFrmScreen.glControl0.KeyDown += new System.Windows.Forms.KeyEventHandler(this.glControl0_KeyDown);
            theFrmScreen.glControl0.KeyUp += new System.Windows.Forms.KeyEventHandler(this.glControl0_KeyUp);
            theFrmScreen.glControl0.Resize += new System.EventHandler(this.glControl0_Resize);
            theFrmScreen.glControl0.Paint += new System.Windows.Forms.PaintEventHandler(this.glControl0_Paint);
            theFrmScreen.glControl0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.glControl0_MouseMove);
            theFrmScreen.glControl0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.glControl0_MouseDown);
            theFrmScreen.glControl0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.glControl0_MouseUp);
            theFrmScreen.glControl0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(glControl0_KeyPress);
            theFrmScreen.glControl0.Click += new System.EventHandler(this.glControl0_Click);
            theFrmScreen.glControl0.MouseLeave += new System.EventHandler(glControl0_MouseLeave);
            // Text given to lblInfo2Trans is echoed into lblInfo2 by the handler below.
            lblInfo2Trans.TextChanged += new System.EventHandler(lblInfo2Trans_TextChanged);
        }

        private void lblInfo2Trans_TextChanged(object sender, System.EventArgs e)
        {
            this.lblInfo2.Text = lblInfo2Trans.Text;
        }

        /// <summary>
        /// On the first call, this shows the viewer window, restores or defaults both window
        /// placements, then loads and prepares the point data. The idle handler is attached ahead
        /// of the run-once guard.
        /// </summary>
        public void Form1_Load(object sender, System.EventArgs e)
        {
            Application.Idle += new EventHandler(Application_Idle);
            if (BeenHere3 == 0)
            {

                // theFrmScreen is shown before its saved size and position are applied below.
                theFrmScreen.Show();

                // -1 marks a value as not read. Setting aTempDesktopHeight to -1 later also serves
                // as the signal to fall back to default positions.
                int aTempDesktopHeight = -1;
                int aTempDesktopWidth = -1;
                int aTempTop = -1;
                int aTempLeft = -1;
                int aTempScrnHeight = -1;
                int aTempScrnWidth = -1;

                int aTemp2Top = -1;
                int aTemp2Left = -1;
                int aTemp2Height = -1;
                int aTemp2Width = -1;

                try
                {
                    string strFilespec = "";
                    // The positions file is optional. If it is missing, the -1 signal is set and
                    // defaults are used.
                    GetScreenPositionsFilespec(out strFilespec);
                    if (File.Exists(strFilespec) == true)
                    {
                        StreamReader A2DPMCreader = File.OpenText(strFilespec);
                        try
                        {
                            // Expected layout, one integer per line: desktop height and width;
                            // then theFrmScreen's top, left, height and width; then this form's
                            // top, left, height and width.
                            aTempDesktopHeight = Convert.ToInt32(A2DPMCreader.ReadLine());
                            aTempDesktopWidth = Convert.ToInt32(A2DPMCreader.ReadLine());
                            aTempTop = Convert.ToInt32(A2DPMCreader.ReadLine());
                            aTempLeft = Convert.ToInt32(A2DPMCreader.ReadLine());
                            aTempScrnHeight = Convert.ToInt32(A2DPMCreader.ReadLine());
                            aTempScrnWidth = Convert.ToInt32(A2DPMCreader.ReadLine());

                            aTemp2Top = Convert.ToInt32(A2DPMCreader.ReadLine());
                            aTemp2Left = Convert.ToInt32(A2DPMCreader.ReadLine());
                            aTemp2Height = Convert.ToInt32(A2DPMCreader.ReadLine());
                            aTemp2Width = Convert.ToInt32(A2DPMCreader.ReadLine());


                        }
                        finally
                        {
                            // The finally block closes the reader even when a line fails to
                            // convert. That exception then reaches the outer catch, which sets the
                            // -1 signal.
                            A2DPMCreader.Close();
                        }
                        // The whole saved set is rejected if either window's top or left is below
                        // 5, or within 5 pixels of the primary screen's far edge. For example, on
                        // a 1920×1080 screen a saved top of 1078 exceeds 1075, so defaults are
                        // used.
                        bool badValues = false;
                        if (aTempTop < 5)
                            badValues = true;
                        if (aTempTop > (Screen.PrimaryScreen.Bounds.Height - 5))
                            badValues = true;
                        if (aTempLeft < 5)
                            badValues = true;
                        if (aTempLeft > (Screen.PrimaryScreen.Bounds.Width - 5))
                            badValues = true;


                        if (aTemp2Top < 5)
                            badValues = true;
                        if (aTemp2Top > (Screen.PrimaryScreen.Bounds.Height - 5))
                            badValues = true;
                        if (aTemp2Left < 5)
                            badValues = true;
                        if (aTemp2Left > (Screen.PrimaryScreen.Bounds.Width - 5))
                            badValues = true;

                        if (badValues == true)
                            aTempDesktopHeight = -1;

                    }
                    else
                        aTempDesktopHeight = -1;
                }
                catch
                {
                    // Any failure while reading or parsing, such as a non-numeric line, also
                    // forces default positions.
                    aTempDesktopHeight = -1;
                }

                try
                {
                    bool aReturnFalse = false;
                    // A single-pass block. Each failed check breaks out early with aReturnFalse
                    // set, and the final break ends the block when every check passes.
                    while (1 == 1)
                    {
                        if ((aTempDesktopHeight == -1) || (aTempDesktopWidth == -1))
                        {
                            aReturnFalse = true;
                            break;
                        }
                        // Saved positions are used only on a primary screen of the same size as
                        // when they were saved. For example, values saved at 1080×1920 and read on
                        // a 1440×2560 screen give defaults.
                        if ((Screen.PrimaryScreen.Bounds.Height != aTempDesktopHeight))
                        {
                            aReturnFalse = true;
                            break;
                        }
                        if ((Screen.PrimaryScreen.Bounds.Width != aTempDesktopWidth))
                        {
                            aReturnFalse = true;
                            break;
                        }
                        break;
                    }
                    if ((aReturnFalse == true))
                        SetFormPositionsDefault();
                    else
                    {
                        // Both windows get their saved bounds. Only tops and lefts are
                        // range-checked above; the saved widths and heights are applied as read.
                        theFrmScreen.Width = aTempScrnWidth;
                        theFrmScreen.Left = aTempLeft;
                        theFrmScreen.Top = aTempTop;
                        theFrmScreen.Height = aTempScrnHeight;

                        this.Left = aTemp2Left;
                        this.Top = aTemp2Top;
                        this.Height = aTemp2Height;
                        this.Width = aTemp2Width;
                    }
                }
                catch
                {
                }

                // Lets pending window messages, such as painting for the windows just shown and
                // moved, be processed before the data load starts.
                System.Windows.Forms.Application.DoEvents();
                // Captions show the current values inside braces. The & before a letter makes that
                // letter the item's keyboard mnemonic.
                pointSizeToolStripMenuItem.Text = "Point&Size {" + Convert.ToString(APointSize).Trim() + "}";
                pointsize_incrementToolStripMenuItem.Text = "&Increment {" + Convert.ToString(PointSizeIncrement).Trim() + "}";
                // GetData must come before CalcDataVariables, so that the point arrays and counts
                // in GlobalVars.VarsList are filled when CalcDataVariables runs.
                GetData();

                // Set before CalcDataVariables, so any later call to this method skips the whole
                // first-time block.
                BeenHere3 = 1;
                CalcDataVariables();
            }
        }
        #endregion
    }
}
