using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Actuel.Tests.ActuelFixture;

namespace Actuel.Tests
{
    // The data window, console, charge window and overlay, opened from the main window and driven by their controls.
    [Collection("Actuel")]
    public class WindowsTests : IDisposable
    {
        private readonly FormMain _main;

        public WindowsTests()
        {
            Environment.SetEnvironmentVariable("ACTUEL_STANDIN_CURRENT", "1.2345e-9");
            DataRecorder.GetInstance().Clear();
            _main = OpenMain();
        }

        public void Dispose()
        {
            CloseMain(_main);
            Environment.SetEnvironmentVariable("ACTUEL_STANDIN_CURRENT", null);
            CultureInfo.DefaultThreadCurrentCulture = null;
            DataRecorder.GetInstance().Clear();
        }

        [Fact]
        public void ConsoleSendsTypedCommandsAndShowsTheTraffic()
        {
            Click(_main, "_btnConsole");
            FormCommandConsole console = Field<FormCommandConsole>(_main, "_frmConsole");
            TextBox command = Find<TextBox>(console, "_txtCommand");
            TextBox messages = Find<TextBox>(console, "_txtMessage");

            command.Text = "P";
            Raise(console, "_txtCommand_KeyPress", new KeyPressEventArgs('\r'));
            Assert.True(WaitFor(() => messages.Text.Contains("&P" + Environment.NewLine) && messages.Text.Contains("&P,DeviceID=")));
            Assert.True(WaitFor(() => Find<TextBox>(console, "_txtDeviceID").Text == _main.DeviceID && _main.DeviceID != ""));

            command.Text = "K";
            Click(console, "_btnSend");
            Assert.True(WaitFor(() => messages.Text.Contains("&K,ProductKey=")));

            command.Text = "";
            Click(console, "_btnSend");
            Assert.True(WaitFor(() => messages.Text.EndsWith(Environment.NewLine + "&" + Environment.NewLine)));

            console.Close();
            Assert.Null(Field<FormCommandConsole>(_main, "_frmConsole"));
        }

        [Fact]
        public void RecordStartsSamplingAndTheOptionsShapeWhatIsRecorded()
        {
            FormData data = _openData();
            TextBox text = Find<TextBox>(data, "_txtData");
            Find<ComboBox>(data, "_cmbDataDisplaySampleValues").SelectedIndex = 2;
            Find<CheckBox>(data, "_chkDataDisplayStability").Checked = true;
            try
            {
                Click(data, "_btnRecord");
                Assert.True(Controller.GetInstance().IsSampling);
                Assert.Equal("Stop Recording", Find<Button>(data, "_btnRecord").Text);
                Assert.Contains("Recording", _main.Text);
                Assert.True(WaitFor(() => text.Lines.Length >= 2));
                Assert.Matches(@"^1\.2\d{3}E-009,S,002nA$", text.Lines[1]);

                Raise(data, "FormData_KeyPress", new KeyPressEventArgs('r'));
                Assert.False(DataRecorder.GetInstance().IsRecording);
                Assert.Equal("Record", Find<Button>(data, "_btnRecord").Text);
            }
            finally
            {
                Find<ComboBox>(data, "_cmbDataDisplaySampleValues").SelectedIndex = 0;
                Find<CheckBox>(data, "_chkDataDisplayStability").Checked = false;
            }
        }

        [Fact]
        public void SaveAndAutoSaveWriteTheFileWithTheChosenColumns()
        {
            string path = Path.Combine(ConfigFolder, "data.txt");
            File.Delete(path);
            ApplicationSettings.GetInstance().DataLastUsedExportPath = path;
            Find<CheckBox>(_main, "_chkSyncAll").Checked = true;
            FormData data = _openData();
            Find<RadioButton>(data, "_radioDelimiterTab").Checked = true;
            Find<CheckBox>(data, "_chkDataExportTimeAbsolute").Checked = true;
            Find<CheckBox>(data, "_chkDataExportTimeRelative").Checked = true;
            Find<CheckBox>(data, "_chkDataAutoSave").Checked = true;
            try
            {
                Click(data, "_btnRecord");
                Assert.True(Field<Timer>(data, "_saveTimer").Enabled);
                Assert.True(WaitFor(() => Find<TextBox>(data, "_txtData").Lines.Length >= 2));
                Raise(data, "_saveTimer_Tick", EventArgs.Empty);
                Assert.True(File.Exists(path));

                Click(data, "_btnRecord");
                string[] lines = File.ReadAllLines(path);
                Assert.Equal(_main.DeviceID, lines[0]);
                Assert.Equal(DataRecorder.GetInstance().GetDataCount() + 1, lines.Length);
                Assert.Equal(3, lines[1].Split('\t').Length);

                // Save asks for the file, offering the last one used.
                string saved = Path.Combine(ConfigFolder, "saved.txt");
                File.Delete(saved);
                ApplicationSettings.GetInstance().DataLastUsedExportPath = saved;
                AnswerDialog("Save");
                Click(data, "_btnSaveData");
                Assert.Equal(lines, File.ReadAllLines(saved));
            }
            finally
            {
                Find<CheckBox>(_main, "_chkSyncAll").Checked = false;
                Find<RadioButton>(data, "_radioDelimiterComma").Checked = true;
                Find<CheckBox>(data, "_chkDataExportTimeAbsolute").Checked = false;
                Find<CheckBox>(data, "_chkDataExportTimeRelative").Checked = false;
                Find<CheckBox>(data, "_chkDataAutoSave").Checked = false;
                ApplicationSettings.GetInstance().DataLastUsedExportPath = "";
            }
        }

