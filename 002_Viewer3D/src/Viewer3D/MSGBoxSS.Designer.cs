namespace Viewer3D
{
	using global::System;
	using global::System.ComponentModel;
	using global::System.Drawing;
	using global::System.Windows.Forms;
	using global::Klik.Windows.Forms.SizeLib.v3;
	
	public partial class MsgBoxSS : Form
	{
		private int BtnSelected;

		public MsgBoxSS()
		{
			InitializeComponent();
		}
		
		private void MsgBoxSS_Load(object sender, EventArgs e)
		{
			if (btn1_Text == "")
			{
				FirstButton.Visible = false;
			}
			else
			{
				FirstButton.Visible = true;
			}
			if (btn2_Text == "")
			{
				SecondButton.Visible = false;
			}
			else
			{
				SecondButton.Visible = true;
			}
			if (btn3_Text == "")
			{
				ThirdButton.Visible = false;
			}
			else
			{
				ThirdButton.Visible = true;
			}
		}
		
		public bool txtMsgDialog_ReadOnly
		{
			get
			{
				return txtMsgDialog.ReadOnly;
			}
			set
			{
				txtMsgDialog.ReadOnly = value;
			}
		}
		
		public int Btn_Selected
		{
			get
			{
				return BtnSelected;
			}
			
			set
			{
				BtnSelected = value;
			}
		}
		
		public string txtMsgDialog_Text
		{
			get
			{
				return txtMsgDialog.Text;
			}
			set
			{
				txtMsgDialog.Text = value;
			}
		}
		
		public string btn1_Text
		{
			get
			{
				return FirstButton.Text;
			}
			
			set
			{
				FirstButton.Text = value;
			}
		}
		
		public string btn2_Text
		{
			get
			{
				return SecondButton.Text;
			}
			
			set
			{
				SecondButton.Text = value;
			}
		}
		
		public string btn3_Text
		{
			get
			{
				return ThirdButton.Text;
			}
			
			set
			{
				ThirdButton.Text = value;
			}
		}
		
		private void btn1_Click(object sender, EventArgs e)
		{
			BtnSelected = 1;
			DialogResult = DialogResult.OK;
		}
		
		private void btn2_Click(object sender, EventArgs e)
		{
			BtnSelected = 2;
			DialogResult = DialogResult.OK;
		}
		
		private void btn3_Click(object sender, EventArgs e)
		{
			BtnSelected = 3;
			DialogResult = DialogResult.OK;
		}
	}
}
