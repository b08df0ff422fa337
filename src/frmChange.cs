namespace norreTec
{
    using System;
    using System.Windows.Forms;

    public class frmChange : frmAdd
    {
        private ComboBox comboBox1 = new ComboBox();
        public int toBeChanged;

        public frmChange()
        {
            this.Text = "Change record";
            base.Load += new EventHandler(this.frmChange_Load);
            base.FormClosed += new FormClosedEventHandler(this.frmChange_FormClosed);
        }

        private void frmChange_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.editFlag)
            {
                // Replaces the record in place, so every other record keeps its position.
                this.comboBox1.Items[this.toBeChanged] = this.recordAssembly;
                Form1.SaveList(this.comboBox1, Form1.dirData);
            }
        }

        private void frmChange_Load(object sender, EventArgs e)
        {
            // Works on its own copy of the list, and closing with OK saves that whole copy back.
            Form1.LoadList(Form1.dirData, this.comboBox1);
            // Each record needs at least three semicolon-separated parts, or the indexing below
            // throws.
            string[] strArray = Convert.ToString(this.comboBox1.Items[this.toBeChanged]).Split(new char[] { ';' });
            this.txtDescription.Text = strArray[0];
            this.txtTrackingNumber.Text = strArray[1];
            this.txtCarrier.Text = strArray[2];
        }
    }
}
