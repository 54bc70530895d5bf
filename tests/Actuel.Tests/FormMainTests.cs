using System;
using System.Globalization;
using System.Linq;
using System.IO.Pipes;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Actuel.Tests.ActuelFixture;

namespace Actuel.Tests
{
    [Collection("Actuel")]
    public class FormMainTests
    {
        private static string Text(Control form, string name)
        {
            return ActuelFixture.Find<Control>(form, name).Text;
        }

        // The value label holds a number (a reading, not the "-----" placeholder).
        private static bool ShowsReading(FormMain form)
        {
            double value;
            return double.TryParse(Text(form, "_lblValue"), NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                && Text(form, "_lblUnits").EndsWith("A")
                && (Text(form, "_lblPolarity") == "+" || Text(form, "_lblPolarity") == "-");
        }

        private static bool ValueIsZero(FormMain form)
        {
            double value;
            return double.TryParse(Text(form, "_lblValue"), NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                && value == 0.0;
        }

        [Fact]
        public void StartAndStopSamplingShowsReading()
        {
            FormMain form = OpenMain();
            try
            {
                Click(form, "_btnSampling");
                Assert.Equal("Stop Sampling", Text(form, "_btnSampling"));
                Assert.True(Controller.GetInstance().IsSampling);
                Assert.True(ActuelFixture.WaitFor(() => ShowsReading(form)), "no reading shown");
                Assert.NotEqual("", Text(form, "_lblStability"));
                Assert.NotEqual("", Text(form, "_lblRange"));

                Click(form, "_btnSampling");
                Assert.Equal("Start Sampling", Text(form, "_btnSampling"));
                Assert.False(Controller.GetInstance().IsSampling);
            }
            finally
            {
                CloseMain(form);
            }
        }

        [Fact]
        public void SampleOnceShowsReading()
        {
            FormMain form = OpenMain();
            try
            {
                Click(form, "_btnSampleOnce");
                Assert.True(ActuelFixture.WaitFor(() => ShowsReading(form)), "no reading shown");
                Assert.False(Controller.GetInstance().IsSampling);
                Assert.Equal("Start Sampling", Text(form, "_btnSampling"));
            }
            finally
            {
                CloseMain(form);
            }
        }

        [Fact]
        public void RangeAndInputGroundChangeTheReading()
        {
            FormMain form = OpenMain();
            ComboBox range = ActuelFixture.Find<ComboBox>(form, "_cmbRange");
            CheckBox ground = ActuelFixture.Find<CheckBox>(form, "_chkInputGround");
            try
            {
                range.SelectedIndex = 0;
                ground.Checked = false;
                Click(form, "_btnSampling");
                Assert.True(ActuelFixture.WaitFor(() => Text(form, "_lblUnits") == "nA" && !ValueIsZero(form)), "no nA reading");

                range.SelectedIndex = 3;
                Assert.Equal("2 uA", range.Text);
                Assert.True(ActuelFixture.WaitFor(() => Text(form, "_lblUnits") == "uA"), "range 2 uA not shown");

                ground.Checked = true;
                Assert.True(ActuelFixture.WaitFor(() => ValueIsZero(form)), "grounded input does not read zero");
            }
            finally
            {
                // the startup values are saved at close: leave the defaults for the other tests
                range.SelectedIndex = 0;
                ground.Checked = false;
                CloseMain(form);
            }
        }

        [Fact]
        public void DeviceIdSetShowsInTitleAndOverlay()
        {
            FormMain form = OpenMain();
            try
            {
                Assert.True(ActuelFixture.WaitFor(() => form.DeviceID != ""), "no device ID reported");
                string original = form.DeviceID;

                ActuelFixture.Find<TextBox>(form, "_txtDeviceID").Text = "TEST42";
                Click(form, "_btnSetDeviceID");
                Assert.True(ActuelFixture.WaitFor(() => form.DeviceID == "TEST42"), "device ID not set");
                Assert.Contains("TEST42", form.Text);
                Assert.Equal("TEST42", ActuelFixture.Find<TextBox>(Field<FormOverlay>(form, "_frmOverlay"), "_txtDeviceID").Text);

                ActuelFixture.Find<TextBox>(form, "_txtDeviceID").Text = original;
                Click(form, "_btnSetDeviceID");
                Assert.True(ActuelFixture.WaitFor(() => form.DeviceID == original), "device ID not restored");
            }
            finally
            {
                CloseMain(form);
            }
        }

        [Fact]
        public void OptionsWrittenAtCloseAreReadAtNextLoad()
        {
            FormMain form = OpenMain();
            ActuelFixture.Find<CheckBox>(form, "_chkSyncAll").Checked = true;
            ActuelFixture.Find<CheckBox>(form, "_chkAlwaysOnTop").Checked = true;
            ActuelFixture.Find<NumericUpDown>(form, "_upDwnSamplingInterval").Value = 250;
            CloseMain(form);

            FormMain next = new FormMain();
            next.Show();
            try
            {
                Assert.True(ActuelFixture.Find<CheckBox>(next, "_chkSyncAll").Checked);
                Assert.True(ActuelFixture.Find<CheckBox>(next, "_chkAlwaysOnTop").Checked);
                Assert.True(next.TopMost);
                Assert.False(ActuelFixture.Find<CheckBox>(next, "_chkDataWindowOnOpen").Checked);
                Assert.Equal(250m, ActuelFixture.Find<NumericUpDown>(next, "_upDwnSamplingInterval").Value);
                Assert.True(ApplicationSettings.GetInstance().ControlSyncAll);
            }
            finally
            {
                ActuelFixture.Find<CheckBox>(next, "_chkSyncAll").Checked = false;
                ActuelFixture.Find<CheckBox>(next, "_chkAlwaysOnTop").Checked = false;
                ActuelFixture.Find<NumericUpDown>(next, "_upDwnSamplingInterval").Value = 50;
                CloseMain(next);
            }
        }

        [Fact]
        public void Message1025FromChildStartsSampling()
        {
            FormMain form = OpenMain();
            try
            {
                Message m = Message.Create(form.Handle, 1025, IntPtr.Zero, IntPtr.Zero);
                form.OnWndProcChild(ref m);
                Assert.True(Controller.GetInstance().IsSampling);
                Assert.Equal("Stop Sampling", Text(form, "_btnSampling"));
                Assert.True(ActuelFixture.WaitFor(() => ShowsReading(form)), "no reading shown");
            }
            finally
            {
                CloseMain(form);
            }
        }

        [Fact]
        public void Messages1026And1027RecordAndAppendToTheLastFile()
        {
            string path = System.IO.Path.Combine(ConfigFolder, "appended.txt");
            System.IO.File.WriteAllText(path, "earlier" + Environment.NewLine);
            ApplicationSettings.GetInstance().DataLastUsedExportPath = path;
            ApplicationSettings.GetInstance().WriteSettings();
            FormMain form = OpenMain();
            try
            {
                Message m = Message.Create(form.Handle, 1026, IntPtr.Zero, IntPtr.Zero);
                form.OnWndProcChild(ref m);
                Assert.NotNull(Field<FormData>(form, "_frmData"));
                Assert.True(DataRecorder.GetInstance().IsRecording);
                Assert.True(WaitFor(() => DataRecorder.GetInstance().GetDataCount() >= 2));
                form.OnWndProcChild(ref m);
                Assert.False(DataRecorder.GetInstance().IsRecording);

                m = Message.Create(form.Handle, 1027, IntPtr.Zero, IntPtr.Zero);
                form.OnWndProcChild(ref m);
                string[] lines = System.IO.File.ReadAllLines(path);
                Assert.Equal(new[] { "earlier", form.DeviceID }, lines.Take(2));
                Assert.Equal(DataRecorder.GetInstance().GetDataCount() + 2, lines.Length);
            }
            finally
            {
                DataRecorder.GetInstance().Clear();
                ApplicationSettings.GetInstance().DataLastUsedExportPath = "";
                CloseMain(form);
            }
        }

        [Fact]
        public void OverlaySamplingAndCloseActOnMainWindow()
        {
            FormMain form = OpenMain();
            try
            {
                Click(form, "_btnOverlay");
                FormOverlay overlay = Field<FormOverlay>(form, "_frmOverlay");
                Assert.True(ActuelFixture.WaitFor(() => overlay.Visible && !form.Visible), "the overlay did not replace the main window");

                Click(overlay, "btn_Sample");
                Assert.True(Controller.GetInstance().IsSampling);
                Assert.Equal("Stop Sampling", Text(form, "_btnSampling"));
                Assert.Equal("Stop Sampling", Text(overlay, "btn_Sample"));
                Assert.True(ActuelFixture.WaitFor(() => Text(overlay, "_lblSampleCurrentUnits").EndsWith("A")), "no reading in the overlay");

                Click(overlay, "btn_Sample");
                Assert.False(Controller.GetInstance().IsSampling);
                Assert.Equal("Start Sampling", Text(form, "_btnSampling"));

                Click(overlay, "_btnClose");
                Assert.True(ActuelFixture.WaitFor(() => !overlay.Visible && form.Visible), "the main window did not come back");
            }
            finally
            {
                CloseMain(form);
            }
        }

        [Fact]
        public void MainWindowConnectsToTheActuelPipeWhenOffered()
        {
            // Each start connects anew, after an earlier one has read a pipe to its end.
            for (int start = 0; start < 2; start++)
            {
                bool connected = false;
                Thread pipeServer = new Thread(() =>
                {
                    using (NamedPipeServerStream server = new NamedPipeServerStream("ActuelPipe", PipeDirection.Out))
                    {
                        server.WaitForConnection();
                        connected = true;
                    }
                });
                pipeServer.IsBackground = true;
                pipeServer.Start();
                Thread.Sleep(200);

                FormMain form = OpenMain();
                CloseMain(form);
                Assert.True(pipeServer.Join(1000));
                Assert.True(connected, "the main window did not connect to the pipe");
            }
        }
    }
}
