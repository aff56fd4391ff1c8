using Klik.Windows.Forms.SizeLib.v3;

namespace Viewer3D
{
    partial class frmOriginIconSize
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOriginIconSize));
            this.tbOriginIconSize = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.slResizer1 = new Klik.Windows.Forms.SizeLib.v3.SLResizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tbOriginIconSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slResizer1)).BeginInit();
            this.SuspendLayout();
            // 
            // tbOriginIconSize
            // 
            this.tbOriginIconSize.LargeChange = 1;
            this.tbOriginIconSize.Location = new System.Drawing.Point(20, 25);
            this.tbOriginIconSize.Maximum = 500;
            this.tbOriginIconSize.Name = "tbOriginIconSize";
            this.tbOriginIconSize.Size = new System.Drawing.Size(344, 53);
            this.tbOriginIconSize.TabIndex = 0;
            this.tbOriginIconSize.Scroll += new System.EventHandler(this.tbOriginIconSize_Scroll);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "minimum";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(301, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "maximum";
            // 
            // slResizer1
            // 
            this.slResizer1.MainContainer = this;
            this.slResizer1.MainContainerStartSize = new System.Drawing.Size(388, 102);
            // 
            // frmOriginIconSize
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(388, 102);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbOriginIconSize);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOriginIconSize";
            this.Text = "Origin ICON Size:";
            this.Activated += new System.EventHandler(this.frmOriginIconSize_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOriginIconSize_FormClosing);
            this.Load += new System.EventHandler(this.frmOriginIconSize_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbOriginIconSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slResizer1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TrackBar tbOriginIconSize;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private SLResizer slResizer1;
    }
}
