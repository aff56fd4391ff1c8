using Klik.Windows.Forms.SizeLib.v3;

namespace Viewer3D
{
    partial class frmBracket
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBracket));
            this.lblDescriptionHeader = new System.Windows.Forms.Label();
            this.btnGraphicX = new System.Windows.Forms.Button();
            this.btnGraphicY = new System.Windows.Forms.Button();
            this.btnGraphicZ = new System.Windows.Forms.Button();
            this.txtFromX = new System.Windows.Forms.TextBox();
            this.txtToX = new System.Windows.Forms.TextBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.txtFromY = new System.Windows.Forms.TextBox();
            this.txtFromZ = new System.Windows.Forms.TextBox();
            this.txtToY = new System.Windows.Forms.TextBox();
            this.txtToZ = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cbALLx = new System.Windows.Forms.CheckBox();
            this.cbALLy = new System.Windows.Forms.CheckBox();
            this.cbALLz = new System.Windows.Forms.CheckBox();
            this.slResizer1 = new Klik.Windows.Forms.SizeLib.v3.SLResizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.slResizer1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDescriptionHeader
            // 
            this.lblDescriptionHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDescriptionHeader.Location = new System.Drawing.Point(12, 11);
            this.lblDescriptionHeader.Name = "lblDescriptionHeader";
            this.lblDescriptionHeader.Size = new System.Drawing.Size(396, 79);
            this.lblDescriptionHeader.TabIndex = 0;
            this.lblDescriptionHeader.Text = "Only show points having coordinates within:";
            // 
            // btnGraphicX
            // 
            this.btnGraphicX.Location = new System.Drawing.Point(12, 140);
            this.btnGraphicX.Name = "btnGraphicX";
            this.btnGraphicX.Size = new System.Drawing.Size(97, 30);
            this.btnGraphicX.TabIndex = 1;
            this.btnGraphicX.Text = "Graphic X:";
            this.btnGraphicX.UseVisualStyleBackColor = true;
            // 
            // btnGraphicY
            // 
            this.btnGraphicY.Location = new System.Drawing.Point(12, 186);
            this.btnGraphicY.Name = "btnGraphicY";
            this.btnGraphicY.Size = new System.Drawing.Size(97, 30);
            this.btnGraphicY.TabIndex = 2;
            this.btnGraphicY.Text = "Graphic Y:";
            this.btnGraphicY.UseVisualStyleBackColor = true;
            // 
            // btnGraphicZ
            // 
            this.btnGraphicZ.Location = new System.Drawing.Point(12, 232);
            this.btnGraphicZ.Name = "btnGraphicZ";
            this.btnGraphicZ.Size = new System.Drawing.Size(97, 30);
            this.btnGraphicZ.TabIndex = 3;
            this.btnGraphicZ.Text = "Graphic Z:";
            this.btnGraphicZ.UseVisualStyleBackColor = true;
            // 
            // txtFromX
            // 
            this.txtFromX.Location = new System.Drawing.Point(128, 144);
            this.txtFromX.Name = "txtFromX";
            this.txtFromX.Size = new System.Drawing.Size(103, 22);
            this.txtFromX.TabIndex = 4;
            // 
            // txtToX
            // 
            this.txtToX.Location = new System.Drawing.Point(254, 144);
            this.txtToX.Name = "txtToX";
            this.txtToX.Size = new System.Drawing.Size(103, 22);
            this.txtToX.TabIndex = 5;
            // 
            // lblFrom
            // 
            this.lblFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFrom.Location = new System.Drawing.Point(128, 107);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(103, 18);
            this.lblFrom.TabIndex = 6;
            this.lblFrom.Text = "from";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblFrom, "Enter a Coordinate value boundary in this column");
            // 
            // lblTo
            // 
            this.lblTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTo.Location = new System.Drawing.Point(254, 106);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(103, 18);
            this.lblTo.TabIndex = 7;
            this.lblTo.Text = "to";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblTo, "Enter a Coordinate value boundary in this column");
            // 
            // txtFromY
            // 
            this.txtFromY.Location = new System.Drawing.Point(128, 190);
            this.txtFromY.Name = "txtFromY";
            this.txtFromY.Size = new System.Drawing.Size(103, 22);
            this.txtFromY.TabIndex = 8;
            // 
            // txtFromZ
            // 
            this.txtFromZ.Location = new System.Drawing.Point(128, 236);
            this.txtFromZ.Name = "txtFromZ";
            this.txtFromZ.Size = new System.Drawing.Size(103, 22);
            this.txtFromZ.TabIndex = 9;
            // 
            // txtToY
            // 
            this.txtToY.Location = new System.Drawing.Point(254, 190);
            this.txtToY.Name = "txtToY";
            this.txtToY.Size = new System.Drawing.Size(103, 22);
            this.txtToY.TabIndex = 10;
            // 
            // txtToZ
            // 
            this.txtToZ.Location = new System.Drawing.Point(254, 236);
            this.txtToZ.Name = "txtToZ";
            this.txtToZ.Size = new System.Drawing.Size(103, 22);
            this.txtToZ.TabIndex = 11;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(196, 278);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 29);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "&OK";
            this.toolTip1.SetToolTip(this.btnOK, "Produce subject Bracket View.");
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cbALLx
            // 
            this.cbALLx.AutoSize = true;
            this.cbALLx.Checked = true;
            this.cbALLx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbALLx.Location = new System.Drawing.Point(363, 144);
            this.cbALLx.Name = "cbALLx";
            this.cbALLx.Size = new System.Drawing.Size(45, 21);
            this.cbALLx.TabIndex = 13;
            this.cbALLx.Text = "All";
            this.toolTip1.SetToolTip(this.cbALLx, "Include All for this axis; Overrides any bracket values.");
            this.cbALLx.UseVisualStyleBackColor = true;
            // 
            // cbALLy
            // 
            this.cbALLy.AutoSize = true;
            this.cbALLy.Checked = true;
            this.cbALLy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbALLy.Location = new System.Drawing.Point(363, 190);
            this.cbALLy.Name = "cbALLy";
            this.cbALLy.Size = new System.Drawing.Size(45, 21);
            this.cbALLy.TabIndex = 14;
            this.cbALLy.Text = "All";
            this.toolTip1.SetToolTip(this.cbALLy, "Include All for this axis; Overrides any bracket values.");
            this.cbALLy.UseVisualStyleBackColor = true;
            // 
            // cbALLz
            // 
            this.cbALLz.AutoSize = true;
            this.cbALLz.Checked = true;
            this.cbALLz.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbALLz.Location = new System.Drawing.Point(363, 236);
            this.cbALLz.Name = "cbALLz";
            this.cbALLz.Size = new System.Drawing.Size(45, 21);
            this.cbALLz.TabIndex = 15;
            this.cbALLz.Text = "All";
            this.toolTip1.SetToolTip(this.cbALLz, "Include All for this axis; Overrides any bracket values.");
            this.cbALLz.UseVisualStyleBackColor = true;
            // 
            // slResizer1
            // 
            this.slResizer1.MainContainer = this;
            this.slResizer1.MainContainerStartSize = new System.Drawing.Size(423, 319);
            // 
            // frmBracket
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(423, 319);
            this.Controls.Add(this.cbALLz);
            this.Controls.Add(this.cbALLy);
            this.Controls.Add(this.cbALLx);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtToZ);
            this.Controls.Add(this.txtToY);
            this.Controls.Add(this.txtFromZ);
            this.Controls.Add(this.txtFromY);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.txtToX);
            this.Controls.Add(this.txtFromX);
            this.Controls.Add(this.btnGraphicZ);
            this.Controls.Add(this.btnGraphicY);
            this.Controls.Add(this.btnGraphicX);
            this.Controls.Add(this.lblDescriptionHeader);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBracket";
            this.Text = "Bracket:";
            this.Load += new System.EventHandler(this.frmBracket_Load);
            ((System.ComponentModel.ISupportInitialize)(this.slResizer1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDescriptionHeader;
        private System.Windows.Forms.Button btnGraphicZ;
        private System.Windows.Forms.Button btnGraphicY;
        private System.Windows.Forms.Button btnGraphicX;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.TextBox txtToX;
        private System.Windows.Forms.TextBox txtFromX;
        private System.Windows.Forms.TextBox txtToZ;
        private System.Windows.Forms.TextBox txtToY;
        private System.Windows.Forms.TextBox txtFromZ;
        private System.Windows.Forms.TextBox txtFromY;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox cbALLz;
        private System.Windows.Forms.CheckBox cbALLy;
        private System.Windows.Forms.CheckBox cbALLx;
        private SLResizer slResizer1;
    }
}
