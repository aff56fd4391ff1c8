/*
 * Lays out the dialog as a multiline, scrollable text box above three buttons that start hidden,
 * with their clicks wired to the selection handlers and a resizer bound to the form. Dispose
 * releases the container that holds the resizer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Klik.Windows.Forms.SizeLib.v3;

namespace Viewer3D
{
	public partial class MsgBoxSS : Form
	{
		//Form remplace la méthode Dispose pour nettoyer la liste des composants.
		protected override void Dispose(bool disposing)
		{
			{
				// Components are released only on an explicit dispose, not from a finalizer.
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		//Requis par le Concepteur Windows Form
		private System.ComponentModel.IContainer components;

		//REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
		//Elle peut être modifiée en utilisant le Concepteur Windows Form.  
		//Ne la modifiez pas en utilisant l'éditeur de code.
		private void InitializeComponent()
		{
		    this.components = new System.ComponentModel.Container();
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsgBoxSS));
		    this.SecondButton = new System.Windows.Forms.Button();
		    this.FirstButton = new System.Windows.Forms.Button();
		    this.ThirdButton = new System.Windows.Forms.Button();
		    this.slResizer1 = new Klik.Windows.Forms.SizeLib.v3.SLResizer(this.components);
		    this.txtMsgDialog = new System.Windows.Forms.TextBox();
		    ((System.ComponentModel.ISupportInitialize)(this.slResizer1)).BeginInit();
		    this.SuspendLayout();
		    // 
		    // SecondButton
		    // 
		    this.SecondButton.Location = new System.Drawing.Point(247, 255);
		    this.SecondButton.Name = "btn2";
		    this.SecondButton.Size = new System.Drawing.Size(74, 24);
		    this.SecondButton.TabIndex = 1;
		    this.SecondButton.Text = "button2";
		    this.SecondButton.UseVisualStyleBackColor = true;
		    this.SecondButton.Visible = false;
		    this.SecondButton.Click += new System.EventHandler(this.btn2_Click);
		    // 
		    // FirstButton
		    // 
		    this.FirstButton.Location = new System.Drawing.Point(12, 256);
		    this.FirstButton.Name = "btn1";
		    this.FirstButton.Size = new System.Drawing.Size(74, 24);
		    this.FirstButton.TabIndex = 0;
		    this.FirstButton.Text = "button1";
		    this.FirstButton.UseVisualStyleBackColor = true;
		    this.FirstButton.Visible = false;
		    this.FirstButton.Click += new System.EventHandler(this.btn1_Click);
		    // 
		    // ThirdButton
		    // 
		    this.ThirdButton.Location = new System.Drawing.Point(481, 256);
		    this.ThirdButton.Name = "btn3";
		    this.ThirdButton.Size = new System.Drawing.Size(74, 24);
		    this.ThirdButton.TabIndex = 2;
		    this.ThirdButton.Text = "button3";
		    this.ThirdButton.UseVisualStyleBackColor = true;
		    this.ThirdButton.Visible = false;
		    this.ThirdButton.Click += new System.EventHandler(this.btn3_Click);
		    // 
		    // slResizer1
		    // 
		    this.slResizer1.MainContainer = this;
		    this.slResizer1.MainContainerStartSize = new System.Drawing.Size(588, 282);
		    // 
		    // txtMsgDialog
		    // 
		    this.txtMsgDialog.AcceptsReturn = true;
		    this.txtMsgDialog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		    this.txtMsgDialog.Location = new System.Drawing.Point(12, 4);
		    this.txtMsgDialog.Multiline = true;
		    this.txtMsgDialog.Name = "txtMsgDialog";
		    this.txtMsgDialog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
		    this.txtMsgDialog.Size = new System.Drawing.Size(564, 245);
		    this.txtMsgDialog.TabIndex = 3;
		    // 
		    // MsgBoxSS
		    // 
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
		    this.AutoScroll = true;
		    this.AutoSize = true;
		    this.ClientSize = new System.Drawing.Size(588, 282);
		    this.ControlBox = false;
		    this.Controls.Add(this.txtMsgDialog);
		    this.Controls.Add(this.ThirdButton);
		    this.Controls.Add(this.FirstButton);
		    this.Controls.Add(this.SecondButton);
		    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		    this.MaximizeBox = false;
		    this.MinimizeBox = false;
		    this.Name = "MsgBoxSS";
		    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		    this.Text = "MsgBoxSS";
		    this.TopMost = true;
		    this.Load += new System.EventHandler(this.MsgBoxSS_Load);
		    ((System.ComponentModel.ISupportInitialize)(this.slResizer1)).EndInit();
		    this.ResumeLayout(false);
		    this.PerformLayout();

		}
		public Button SecondButton;
		public Button FirstButton;
		public Button ThirdButton;
		private SLResizer slResizer1;
		public TextBox txtMsgDialog;
	}
}
