namespace ComparePts
{
    partial class ComparePts
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblPrompt1;
        private System.Windows.Forms.Button btnSelectFile1;
        private System.Windows.Forms.Label lblPathFile1;
        private System.Windows.Forms.Button btnSelectFile2;
        private System.Windows.Forms.Label lblPathFile2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnQuit;
        private System.Windows.Forms.Button btnCompare;
        private System.Windows.Forms.Button btnHelp;
        private Klik.Windows.Forms.SizeLib.v3.SLResizer slResizer1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ProgressBar progBar1;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblPrompt1 = new System.Windows.Forms.Label();
            this.btnSelectFile1 = new System.Windows.Forms.Button();
            this.lblPathFile1 = new System.Windows.Forms.Label();
            this.btnSelectFile2 = new System.Windows.Forms.Button();
            this.lblPathFile2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnQuit = new System.Windows.Forms.Button();
            this.btnCompare = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.slResizer1 = new Klik.Windows.Forms.SizeLib.v3.SLResizer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.progBar1 = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.slResizer1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPrompt1
            // 
            this.lblPrompt1.AutoSize = true;
            this.lblPrompt1.Location = new System.Drawing.Point(16, 15);
            this.lblPrompt1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPrompt1.Name = "lblPrompt1";
            this.lblPrompt1.Size = new System.Drawing.Size(239, 13);
            this.lblPrompt1.TabIndex = 0;
            this.lblPrompt1.Text = "Select   File1 (base)   and   File2   for comparison:";
            // 
            // btnSelectFile1
            // 
            this.btnSelectFile1.Location = new System.Drawing.Point(19, 60);
            this.btnSelectFile1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnSelectFile1.Name = "btnSelectFile1";
            this.btnSelectFile1.Size = new System.Drawing.Size(434, 31);
            this.btnSelectFile1.TabIndex = 1;
            this.btnSelectFile1.Text = "Select file1";
            this.toolTip1.SetToolTip(this.btnSelectFile1, "Select base file1");
            this.btnSelectFile1.UseVisualStyleBackColor = true;
            this.btnSelectFile1.Click += new System.EventHandler(this.btnSelectFile1_Click);
            // 
            // lblPathFile1
            // 
            this.lblPathFile1.AutoEllipsis = true;
            this.lblPathFile1.BackColor = System.Drawing.Color.White;
            this.lblPathFile1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPathFile1.Location = new System.Drawing.Point(19, 93);
            this.lblPathFile1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPathFile1.Name = "lblPathFile1";
            this.lblPathFile1.Size = new System.Drawing.Size(434, 32);
            this.lblPathFile1.TabIndex = 2;
            this.toolTip1.SetToolTip(this.lblPathFile1, "file1 path");
            // 
            // btnSelectFile2
            // 
            this.btnSelectFile2.Location = new System.Drawing.Point(19, 158);
            this.btnSelectFile2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnSelectFile2.Name = "btnSelectFile2";
            this.btnSelectFile2.Size = new System.Drawing.Size(434, 31);
            this.btnSelectFile2.TabIndex = 3;
            this.btnSelectFile2.Text = "Select file2";
            this.toolTip1.SetToolTip(this.btnSelectFile2, "Select file2");
            this.btnSelectFile2.UseVisualStyleBackColor = true;
            this.btnSelectFile2.Click += new System.EventHandler(this.btnSelectFile2_Click);
            // 
            // lblPathFile2
            // 
            this.lblPathFile2.AutoEllipsis = true;
            this.lblPathFile2.BackColor = System.Drawing.Color.White;
            this.lblPathFile2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPathFile2.Location = new System.Drawing.Point(19, 191);
            this.lblPathFile2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPathFile2.Name = "lblPathFile2";
            this.lblPathFile2.Size = new System.Drawing.Size(434, 32);
            this.lblPathFile2.TabIndex = 4;
            this.toolTip1.SetToolTip(this.lblPathFile2, "file2 path");
            // 
            // btnQuit
            // 
            this.btnQuit.Location = new System.Drawing.Point(20, 262);
            this.btnQuit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(64, 27);
            this.btnQuit.TabIndex = 5;
            this.btnQuit.Text = "Quit";
            this.toolTip1.SetToolTip(this.btnQuit, "End this application");
            this.btnQuit.UseVisualStyleBackColor = true;
            this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
            // 
            // btnCompare
            // 
            this.btnCompare.Location = new System.Drawing.Point(358, 262);
            this.btnCompare.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnCompare.Name = "btnCompare";
            this.btnCompare.Size = new System.Drawing.Size(94, 27);
            this.btnCompare.TabIndex = 6;
            this.btnCompare.Text = "Compare";
            this.toolTip1.SetToolTip(this.btnCompare, "Compare matching points of file2 to base file1");
            this.btnCompare.UseVisualStyleBackColor = true;
            this.btnCompare.Click += new System.EventHandler(this.btnCompare_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(103, 262);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(56, 25);
            this.btnHelp.TabIndex = 7;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // slResizer1
            // 
            this.slResizer1.MainContainer = this;
            this.slResizer1.MainContainerStartSize = new System.Drawing.Size(472, 300);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.HelpRequest += new System.EventHandler(this.openFileDialog1_HelpRequest);
            // 
            // progBar1
            // 
            this.progBar1.Location = new System.Drawing.Point(358, 245);
            this.progBar1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.progBar1.Name = "progBar1";
            this.progBar1.Size = new System.Drawing.Size(94, 9);
            this.progBar1.TabIndex = 8;
            // 
            // ComparePts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 300);
            this.Controls.Add(this.progBar1);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCompare);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.lblPathFile2);
            this.Controls.Add(this.btnSelectFile2);
            this.Controls.Add(this.lblPathFile1);
            this.Controls.Add(this.btnSelectFile1);
            this.Controls.Add(this.lblPrompt1);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "ComparePts";
            this.Text = "ComparePts:";
            this.Load += new System.EventHandler(this.ComparePts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.slResizer1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
