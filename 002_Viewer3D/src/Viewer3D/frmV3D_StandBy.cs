/*
 * Builds a fixed 240 by 80 window, centred and topmost, whose label fills it with a loading
 * message.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Viewer3D
{
    /// <summary>
    /// The small window shown while a large file loads.
    /// </summary>
    public class frmV3D_StandBy : Form
    {
        public frmV3D_StandBy()
        {
            Label lblStandBy = new Label();
            lblStandBy.Dock = DockStyle.Fill;
            lblStandBy.TextAlign = ContentAlignment.MiddleCenter;
            lblStandBy.Text = "Stand By;\nLoading data ...";
            this.Controls.Add(lblStandBy);
            this.ClientSize = new Size(240, 80);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            // With no control box there is no close button, so hiding the window is left to the
            // code that shows it.
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Viewer3D:";
            this.TopMost = true;
        }
    }
}