        [Fact]
        public void CopyPutsTheDataOnTheClipboardAndClearEmptiesAll()
        {
            FormData data = _openData();
            TextBox text = Find<TextBox>(data, "_txtData");
            _recordSamples(data, 3);

            Click(data, "_btnCopyData");
            Assert.Equal(text.Lines, Clipboard.GetText().TrimEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.None));

            AnswerDialog("Yes");
            Click(data, "_btnClearData");
            Assert.Equal("", text.Text);
            Assert.Equal(0, DataRecorder.GetInstance().GetDataCount());
            Assert.Empty(_graphData(data));
        }

        [Fact]
        public void GraphHoldsTheRecordedValuesAndFollowsItsModes()
        {
            FormData data = _openData();
            _recordSamples(data, 5);
            DataGraph graph = Field<DataGraph>(data, "_dataGraph");
            List<double> recorded = DataRecorder.GetInstance().Cast<CurrentSampleData>().Select(s => s.ValueAsDouble).ToList();
            Assert.Equal(recorded, _graphData(data));

            Find<NumericUpDown>(data, "_upDwnGraphTimeLast").Value = 0.5m;
            Find<RadioButton>(data, "_radioGraphTimeLast").Checked = true;
            Assert.Equal(0.0, Field<double>(graph, "_timeStart"));
            Assert.Equal(0.5, Field<double>(graph, "_timeEnd"));
            Find<NumericUpDown>(data, "_upDwnGraphTimeFrom").Value = 2m;
            Find<NumericUpDown>(data, "_upDwnGraphTimeTo").Value = 3m;
            Find<RadioButton>(data, "_radioGraphTimeFromTo").Checked = true;
            Assert.Equal(2.0, Field<double>(graph, "_timeStart"));
            Assert.Equal(3.0, Field<double>(graph, "_timeEnd"));
            Assert.Empty(_graphData(data));
            // A From-To window that reaches past the recording shows all of it, the newest sample too.
            Find<NumericUpDown>(data, "_upDwnGraphTimeFrom").Value = 0m;
            Assert.Equal(recorded, _graphData(data));
            Find<RadioButton>(data, "_radioGraphTimeExpand").Checked = true;
            Assert.Equal(recorded, _graphData(data));
            Assert.Equal(1.0, Field<double>(graph, "_timeEnd"));

            Find<CheckBox>(data, "_chkGraphZeroBaseline").Checked = true;
            Find<RadioButton>(data, "_radioGraphPos").Checked = true;
            Assert.Equal(0.0, Field<double>(graph, "_dataMin"));
            Find<RadioButton>(data, "_radioGraphNeg").Checked = true;
            Assert.Equal(0.0, Field<double>(graph, "_dataMax"));
            Find<RadioButton>(data, "_radioGraphPosNeg").Checked = true;
            Assert.Equal(recorded.Min(), Field<double>(graph, "_dataMin"));
            Find<CheckBox>(data, "_chkGraphZeroBaseline").Checked = false;
        }

