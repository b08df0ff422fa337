namespace norreTec
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Base of frm1strun, which overwrites the protected label1 with its own text.
    /// </summary>
    public class frmAbout : Form
    {
        private Button btnOK;
        protected Label label1;

        public frmAbout()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.btnOK = new Button();
            this.label1 = new Label();
            base.SuspendLayout();
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(0x8b, 0x48);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x7d, 0x18);
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Yellow;
            this.label1.Location = new Point(8, 9);
            this.label1.Size = new Size(0x184, 0x38);
            this.label1.Text = "msbTrackIt " + typeof(frmAbout).Assembly.GetName().Version + "\nnorreTec by Jane Sample";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            base.AcceptButton = this.btnOK;
            this.BackColor = Color.Black;
            base.ClientSize = new Size(0x194, 0x68);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btnOK);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About msbTrackIt";
            base.ResumeLayout(false);
        }
    }
}
