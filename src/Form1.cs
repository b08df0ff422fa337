/*
 * Keeps shipment records in a text file under the user's application data folder and shows them in
 * a drop-down list, one record per line in the form description;tracking number;carrier. On load
 * the form sets the data folder, shows a first-run dialog and then fills the list from the file.
 * Add and Remove change the list, write it back with SaveList and read it again with LoadList, so
 * the list and the file stay in step. Selecting an entry splits it into the three text boxes, and
 * Track opens its tracking number in a web page.
 */
namespace norreTec
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class Form1 : Form
    {
        private Button btnAbout;
        private Button btnAdd;
        private Button btnChange;
        private Button btnRemove;
        private Button btnTrack;
        private ComboBox comboBox1;
        private IContainer components;
        /// <summary>
        /// Holds the last selected index, and LoadList also adds one to it for each line it reads.
        /// </summary>
        public static int listCounter;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label3;
        private ToolTip toolTip1;
        private TextBox txtCarrier;
        private TextBox txtDescription;
        private TextBox txtTrackingNumber;

        public Form1()
        {
            this.InitializeComponent();
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            myMedia.myKeyClick();
            new frmAbout().ShowDialog();
        }

        /// <summary>
        /// A record is added only when the dialog sets editFlag, and its recordAssembly string is
        /// appended as the last entry before the list is saved and read back.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            myMedia.myKeyClick();
            frmAdd add = new frmAdd();
            add.ShowDialog();
            if (add.editFlag)
            {
                this.comboBox1.Items.Add(add.recordAssembly);
                this.comboBox1.Refresh();
                SaveList(this.comboBox1, dirData);
                LoadList(dirData, this.comboBox1);
                DoneDeed();
                // Reloading clears the selection, so the record buttons stay disabled until a new
                // entry is picked.
                this.btnRemove.Enabled = false;
                this.btnChange.Enabled = false;
                this.btnTrack.Enabled = false;
            }
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            myMedia.myKeyClick();
            // The dialog gets the selected index, and the list is read back from the file
            // afterward whether or not anything changed.
            frmChange change = new frmChange {
                toBeChanged = this.comboBox1.SelectedIndex
            };
            change.ShowDialog();
            LoadList(dirData, this.comboBox1);
            DoneDeed();
            this.btnRemove.Enabled = false;
            this.btnChange.Enabled = false;
            this.btnTrack.Enabled = false;
            this.txtCarrier.Text = "";
            this.txtTrackingNumber.Text = "";
            this.txtDescription.Text = "";
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            myMedia.myKeyClick();
            int selectedIndex = this.comboBox1.SelectedIndex;
            // Only a No answer keeps the record, and the prompt shows the entry's full text.
            if (MessageBox.Show("Really delete\n " + Convert.ToString(this.comboBox1.Items[selectedIndex]) + "\n???", "Confirm!!!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
            {
                // The file is rewritten from the remaining items and then read again, so list
                // indices keep matching the file's lines.
                this.comboBox1.Items.RemoveAt(selectedIndex);
                SaveList(this.comboBox1, dirData);
                LoadList(dirData, this.comboBox1);
                DoneDeed();
                this.btnRemove.Enabled = false;
                this.btnChange.Enabled = false;
                this.btnTrack.Enabled = false;
            }
        }

        private void btnTrack_Click(object sender, EventArgs e)
        {
            myMedia.myKeyClick();
            // An empty tracking number does nothing: no page opens and no button changes.
            if (this.txtTrackingNumber.Text != "")
            {
                Process process = new Process();
                try
                {
                    // Shell execution passes the web address to the system's default browser, and
                    // any failure is shown in a message box instead of ending the program.
                    process.StartInfo.UseShellExecute = true;
                    process.StartInfo.FileName = "https://www.packagetrackr.com/track/" + this.txtTrackingNumber.Text;
                    process.StartInfo.CreateNoWindow = true;
                    process.Start();
                }
                catch (Exception exception)
                {
                    MessageBox.Show("Error: " + exception + "\nAttempting to track", "Oops!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // Track is disabled and the boxes are cleared, but the selection stays, so Remove
                // and Change still act on it.
                this.btnRemove.Enabled = true;
                this.btnChange.Enabled = true;
                this.btnTrack.Enabled = false;
                this.btnAbout.Enabled = true;
                this.txtDescription.Text = "";
                this.txtTrackingNumber.Text = "";
                this.txtCarrier.Text = "";
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A -1 index means nothing is selected, as after the list is cleared, and the handler
            // then leaves the boxes alone.
            if (this.comboBox1.SelectedIndex == -1) return;
            char[] separator = new char[] { ';' };
            listCounter = this.comboBox1.SelectedIndex;
            // Entries are split on semicolons into description, tracking number and carrier, so
            // "Shoes;1Z999;UPS" fills the boxes with Shoes, 1Z999 and UPS. Each entry needs at
            // least three fields.
            string[] strArray = Convert.ToString(this.comboBox1.Items[listCounter]).Split(separator);
            this.txtDescription.Text = strArray[0];
            this.txtTrackingNumber.Text = strArray[1];
            this.txtCarrier.Text = strArray[2];
            this.btnRemove.Enabled = true;
            this.btnChange.Enabled = true;
            this.btnTrack.Enabled = true;
            this.btnAbout.Enabled = true;
        }

        public static void DoneDeed()
        {
            MessageBox.Show("The deed is done.", "Good news!!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            MessageBox.Show("Thank you for your patronage.", "Bye!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            ToolTip toolTip = new ToolTip { BackColor = Color.DarkGreen, ForeColor = Color.Yellow };
            toolTip.SetToolTip(this.comboBox1, "Select a record, here.");
            toolTip.SetToolTip(this.txtDescription, "Shipment description.");
            toolTip.SetToolTip(this.txtTrackingNumber, "Shipment tracking number.");
            toolTip.SetToolTip(this.txtCarrier, "Shipment carrier.");
            toolTip.SetToolTip(this.btnAdd, "Add a record.");
            toolTip.SetToolTip(this.btnRemove, "Delete selected record.");
            toolTip.SetToolTip(this.btnChange, "Edit selected record.");
            toolTip.SetToolTip(this.btnTrack, "Track shipment of selected record.");
            toolTip.SetToolTip(this.btnAbout, "Show the About dialog.");
            // The data folder is the APPDATA value plus a msbTrackIt subfolder, and it must be set
            // before LoadList reads msbTrackIt.ini from it.
            dirData = Environment.GetEnvironmentVariable("appdata") + @"\msbTrackIt";
            // The first-run dialog is modal, so the list is loaded only after it closes.
            new frm1strun().ShowDialog();
            LoadList(dirData, this.comboBox1);
        }

        /// <summary>
        /// The fifteen placeholder items added here are dropped when Form1_Load calls LoadList,
        /// which clears the list first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Form1));
            this.comboBox1 = new ComboBox();
            this.btnAdd = new Button();
            this.btnRemove = new Button();
            this.btnChange = new Button();
            this.btnTrack = new Button();
            this.txtTrackingNumber = new TextBox();
            this.txtCarrier = new TextBox();
            this.label3 = new Label();
            this.txtDescription = new TextBox();
            this.toolTip1 = new ToolTip(this.components);
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.btnAbout = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.comboBox1.BackColor = Color.FromArgb(0, 0x40, 0);
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.comboBox1.ForeColor = Color.Yellow;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            this.comboBox1.Location = new Point(6, 0x19);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(0x27d, 0x18);
            this.comboBox1.TabIndex = 3;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            this.btnAdd.Location = new Point(8, 158);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(0x7d, 0x18);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new Point(0x8b, 158);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(0x7d, 0x18);
            this.btnRemove.TabIndex = 6;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.btnChange.Enabled = false;
            this.btnChange.Location = new Point(270, 158);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new Size(0x7d, 0x18);
            this.btnChange.TabIndex = 7;
            this.btnChange.Text = "Change";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new EventHandler(this.btnChange_Click);
            this.btnTrack.Enabled = false;
            this.btnTrack.Location = new Point(0x191, 158);
            this.btnTrack.Name = "btnTrack";
            this.btnTrack.Size = new Size(0x7d, 0x18);
            this.btnTrack.TabIndex = 8;
            this.btnTrack.Text = "Track";
            this.btnTrack.UseVisualStyleBackColor = true;
            this.btnTrack.Click += new EventHandler(this.btnTrack_Click);
            this.txtTrackingNumber.BackColor = Color.Black;
            this.txtTrackingNumber.ForeColor = Color.Lime;
            this.txtTrackingNumber.Location = new Point(240, 0x19);
            this.txtTrackingNumber.Name = "txtTrackingNumber";
            this.txtTrackingNumber.Size = new Size(0xd0, 0x1a);
            this.txtTrackingNumber.TabIndex = 10;
            this.txtTrackingNumber.TextAlign = HorizontalAlignment.Center;
            this.txtCarrier.BackColor = Color.Black;
            this.txtCarrier.ForeColor = Color.Lime;
            this.txtCarrier.Location = new Point(0x1e4, 0x19);
            this.txtCarrier.Name = "txtCarrier";
            this.txtCarrier.Size = new Size(0x9f, 0x1a);
            this.txtCarrier.TabIndex = 11;
            this.txtCarrier.TextAlign = HorizontalAlignment.Center;
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Black;
            this.label3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label3.ForeColor = Color.Yellow;
            this.label3.Location = new Point(0x1c6, 0x21);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x18, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "via";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            this.txtDescription.BackColor = Color.Black;
            this.txtDescription.ForeColor = Color.Lime;
            this.txtDescription.Location = new Point(6, 0x19);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(0xdf, 0x1a);
            this.txtDescription.TabIndex = 13;
            this.txtDescription.TextAlign = HorizontalAlignment.Center;
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.groupBox1.ForeColor = Color.Yellow;
            this.groupBox1.Location = new Point(8, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x289, 0x3f);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Records";
            this.groupBox2.Controls.Add(this.txtCarrier);
            this.groupBox2.Controls.Add(this.txtTrackingNumber);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtDescription);
            this.groupBox2.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.groupBox2.ForeColor = Color.Yellow;
            this.groupBox2.Location = new Point(8, 0x4e);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x289, 0x3f);
            this.groupBox2.TabIndex = 0x10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Selected";
            this.btnAbout.Location = new Point(0x214, 158);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new Size(0x7d, 0x18);
            this.btnAbout.TabIndex = 0x11;
            this.btnAbout.Text = "About";
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new EventHandler(this.btnAbout_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.ClientSize = new Size(0x297, 0xc2);
            base.Controls.Add(this.btnAbout);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.btnTrack);
            base.Controls.Add(this.btnChange);
            base.Controls.Add(this.btnRemove);
            base.Controls.Add(this.btnAdd);
            base.FormBorderStyle = FormBorderStyle.Fixed3D;
            base.HelpButton = true;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "Form1";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "norreTec by Jane Sample";
            base.TransparencyKey = Color.Cyan;
            base.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
            base.Load += new EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
        }

        public static void LoadList(string dD, ComboBox cb)
        {
            // Clearing first keeps a reload from duplicating entries, and each file line becomes
            // one item in file order, so an empty file leaves the list empty.
            cb.Items.Clear();
            StreamReader reader = new StreamReader(dD + @"\msbTrackIt.ini");
            while (reader.EndOfStream == false)
            {
                cb.Items.Add(reader.ReadLine());
                listCounter++;
            }
            reader.Close();
        }

        /// <summary>
        /// Shared data folder path, set in Form1_Load and passed to LoadList and SaveList.
        /// </summary>
        public static string dirData { get; set; }

        public static void SaveList(ComboBox lst, string sL)
        {
            // The file is overwritten with one item per line in list order, so LoadList reads back
            // the same entries.
            StreamWriter writer = new StreamWriter(sL + @"\msbTrackIt.ini");
            for (int i = 0; i < lst.Items.Count; i++)
            {
                writer.WriteLine(Convert.ToString(lst.Items[i]));
            }
            writer.Close();
        }
    }
}
