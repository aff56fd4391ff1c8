using System.Drawing;
using System.Windows.Forms;

namespace ViewerScreen
{
    /// <summary>
    /// The screen window: its GL control fills it and Form1 draws into it; the hover label shows
    /// point names over the drawing.
    /// </summary>
    public class frmScreen : Form
    {
        public OpenTK.GLControl glControl0;
        public Label lblViewerHover;

        public frmScreen()
        {
            this.glControl0 = new OpenTK.GLControl();
            this.lblViewerHover = new Label();
            this.lblViewerHover.AutoSize = true;
            this.lblViewerHover.BackColor = Color.LightYellow;
            this.lblViewerHover.Visible = false;
            this.glControl0.Dock = DockStyle.Fill;
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(this.lblViewerHover);
            this.Controls.Add(this.glControl0);
            this.Text = "Viewer3D Screen:";
            GlobalVars.VarsList.Control0Handle = this.glControl0.Handle;
        }
    }
}
