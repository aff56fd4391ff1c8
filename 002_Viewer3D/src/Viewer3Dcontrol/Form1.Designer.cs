using System; using System.IO; using System.Text; using System.Collections.Generic; using System.Linq;
using System.Runtime.InteropServices; using System.Diagnostics;
using System.Windows.Forms; using System.Drawing; 
using System.Reflection; using System.Threading; using System.Globalization;
using OpenTK; using OpenTK.Graphics.OpenGL;
namespace Viewer3Dcontrol
{
  public partial class Form1 : System.Windows.Forms.Form
  {
    

//##########################################################################################
#region Initialization
void InitializeComponent()
{
  this.components = new System.ComponentModel.Container();
  System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
  this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
  this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
  this.mnuZoom = new System.Windows.Forms.ToolStripMenuItem();
  this.mnuZoomExtents = new System.Windows.Forms.ToolStripMenuItem();
  this.mnuZoomCustom = new System.Windows.Forms.ToolStripMenuItem();
  this.menuStrip1 = new System.Windows.Forms.MenuStrip();
  this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
  this.listPointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.FileOpen_helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
  this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.ViewBack_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.ViewForward_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
  this.zoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.zoom_resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.zoom_inOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.zoom_customToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.panToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.rotate2DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.clock_plusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.clock_minusToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
  this.rotat2d_help_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.rotate3d_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.automaterotateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.helprotateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.planViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.lookDownAxisXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.lookDownAxisYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.lookDownAxisZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.flipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.aroundHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.aroundVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.view_toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
  this.centerOfRotation_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
  this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
  this.Hover_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.hoverViewer_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.hoverControl_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
  this.pointSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.pointsize_incToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.pointsize_decToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.pointsize_incrementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.ViewFontSize_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
  this.sizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.decimalPlacesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
  this.triadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.TriadOn_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.TriadofF_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.arrowHeadsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.onToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.ofFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.originICONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.screenDepthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.colorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.ViewSaveScreen_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
  this.pointPickPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.singlePointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.multiplePointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
  this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.resetAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.pickFromListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.setNamedPickedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
  this.pickPointPromptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.pickedPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.pickHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
  this.screenDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.drawToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.pointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.linesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.analysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.distanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.generalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.installHardKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
  this.lblLHRH = new System.Windows.Forms.Label();
  this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
  this.lblPtsDisplayed = new System.Windows.Forms.Label();
  this.lblInfo2 = new System.Windows.Forms.Label();
  this.lblVectorInfo = new System.Windows.Forms.Label();
  this.slResizer1 = new Klik.Windows.Forms.SizeLib.v3.SLResizer(this.components);
  this.menuStrip1.SuspendLayout();
  ((System.ComponentModel.ISupportInitialize)this.slResizer1).BeginInit();
  this.SuspendLayout();

  this.mnuFile.Name = "mnuFile";
  this.mnuFile.Size = new System.Drawing.Size(32, 19);
  this.mnuView.Name = "mnuView";
  this.mnuView.Size = new System.Drawing.Size(32, 19);
  this.mnuZoom.Name = "mnuZoom";
  this.mnuZoom.Size = new System.Drawing.Size(32, 19);
  this.mnuZoomExtents.Name = "mnuZoomExtents";
  this.mnuZoomExtents.Size = new System.Drawing.Size(32, 19);
  this.mnuZoomCustom.Name = "mnuZoomCustom";
  this.mnuZoomCustom.Size = new System.Drawing.Size(32, 19);
  // 
  // menuStrip1
  // 
  this.menuStrip1.AllowMerge = false;
  this.menuStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
  this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
  this.menuStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
  this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
  this.menuStrip1.ImeMode = System.Windows.Forms.ImeMode.On;
  this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
  this.fileToolStripMenuItem,
  this.viewToolStripMenuItem,
  this.drawToolStripMenuItem,
  this.analysisToolStripMenuItem,
  this.helpToolStripMenuItem});
  this.menuStrip1.Location = new System.Drawing.Point(0,0);
  this.menuStrip1.Name = "menuStrip1";
  this.menuStrip1.Size = new System.Drawing.Size(314, 28);
  this.menuStrip1.TabIndex = 1;
  this.menuStrip1.Text = "menuStrip1";
  // 
  // fileToolStripMenuItem
  // 
  this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
  this.openToolStripMenuItem,
  this.toolStripSeparator11,
  this.listPointsToolStripMenuItem,
  this.FileOpen_helpToolStripMenuItem,
  this.toolStripSeparator10,
  this.closeToolStripMenuItem});
  this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
  this.fileToolStripMenuItem.Size = new System.Drawing.Size(48, 24);
  this.fileToolStripMenuItem.Text = "&File";
  // 
  // openToolStripMenuItem
  // 
  this.openToolStripMenuItem.Name = "openToolStripMenuItem";
  this.openToolStripMenuItem.Size = new System.Drawing.Size(164, 26);
  this.openToolStripMenuItem.Text = "&Open";
  this.openToolStripMenuItem.ToolTipText = "View data from external file.";
  this.openToolStripMenuItem.Click += new System.EventHandler(this.FileOpen_ToolStripMenuItem_Click);
  // 
  // toolStripSeparator11
  // 
  this.toolStripSeparator11.Name = "toolStripSeparator11";
  this.toolStripSeparator11.Size = new System.Drawing.Size(161, 6);
  // 
  // listPointsToolStripMenuItem
  // 
  this.listPointsToolStripMenuItem.Name = "listPointsToolStripMenuItem";
  this.listPointsToolStripMenuItem.Size = new System.Drawing.Size(164, 26);
  this.listPointsToolStripMenuItem.Text = "&List Points";
  this.listPointsToolStripMenuItem.ToolTipText = "show a listing of all NAMED points in the data set.";
  this.listPointsToolStripMenuItem.Click += new System.EventHandler(this.listPoints_ToolStripMenuItem_Click);
  // 
  // FileOpen_helpToolStripMenuItem
  // 
  this.FileOpen_helpToolStripMenuItem.Name = "FileOpen_helpToolStripMenuItem";
  this.FileOpen_helpToolStripMenuItem.Size = new System.Drawing.Size(164, 26);
  this.FileOpen_helpToolStripMenuItem.Text = "&Help";
  this.FileOpen_helpToolStripMenuItem.ToolTipText = "External File Format requirements.";
  this.FileOpen_helpToolStripMenuItem.Click += new System.EventHandler(this.FileOpen_helpToolStripMenuItem_Click);
  // 
  // toolStripSeparator10
  // 
  this.toolStripSeparator10.Name = "toolStripSeparator10";
  this.toolStripSeparator10.Size = new System.Drawing.Size(161, 6);
  // 
  // closeToolStripMenuItem
  // 
  this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
  this.closeToolStripMenuItem.Size = new System.Drawing.Size(164, 26);
  this.closeToolStripMenuItem.Text = "&Exit";
  this.closeToolStripMenuItem.ToolTipText = "Close Viewer3D.";
  this.closeToolStripMenuItem.Click += new System.EventHandler(this.ExitApp_ToolStripMenuItem_Click);
  // 
  // viewToolStripMenuItem
  // 
  this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
  this.ViewBack_ToolStripMenuItem,
  this.ViewForward_ToolStripMenuItem,
  this.toolStripSeparator3,
  this.zoomToolStripMenuItem,
  this.panToolStripMenuItem,
  this.rotate2DToolStripMenuItem,
  this.rotate3d_ToolStripMenuItem,
  this.planViewToolStripMenuItem,
  this.flipToolStripMenuItem,
  this.view_toolStripSeparator1,
  this.centerOfRotation_ToolStripMenuItem,
  this.toolStripSeparator4,
  this.toolStripMenuItem2,
  this.Hover_toolStripMenuItem,
  this.toolStripSeparator1,
  this.pointSizeToolStripMenuItem,
  this.ViewFontSize_ToolStripMenuItem,
  this.toolStripMenuItem1,
  this.toolStripSeparator5,
  this.triadToolStripMenuItem,
  this.originICONToolStripMenuItem,
  this.screenDepthToolStripMenuItem,
  this.colorToolStripMenuItem,
  this.ViewSaveScreen_ToolStripMenuItem,
  this.toolStripSeparator2,
  this.pointPickPropertiesToolStripMenuItem,
  this.pickedPropertiesToolStripMenuItem,
  this.pickHelpToolStripMenuItem,
  this.toolStripSeparator9,
  this.screenDefaultToolStripMenuItem});
  this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
  this.viewToolStripMenuItem.Size = new System.Drawing.Size(57, 24);
  this.viewToolStripMenuItem.Text = "&View";
  // 
  // ViewBack_ToolStripMenuItem
  // 
  this.ViewBack_ToolStripMenuItem.Enabled = false;
  this.ViewBack_ToolStripMenuItem.Name = "ViewBack_ToolStripMenuItem";
  this.ViewBack_ToolStripMenuItem.Size = new System.Drawing.Size(235, 26);
  this.ViewBack_ToolStripMenuItem.Text = "Back";
  this.ViewBack_ToolStripMenuItem.Click += new System.EventHandler(this.ViewBack_ToolStripMenuItem_Click);
  // 
  // ViewForward_ToolStripMenuItem
  // 
  this.ViewForward_ToolStripMenuItem.Enabled = false;
  this.ViewForward_ToolStripMenuItem.Name = "ViewForward_ToolStripMenuItem";
  this.ViewForward_ToolStripMenuItem.Size = new System.Drawing.Size(235, 26);
  this.ViewForward_ToolStripMenuItem.Text = "Forward";
  this.ViewForward_ToolStripMenuItem.Click += new System.EventHandler(this.ViewForward_ToolStripMenuItem_Click);
  // 
  // toolStripSeparator3
  // 
  this.toolStripSeparator3.Name = "toolStripSeparator3";
  this.toolStripSeparator3.Size = new System.Drawing.Size(232, 6);
  // 
  // zoomToolStripMenuItem
  // 
  this.zoomToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
  this.zoom_resetToolStripMenuItem,
  this.zoom_inOutToolStripMenuItem,
  this.zoom_customToolStripMenuItem});
  this.zoomToolStripMenuItem.Name = "zoomToolStripMenuItem";
  this.zoomToolStripMenuItem.Size = new System.Drawing.Size(235, 26);
  this.zoomToolStripMenuItem.Text = "&Zoom";
  // 
  // zoom_resetToolStripMenuItem
  // 
  this.zoom_resetToolStripMenuItem.Name = "zoom_resetToolStripMenuItem";
  this.zoom_resetToolStripMenuItem.Size = new System.Drawing.Size(142, 26);
  this.zoom_resetToolStripMenuItem.Text = "&Extents";
  this.zoom_resetToolStripMenuItem.ToolTipText = "view All Point DOTs from +Axis3; \r\nNAMEs display settings preserved;\r\nPICKs pre" +
  "served. \r\n";
  this.zoom_resetToolStripMenuItem.Click += new System.EventHandler(this.ZoomReset_ToolStripMenuItem_Click);
  // 
  // zoom_inOutToolStripMenuItem
  // 
  this.zoom_inOutToolStripMenuItem.Name = "zoom_inOutToolStripMenuItem";
  this.zoom_inOutToolStripMenuItem.Size = new System.Drawing.Size(142, 26);
  this.zoom_inOutToolStripMenuItem.Text = "&In/Out";
  this.zoom_inOutToolStripMenuItem.ToolTipText = "Instructions:   Zoom In / Out";
  this.zoom_inOutToolStripMenuItem.Click += new System.EventHandler(this.inOutToolStripMenuItem_Click);
  // 
  // zoom_customToolStripMenuItem
  // 
  this.zoom_customToolStripMenuItem.Name = "zoom_customToolStripMenuItem";
  this.zoom_customToolStripMenuItem.Size = new System.Drawing.Size(142, 26);
  this.zoom_customToolStripMenuItem.Text = "&Custom";
  this.zoom_customToolStripMenuItem.ToolTipText = "Instructions:  custom Zoom box.";
  this.zoom_customToolStripMenuItem.Click += new System.EventHandler(this.ZoomCustom_ToolStripMenuItem_Click);
  // 
  // panToolStripMenuItem
  // 
  this.panToolStripMenuItem.Name = "panToolStripMenuItem";
  this.panToolStripMenuItem.Size = new System.Drawing.Size(235, 26);
  this.panToolStripMenuItem.Text = "&Pan";
  this.panToolStripMenuItem.ToolTipText = "Instructions:  move screen view Up/Dn/Lt/Rt.";
  this.panToolStripMenuItem.Click += new System.EventHandler(this.panToolStripMenuItem_Click);
  // 
  // rotate2DToolStripMenuItem
  // 
  this.rotate2DToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
  this.clock_plusToolStripMenuItem,
  this.clock_minusToolStripMenuItem1,
  this.rotat2d_help_ToolStripMenuItem});
  this.rotate2DToolStripMenuItem.Name = "rotate2DToolStripMenuItem";
  this.rotate2DToolStripMenuItem.Size = new System.Drawing.Size(235, 26);
  this.rotate2DToolStripMenuItem.Text = "Rotate &2D";
  // 
  // clock_plusToolStripMenuItem
  // 
  this.clock_plusToolStripMenuItem.Name = "clock_plusToolStripMenuItem";
  this.clock_plusToolStripMenuItem.Size = new System.Drawing.Size(148, 26);
  this.clock_plusToolStripMenuItem.Text = "Clock  +";
  this.clock_plusToolStripMenuItem.ToolTipText = "Rotate screen view clock+";
  this.clock_plusToolStripMenuItem.Click += new System.EventHandler(this.ClockPlus_ToolStripMenuItem_Click);
  // 
  // clock_minusToolStripMenuItem1
  // 
  this.clock_minusToolStripMenuItem1.Name = "clock_minusToolStripMenuItem1";
  this.clock_minusToolStripMenuItem1.Size = new System.Drawing.Size(148, 26);
  this.clock_minusToolStripMenuItem1.Text = "Clock  --";
  this.clock_minusToolStripMenuItem1.ToolTipText = "Rotate screen view clock--";
  this.clock_minusToolStripMenuItem1.Click += new System.EventHandler(this.ClockMinus_ToolStripMenuItem_Click);
  // 
  // rotat2d_help_ToolStripMenuItem
  // 
  this.rotat2d_help_ToolStripMenuItem.Name = "rotat2d_help_ToolStripMenuItem";
  this.rotat2d_help_ToolStripMenuItem.Size = new System.Drawing.Size(148, 26);
  this.rotat2d_help_ToolStripMenuItem.Text = "&Help";
  this.rotat2d_help_ToolStripMenuItem.ToolTipText = "Information:  Rotate Options.";
  this.rotat2d_help_ToolStripMenuItem.Click += new System.EventHandler(this.rotat2d_help_ToolStripMenuItem_Click);
  // 
  // rotate3d_ToolStripMenuItem
  // 
  this.rotate3d_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
  this.automaterotateToolStripMenuItem,
  this.helprotateToolStripMenuItem});
  this.rotate3d_ToolStripMenuItem.Name = "rotate3d_ToolStripMenuItem";
  this.rotate3d_ToolStripMenuItem.Size = new System.Drawing.Size(235, 26);
  this.rotate3d_ToolStripMenuItem.Text = "Orbit &3D";
  // 
  // automaterotateToolStripMenuItem
  // 
  this.automaterotateToolStripMenuItem.Name = "automaterotateToolStripMenuItem";
  this.automaterotateToolStripMenuItem.Size = new System.Drawing.Size(131, 26);
  this.automaterotateToolStripMenuItem.Text = "Speed";
  this.automaterotateToolStripMenuItem.ToolTipText = "Orbit Speed Toggle.";
  this.automaterotateToolStripMenuItem.Click += new System.EventHandler(this.SpeedRotate_ToolStripMenuItem_Click);
  // 
  // helprotateToolStripMenuItem
  // 
  this.helprotateToolStripMenuItem.Name = "helprotateToolStripMenuItem";
  this.helprotateToolStripMenuItem.Size = new System.Drawing.Size(131, 26);
  this.helprotateToolStripMenuItem.Text = "&Help";
  this.helprotateToolStripMenuItem.ToolTipText = "Instructions:  Orbit 3D.";
  this.helprotateToolStripMenuItem.Click += new System.EventHandler(this.HelpRotate_ToolStripMenuItem_Click);
  // 
  // planViewToolStripMenuItem
  // 
  this.planViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
  this.lookDownAxisXToolStripMenuItem,
  this.lookDownAxisYToolStripMenuItem,
  this.lookDownAxisZToolStripMenuItem});
  this.planViewToolStripMenuItem.Name = "planViewToolStripMenuItem";
  this.planViewToolStripMenuItem.Size = new System.Drawing.Size(235, 26);
  this.planViewToolStripMenuItem.Text = "P&lan View";
  // 
  // lookDownAxisXToolStripMenuItem
  // 
  this.lookDownAxisXToolStripMenuItem.Name = "lookDownAxisXToolStripMenuItem";
  this.lookDownAxisXToolStripMenuItem.Size = new System.Drawing.Size(212, 26);
  this.lookDownAxisXToolStripMenuItem.Text = "Look Down axis1";
  this.lookDownAxisXToolStripMenuItem.ToolTipText = "Look along axis1 in +direction.";
  this.lookDownAxisXToolStripMenuItem.Click += new System.EventHandler(this.lookDownAxisX_ToolStripMenuItem_Click);
  // 
  // lookDownAxisYToolStripMenuItem
  // 
  this.lookDownAxisYToolStripMenuItem.Name = "lookDownAxisYToolStripMenuItem";
  this.lookDownAxisYToolStripMenuItem.Size = new System.Drawing.Size(212, 26);
  this.lookDownAxisYToolStripMenuItem.Text = "Look Down axis2";
  this.lookDownAxisYToolStripMenuItem.ToolTipText = "Look along axis2 in +direction.";
  this.lookDownAxisYToolStripMenuItem.Click += new System.EventHandler(this.lookDownAxisY_ToolStripMenuItem_Click);
  // 
  // lookDownAxisZToolStripMenuItem
  // 
  this.lookDownAxisZToolStripMenuItem.Name = "lookDownAxisZToolStripMenuItem";
  this.lookDownAxisZToolStripMenuItem.Size = new System.Drawing.Size(212, 26);
  this.lookDownAxisZToolStripMenuItem.Text = "Look Down axis3";
  this.lookDownAxisZToolStripMenuItem.ToolTipText = "Look along axis3 in +direction.";
  this.lookDownAxisZToolStripMenuItem.Click += new System.EventHandler(this.lookDownAxisZ_ToolStripMenuItem_Click);
  // 
  // flipToolStripMenuItem
  // 
  this.flipToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
  this.aroundHorizontalToolStripMenuItem,
  this.aroundVerticalToolStripMenuItem});
  this.flipToolStripMenuItem.Name = "flipToolStripMenuItem";
  this.flipToolStripMenuItem.Size = new System.Drawing.Size(235, 26);
  this.flipToolStripMenuItem.Text = "&Flip";
  this.flipToolStripMenuItem.ToolTipText = "View from opposite side.";
  this.flipToolStripMenuItem.Click += new System.EventHandler(this.flip_ToolStripMenuItem_Click);
  // 
  // aroundHorizontalToolStripMenuItem
  // 
  this.aroundHorizontalToolStripMenuItem.Name = "aroundHorizontalToolStripMenuItem";
  this.aroundHorizontalToolStripMenuItem.Size = new System.Drawing.Size(217, 26);
  this.aroundHorizontalToolStripMenuItem.Text = "around &Horizontal";
  this.aroundHorizontalToolStripMenuItem.ToolTipText = "Flip view 180 around Horizontal line @ middle screen.";
  this.aroundHorizontalToolStripMenuItem.Click += new System.EventHandler(this.FliparoundHorizontal_ToolStripMenuItem_Click);
  // 
  // aroundVerticalToolStripMenuItem
  // 
  this.aroundVerticalToolStripMenuItem.Name = "aroundVerticalToolStripMenuItem";
  this.aroundVerticalToolStripMenuItem.Size = new System.Drawing.Size(217, 26);
  this.aroundVerticalToolStripMenuItem.Text = "around &Vertical";
  this.aroundVerticalToolStripMenuItem.ToolTipText = "Flip view 180 around Vertical line @ middle screen.";
  this.aroundVerticalToolStripMenuItem.Click += new System.EventHandler(this.FliparoundVertical_ToolStripMenuItem_Click);
  // 
  // view_toolStripSeparator1
  // 
  this.view_toolStripSeparator1.Name = "view_toolStripSeparator1";
  this.view_toolStripSeparator1.Size = new System.Drawing.Size(232, 6);
  // 
  // centerOfRotation_ToolStripMenuItem
  // 
  this.centerOfRotation_ToolStripMenuItem.Name = "centerOfRotation_ToolStripMenuItem";
  this.centerOfRotation_ToolStripMenuItem.Size = new System.Drawing.Size(235, 26);
  this.centerOfRotation_ToolStripMenuItem.Text = "&Center Of Rotation";
  this.centerOfRotation_ToolStripMenuItem.ToolTipText = "Instructions:  Set Viewer Center of Rotation.";
  this.centerOfRotation_ToolStripMenuItem.Click += new System.EventHandler(this.CenterOfRotation_ToolStripMenuItem_Click);
  // 
  // toolStripSeparator4
  // 
  this.toolStripSeparator4.Name = "toolStripSeparator4";
  this.toolStripSeparator4.Size = new System.Drawing.Size(232, 6);
  // 
  // toolStripMenuItem2
  // 
  this.toolStripMenuItem2.Name = "toolStripMenuItem2";
  this.toolStripMenuItem2.Size = new System.Drawing.Size(235, 26);
  this.toolStripMenuItem2.Text = "Show  names:points";
  this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStrip_ShowHidePts_Click);
  // 
  // Hover_toolStripMenuItem
  // 
  this.Hover_toolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
  this.hoverViewer_ToolStripMenuItem,
  this.hoverControl_ToolStripMenuItem});
  this.Hover_toolStripMenuItem.Name = "Hover_toolStripMenuItem";
  this.Hover_toolStripMenuItem.Size = new System.Drawing.Size(235, 26);
  this.Hover_toolStripMenuItem.Text = "&Hover";
  this.Hover_toolStripMenuItem.ToolTipText = "Display point info relative to cursor proximity.";
  // 
  // hoverViewer_ToolStripMenuItem
  // 
  this.hoverViewer_ToolStripMenuItem.Name = "hoverViewer_ToolStripMenuItem";
  this.hoverViewer_ToolStripMenuItem.Size = new System.Drawing.Size(184, 26);
  this.hoverViewer_ToolStripMenuItem.Text = "hover &Viewer";
  this.hoverViewer_ToolStripMenuItem.ToolTipText = "toggle: show point Name, within proximity, @ Viewer cursor.";
  this.hoverViewer_ToolStripMenuItem.Click += new System.EventHandler(this.HoverViewer_toolStripMenuItem_Click);
  // 
  // hoverControl_ToolStripMenuItem
  // 
  this.hoverControl_ToolStripMenuItem.Name = "hoverControl_ToolStripMenuItem";
  this.hoverControl_ToolStripMenuItem.Size = new System.Drawing.Size(184, 26);
  this.hoverControl_ToolStripMenuItem.Text = "hover &Control";
  this.hoverControl_ToolStripMenuItem.ToolTipText = "toggle: show closest point Name & Coordinate @ Control window.";
  this.hoverControl_ToolStripMenuItem.Click += new System.EventHandler(this.HoverControl_toolStripMenuItem_Click);
  // 
  // toolStripSeparator1
  // 
  this.toolStripSeparator1.Name = "toolStripSeparator1";
  this.toolStripSeparator1.Size = new System.Drawing.Size(232, 6);
  // 
  // pointSizeToolStripMenuItem
  // 
  this.pointSizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
  this.pointsize_incToolStripMenuItem,
  this.pointsize_decToolStripMenuItem,
  this.pointsize_incrementToolStripMenuItem});
  this.pointSizeToolStripMenuItem.Name = "pointSizeToolStripMenuItem";
  this.pointSizeToolStripMenuItem.Size = new System.Drawing.Size(235, 26);
  this.pointSizeToolStripMenuItem.Text = "Po&intSize";
  this.pointSizeToolStripMenuItem.Click += new System.EventHandler(this.pointSizeToolStripMenuItem_Click);
  // 
  // pointsize_incToolStripMenuItem
  // 
  this.pointsize_incToolStripMenuItem.Name = "pointsize_incToolStripMenuItem";
  this.pointsize_incToolStripMenuItem.Size = new System.Drawing.Size(158, 26);
  this.pointsize_incToolStripMenuItem.Text = "&Increase";
  this.pointsize_incToolStripMenuItem.ToolTipText = "Increase pixel count defining Point display.";
  this.pointsize_incToolStripMenuItem.Click += new System.EventHandler(this.pointsize_incToolStripMenuItem_Click);
  // 
  // pointsize_decToolStripMenuItem
  // 
  this.pointsize_decToolStripMenuItem.Name = "pointsize_decToolStripMenuItem";
  this.pointsize_decToolStripMenuItem.Size = new System.Drawing.Size(158, 26);
  this.pointsize_decToolStripMenuItem.Text = "&Decrease";
  this.pointsize_decToolStripMenuItem.ToolTipText = "Decrease pixel count defining Point display.";
  this.pointsize_decToolStripMenuItem.Click += new System.EventHandler(this.pointsize_decToolStripMenuItem_Click);
  // 
  // pointsize_incrementToolStripMenuItem
  // 
  this.pointsize_incrementToolStripMenuItem.Name = "pointsize_incrementToolStripMenuItem";
  this.pointsize_incrementToolStripMenuItem.Size = new System.Drawing.Size(158, 26);
  this.pointsize_incrementToolStripMenuItem.Text = "I&ncrement";
  this.pointsize_incrementToolStripMenuItem.ToolTipText = "Define point size Increase/Decrease step increment.";
  this.pointsize_incrementToolStripMenuItem.Click += new System.EventHandler(this.PointsizeIncrement_ToolStripMenuItem_Click);
  // 
  // ViewFontSize_ToolStripMenuItem
  // 
  this.ViewFontSize_ToolStripMenuItem.Name = "ViewFontSize_ToolStripMenuItem";
  this.ViewFontSize_ToolStripMenuItem.Size = new System.Drawing.Size(235, 26);
  this.ViewFontSize_ToolStripMenuItem.Text = "&FontSize";
  this.ViewFontSize_ToolStripMenuItem.ToolTipText = "Adjust Font Size of Viewer text.";
  this.ViewFontSize_ToolStripMenuItem.Click += new System.EventHandler(this.ViewFontSize_ToolStripMenuItem_Click);
  // 
  // toolStripMenuItem1
  // 
  this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
  this.sizeToolStripMenuItem,
  this.decimalPlacesToolStripMenuItem,
  this.optionsToolStripMenuItem});
  this.toolStripMenuItem1.Name = "toolStripMenuItem1";
  this.toolStripMenuItem1.Size = new System.Drawing.Size(235, 26);
  this.toolStripMenuItem1.Text = "&Vector";
  // 
  // sizeToolStripMenuItem
  // 
  this.sizeToolStripMenuItem.Name = "sizeToolStripMenuItem";
  this.sizeToolStripMenuItem.Size = new System.Drawing.Size(200, 26);
  this.sizeToolStripMenuItem.Text = "&Size";
  this.sizeToolStripMenuItem.ToolTipText = "Scale Vectors displayed lengths.";
  this.sizeToolStripMenuItem.Click += new System.EventHandler(this.VectorSize_ToolStripMenuItem_Click);
  // 
  // decimalPlacesToolStripMenuItem
  // 
  this.decimalPlacesToolStripMenuItem.Name = "decimalPlacesToolStripMenuItem";
  this.decimalPlacesToolStripMenuItem.Size = new System.Drawing.Size(200, 26);
  this.decimalPlacesToolStripMenuItem.Text = "&Decimal places";
  this.decimalPlacesToolStripMenuItem.ToolTipText = "Format Vectors displayed Magnitude# (if present)";
  this.decimalPlacesToolStripMenuItem.Click += new System.EventHandler(this.VectorDecimalPlaces_ToolStripMenuItem_Click);
  // 
  // optionsToolStripMenuItem
  // 
  this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
  this.optionsToolStripMenuItem.Size = new System.Drawing.Size(200, 26);
  this.optionsToolStripMenuItem.Text = "&Options / Stats";
  this.optionsToolStripMenuItem.ToolTipText = "Change which vectors are displayed";
  this.optionsToolStripMenuItem.Click += new System.EventHandler(this.VectorOptions_ToolStripMenuItem_Click);
  // 
  // toolStripSeparator5
  // 
  this.toolStripSeparator5.Name = "toolStripSeparator5";
  this.toolStripSeparator5.Size = new System.Drawing.Size(232, 6);
  // 
  // triadToolStripMenuItem
  // 
  this.triadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
  this.TriadOn_ToolStripMenuItem,
  this.TriadofF_ToolStripMenuItem,
  this.arrowHeadsToolStripMenuItem});
  this.triadToolStripMenuItem.Name = "triadToolStripMenuItem";
  this.triadToolStripMenuItem.Size = new System.Drawing.Size(235, 26);
  this.triadToolStripMenuItem.Text = "&Triad";
  this.triadToolStripMenuItem.ToolTipText = "Control Axis icon @ lower left of Viewer3D Screen.";
  // 
  // TriadOn_ToolStripMenuItem
  // 
  this.TriadOn_ToolStripMenuItem.Name = "TriadOn_ToolStripMenuItem";
  this.TriadOn_ToolStripMenuItem.Size = new System.Drawing.Size(177, 26);
  this.TriadOn_ToolStripMenuItem.Text = "&On";
  this.TriadOn_ToolStripMenuItem.Click += new System.EventHandler(this.TriadOn_ToolStripMenuItem_Click);
  // 
  // TriadofF_ToolStripMenuItem
  // 
  this.TriadofF_ToolStripMenuItem.Name = "TriadofF_ToolStripMenuItem";
  this.TriadofF_ToolStripMenuItem.Size = new System.Drawing.Size(177, 26);
  this.TriadofF_ToolStripMenuItem.Text = "of&F";
  this.TriadofF_ToolStripMenuItem.Click += new System.EventHandler(this.TriadofF_ToolStripMenuItem_Click);
  // 
  // arrowHeadsToolStripMenuItem
  // 
  this.arrowHeadsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
  this.onToolStripMenuItem,
  this.ofFToolStripMenuItem});
  this.arrowHeadsToolStripMenuItem.Name = "arrowHeadsToolStripMenuItem";
  this.arrowHeadsToolStripMenuItem.Size = new System.Drawing.Size(177, 26);
  this.arrowHeadsToolStripMenuItem.Text = "&ArrowHeads";
  // 
  // onToolStripMenuItem
  // 
  this.onToolStripMenuItem.Name = "onToolStripMenuItem";
  this.onToolStripMenuItem.Size = new System.Drawing.Size(108, 26);
  this.onToolStripMenuItem.Text = "&On";
  this.onToolStripMenuItem.Click += new System.EventHandler(this.onToolStripMenuItem_Click);
  // 
  // ofFToolStripMenuItem
  // 
  this.ofFToolStripMenuItem.Name = "ofFToolStripMenuItem";
  this.ofFToolStripMenuItem.Size = new System.Drawing.Size(108, 26);
  this.ofFToolStripMenuItem.Text = "of&F";
  this.ofFToolStripMenuItem.Click += new System.EventHandler(this.ofFToolStripMenuItem_Click);
  // 
  // originICONToolStripMenuItem
  // 
  this.originICONToolStripMenuItem.Name = "originICONToolStripMenuItem";
  this.originICONToolStripMenuItem.Size = new System.Drawing.Size(235, 26);
  this.originICONToolStripMenuItem.Text = "&Origin ICON";
  this.originICONToolStripMenuItem.ToolTipText = "Adjust size of the axes icon @ coord system origin.";
  this.originICONToolStripMenuItem.Click += new System.EventHandler(this.originICONToolStripMenuItem_Click);
  // 
  // screenDepthToolStripMenuItem
  // 
  this.screenDepthToolStripMenuItem.Name = "screenDepthToolStripMenuItem";
  this.screenDepthToolStripMenuItem.Size = new System.Drawing.Size(235, 26);
  this.screenDepthToolStripMenuItem.Text = "Depth View";
  this.screenDepthToolStripMenuItem.ToolTipText = "adjust Viewable items.";
  this.screenDepthToolStripMenuItem.Click += new System.EventHandler(this.screenDepth_ToolStripMenuItem_Click);
  // 
  // colorToolStripMenuItem
  // 
  this.colorToolStripMenuItem.Name = "colorToolStripMenuItem";
  this.colorToolStripMenuItem.Size = new System.Drawing.Size(235, 26);
  this.colorToolStripMenuItem.Text = "Color";
  this.colorToolStripMenuItem.ToolTipText = "set Viewer screen background Color.";
  this.colorToolStripMenuItem.Click += new System.EventHandler(this.Color_ToolStripMenuItem_Click);
  // 
  // ViewSaveScreen_ToolStripMenuItem
  // 
  this.ViewSaveScreen_ToolStripMenuItem.Name = "ViewSaveScreen_ToolStripMenuItem";
  this.ViewSaveScreen_ToolStripMenuItem.Size = new System.Drawing.Size(235, 26);
  this.ViewSaveScreen_ToolStripMenuItem.Text = "&Save";
  this.ViewSaveScreen_ToolStripMenuItem.ToolTipText = "How to:  Save Viewer3D Screen to BMP file.";
  this.ViewSaveScreen_ToolStripMenuItem.Click += new System.EventHandler(this.ViewSaveScreen_ToolStripMenuItem_Click);
  // 
  // toolStripSeparator2
  // 
  this.toolStripSeparator2.Name = "toolStripSeparator2";
  this.toolStripSeparator2.Size = new System.Drawing.Size(232, 6);
  // 
  // pointPickPropertiesToolStripMenuItem
  // 
  this.pointPickPropertiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
  this.singlePointToolStripMenuItem,
  this.multiplePointsToolStripMenuItem,
  this.toolStripSeparator7,
  this.resetToolStripMenuItem,
  this.resetAllToolStripMenuItem,
  this.pickFromListToolStripMenuItem,
  this.setNamedPickedToolStripMenuItem,
  this.toolStripSeparator6,
  this.pickPointPromptToolStripMenuItem});
  this.pointPickPropertiesToolStripMenuItem.Name = "pointPickPropertiesToolStripMenuItem";
  this.pointPickPropertiesToolStripMenuItem.Size = new System.Drawing.Size(235, 26);
  this.pointPickPropertiesToolStripMenuItem.Text = "Pic&k Points";
  // 
  // singlePointToolStripMenuItem
  // 
  this.singlePointToolStripMenuItem.Name = "singlePointToolStripMenuItem";
  this.singlePointToolStripMenuItem.Size = new System.Drawing.Size(222, 26);
  this.singlePointToolStripMenuItem.Text = "&Single Point";
  this.singlePointToolStripMenuItem.ToolTipText = "PICK a Single point";
  this.singlePointToolStripMenuItem.Click += new System.EventHandler(this.singlePointSelect_ToolStripMenuItem_Click);
  // 
  // multiplePointsToolStripMenuItem
  // 
  this.multiplePointsToolStripMenuItem.Name = "multiplePointsToolStripMenuItem";
  this.multiplePointsToolStripMenuItem.Size = new System.Drawing.Size(222, 26);
  this.multiplePointsToolStripMenuItem.Text = "&Multiple Points";
  this.multiplePointsToolStripMenuItem.ToolTipText = "PICK Multiple points";
  this.multiplePointsToolStripMenuItem.Click += new System.EventHandler(this.multiplePointsSelect_ToolStripMenuItem_Click);
  // 
  // toolStripSeparator7
  // 
  this.toolStripSeparator7.Name = "toolStripSeparator7";
  this.toolStripSeparator7.Size = new System.Drawing.Size(219, 6);
  // 
  // resetToolStripMenuItem
  // 
  this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
  this.resetToolStripMenuItem.Size = new System.Drawing.Size(222, 26);
  this.resetToolStripMenuItem.Text = "&Reset InView";
  this.resetToolStripMenuItem.ToolTipText = "Reset all points InView to Not PICKed.";
  this.resetToolStripMenuItem.Click += new System.EventHandler(this.ResetInView_ToolStripMenuItem_Click);
  // 
  // resetAllToolStripMenuItem
  // 
  this.resetAllToolStripMenuItem.Name = "resetAllToolStripMenuItem";
  this.resetAllToolStripMenuItem.Size = new System.Drawing.Size(222, 26);
  this.resetAllToolStripMenuItem.Text = "Reset &All";
  this.resetAllToolStripMenuItem.ToolTipText = "Reset all points to Not PICKed.";
  this.resetAllToolStripMenuItem.Click += new System.EventHandler(this.ResetAll_ToolStripMenuItem_Click);
  // 
  // pickFromListToolStripMenuItem
  // 
  this.pickFromListToolStripMenuItem.Name = "pickFromListToolStripMenuItem";
  this.pickFromListToolStripMenuItem.Size = new System.Drawing.Size(222, 26);
  this.pickFromListToolStripMenuItem.Text = "Pick from &List";
  this.pickFromListToolStripMenuItem.ToolTipText = "Select points as PICKed using a point name listing.";
  this.pickFromListToolStripMenuItem.Click += new System.EventHandler(this.PickFromList_ToolStripMenuItem_Click);
  // 
  // setNamedPickedToolStripMenuItem
  // 
  this.setNamedPickedToolStripMenuItem.Name = "setNamedPickedToolStripMenuItem";
  this.setNamedPickedToolStripMenuItem.Size = new System.Drawing.Size(222, 26);
  this.setNamedPickedToolStripMenuItem.Text = "Set Named Picked";
  this.setNamedPickedToolStripMenuItem.ToolTipText = "set all Visible Names InView to PICKED.";
  this.setNamedPickedToolStripMenuItem.Click += new System.EventHandler(this.SetNamedPicked_ToolStripMenuItem_Click);
  // 
  // toolStripSeparator6
  // 
  this.toolStripSeparator6.Name = "toolStripSeparator6";
  this.toolStripSeparator6.Size = new System.Drawing.Size(219, 6);
  // 
  // pickPointPromptToolStripMenuItem
  // 
  this.pickPointPromptToolStripMenuItem.Name = "pickPointPromptToolStripMenuItem";
  this.pickPointPromptToolStripMenuItem.Size = new System.Drawing.Size(222, 26);
  this.pickPointPromptToolStripMenuItem.Text = "Pick Point Prompt";
  this.pickPointPromptToolStripMenuItem.ToolTipText = "Toggle On/Off confirmation prompt @ SINGLE Point Picks;\r\nWhen shown, {---} indica" +
  "tes present state; Default is ON. ";
  this.pickPointPromptToolStripMenuItem.Click += new System.EventHandler(this.pickPointPromptToggle_ToolStripMenuItem_Click);
  // 
  // pickedPropertiesToolStripMenuItem
  // 
  this.pickedPropertiesToolStripMenuItem.Name = "pickedPropertiesToolStripMenuItem";
  this.pickedPropertiesToolStripMenuItem.Size = new System.Drawing.Size(235, 26);
  this.pickedPropertiesToolStripMenuItem.Text = "Picked P&roperties";
  this.pickedPropertiesToolStripMenuItem.ToolTipText = "List PICKED Points (in order).";
  this.pickedPropertiesToolStripMenuItem.Click += new System.EventHandler(this.pickedPropertiesToolStripMenuItem_Click);
  // 
  // pickHelpToolStripMenuItem
  // 
  this.pickHelpToolStripMenuItem.Name = "pickHelpToolStripMenuItem";
  this.pickHelpToolStripMenuItem.Size = new System.Drawing.Size(235, 26);
  this.pickHelpToolStripMenuItem.Text = "Pick &Help";
  this.pickHelpToolStripMenuItem.ToolTipText = "\"PICK\" explained";
  this.pickHelpToolStripMenuItem.Click += new System.EventHandler(this.pickHelpToolStripMenuItem_Click);
  // 
  // toolStripSeparator9
  // 
  this.toolStripSeparator9.Name = "toolStripSeparator9";
  this.toolStripSeparator9.Size = new System.Drawing.Size(232, 6);
  // 
  // screenDefaultToolStripMenuItem
  // 
  this.screenDefaultToolStripMenuItem.Name = "screenDefaultToolStripMenuItem";
  this.screenDefaultToolStripMenuItem.Size = new System.Drawing.Size(235, 26);
  this.screenDefaultToolStripMenuItem.Text = "Screen Default";
  this.screenDefaultToolStripMenuItem.ToolTipText = "Viewer3D Screen+Control reset to default Position {~Centered}";
  this.screenDefaultToolStripMenuItem.Click += new System.EventHandler(this.screenDefault_ToolStripMenuItem_Click);
  // 
  // drawToolStripMenuItem
  // 
  this.drawToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
  this.pointsToolStripMenuItem,
  this.linesToolStripMenuItem});
  this.drawToolStripMenuItem.Name = "drawToolStripMenuItem";
  this.drawToolStripMenuItem.Size = new System.Drawing.Size(61, 24);
  this.drawToolStripMenuItem.Text = "&Draw";
  this.drawToolStripMenuItem.Click += new System.EventHandler(this.drawToolStripMenuItem_Click);
  // 
  // pointsToolStripMenuItem
  // 
  this.pointsToolStripMenuItem.Name = "pointsToolStripMenuItem";
  this.pointsToolStripMenuItem.Size = new System.Drawing.Size(131, 26);
  this.pointsToolStripMenuItem.Text = "&Points";
  this.pointsToolStripMenuItem.ToolTipText = "Create a user manufactured POINT and display.";
  this.pointsToolStripMenuItem.Click += new System.EventHandler(this.DrawPoints_ToolStripMenuItem_Click);
  // 
  // linesToolStripMenuItem
  // 
  this.linesToolStripMenuItem.Name = "linesToolStripMenuItem";
  this.linesToolStripMenuItem.Size = new System.Drawing.Size(131, 26);
  this.linesToolStripMenuItem.Text = "&Lines";
  this.linesToolStripMenuItem.ToolTipText = "Pick displayed Points & connect with LINES.";
  this.linesToolStripMenuItem.Click += new System.EventHandler(this.linesToolStripMenuItem_Click);
  // 
  // analysisToolStripMenuItem
  // 
  this.analysisToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
  this.distanceToolStripMenuItem});
  this.analysisToolStripMenuItem.Name = "analysisToolStripMenuItem";
  this.analysisToolStripMenuItem.Size = new System.Drawing.Size(84, 24);
  this.analysisToolStripMenuItem.Text = "&Analysis";
  // 
  // distanceToolStripMenuItem
  // 
  this.distanceToolStripMenuItem.Name = "distanceToolStripMenuItem";
  this.distanceToolStripMenuItem.Size = new System.Drawing.Size(151, 26);
  this.distanceToolStripMenuItem.Text = "&Distance";
  this.distanceToolStripMenuItem.ToolTipText = "Calculate/Display distance between 1st Picked Point & all other Picks.";
  this.distanceToolStripMenuItem.Click += new System.EventHandler(this.Distance_AnalysisToolStripMenuItem_Click);
  // 
  // helpToolStripMenuItem
  // 
  this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
  this.aboutToolStripMenuItem,
  this.generalToolStripMenuItem,
  this.installHardKeyToolStripMenuItem});
  this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
  this.helpToolStripMenuItem.Size = new System.Drawing.Size(56, 24);
  this.helpToolStripMenuItem.Text = "&Help";
  this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
  // 
  // aboutToolStripMenuItem
  // 
  this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
  this.aboutToolStripMenuItem.Size = new System.Drawing.Size(198, 26);
  this.aboutToolStripMenuItem.Text = "&About";
  this.aboutToolStripMenuItem.Click += new System.EventHandler(this.HelpAbout_ToolStripMenuItem_Click);
  // 
  // generalToolStripMenuItem
  // 
  this.generalToolStripMenuItem.Name = "generalToolStripMenuItem";
  this.generalToolStripMenuItem.Size = new System.Drawing.Size(198, 26);
  this.generalToolStripMenuItem.Text = "General";
  this.generalToolStripMenuItem.Click += new System.EventHandler(this.generalToolStripMenuItem_Click);
  // 
  // installHardKeyToolStripMenuItem
  // 
  this.installHardKeyToolStripMenuItem.Name = "installHardKeyToolStripMenuItem";
  this.installHardKeyToolStripMenuItem.Size = new System.Drawing.Size(198, 26);
  this.installHardKeyToolStripMenuItem.Text = "Install HardKey";
  this.installHardKeyToolStripMenuItem.Click += new System.EventHandler(this.InstallHardKey_ToolStripMenuItem_Click);
  // 
  // openFileDialog1
  // 
  this.openFileDialog1.FileName = "openFileDialog1";
  this.openFileDialog1.HelpRequest += new System.EventHandler(this.openFileDialog1_HelpRequest);
  // 
  // lblLHRH
  // 
  this.lblLHRH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
  this.lblLHRH.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
  this.lblLHRH.Location = new System.Drawing.Point(256, 184);
  this.lblLHRH.Name = "lblLHRH";
  this.lblLHRH.Size = new System.Drawing.Size(49, 30);
  this.lblLHRH.TabIndex = 2;
  this.lblLHRH.Text = "RH";
  this.lblLHRH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
  this.toolTip1.SetToolTip(this.lblLHRH,"Coord Sys Hand");
  // 
  // lblPtsDisplayed
  // 
  this.lblPtsDisplayed.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
  this.lblPtsDisplayed.Location = new System.Drawing.Point(16, 441);
  this.lblPtsDisplayed.Name = "lblPtsDisplayed";
  this.lblPtsDisplayed.Size = new System.Drawing.Size(289, 18);
  this.lblPtsDisplayed.TabIndex = 4;
  this.lblPtsDisplayed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
  this.toolTip1.SetToolTip(this.lblPtsDisplayed,"#Points available of Extents total  |  Triad Axis ~Length @ PlanView.");
  // 
  // lblInfo2
  // 
  this.lblInfo2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
  this.lblInfo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
  this.lblInfo2.Location = new System.Drawing.Point(12, 39);
  this.lblInfo2.Name = "lblInfo2";
  this.lblInfo2.Size = new System.Drawing.Size(293, 145);
  this.lblInfo2.TabIndex = 3;
  this.toolTip1.SetToolTip(this.lblInfo2,"Left DblClick to Copy for ClipBoard.");
  this.lblInfo2.Click += new System.EventHandler(this.lblInfo2_Click);
  // 
  // lblVectorInfo
  // 
  this.lblVectorInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
  this.lblVectorInfo.Location = new System.Drawing.Point(16, 411);
  this.lblVectorInfo.Name = "lblVectorInfo";
  this.lblVectorInfo.Size = new System.Drawing.Size(289, 18);
  this.lblVectorInfo.TabIndex = 5;
  this.lblVectorInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
  this.toolTip1.SetToolTip(this.lblVectorInfo,"Max Vector Magnitude within Extents total.");
  // 
  // slResizer1
  // 
  this.slResizer1.MainContainer = this;
  this.slResizer1.MainContainerStartSize = new System.Drawing.Size(317, 465);
  // 
  // Form1
  // 
  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
  this.ClientSize = new System.Drawing.Size(317, 465);
  this.Controls.Add(this.lblVectorInfo);
  this.Controls.Add(this.lblPtsDisplayed);
  this.Controls.Add(this.lblInfo2);
  this.Controls.Add(this.menuStrip1);
  this.Controls.Add(this.lblLHRH);
  this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
  this.MainMenuStrip = this.menuStrip1;
  this.MaximizeBox = false;
  this.Name = "Form1";
  this.Text = "Viewer3D  Control:";
  this.Activated += new System.EventHandler(this.Form1_Activated);
  this.Deactivate += new System.EventHandler(this.Form1_Deactivate);
  this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
  this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
  this.Load += new System.EventHandler(this.Form1_Load);
  this.Shown += new System.EventHandler(this.Form1_Shown);
  this.LocationChanged += new System.EventHandler(this.Form1_LocationChanged);
  this.Click += new System.EventHandler(this.Form1_Click);
  this.Enter += new System.EventHandler(this.Form1_Enter);
  this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
  this.Resize += new System.EventHandler(this.Form1_Resize);
  this.menuStrip1.ResumeLayout(false);
  this.menuStrip1.PerformLayout();
  ((System.ComponentModel.ISupportInitialize)this.slResizer1).EndInit();
  this.ResumeLayout(false);
  this.PerformLayout();

  }
#endregion
  }
//##########################################################################################  
}    //namespace end
