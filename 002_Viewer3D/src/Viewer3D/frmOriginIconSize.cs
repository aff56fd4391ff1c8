/*
 * Dialog whose trackbar sets GlobalVars.VarsList.OriginIconSize to position/850, bumping the
 * viewer control's width after each change and re-enabling the owner form on close.
 */
using System;
using System.Windows.Forms;


namespace Viewer3D
{
    public partial class frmOriginIconSize : Form
    {
        public frmOriginIconSize()
        {
            InitializeComponent();
        }

        private void frmOriginIconSize_Load(object sender, EventArgs e)
        {
            //-----------------------------------------------------------------------------
            this.Top = this.Owner.Top;
            this.Left = this.Owner.Left;
            //-----------------------------------------------------------------------------
            if (GlobalVars.VarsList.OriginIconSize >= 0.001)
            {
                // Positions run 0..500, so sizes from 0 to about 0.588 fit. A size of 0.5 loads as
                // 425, and sizes under 0.001, including the 0 set by position 0, load as position
                // 1.
                tbOriginIconSize.Value = Convert.ToInt16(GlobalVars.VarsList.OriginIconSize * 850.0);
            }
            else
            {
                tbOriginIconSize.Value = 1;
            }

        }

        private void frmOriginIconSize_Activated(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        /************************************************************************************/
        private void BumpViewerScreen()
        {
            Control c = Control.FromHandle(GlobalVars.VarsList.Control0Handle);
            if (c.Width > 10)
            {
                c.Width -= 5;
                c.Width += 5;
            }
        }
        private void frmOriginIconSize_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Re-enables the owner before the final viewer bump.
            this.Owner.Enabled = true;
            this.BumpViewerScreen();
        }

        private void tbOriginIconSize_Scroll(object sender, EventArgs e)
        {
            // Float division keeps the fraction, so position 425 gives 0.5.
            GlobalVars.VarsList.OriginIconSize = tbOriginIconSize.Value / 850.0f; 
            this.BumpViewerScreen();
        }//end of tbOriginIconSize.Scroll
        /***********************************************************************/
    }
}
