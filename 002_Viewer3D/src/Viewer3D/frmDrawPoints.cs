/*
 * Adds and erases user points by editing the shared arrays in GlobalVars.VarsList. Each new point
 * goes both into the user point arrays and into the per-point arrays the viewer draws from, and
 * erasing drops it from both. Every change builds new arrays and assigns them back, the six
 * per-point ones together through SetVertArrays. After each change, point colours are restored
 * from vertColor1 and the screen control is nudged by BumpViewerScreen. The Pick button and
 * closing the form switch the shared pick flags on and off.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OpenTK;
namespace Viewer3D
{
	/// <summary>
	/// Draw > Points: enters user points (NAME, X, Y, Z) into the viewer's point arrays and erases
	/// picked ones. User point names carry GlobalVars.VarsList.UserPointPrefixChar.
	/// </summary>
	public class frmDrawPoints : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpbxActions;
		public System.Windows.Forms.CheckedListBox clbPickedErasePts;
		private System.Windows.Forms.Button btnAddPoint;
		private System.Windows.Forms.Button btnErase;
		private System.Windows.Forms.GroupBox grpbxPickPoints;
		private System.Windows.Forms.Button btnClearPicks;
		private System.Windows.Forms.Button btnPick;
		/// <summary>
		/// Scales this form's controls in proportion to the 343 by 479 start size set in
		/// InitializeComponent.
		/// </summary>
		private Klik.Windows.Forms.SizeLib.v3.SLResizer slResizer1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button btnEraseAll;
		public frmDrawPoints()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Owner must be set, as Show(owner) does; otherwise the first line throws. Erase ALL
		/// starts enabled only when at least one user point exists.
		/// </summary>
		public void frmDrawPoints_Load(object sender, System.EventArgs e)
		{
			// position within Parent :
			this.Top = Owner.Top;
			this.Left = Owner.Left;
			GlobalVars.VarsList.intPickingDrawPointPt = 0;
			btnPick.ForeColor = Color.Black;
			btnEraseAll.Enabled = GlobalVars.VarsList.UserPointsVertName.Length > 0;
		}
		/// <summary>
		/// Undoes every pick-mode setting, re-enables the owner and restores point colours, so the
		/// viewer is left as it was before picking began.
		/// </summary>
		public void frmDrawPoints_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			RestoreVertColors();
			// Parent back live
			Owner.Enabled = true;
			this.Cursor = Cursors.Default;
			Owner.Cursor = Cursors.Default;
			GlobalVars.VarsList.aCursorFileName = "DEFAULT";
			GlobalVars.VarsList.intPickingDrawPointPt = 0; //pick-mode OFF
			GlobalVars.VarsList.aPressedKey = "";
			GlobalVars.VarsList.aLastDrawPointPtName = "";
			// The nudge comes last so the screen's resize handling runs after the arrays and
			// colours are final.
			BumpViewerScreen();
		}
		private void btnPick_Click(object sender, System.EventArgs e)
		{
			//--------------------turns on pick-point mode; picked user points are listed for Erase
			GlobalVars.VarsList.intPickingDrawPointPt = 1;
			// The "P" key and the hand cursor go with the pick flag. FormClosing clears all three,
			// and Load clears the flag.
			GlobalVars.VarsList.aPressedKey = "P";
			GlobalVars.VarsList.aLastDrawPointPtName = "";
			this.Cursor = Cursors.Hand;
			GlobalVars.VarsList.aCursorFileName = "HAND";
			// Purple marks pick mode as on, and Load sets the button back to black.
			btnPick.ForeColor = Color.Purple;
		}
		private void btnClearPicks_Click(object sender, System.EventArgs e)
		{
			// Clears only the list and the pick colouring. The user points themselves stay.
			clbPickedErasePts.Items.Clear();
			GlobalVars.VarsList.aLastDrawPointPtName = "";
			RestoreVertColors();
			BumpViewerScreen();
		}
		/// <summary>
		/// Asks NAME, X, Y, Z and appends the point to the user point arrays and to every
		/// per-point array, so it is drawn, named and can be picked.
		/// </summary>
		public void btnAddPoint_Click(object sender, System.EventArgs e)
		{
			// If the dialog is cancelled, UserInput stays "", so cancelling and a blank answer
			// both end here.
			string UserInput = "";
			InputBox.frmInputBox instInputBox = new InputBox.frmInputBox();
			instInputBox.lblInputBox.Text = "Enter User Point, Comma delimited:\nNAME, X, Y, Z";
			if (instInputBox.ShowDialog(this) == DialogResult.OK)
				UserInput = instInputBox.txtInputBox.Text;
			instInputBox.Dispose();
			if (UserInput.Trim() == "")
				return;
			// Example: "a, 1, 2, 3" splits into "a", " 1", " 2", " 3". Fields after the fourth are
			// ignored.
			string[] aParts = UserInput.Split(',');
			// "a" becomes the prefix character followed by "A".
			string aName = GlobalVars.VarsList.UserPointPrefixChar + aParts[0].Trim().ToUpper();
			Vector3d aCoord;
			try
			{
				// Parsing follows the current culture's number format. Fewer than four fields
				// throws an index error, which lands in the same catch as text that is not a
				// number.
				aCoord = new Vector3d(Convert.ToDouble(aParts[1]), Convert.ToDouble(aParts[2]),
					Convert.ToDouble(aParts[3]) * GlobalVars.VarsList.aLhRhValue);
			}
			catch
			{
				MessageBox.Show("User Point entry not understood; expecting NAME, X, Y, Z;\n" +
					"Procedure Terminated.", "Draw Points:");
				return;
			}
			string[] aNames = GlobalVars.VarsList.UserPointsVertName;
			Vector3d[] aCoords = GlobalVars.VarsList.UserPointsVertCoord;
			Array.Resize(ref aNames, aNames.Length + 1);
			Array.Resize(ref aCoords, aCoords.Length + 1);
			aNames[aNames.Length - 1] = aName;
			aCoords[aCoords.Length - 1] = aCoord;
			GlobalVars.VarsList.UserPointsVertName = aNames;
			GlobalVars.VarsList.UserPointsVertCoord = aCoords;
			// Stores the last index, so the first user point gives 0.
			GlobalVars.VarsList.intTotalNoUserPts = aNames.Length - 1;

			// New per-point length: one more than the current count, with the new point at index n
			// - 1.
			int n = GlobalVars.VarsList.vertName.Length + 1;
			string[] vName = GlobalVars.VarsList.vertName;
			Vector3d[] vCoord = GlobalVars.VarsList.vertCoord;
			Color[] vColor = GlobalVars.VarsList.vertColor;
			Color[] vColor1 = GlobalVars.VarsList.vertColor1;
			Color[] vNameColor = GlobalVars.VarsList.vertNameColor;
			byte[] vShow = GlobalVars.VarsList.vertShowPtName;
			Array.Resize(ref vName, n);
			Array.Resize(ref vCoord, n);
			Array.Resize(ref vColor, n);
			Array.Resize(ref vColor1, n);
			Array.Resize(ref vNameColor, n);
			Array.Resize(ref vShow, n);
			vName[n - 1] = aName;
			vCoord[n - 1] = aCoord;
			// The new point is drawn, and its name shown, in the regular colour, in both the
			// current and the restore colour arrays.
			vColor[n - 1] = GlobalVars.VarsList.vertRegularColor;
			vColor1[n - 1] = GlobalVars.VarsList.vertRegularColor;
			vNameColor[n - 1] = GlobalVars.VarsList.vertRegularColor;
			vShow[n - 1] = 1;
			SetVertArrays(vName, vCoord, vColor, vColor1, vNameColor, vShow);
			// At least one user point now exists, so Erase ALL becomes available.
			btnEraseAll.Enabled = true;
			BumpViewerScreen();
		}
		/// <summary>
		/// Removes the user points checked in clbPickedErasePts ("NAME, x, y, z").
		/// </summary>
		public void btnErase_Click(object sender, System.EventArgs e)
		{
			// Nothing is removed when no item is checked.
			if (clbPickedErasePts.CheckedItems.Count < 1)
			{
				MessageBox.Show("No picked User Point checked;\nErase procedure terminated.", "Draw Points:");
				return;
			}
			for (int j = 0; j <= clbPickedErasePts.CheckedItems.Count - 1; j++)
			{
				// Takes the text before the first comma, trimmed and upper-cased. For example
				// "XP1, 1, 2, 3" gives "XP1".
				string aName = Convert.ToString(clbPickedErasePts.CheckedItems[j]).Split(',')[0].Trim().ToUpper();
				// Each call rebuilds all the arrays, so erasing k points costs k full passes.
				RemoveUserPoints(aName);
			}
			clbPickedErasePts.Items.Clear();
			GlobalVars.VarsList.aLastDrawPointPtName = "";
			// Erase ALL stays enabled only while user points remain.
			btnEraseAll.Enabled = GlobalVars.VarsList.UserPointsVertName.Length > 0;
			RestoreVertColors();
			BumpViewerScreen();
		}
		private void btnEraseAll_Click(object sender, System.EventArgs e)
		{
			// Anything but OK leaves every user point in place.
			if (MessageBox.Show("You have elected to DELETE all of your User Points\n" +
				"# of points scheduled for Deletion= " + Convert.ToString(GlobalVars.VarsList.UserPointsVertName.Length) + "\n" +
				"\n" + "Proceed with Deletion ?", "Draw Points:", MessageBoxButtons.OKCancel) != DialogResult.OK)
				return;
			// An empty name means every user point goes, as RemoveUserPoints reads it.
			RemoveUserPoints("");
			clbPickedErasePts.Items.Clear();
			GlobalVars.VarsList.aLastDrawPointPtName = "";
			btnEraseAll.Enabled = false;
			RestoreVertColors();
			BumpViewerScreen();
		}
		/// <summary>
		/// Drops the user point named aName, or every user point when aName is "", from the user
		/// point arrays and from the per-point arrays.
		/// </summary>
		private void RemoveUserPoints(string aName)
		{
			string[] aNames = GlobalVars.VarsList.UserPointsVertName;
			Vector3d[] aCoords = GlobalVars.VarsList.UserPointsVertCoord;
			string[] keepNames = new string[0];
			Vector3d[] keepCoords = new Vector3d[0];
			for (int i = 0; i <= aNames.GetUpperBound(0); i++)
			{
				// With aName "" this test is false for every entry, so keepNames stays empty. With
				// a name, every entry carrying that name is dropped, duplicates included.
				if (aName != "" && aNames[i] != aName)
				{
					Array.Resize(ref keepNames, keepNames.Length + 1);
					Array.Resize(ref keepCoords, keepCoords.Length + 1);
					keepNames[keepNames.Length - 1] = aNames[i];
					keepCoords[keepCoords.Length - 1] = aCoords[i];
				}
			}
			GlobalVars.VarsList.UserPointsVertName = keepNames;
			GlobalVars.VarsList.UserPointsVertCoord = keepCoords;
			// When no user points are kept this is -1.
			GlobalVars.VarsList.intTotalNoUserPts = keepNames.Length - 1;

			int n = 0;
			string[] vName = new string[GlobalVars.VarsList.vertName.Length];
			Vector3d[] vCoord = new Vector3d[vName.Length];
			Color[] vColor = new Color[vName.Length];
			Color[] vColor1 = new Color[vName.Length];
			Color[] vNameColor = new Color[vName.Length];
			byte[] vShow = new byte[vName.Length];
			for (int i = 0; i <= vName.GetUpperBound(0); i++)
			{
				string v = GlobalVars.VarsList.vertName[i];
				// A per-point entry is dropped when its name was a user point before and is not
				// kept, matching by name only. Example: names [A, XB, C] with XB removed give [A,
				// C] and n = 2. Null names are always kept.
				if (v != null && Array.IndexOf(aNames, v) >= 0 && Array.IndexOf(keepNames, v) < 0)
					continue;
				vName[n] = v;
				vCoord[n] = GlobalVars.VarsList.vertCoord[i];
				vColor[n] = GlobalVars.VarsList.vertColor[i];
				vColor1[n] = GlobalVars.VarsList.vertColor1[i];
				vNameColor[n] = GlobalVars.VarsList.vertNameColor[i];
				vShow[n] = GlobalVars.VarsList.vertShowPtName[i];
				n++;
			}
			Array.Resize(ref vName, n);
			Array.Resize(ref vCoord, n);
			Array.Resize(ref vColor, n);
			Array.Resize(ref vColor1, n);
			Array.Resize(ref vNameColor, n);
			Array.Resize(ref vShow, n);
			SetVertArrays(vName, vCoord, vColor, vColor1, vNameColor, vShow);
		}
		/// <summary>
		/// The six arrays are assigned one after another. Callers pass arrays of one length, so
		/// every index lines up once all six are set.
		/// </summary>
		private static void SetVertArrays(string[] vName, Vector3d[] vCoord, Color[] vColor, Color[] vColor1, Color[] vNameColor, byte[] vShow)
		{
			GlobalVars.VarsList.vertName = vName;
			GlobalVars.VarsList.vertCoord = vCoord;
			GlobalVars.VarsList.vertColor = vColor;
			GlobalVars.VarsList.vertColor1 = vColor1;
			GlobalVars.VarsList.vertNameColor = vNameColor;
			GlobalVars.VarsList.vertShowPtName = vShow;
		}
		/// <summary>
		/// The loop runs to the end of vertColor1, so vertColor must be at least as long. Entries
		/// holding vertClearColor keep that colour.
		/// </summary>
		private static void RestoreVertColors()
		{
			for (long i = 0; i <= GlobalVars.VarsList.vertColor1.GetUpperBound(0); i++) {
				if (GlobalVars.VarsList.vertColor[i] != GlobalVars.VarsList.vertClearColor) {
					GlobalVars.VarsList.vertColor[i] = GlobalVars.VarsList.vertColor1[i];
				}
			}
			// Runs only after the colours are reset.
			GlobalMethods.PreservePandG_Picks();
		}
		/// <summary>
		/// Shrinks the screen control by 5 pixels and widens it back, so its resize handling runs
		/// twice while its final size is unchanged. Widths of 10 or less are left alone. This needs
		/// Control0Handle to belong to a live control.
		/// </summary>
		private void BumpViewerScreen()
		{
			Control Control0 = Control.FromHandle(GlobalVars.VarsList.Control0Handle);
			if (Control0.Width > 10) {
				Control0.Width = Control0.Width - 5;
				Control0.Width = Control0.Width + 5;
			}
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// The resizer's start size equals ClientSize, so scaling begins at 1. Erase ALL starts
		/// disabled until Load checks for user points.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDrawPoints));
			this.grpbxPickPoints = new System.Windows.Forms.GroupBox();
			this.btnClearPicks = new System.Windows.Forms.Button();
			this.clbPickedErasePts = new System.Windows.Forms.CheckedListBox();
			this.btnPick = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnAddPoint = new System.Windows.Forms.Button();
			this.btnErase = new System.Windows.Forms.Button();
			this.btnEraseAll = new System.Windows.Forms.Button();
			this.grpbxActions = new System.Windows.Forms.GroupBox();
			this.slResizer1 = new Klik.Windows.Forms.SizeLib.v3.SLResizer(this.components);
			this.grpbxPickPoints.SuspendLayout();
			this.grpbxActions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.slResizer1)).BeginInit();
			this.SuspendLayout();
			this.grpbxPickPoints.BackColor = System.Drawing.Color.Silver;
			this.grpbxPickPoints.Controls.Add(this.btnClearPicks);
			this.grpbxPickPoints.Controls.Add(this.clbPickedErasePts);
			this.grpbxPickPoints.Controls.Add(this.btnPick);
			this.grpbxPickPoints.ForeColor = System.Drawing.Color.Blue;
			this.grpbxPickPoints.Location = new System.Drawing.Point(15, 13);
			this.grpbxPickPoints.Name = "grpbxPickPoints";
			this.grpbxPickPoints.Size = new System.Drawing.Size(313, 334);
			this.grpbxPickPoints.Text = "Pick User Points to Erase:";
			this.btnClearPicks.ForeColor = System.Drawing.Color.Black;
			this.btnClearPicks.Location = new System.Drawing.Point(215, 290);
			this.btnClearPicks.Name = "btnClearPicks";
			this.btnClearPicks.Size = new System.Drawing.Size(76, 29);
			this.btnClearPicks.Text = "&Clear";
			this.toolTip1.SetToolTip(this.btnClearPicks, "Clear ALL items from pick list.");
			this.btnClearPicks.Click += new System.EventHandler(this.btnClearPicks_Click);
			this.clbPickedErasePts.Location = new System.Drawing.Point(19, 93);
			this.clbPickedErasePts.Name = "clbPickedErasePts";
			this.clbPickedErasePts.ScrollAlwaysVisible = true;
			this.clbPickedErasePts.Size = new System.Drawing.Size(272, 191);
			this.toolTip1.SetToolTip(this.clbPickedErasePts, "User Points CHECKED will be Erased.");
			this.btnPick.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPick.ForeColor = System.Drawing.Color.Black;
			this.btnPick.Location = new System.Drawing.Point(20, 21);
			this.btnPick.Name = "btnPick";
			this.btnPick.Size = new System.Drawing.Size(271, 66);
			this.btnPick.Text = "&Pick";
			this.toolTip1.SetToolTip(this.btnPick, "Pick User Points;  Select  [Pick], then use [L.Mouse] on graphic point.  ");
			this.btnPick.Click += new System.EventHandler(this.btnPick_Click);
			this.btnAddPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAddPoint.ForeColor = System.Drawing.Color.Black;
			this.btnAddPoint.Location = new System.Drawing.Point(20, 21);
			this.btnAddPoint.Name = "btnAddPoint";
			this.btnAddPoint.Size = new System.Drawing.Size(111, 81);
			this.btnAddPoint.Text = "&Add Point";
			this.toolTip1.SetToolTip(this.btnAddPoint, "Enter a User Point: NAME, X, Y, Z.");
			this.btnAddPoint.Click += new System.EventHandler(this.btnAddPoint_Click);
			this.btnErase.ForeColor = System.Drawing.Color.Black;
			this.btnErase.Location = new System.Drawing.Point(171, 21);
			this.btnErase.Name = "btnErase";
			this.btnErase.Size = new System.Drawing.Size(120, 37);
			this.btnErase.Text = "&Erase Picked";
			this.toolTip1.SetToolTip(this.btnErase, "Delete the Checked Picked User Points.");
			this.btnErase.Click += new System.EventHandler(this.btnErase_Click);
			this.btnEraseAll.Enabled = false;
			this.btnEraseAll.ForeColor = System.Drawing.Color.Black;
			this.btnEraseAll.Location = new System.Drawing.Point(171, 74);
			this.btnEraseAll.Name = "btnEraseAll";
			this.btnEraseAll.Size = new System.Drawing.Size(120, 28);
			this.btnEraseAll.Text = "Erase &ALL";
			this.toolTip1.SetToolTip(this.btnEraseAll, "Delete ALL User Points.");
			this.btnEraseAll.Click += new System.EventHandler(this.btnEraseAll_Click);
			this.grpbxActions.BackColor = System.Drawing.Color.Silver;
			this.grpbxActions.Controls.Add(this.btnEraseAll);
			this.grpbxActions.Controls.Add(this.btnErase);
			this.grpbxActions.Controls.Add(this.btnAddPoint);
			this.grpbxActions.ForeColor = System.Drawing.Color.Blue;
			this.grpbxActions.Location = new System.Drawing.Point(15, 353);
			this.grpbxActions.Name = "grpbxActions";
			this.grpbxActions.Size = new System.Drawing.Size(313, 114);
			this.slResizer1.MainContainer = this;
			this.slResizer1.MainContainerStartSize = new System.Drawing.Size(343, 479);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(343, 479);
			this.Controls.Add(this.grpbxActions);
			this.Controls.Add(this.grpbxPickPoints);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDrawPoints";
			this.Text = "User Points:";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDrawPoints_FormClosing);
			this.Load += new System.EventHandler(this.frmDrawPoints_Load);
			this.grpbxPickPoints.ResumeLayout(false);
			this.grpbxActions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.slResizer1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
