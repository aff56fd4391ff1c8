/*
 * Dialog whose trackbar sets the shared font-size multiplier GlobalVars.VarsList.CSmultiplier.
 * Load maps the stored multiplier to a trackbar position, and each scroll maps the position back
 * and nudges the viewer control's width. Closing re-enables the owner form. FindControl looks up a
 * form type or a nested control by Name.
 */
using System;
using System.Windows.Forms;




namespace Viewer3D
{
    public partial class frmFontSize : Form
    {
        public frmFontSize()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Owner must be set before the form is shown, because the form is placed at the owner's
        /// top-left corner.
        /// </summary>
        private void frmFontSize_Load(object sender, EventArgs e)
        {
            //-----------------------------------------------------------------------------
            this.Top = this.Owner.Top;
            this.Left = this.Owner.Left;
            //-----------------------------------------------------------------------------
            if(GlobalVars.VarsList.CSmultiplier >= 1)
            {
                // Two linear pieces meet at position 250, which is multiplier 1. Above it,
                // 62.5*(m+3) maps 1 to 250 and 5 to 500, the trackbar maximum. Below it, m*250
                // maps 0.5 to 125.
                tbFontSize.Value = Convert.ToInt16((GlobalVars.VarsList.CSmultiplier + 3) * 250 / 4);
            }
            else
            {
                tbFontSize.Value = Convert.ToInt16(GlobalVars.VarsList.CSmultiplier * 250);
            }

        }

        private void frmFontSize_Activated(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        /************************************************************************************/
        private void BumpViewerScreen()
        {
            // Shrinks the viewer control's width by 5 pixels and restores it, raising its resize
            // handling without changing its size; widths of 10 or less are skipped.
            Control c = Control.FromHandle(GlobalVars.VarsList.Control0Handle);
            if (c.Width > 10)
            {
                c.Width -= 5;
                c.Width += 5;
            }
        }
        private void frmFontSize_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Gives control back to the owner and bumps the viewer once more.
            this.Owner.Enabled = true;
            this.BumpViewerScreen();
        }
        private void tbFontSize_Scroll(object sender, EventArgs e)
        {
            double dblMultiplier = 0;
            if (tbFontSize.Value >= 250)
            {
                // Inverse of the load mapping, since 0.016 is 4/250: position 250 gives 1 and 500
                // gives 5, while below 250, position 125 gives 0.5.
                dblMultiplier = 0.016 * tbFontSize.Value - 3;
            }
            else
            {
                dblMultiplier = tbFontSize.Value / 250.0;
            }
            GlobalVars.VarsList.CSmultiplier = dblMultiplier;
            BumpViewerScreen();
        }//end of tbFontSize.Scroll
    }
}//end of namespace

namespace WorkerFindControl
{
    /***********************************************************************/
    public class FindControl
    {
        Control c;
        Control f;

        public FindControl() { }

        public Control TheForm(string name)
        {
            FormCollection name_of_formcollection = new FormCollection();
            c = null;
            f = null;
            Type[] types = System.Reflection.Assembly.GetExecutingAssembly().GetTypes();
            for (int i = 0; i < types.Length; i++)
            {
                if (types[i].BaseType == typeof(Form))
                {
                    // Each direct Form subclass in this assembly is constructed until one's Name
                    // matches. The match is returned undisposed for the caller to own, the others
                    // are disposed, and null means no match.
                    Form SomeForm = (Form)Activator.CreateInstance(types[i]);
                    if (SomeForm.Name == name)
                    {
                        f = SomeForm;
                        break;
                    }
                    SomeForm.Dispose();
                }
            }
            return f;
        }

        /// <summary>
        /// Checks only descendants of f, not f itself, and returns the first match in depth-first
        /// order, or null.
        /// </summary>
        public Control Ctrl(Control f, string name)
        {
            // Depth-first. The recursive call sets field c, and the check after it stops the loop.
            // A search starts with no control found; the recursion is entered only while c is null.
            c = null;
            for (int i = 0; i < f.Controls.Count; i++)
            {
                if (f.Controls[i].Name == name)
                {
                    c = f.Controls[i];
                    break;
                }

                if (c == null && f.Controls[i].Controls.Count > 0)
                {
                    Ctrl(f.Controls[i], name);
                }

                if (c != null)
                {
                    break;
                }
            }
            return c;
        }
    }//end of class FindControl
}