        [Fact]
        public void GraphHoverReadsOutAndCopyPutsAnImageOnTheClipboard()
        {
            FormData data = _openData();
            _recordSamples(data, 5);

            Assert.Matches(@"^Current: 1\.2\d* nA +Time: \d+\.\d\d secs$", _hover(data, 81));

            // Copy draws the graph into a bitmap for the clipboard (Mono's clipboard keeps no images to read back).
            Click(data, "_btnCopyGraph");
            Control graph = Find<Control>(data, "_userDBCDataGraph");
            Assert.Equal(Color.LemonChiffon.ToArgb(), _drawGraph(graph).GetPixel(80, 100).ToArgb());

            // From-To 0 to 0.1 min: the pointer just left of the newest sample reads that sample, and the
            // reference line stands on it.
            Find<NumericUpDown>(data, "_upDwnGraphTimeFrom").Value = 0m;
            Find<NumericUpDown>(data, "_upDwnGraphTimeTo").Value = 0.1m;
            Find<RadioButton>(data, "_radioGraphTimeFromTo").Checked = true;
            int newest = (int)(80 + (_graphData(data).Count - 1) * (graph.Width - 130.0) / (Field<int>(Field<DataGraph>(data, "_dataGraph"), "_maxNumPoints") - 1) + 0.5);
            Assert.Matches(@"^Current: 1\.2\d* nA ", _hover(data, newest - 1));
            Assert.Equal(Color.DarkRed.ToArgb(), _drawGraph(graph).GetPixel(newest, 45).ToArgb());

            // The time is read in the axis' unit (minutes over 0 to 2) and is the time that the axis marks there
            // (75 secs half-way from 1 to 1.5 mins).
            Find<NumericUpDown>(data, "_upDwnGraphTimeTo").Value = 2m;
            Assert.EndsWith("Time: 0.33 mins.", _hover(data, 80 + (graph.Width - 130) / 6));
            Find<NumericUpDown>(data, "_upDwnGraphTimeTo").Value = 1.5m;
            Find<NumericUpDown>(data, "_upDwnGraphTimeFrom").Value = 1m;
            Assert.Matches(@"Time: 7[45]\.\d\d secs$", _hover(data, 80 + (graph.Width - 130) / 2));

            // The pointer leaving the graph ends the hover.
            typeof(Control).GetMethod("OnMouseLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(graph, new object[] { EventArgs.Empty });
            Assert.Equal("Value: Gone", Find<TextBox>(data, "txtValue").Text);
            Find<RadioButton>(data, "_radioGraphTimeExpand").Checked = true;
        }

        [Fact]
        public void ChargeMeasurementStartsPausesAndFinishes()
        {
            // On a PC whose regional settings write a decimal comma, the instrument's values still add up.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            Click(_main, "_btnSampling");
            Click(_main, "_btnCharge");
            FormChargeMeasurement charge = _main._frmCharge;
            Button run = Find<Button>(charge, "_btnToggleSample");
            Button pause = Find<Button>(charge, "_btnTogglePause");

            Click(charge, "_btnToggleSample");
            Assert.Equal("Finish", run.Text);
            Assert.True(WaitFor(() => Find<Label>(charge, "_lblCurrentValue").Text.StartsWith("1.2")));
            Assert.EndsWith(" Secs.", Find<Label>(charge, "_lblTimeValue").Text);
            Assert.Equal("nA", Find<Label>(charge, "_lblUnits").Text);

            Click(charge, "_btnTogglePause");
            Assert.Equal("Un-Pause", pause.Text);
            Click(charge, "_btnTogglePause");
            Assert.Equal("Pause", pause.Text);

            WaitFor(() => false, 200);
            Click(charge, "_btnToggleSample");
            Assert.Equal("Start", run.Text);
            Assert.InRange(float.Parse(Find<Label>(charge, "_lblTotalCurrent").Text), 1.2f, 1000f);

            // Samples that arrive while the measurement is paused are not added to the total.
            Click(charge, "_btnToggleSample");
            Click(charge, "_btnTogglePause");
            WaitFor(() => false, 200);
            Click(charge, "_btnToggleSample");
            Assert.Equal("0", Find<Label>(charge, "_lblTotalCurrent").Text);

            charge.Close();
            Assert.Null(_main._frmCharge);
        }

        [Fact]
        public void OverlayFollowsTheReadings()
        {
            Click(_main, "_btnSampling");
            Click(_main, "_btnOverlay");
            FormOverlay overlay = Field<FormOverlay>(_main, "_frmOverlay");

            Assert.True(WaitFor(() => Find<Label>(overlay, "_lblSampleCurrentValue").Text.StartsWith("1.2")));
            Assert.True(WaitFor(() => Find<Label>(overlay, "_lblStability").Text == "Stable"));
            Assert.Equal("nA", Find<Label>(overlay, "_lblSampleCurrentUnits").Text);
            Assert.Equal("+", Find<Label>(overlay, "_lblSampleCurrentPolarity").Text);
            Assert.Equal(Color.LimeGreen, Find<Label>(overlay, "_lblLedSampling").ForeColor);
            Assert.Equal(Color.LimeGreen, Find<Label>(overlay, "_lblLedStability").ForeColor);

            Environment.SetEnvironmentVariable("ACTUEL_STANDIN_CURRENT", "5e-9");
            Assert.True(WaitFor(() => Find<Label>(overlay, "_lblStability").Text == "> Range"));
            Assert.Equal(Color.Yellow, Find<Label>(overlay, "_lblLedStability").ForeColor);

            Click(overlay, "btn_Sample");
            Assert.Equal("-----", Find<Label>(overlay, "_lblSampleCurrentValue").Text);
            Click(overlay, "_btnClose");
        }

        [Fact]
        public void DataAndGraphOptionsAreKeptForTheNextDataWindow()
        {
            FormData data = _openData();
            Find<ComboBox>(data, "_cmbDataDisplaySampleValues").SelectedIndex = 1;
            Find<RadioButton>(data, "_radioDelimiterSpace").Checked = true;
            Find<RadioButton>(data, "_radioGraphTimeLast").Checked = true;
            Find<RadioButton>(data, "_radioGraphPos").Checked = true;
            data.Close();
            Assert.Null(Field<FormData>(_main, "_frmData"));

            string ini = File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\RBD Instruments\Actuel\Actuel.ini");
            Assert.Contains("DataSampleValueNotation=Engineering" + Environment.NewLine, ini);
            Assert.Contains("DataExportDelimiter= " + Environment.NewLine, ini);
            Assert.Contains("GraphXTimeMode=Last", ini);
            Assert.Contains("GraphYPolarityMode=Pos", ini);

            data = _openData();
            try
            {
                Assert.Equal(1, Find<ComboBox>(data, "_cmbDataDisplaySampleValues").SelectedIndex);
                Assert.True(Find<RadioButton>(data, "_radioDelimiterSpace").Checked);
                Assert.True(Find<RadioButton>(data, "_radioGraphTimeLast").Checked);
                Assert.True(Find<RadioButton>(data, "_radioGraphPos").Checked);
            }
            finally
            {
                Find<ComboBox>(data, "_cmbDataDisplaySampleValues").SelectedIndex = 0;
                Find<RadioButton>(data, "_radioDelimiterComma").Checked = true;
                Find<RadioButton>(data, "_radioGraphTimeExpand").Checked = true;
                Find<RadioButton>(data, "_radioGraphPosNeg").Checked = true;
            }
        }

        [Fact]
        public void GraphTimeRangesAreKeptForTheNextDataWindow()
        {
            FormData data = _openData();
            try
            {
                Find<RadioButton>(data, "_radioGraphTimeFromTo").Checked = true;
                Find<NumericUpDown>(data, "_upDwnGraphTimeFrom").Value = 1.0m;
                Find<NumericUpDown>(data, "_upDwnGraphTimeTo").Value = 2.0m;
                data.Close();

                data = _openData();
                DataGraph graph = Field<DataGraph>(data, "_dataGraph");
                Assert.True(Find<RadioButton>(data, "_radioGraphTimeFromTo").Checked);
                Assert.Equal(1.0m, Find<NumericUpDown>(data, "_upDwnGraphTimeFrom").Value);
                Assert.Equal(2.0m, Find<NumericUpDown>(data, "_upDwnGraphTimeTo").Value);
                Assert.Equal(1.0, Field<double>(graph, "_timeStart"));
                Assert.Equal(2.0, Field<double>(graph, "_timeEnd"));

                Find<RadioButton>(data, "_radioGraphTimeLast").Checked = true;
                Find<NumericUpDown>(data, "_upDwnGraphTimeLast").Value = 5m;
                data.Close();

                data = _openData();
                Assert.True(Find<RadioButton>(data, "_radioGraphTimeLast").Checked);
                Assert.Equal(5m, Find<NumericUpDown>(data, "_upDwnGraphTimeLast").Value);
                Assert.Equal(5.0, Field<double>(Field<DataGraph>(data, "_dataGraph"), "_timeEnd"));
            }
            finally
            {
                Find<RadioButton>(data, "_radioGraphTimeExpand").Checked = true;
            }
        }

        private FormData _openData()
        {
            Click(_main, "_btnData");
            return Field<FormData>(_main, "_frmData");
        }

        // Records until the data window holds n samples, then stops recording and sampling.
        private void _recordSamples(FormData data, int n)
        {
            Click(data, "_btnRecord");
            Assert.True(WaitFor(() => Find<TextBox>(data, "_txtData").Lines.Length >= n));
            Click(data, "_btnRecord");
            Click(_main, "_btnSampling");
            WaitFor(() => false, 200);
        }

        // Moves the pointer over the graph; the read-out shows what the graph drew for it.
        private static string _hover(FormData data, int x)
        {
            MouseEventArgs hover = new MouseEventArgs(MouseButtons.None, 0, x, 150, 0);
            Raise(data, "_userDBCDataGraph_MouseMove", hover);
            WaitFor(() => false, 200);
            Raise(data, "_userDBCDataGraph_MouseMove", hover);
            return Find<TextBox>(data, "txtValue").Text;
        }

        private static Bitmap _drawGraph(Control graph)
        {
            Bitmap image = new Bitmap(graph.Width, graph.Height);
            graph.DrawToBitmap(image, new Rectangle(Point.Empty, graph.Size));
            return image;
        }

        private static List<double> _graphData(FormData data)
        {
            return Field<IList<double>>(Field<DataGraph>(data, "_dataGraph"), "_data").ToList();
        }
    }
}
