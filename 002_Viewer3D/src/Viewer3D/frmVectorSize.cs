/*
 * Dialog whose trackbar sets the global vector length scale vectLScale. On load it moves to the
 * owner's top-left corner and maps the current scale to a position, with 250 meaning 5.0. Each
 * scroll writes the scale back and nudges the viewer control's width so it reacts to the change.
 * Closing re-enables the owner window.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Viewer3D
{
    public class frmVectorSize : Form
    {
        private System.ComponentModel.IContainer components;

        #region  Global variable definitions
        TrackBar tbVectorSize;
        Label lblMin;
        Label lblMax;
        Klik.Windows.Forms.SizeLib.v3.SLResizer slResizer1;

        /// <summary>
        /// Scale that corresponds to the trackbar midpoint.
        /// </summary>
        private double vectLScale_default = 5.0d;
        #endregion


        #region  Windows Form Designer generated code

        public frmVectorSize()
        {
            InitializeComponent();
            
        }

        #endregion


        #region loads/Activates/closes form

        private void frmVectorSize_Load(Object sender, EventArgs e)
        {
            Top = Owner.Top;
            Left = Owner.Left;
            // This replaces the designer's Maximum of 20 before Value is set, giving a 0 to 500
            // range.
            tbVectorSize.Maximum = 500;
            if (GlobalVars.VarsList.vectLScale <= 0)
            {
                tbVectorSize.Value = Convert.ToInt16(tbVectorSize.Maximum / 2);
            }
            else
            {
                // For example, scale 2.5 gives 2.5*250/5 = 125. The scale must stay within 0 to 10
                // so the position fits Maximum.
                tbVectorSize.Value = Convert.ToInt16(GlobalVars.VarsList.vectLScale * (tbVectorSize.Maximum / 2) / vectLScale_default);
            }
        }

        private void frmVectorSize_Activated(Object sender, EventArgs e)
        { Cursor = Cursors.Default; }

        /// <summary>
        /// Shrinking and restoring the width by 5 pixels changes the control's size twice, so its
        /// resize handling runs with the new scale. It is skipped at widths of 10 or less.
        /// </summary>
        private void BumpViewerScreen()
        {
            Control m_Control = Control.FromHandle(GlobalVars.VarsList.Control0Handle);
            if (m_Control.Width > 10)
            {
                m_Control.Width = m_Control.Width - 5;
                m_Control.Width = m_Control.Width + 5;
            }
        }

        private void frmVectorSize_FormClosing(Object sender, FormClosingEventArgs e)
        {
            Owner.Enabled = true;
            BumpViewerScreen();            
        }

        #endregion


        #region Track bar for Vector Size

        private void tbVectorSize_Scroll(System.Object sender, System.EventArgs e)
        {
            // Position 0 is moved up to TickFrequency, so a zero scale is not written.
            if (tbVectorSize.Value == 0)
            {
                tbVectorSize.Value = tbVectorSize.TickFrequency;
            }
            // The inverse of the load mapping: 250 gives 5.0, 500 gives 10.0 and 1 gives 0.02.
            GlobalVars.VarsList.vectLScale = tbVectorSize.Value * vectLScale_default / (tbVectorSize.Maximum / 2);
            BumpViewerScreen();
        }

        #endregion


        #region Form designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the slResizer1 component created in
            // InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVectorSize));
            this.tbVectorSize = new System.Windows.Forms.TrackBar();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.slResizer1 = new Klik.Windows.Forms.SizeLib.v3.SLResizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tbVectorSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slResizer1)).BeginInit();
            this.SuspendLayout();
            // 
            // tbVectorSize
            // 
            this.tbVectorSize.BackColor = System.Drawing.Color.Firebrick;
            this.tbVectorSize.LargeChange = 1;
            this.tbVectorSize.Location = new System.Drawing.Point(31, 12);
            this.tbVectorSize.Maximum = 20;
            this.tbVectorSize.Name = "tbVectorSize";
            this.tbVectorSize.Size = new System.Drawing.Size(298, 53);
            this.tbVectorSize.TabIndex = 1;
            this.tbVectorSize.Value = 10;
            this.tbVectorSize.Scroll += new System.EventHandler(this.tbVectorSize_Scroll);
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(28, 79);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(32, 17);
            this.lblMin.TabIndex = 2;
            this.lblMin.Text = "MIN";
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Location = new System.Drawing.Point(292, 79);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(37, 17);
            this.lblMax.TabIndex = 3;
            this.lblMax.Text = "MAX";
            // 
            // slResizer1
            // 
            this.slResizer1.MainContainer = this;
            this.slResizer1.MainContainerStartSize = new System.Drawing.Size(360, 126);
            // 
            // frmVectorSize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 126);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.tbVectorSize);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmVectorSize";
            this.Text = "Vector Size:";
            this.Activated += new System.EventHandler(this.frmVectorSize_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVectorSize_FormClosing);
            this.Load += new System.EventHandler(this.frmVectorSize_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbVectorSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slResizer1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
