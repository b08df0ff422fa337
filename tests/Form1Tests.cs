namespace norreTec.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Each test points the appdata variable at a fresh temp folder and deletes it afterwards.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        private const string Main = "norreTec by Jane Sample";
        /// <summary>
        /// This ends in a separator, so List's path carries a doubled backslash, which Windows
        /// accepts.
        /// </summary>
        private readonly string appdata = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;

        public Form1Tests()
        {
            Directory.CreateDirectory(this.appdata);
            // The tests expect the program's list file at List, beneath this folder.
            Environment.SetEnvironmentVariable("appdata", this.appdata);
        }

        public void Dispose()
        {
            Directory.Delete(this.appdata, true);
        }

        private string List
        {
            get { return this.appdata + @"\msbTrackIt\msbTrackIt.ini"; }
        }

        private void Seed(params string[] records)
        {
            Directory.CreateDirectory(this.appdata + @"\msbTrackIt");
            File.WriteAllLines(this.List, records);
        }

        // Runs Form1 as the program does and plays the steps in order, each on the newest
        // open window once that window has the step's title. Past the deadline every window
        // is closed, newest first, and the test fails on the steps it did not reach.
        private static void Run(params Tuple<string, Action<Form>>[] steps)
        {
            int next = 0;
            DateTime deadline = DateTime.Now.AddSeconds(30);
            // A Forms timer ticks on this thread's message loop, modal dialogs included, so steps
            // run between messages.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate {
                // OpenForms keeps opening order, so the last entry is the newest window.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (top == null)
                {
                    return;
                }
                if (DateTime.Now > deadline)
                {
                    // Each tick closes one window, and Application.Run returns once Form1 is gone.
                    top.BeginInvoke(new Action(top.Close));
                }
                else if (next < steps.Length && top.Text == steps[next].Item1)
                {
                    // Advancing before the action runs makes each step fire once, even if its
                    // window stays open for several ticks.
                    Action<Form> act = steps[next++].Item2;
                    // The action is posted rather than called, so the tick returns before the
                    // action opens a modal window.
                    top.BeginInvoke(new Action(() => act(top)));
                }
            };
            timer.Start();
            Application.Run(new Form1());
            timer.Dispose();
            // A shortfall means the deadline passed before some title appeared.
            Assert.Equal(steps.Length, next);
        }

        private static Tuple<string, Action<Form>> On(string title, Action<Form> act)
        {
            return Tuple.Create(title, act);
        }

        private static Tuple<string, Action<Form>> Answer(string title, DialogResult result)
        {
            // Setting DialogResult on a modal form closes it with that result.
            return On(title, f => f.DialogResult = result);
        }

        private static T Find<T>(Form f, string name) where T : Control
        {
            // This searches nested controls too, and an unknown name throws.
            return (T) f.Controls.Find(name, true)[0];
        }

        private static void Click(Form f, string name)
        {
            Find<Button>(f, name).PerformClick();
        }

        private static string[] Records(Form f)
        {
            return Find<ComboBox>(f, "comboBox1").Items.Cast<object>().Select(Convert.ToString).ToArray();
        }

        private static string[] Selected(Form f)
        {
            return new[] { "txtDescription", "txtTrackingNumber", "txtCarrier" }.Select(n => Find<TextBox>(f, n).Text).ToArray();
        }

        [Fact]
        public void FirstStartCreatesEmptyListAfterWelcome()
        {
            string[] shown = null;
            // With no list file, the welcome window comes first.
            Run(Answer("Welcome!", DialogResult.OK),
                On(Main, f => { shown = Records(f); f.Close(); }),
                Answer("Bye!", DialogResult.OK));
            Assert.Empty(shown);
            // The welcome left the file created but empty.
            Assert.Empty(File.ReadAllLines(this.List));
        }

        [Fact]
        public void StartLoadsExistingListWithoutWelcomeAndAboutCloses()
        {
            this.Seed("Books;1Z999;UPS", "Shoes;9400;USPS");
            string[] shown = null;
            Run(On(Main, f => { shown = Records(f); Click(f, "btnAbout"); }),
                On("About msbTrackIt", f => Click(f, "btnOK")),
                On(Main, f => f.Close()),
                Answer("Bye!", DialogResult.OK));
            Assert.Equal(new[] { "Books;1Z999;UPS", "Shoes;9400;USPS" }, shown);
        }

        [Fact]
        public void AddAppendsRecordAndEndsTheSelectionAndCancelAddsNone()
        {
            this.Seed("Books;1Z999;UPS");
            bool[] enabled = null;
            Run(On(Main, f => { Find<ComboBox>(f, "comboBox1").SelectedIndex = 0; Click(f, "btnAdd"); }),
                On("Add record", f => {
                    Find<TextBox>(f, "txtDescription").Text = "Shoes";
                    // This is saved without the space, as 9400.
                    Find<TextBox>(f, "txtTrackingNumber").Text = "94 00";
                    Find<TextBox>(f, "txtCarrier").Text = "USPS";
                    Click(f, "btnOK");
                }),
                Answer("Good news!!!", DialogResult.OK),
                On(Main, f => {
                    // Both are expected off, since the add clears the selection these buttons
                    // need.
                    enabled = new[] { Find<Button>(f, "btnRemove").Enabled, Find<Button>(f, "btnChange").Enabled };
                    Click(f, "btnAdd");
                }),
                On("Add record", f => {
                    Find<TextBox>(f, "txtDescription").Text = "Hat";
                    // Cancel leaves the list unchanged, and the final file check shows no Hat
                    // record.
                    Click(f, "btnCancel");
                }),
                On(Main, f => f.Close()),
                Answer("Bye!", DialogResult.OK));
            Assert.Equal(new[] { false, false }, enabled);
            Assert.Equal(new[] { "Books;1Z999;UPS", "Shoes;9400;USPS" }, File.ReadAllLines(this.List));
        }

        [Fact]
        public void SelectShowsTheRecordsParts()
        {
            this.Seed("Books;1Z999;UPS", "Shoes;9400;USPS");
            string[] parts = null;
            Run(On(Main, f => {
                    // Selecting fills the three boxes from that record's parts.
                    Find<ComboBox>(f, "comboBox1").SelectedIndex = 1;
                    parts = Selected(f);
                    f.Close();
                }),
                Answer("Bye!", DialogResult.OK));
            Assert.Equal(new[] { "Shoes", "9400", "USPS" }, parts);
        }

        [Fact]
        public void ChangeRewritesTheSelectedRecordInPlace()
        {
            this.Seed("Books;1Z999;UPS", "Shoes;9400;USPS", "Hat;77;DHL");
            Run(On(Main, f => { Find<ComboBox>(f, "comboBox1").SelectedIndex = 1; Click(f, "btnChange"); }),
                On("Change record", f => {
                    Find<TextBox>(f, "txtDescription").Text = "Boots";
                    // "9400" + " 1" gives "9400 1", which is saved as "94001" once the spaces go.
                    Find<TextBox>(f, "txtTrackingNumber").Text += " 1";
                    Click(f, "btnOK");
                }),
                Answer("Good news!!!", DialogResult.OK),
                On(Main, f => f.Close()),
                Answer("Bye!", DialogResult.OK));
            // Only index 1 changes, and the other records keep their places.
            Assert.Equal(new[] { "Books;1Z999;UPS", "Boots;94001;USPS", "Hat;77;DHL" }, File.ReadAllLines(this.List));
        }

        [Fact]
        public void RemoveAsksAndTakesTheRecordOutOnlyOnYes()
        {
            this.Seed("Books;1Z999;UPS", "Shoes;9400;USPS");
            string[] afterNo = null;
            Run(On(Main, f => { Find<ComboBox>(f, "comboBox1").SelectedIndex = 0; Click(f, "btnRemove"); }),
                Answer("Confirm!!!!", DialogResult.No),
                On(Main, f => { afterNo = File.ReadAllLines(this.List); Click(f, "btnRemove"); }),
                Answer("Confirm!!!!", DialogResult.Yes),
                Answer("Good news!!!", DialogResult.OK),
                On(Main, f => f.Close()),
                Answer("Bye!", DialogResult.OK));
            // Answering No leaves the file as seeded.
            Assert.Equal(new[] { "Books;1Z999;UPS", "Shoes;9400;USPS" }, afterNo);
            Assert.Equal(new[] { "Shoes;9400;USPS" }, File.ReadAllLines(this.List));
        }

        [Fact]
        public void TrackClearsTheSelectedFieldsAndDisablesTrack()
        {
            this.Seed("Books;1Z999;UPS");
            string[] shown = null;
            bool trackEnabled = true;
            Run(On(Main, f => { Find<ComboBox>(f, "comboBox1").SelectedIndex = 0; Click(f, "btnTrack"); }),
                Answer("Oops!", DialogResult.OK),
                On(Main, f => {
                    shown = Selected(f);
                    trackEnabled = Find<Button>(f, "btnTrack").Enabled;
                    f.Close();
                }),
                Answer("Bye!", DialogResult.OK));
            Assert.Equal(new[] { "", "", "" }, shown);
            Assert.False(trackEnabled);
        }
    }
}
