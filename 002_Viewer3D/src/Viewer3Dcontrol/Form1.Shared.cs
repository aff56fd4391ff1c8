/*
 * Gives Form1 one label and one frmScreen as statics, shared by every Form1 instance.
 */
using System.Windows.Forms;
using ViewerScreen;

namespace Viewer3Dcontrol
{
    public partial class Form1 : Form
    {
        public static System.Windows.Forms.Label lblInfo2Trans = new Label();
        public static frmScreen theFrmScreen = new frmScreen();
    }
}
