using System.Drawing;
using System.Windows.Forms;

namespace InputBox
{
    /// <summary>
    /// Asks for one line of text: lblInputBox holds the prompt, txtInputBox the answer; OK and
    /// Cancel close it with DialogResult.OK or Cancel.
    /// </summary>
    public class frmInputBox : Form
    {
        public Label lblInputBox;
        public TextBox txtInputBox;
        private Button btnOK;
        private Button btnCancel;

        public frmInputBox()
        {
            this.lblInputBox = new Label();
            this.txtInputBox = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.lblInputBox.AutoSize = true;
            this.lblInputBox.Location = new Point(12, 12);
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Controls.AddRange(new Control[] { this.lblInputBox, this.txtInputBox, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Input:";
        }

        /// <summary>
        /// Places the answer box and the buttons below the prompt, which may run to several lines.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            int width = System.Math.Max(this.lblInputBox.PreferredWidth, 320);
            this.txtInputBox.SetBounds(12, this.lblInputBox.Bottom + 8, width, this.txtInputBox.Height);
            this.btnOK.Location = new Point(width + 12 - 2 * this.btnOK.Width - 8, this.txtInputBox.Bottom + 12);
            this.btnCancel.Location = new Point(width + 12 - this.btnCancel.Width, this.btnOK.Top);
            this.ClientSize = new Size(width + 24, this.btnOK.Bottom + 12);
            base.OnLoad(e);
            this.txtInputBox.SelectAll();
        }
    }
}
