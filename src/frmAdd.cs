namespace norreTec
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmAdd : Form
    {
        private Button btnCancel;
        private Button btnOK;
        public bool editFlag;
        private Label label1;
        private Label label2;
        private Label label3;
        public string recordAssembly;
        protected TextBox txtCarrier;
        protected TextBox txtDescription;
        protected TextBox txtTrackingNumber;

        public frmAdd()
        {
            this.InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            myMedia.myKeyClick();
            // Fields are joined with semicolons, so any typed semicolon becomes a comma. The
            // tracking number loses its spaces, e.g. "94 00" becomes "9400".
            this.recordAssembly = this.txtDescription.Text.Replace(";", ",") + ";" + StringStuff.AntiSpace(this.txtTrackingNumber.Text).Replace(";", ",") + ";" + this.txtCarrier.Text.Replace(";", ",");
            // Only OK sets this; Cancel leaves it false.
            this.editFlag = true;
            base.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txtDescription = new TextBox();
            this.txtTrackingNumber = new TextBox();
            this.txtCarrier = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Yellow;
            this.label1.Location = new Point(8, 15);
            this.label1.Text = "Description";
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Yellow;
            this.label2.Location = new Point(8, 45);
            this.label2.Text = "Tracking number";
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Yellow;
            this.label3.Location = new Point(8, 75);
            this.label3.Text = "Carrier";
            this.txtDescription.BackColor = Color.Black;
            this.txtDescription.ForeColor = Color.Lime;
            this.txtDescription.Location = new Point(120, 12);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(250, 20);
            this.txtTrackingNumber.BackColor = Color.Black;
            this.txtTrackingNumber.ForeColor = Color.Lime;
            this.txtTrackingNumber.Location = new Point(120, 42);
            this.txtTrackingNumber.Name = "txtTrackingNumber";
            this.txtTrackingNumber.Size = new Size(250, 20);
            this.txtCarrier.BackColor = Color.Black;
            this.txtCarrier.ForeColor = Color.Lime;
            this.txtCarrier.Location = new Point(120, 72);
            this.txtCarrier.Name = "txtCarrier";
            this.txtCarrier.Size = new Size(250, 20);
            this.btnOK.Location = new Point(120, 104);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x7d, 0x18);
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(245, 104);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x7d, 0x18);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            base.AcceptButton = this.btnOK;
            base.CancelButton = this.btnCancel;
            this.BackColor = Color.Black;
            base.ClientSize = new Size(380, 136);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.txtDescription);
            base.Controls.Add(this.txtTrackingNumber);
            base.Controls.Add(this.txtCarrier);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnCancel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add record";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
