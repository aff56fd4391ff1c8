/*
 * Dialog that gives each of three axes a from/to pair of text boxes and an All check box; on load
 * it labels the axis rows from the axis names in GlobalVars and sets every axis to All.
 */
using System;
using System.Windows.Forms;



namespace Viewer3D
{
    public partial class frmBracket : Form
    {
        public frmBracket()
        {
            InitializeComponent();
        }

        private void frmBracket_Load(object sender, EventArgs e)
        {
            // Names are trimmed and uppercased, so an axis named " x " shows as "Graphic X:".
            this.btnGraphicX.Text = "Graphic " + GlobalVars.VarsList.strCommandLineAxis1Name.Trim().ToUpper() + ":";
            this.btnGraphicY.Text = "Graphic " + GlobalVars.VarsList.strCommandLineAxis2Name.Trim().ToUpper() + ":";
            this.btnGraphicZ.Text = "Graphic " + GlobalVars.VarsList.strCommandLineAxis3Name.Trim().ToUpper() + ":";
            
            //-----------------------------------------
            this.cbALLx.Checked = true;
            this.cbALLy.Checked = true;
            this.cbALLz.Checked = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

        }
    }
}
