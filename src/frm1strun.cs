namespace norreTec
{
    using System;
    using System.IO;

    public class frm1strun : frmAbout
    {
        public frm1strun()
        {
            this.label1.Text = "Welcome to msbTrackIt!\nAdd a record for each shipment, then select it and Track it.";
            this.Text = "Welcome!";
            base.Load += new EventHandler(this.frm1strun_Load);
        }

        private void frm1strun_Load(object sender, EventArgs e)
        {
            // The list file doubles as the first-run marker, so once it exists the welcome closes
            // unseen.
            if (File.Exists(Form1.dirData + @"\msbTrackIt.ini"))
            {
                base.Close();
                return;
            }
            Directory.CreateDirectory(Form1.dirData);
            // Close releases the handle that File.Create leaves open.
            File.Create(Form1.dirData + @"\msbTrackIt.ini").Close();
        }
    }
}
