namespace Viewer3D
{
    partial class VectorDisplayOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VectorDisplayOptions));
            this.lb1 = new System.Windows.Forms.Label();
            this.lblTotNoVectors = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lblVectorMaxValue = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lblVectorMinValue = new System.Windows.Forms.Label();
            this.slResizer1 = new Klik.Windows.Forms.SizeLib.v3.SLResizer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkbxHideAll = new System.Windows.Forms.CheckBox();
            this.txtN = new System.Windows.Forms.TextBox();
            this.chkbxEveryNth = new System.Windows.Forms.CheckBox();
            this.txtMagBracket2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMagBracket1 = new System.Windows.Forms.TextBox();
            this.chkbxMagBtwn = new System.Windows.Forms.CheckBox();
            this.txtNMagMinLT = new System.Windows.Forms.TextBox();
            this.chkbxNMagLT = new System.Windows.Forms.CheckBox();
            this.txtNMagMaxGT = new System.Windows.Forms.TextBox();
            this.chkbxNMagGT = new System.Windows.Forms.CheckBox();
            this.txtNMagMin = new System.Windows.Forms.TextBox();
            this.chkbxShowNMagMin = new System.Windows.Forms.CheckBox();
            this.txtNMagMax = new System.Windows.Forms.TextBox();
            this.chkbxShowNMagMax = new System.Windows.Forms.CheckBox();
            this.chkbxShowAll = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnHelp = new System.Windows.Forms.Button();
            this.lblVectorNoHidden = new System.Windows.Forms.Label();
            this.prgbar1 = new System.Windows.Forms.ProgressBar();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.lblVectorNoShown = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lblVectorMagMaxShown = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.lblVectorMagMaxView = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.slResizer1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb1
            // 
            this.lb1.Location = new System.Drawing.Point(67, 8);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(129, 24);
            this.lb1.TabIndex = 0;
            this.lb1.Text = "Total # Vectors= ";
            this.lb1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotNoVectors
            // 
            this.lblTotNoVectors.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lblTotNoVectors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotNoVectors.Location = new System.Drawing.Point(202, 8);
            this.lblTotNoVectors.Name = "lblTotNoVectors";
            this.lblTotNoVectors.Size = new System.Drawing.Size(137, 25);
            this.lblTotNoVectors.TabIndex = 1;
            this.lblTotNoVectors.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblTotNoVectors, "total quantity of Vectors per entire data set.");
            // 
            // lbl2
            // 
            this.lbl2.Location = new System.Drawing.Point(20, 34);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(176, 24);
            this.lbl2.TabIndex = 2;
            this.lbl2.Text = "Vector Magnitude Max=";
            this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVectorMaxValue
            // 
            this.lblVectorMaxValue.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lblVectorMaxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVectorMaxValue.Location = new System.Drawing.Point(202, 33);
            this.lblVectorMaxValue.Name = "lblVectorMaxValue";
            this.lblVectorMaxValue.Size = new System.Drawing.Size(137, 25);
            this.lblVectorMaxValue.TabIndex = 3;
            this.lblVectorMaxValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblVectorMaxValue, "Maximum vector Magnitude per entire data set;\r\nValue rounded per [View],[Vector],[Decimal places].\r\n");
            // 
            // lbl3
            // 
            this.lbl3.Location = new System.Drawing.Point(20, 60);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(176, 24);
            this.lbl3.TabIndex = 4;
            this.lbl3.Text = "Vector Magnitude Min=";
            this.lbl3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVectorMinValue
            // 
            this.lblVectorMinValue.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lblVectorMinValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVectorMinValue.Location = new System.Drawing.Point(202, 58);
            this.lblVectorMinValue.Name = "lblVectorMinValue";
            this.lblVectorMinValue.Size = new System.Drawing.Size(137, 25);
            this.lblVectorMinValue.TabIndex = 5;
            this.lblVectorMinValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblVectorMinValue, "Minimum vector Magnitude per entire data set;\r\nValue rounded per [View],[Vector],[Decimal places].\r\n\r\n");
            // 
            // slResizer1
            // 
            this.slResizer1.MainContainer = this;
            this.slResizer1.MainContainerStartSize = new System.Drawing.Size(437, 617);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkbxHideAll);
            this.groupBox1.Controls.Add(this.txtN);
            this.groupBox1.Controls.Add(this.chkbxEveryNth);
            this.groupBox1.Controls.Add(this.txtMagBracket2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtMagBracket1);
            this.groupBox1.Controls.Add(this.chkbxMagBtwn);
            this.groupBox1.Controls.Add(this.txtNMagMinLT);
            this.groupBox1.Controls.Add(this.chkbxNMagLT);
            this.groupBox1.Controls.Add(this.txtNMagMaxGT);
            this.groupBox1.Controls.Add(this.chkbxNMagGT);
            this.groupBox1.Controls.Add(this.txtNMagMin);
            this.groupBox1.Controls.Add(this.chkbxShowNMagMin);
            this.groupBox1.Controls.Add(this.txtNMagMax);
            this.groupBox1.Controls.Add(this.chkbxShowNMagMax);
            this.groupBox1.Controls.Add(this.chkbxShowAll);
            this.groupBox1.Location = new System.Drawing.Point(11, 235);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(413, 370);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Options:";
            // 
            // chkbxHideAll
            // 
            this.chkbxHideAll.AutoSize = true;
            this.chkbxHideAll.Location = new System.Drawing.Point(21, 338);
            this.chkbxHideAll.Name = "chkbxHideAll";
            this.chkbxHideAll.Size = new System.Drawing.Size(132, 21);
            this.chkbxHideAll.TabIndex = 20;
            this.chkbxHideAll.Text = "Hide All vectors.";
            this.chkbxHideAll.UseVisualStyleBackColor = true;
            // 
            // txtN
            // 
            this.txtN.Location = new System.Drawing.Point(229, 301);
            this.txtN.Name = "txtN";
            this.txtN.Size = new System.Drawing.Size(63, 22);
            this.txtN.TabIndex = 19;
            this.txtN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtN, "Enter N#; This to display every Nth vector.");
            // 
            // chkbxEveryNth
            // 
            this.chkbxEveryNth.AutoSize = true;
            this.chkbxEveryNth.Location = new System.Drawing.Point(21, 302);
            this.chkbxEveryNth.Name = "chkbxEveryNth";
            this.chkbxEveryNth.Size = new System.Drawing.Size(202, 21);
            this.chkbxEveryNth.TabIndex = 18;
            this.chkbxEveryNth.Text = "Show every Nth vector;  N=";
            this.chkbxEveryNth.UseVisualStyleBackColor = true;
            // 
            // txtMagBracket2
            // 
            this.txtMagBracket2.Location = new System.Drawing.Point(214, 256);
            this.txtMagBracket2.Name = "txtMagBracket2";
            this.txtMagBracket2.Size = new System.Drawing.Size(101, 22);
            this.txtMagBracket2.TabIndex = 17;
            this.txtMagBracket2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtMagBracket2, "Enter magnitude value of a boundary");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(176, 259);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 17);
            this.label1.TabIndex = 16;
            this.label1.Text = "and";
            // 
            // txtMagBracket1
            // 
            this.txtMagBracket1.Location = new System.Drawing.Point(69, 256);
            this.txtMagBracket1.Name = "txtMagBracket1";
            this.txtMagBracket1.Size = new System.Drawing.Size(101, 22);
            this.txtMagBracket1.TabIndex = 15;
            this.txtMagBracket1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtMagBracket1, "Enter magnitude value of a boundary");
            // 
            // chkbxMagBtwn
            // 
            this.chkbxMagBtwn.AutoSize = true;
            this.chkbxMagBtwn.Location = new System.Drawing.Point(21, 229);
            this.chkbxMagBtwn.Name = "chkbxMagBtwn";
            this.chkbxMagBtwn.Size = new System.Drawing.Size(335, 21);
            this.chkbxMagBtwn.TabIndex = 14;
            this.chkbxMagBtwn.Text = "Show all vectors of Magnitude equal or between:";
            this.chkbxMagBtwn.UseVisualStyleBackColor = true;
            // 
            // txtNMagMinLT
            // 
            this.txtNMagMinLT.Location = new System.Drawing.Point(269, 175);
            this.txtNMagMinLT.Name = "txtNMagMinLT";
            this.txtNMagMinLT.Size = new System.Drawing.Size(125, 22);
            this.txtNMagMinLT.TabIndex = 13;
            this.txtNMagMinLT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtNMagMinLT, "Enter value of desired maximum Magnitude.");
            // 
            // chkbxNMagLT
            // 
            this.chkbxNMagLT.AutoSize = true;
            this.chkbxNMagLT.Location = new System.Drawing.Point(21, 175);
            this.chkbxNMagLT.Name = "chkbxNMagLT";
            this.chkbxNMagLT.Size = new System.Drawing.Size(242, 21);
            this.chkbxNMagLT.TabIndex = 12;
            this.chkbxNMagLT.Text = "Show all vectors of Magnitude <= ";
            this.chkbxNMagLT.UseVisualStyleBackColor = true;
            // 
            // txtNMagMaxGT
            // 
            this.txtNMagMaxGT.Location = new System.Drawing.Point(270, 98);
            this.txtNMagMaxGT.Name = "txtNMagMaxGT";
            this.txtNMagMaxGT.Size = new System.Drawing.Size(124, 22);
            this.txtNMagMaxGT.TabIndex = 11;
            this.txtNMagMaxGT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtNMagMaxGT, "Enter value of desired minimum Magnitude.");
            // 
            // chkbxNMagGT
            // 
            this.chkbxNMagGT.AutoSize = true;
            this.chkbxNMagGT.Location = new System.Drawing.Point(21, 98);
            this.chkbxNMagGT.Name = "chkbxNMagGT";
            this.chkbxNMagGT.Size = new System.Drawing.Size(242, 21);
            this.chkbxNMagGT.TabIndex = 10;
            this.chkbxNMagGT.Text = "Show all vectors of Magnitude >= ";
            this.chkbxNMagGT.UseVisualStyleBackColor = true;
            // 
            // txtNMagMin
            // 
            this.txtNMagMin.Location = new System.Drawing.Point(299, 147);
            this.txtNMagMin.Name = "txtNMagMin";
            this.txtNMagMin.Size = new System.Drawing.Size(63, 22);
            this.txtNMagMin.TabIndex = 8;
            this.txtNMagMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtNMagMin, "Enter maximum # of Vectors to display that are <= listed Min;\r\nValues are rounded per [View],[Vector],[Decimal places].\r\n");
            // 
            // chkbxShowNMagMin
            // 
            this.chkbxShowNMagMin.AutoSize = true;
            this.chkbxShowNMagMin.Location = new System.Drawing.Point(21, 148);
            this.chkbxShowNMagMin.Name = "chkbxShowNMagMin";
            this.chkbxShowNMagMin.Size = new System.Drawing.Size(266, 21);
            this.chkbxShowNMagMin.TabIndex = 7;
            this.chkbxShowNMagMin.Text = "Show N vectors of Min Magnitude; N=";
            this.chkbxShowNMagMin.UseVisualStyleBackColor = true;
            // 
            // txtNMagMax
            // 
            this.txtNMagMax.Location = new System.Drawing.Point(299, 71);
            this.txtNMagMax.Name = "txtNMagMax";
            this.txtNMagMax.Size = new System.Drawing.Size(63, 22);
            this.txtNMagMax.TabIndex = 2;
            this.txtNMagMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtNMagMax, "Enter maximum # of Vectors to display that are >= the listed Max;\r\nComparison Values are rounded per [View],[Vector],[Decimal places].");
            // 
            // chkbxShowNMagMax
            // 
            this.chkbxShowNMagMax.AutoSize = true;
            this.chkbxShowNMagMax.Location = new System.Drawing.Point(21, 71);
            this.chkbxShowNMagMax.Name = "chkbxShowNMagMax";
            this.chkbxShowNMagMax.Size = new System.Drawing.Size(269, 21);
            this.chkbxShowNMagMax.TabIndex = 1;
            this.chkbxShowNMagMax.Text = "Show N vectors of Max Magnitude; N=";
            this.chkbxShowNMagMax.UseVisualStyleBackColor = true;
            // 
            // chkbxShowAll
            // 
            this.chkbxShowAll.AutoSize = true;
            this.chkbxShowAll.Location = new System.Drawing.Point(21, 32);
            this.chkbxShowAll.Name = "chkbxShowAll";
            this.chkbxShowAll.Size = new System.Drawing.Size(137, 21);
            this.chkbxShowAll.TabIndex = 0;
            this.chkbxShowAll.Text = "Show All vectors.";
            this.chkbxShowAll.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(359, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(65, 37);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.toolTip1.SetToolTip(this.btnOK, "Continue, performing selections if any.");
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(380, 187);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(43, 32);
            this.btnHelp.TabIndex = 9;
            this.btnHelp.Text = "&?";
            this.toolTip1.SetToolTip(this.btnHelp, "vector options Help discussion.");
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // lblVectorNoHidden
            // 
            this.lblVectorNoHidden.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lblVectorNoHidden.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVectorNoHidden.Location = new System.Drawing.Point(202, 94);
            this.lblVectorNoHidden.Name = "lblVectorNoHidden";
            this.lblVectorNoHidden.Size = new System.Drawing.Size(137, 25);
            this.lblVectorNoHidden.TabIndex = 11;
            this.lblVectorNoHidden.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblVectorNoHidden, "quantity of vectors Hidden within Present View.\r\n");
            // 
            // prgbar1
            // 
            this.prgbar1.Location = new System.Drawing.Point(11, 225);
            this.prgbar1.Maximum = 102;
            this.prgbar1.Name = "prgbar1";
            this.prgbar1.Size = new System.Drawing.Size(412, 10);
            this.prgbar1.TabIndex = 8;
            // 
            // lbl4
            // 
            this.lbl4.Location = new System.Drawing.Point(12, 94);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(184, 24);
            this.lbl4.TabIndex = 10;
            this.lbl4.Text = "Hidden Vectors @ View=";
            this.lbl4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl5
            // 
            this.lbl5.Location = new System.Drawing.Point(9, 143);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(187, 24);
            this.lbl5.TabIndex = 12;
            this.lbl5.Text = "Shown Vectors @ View=";
            this.lbl5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVectorNoShown
            // 
            this.lblVectorNoShown.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lblVectorNoShown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVectorNoShown.Location = new System.Drawing.Point(202, 144);
            this.lblVectorNoShown.Name = "lblVectorNoShown";
            this.lblVectorNoShown.Size = new System.Drawing.Size(137, 25);
            this.lblVectorNoShown.TabIndex = 13;
            this.lblVectorNoShown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblVectorNoShown, "quantity of vectors Shown within Present View.\r\n");
            // 
            // lbl6
            // 
            this.lbl6.Location = new System.Drawing.Point(9, 167);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(187, 24);
            this.lbl6.TabIndex = 14;
            this.lbl6.Text = "Max Magnitude Shown=";
            this.lbl6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVectorMagMaxShown
            // 
            this.lblVectorMagMaxShown.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lblVectorMagMaxShown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVectorMagMaxShown.Location = new System.Drawing.Point(202, 169);
            this.lblVectorMagMaxShown.Name = "lblVectorMagMaxShown";
            this.lblVectorMagMaxShown.Size = new System.Drawing.Size(137, 25);
            this.lblVectorMagMaxShown.TabIndex = 15;
            this.lblVectorMagMaxShown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblVectorMagMaxShown, "Max vector Magnitude Shown within Present View.\r\n");
            // 
            // lbl7
            // 
            this.lbl7.Location = new System.Drawing.Point(9, 119);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(187, 24);
            this.lbl7.TabIndex = 16;
            this.lbl7.Text = "Max Magnitude @ View=";
            this.lbl7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVectorMagMaxView
            // 
            this.lblVectorMagMaxView.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lblVectorMagMaxView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVectorMagMaxView.Location = new System.Drawing.Point(202, 119);
            this.lblVectorMagMaxView.Name = "lblVectorMagMaxView";
            this.lblVectorMagMaxView.Size = new System.Drawing.Size(137, 25);
            this.lblVectorMagMaxView.TabIndex = 17;
            this.lblVectorMagMaxView.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblVectorMagMaxView, "Max vector Magnitude, possibly hidden, within Present View.");
            // 
            // VectorDisplayOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 617);
            this.Controls.Add(this.lblVectorMagMaxView);
            this.Controls.Add(this.lbl7);
            this.Controls.Add(this.lblVectorMagMaxShown);
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.lblVectorNoShown);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.lblVectorNoHidden);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.prgbar1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblVectorMinValue);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lblVectorMaxValue);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lblTotNoVectors);
            this.Controls.Add(this.lb1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VectorDisplayOptions";
            this.Text = "Viewer3D  Vector Options:";
            this.Load += new System.EventHandler(this.VectorDisplayOptions_Load);
            this.Shown += new System.EventHandler(this.VectorDisplayOptions_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.slResizer1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lb1;
        private System.Windows.Forms.Label lblTotNoVectors;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label lblVectorMaxValue;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label lblVectorMinValue;
        private Klik.Windows.Forms.SizeLib.v3.SLResizer slResizer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkbxShowAll;
        private System.Windows.Forms.TextBox txtNMagMax;
        private System.Windows.Forms.CheckBox chkbxShowNMagMax;
        private System.Windows.Forms.CheckBox chkbxShowNMagMin;
        private System.Windows.Forms.TextBox txtNMagMin;
        private System.Windows.Forms.CheckBox chkbxNMagGT;
        private System.Windows.Forms.TextBox txtNMagMaxGT;
        private System.Windows.Forms.CheckBox chkbxNMagLT;
        private System.Windows.Forms.TextBox txtNMagMinLT;
        private System.Windows.Forms.CheckBox chkbxMagBtwn;
        private System.Windows.Forms.TextBox txtMagBracket2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMagBracket1;
        private System.Windows.Forms.CheckBox chkbxEveryNth;
        private System.Windows.Forms.TextBox txtN;
        private System.Windows.Forms.CheckBox chkbxHideAll;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ProgressBar prgbar1;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label lblVectorNoHidden;
        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Label lbl6;
        private System.Windows.Forms.Label lblVectorNoShown;
        private System.Windows.Forms.Label lbl5;
        private System.Windows.Forms.Label lblVectorMagMaxShown;
        private System.Windows.Forms.Label lblVectorMagMaxView;
        private System.Windows.Forms.Label lbl7;
    }
}
