using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Actuel.Stubs;
using Xunit;

namespace Actuel.Tests
{
    // The data recorder, fed through Controller and the stand-in instrument as the program joins them.
    [Collection("Actuel")]
    public class DataRecorderTests : IDisposable
    {
        private const string CurrentVariable = "ACTUEL_STANDIN_CURRENT";

        private readonly Controller _controller = Controller.GetInstance();
        private readonly DataRecorder _recorder = DataRecorder.GetInstance();
        private readonly List<string> _strings = new List<string>();
        private readonly List<SampleReadMessage> _samples = new List<SampleReadMessage>();

        public DataRecorderTests()
        {
            Environment.SetEnvironmentVariable(CurrentVariable, "1.2345e-9");
            if (!_controller.CheckIfPortOpen())
            {
                string error;
                Assert.True(_controller.Connect(out error, false), error);
            }
            _controller.StopSampling();
            _controller.SetInputGroundEnable(false);
            _controller.InterpretedMessageEvent_NTS += _interpreted;
            _controller.SetRange(0);
            _sampleOnce();

            _recorder.StopRecording();
            _recorder.Clear();
            _recorder.SetRecordUnstable(false);
            _recorder.SetRecordOutOfRange(true);
            _recorder.SetDataRecordEveryNValues(1);
            _recorder.SetDataRecordEveryAverage(false);
            _recorder.SetDisplayStability(false);
            _recorder.SetDisplaySampleValuesType(DataRecorderProperties.DisplaySampleValuesEnum.EngineeringUnits);
            _recorder.SetDataExportDelimiter(",");
            _recorder.SetDataExportTimeAbsolute(false);
            _recorder.SetDataExportTimeRelative(false);
            _recorder.DataRecorderNewDataMessageEvent_NTS += _newData;
        }

        public void Dispose()
        {
            _controller.InterpretedMessageEvent_NTS -= _interpreted;
            _recorder.DataRecorderNewDataMessageEvent_NTS -= _newData;
            _recorder.StopRecording();
            _recorder.Clear();
            _recorder.SetDataRecordEveryNValues(1);
            _recorder.SetDataRecordEveryAverage(false);
            _recorder.SetDisplayStability(false);
            _recorder.SetDisplaySampleValuesType(DataRecorderProperties.DisplaySampleValuesEnum.EngineeringUnits);
            _recorder.SetDataExportDelimiter(",");
            Environment.SetEnvironmentVariable(CurrentVariable, null);
        }

        [Fact]
        public void RecordingGivesTheSamplesStringsAndCount()
        {
            _recorder.StartRecording();
            _record(3);

            Assert.Equal(3, _recorder.GetDataCount());
            Assert.Equal(3, _strings.Count);
            Assert.All(_strings, s => Assert.Matches(@"^\+1\.2\d{3} nA$", s));
            double value;
            Assert.True(_recorder.GetDataPointAt(2, out value));
            Assert.InRange(value, 1.2e-9, 1.27e-9);
            Assert.False(_recorder.GetDataPointAt(3, out value));
            Assert.Equal(3, _recorder.Cast<CurrentSampleData>().Count());

            _recorder.StopRecording();
            _sampleOnce();
            Assert.Equal(3, _recorder.GetDataCount());
        }

        [Fact]
        public void UnstableAndOutOfRangeSamplesFollowTheOptions()
        {
            _recorder.SetDisplayStability(true);
            _recorder.StartRecording();

            // The first reading after a range change is unstable; then an over-range one.
            _controller.SetRange(0);
            _sampleOnce();
            _recorder.SetRecordOutOfRange(false);
            Environment.SetEnvironmentVariable(CurrentVariable, "5e-9");
            _sampleOnce();
            Environment.SetEnvironmentVariable(CurrentVariable, "1.2345e-9");
            _record(1);
            Assert.Equal(new[] { "S" }, _recorder.Cast<CurrentSampleData>().Select(s => s.Status));

            _recorder.SetRecordUnstable(true);
            _recorder.SetRecordOutOfRange(true);
            _controller.SetRange(0);
            _record(1);
            Environment.SetEnvironmentVariable(CurrentVariable, "5e-9");
            _record(1);
            Assert.Equal(new[] { "S", "U", ">" }, _recorder.Cast<CurrentSampleData>().Select(s => s.Status));
            Assert.Matches(@"^\+[45]\.\d{4} nA,>,002nA$", _strings.Last());
        }

        [Fact]
        public void EveryNValuesKeepsOneOrTheirAverage()
        {
            _recorder.SetDataRecordEveryNValues(3);
            _recorder.StartRecording();
            _recordCurrents("0.5e-9", "1.0e-9", "1.5e-9");
            Assert.InRange(_value(0), 1.48e-9, 1.52e-9);

            _recorder.Clear();
            _recorder.SetDataRecordEveryAverage(true);
            _recordCurrents("0.5e-9", "1.0e-9", "1.5e-9");
            Assert.InRange(_value(0), 0.98e-9, 1.02e-9);

            // The average stands for three samples: three times the sampling interval.
            _recorder.Clear();
            _controller.StartSampling(50, false);
            Assert.True(ActuelFixture.WaitFor(() => _recorder.GetDataCount() > 0));
            _controller.StopSampling();
            Assert.Equal(150.0, _recorder.Cast<CurrentSampleData>().First().SampleRateMS);
        }

        [Fact]
        public void EachNotationFormatsTheValue()
        {
            _recorder.StartRecording();
            _record(1);
            _recorder.SetDisplaySampleValuesType(DataRecorderProperties.DisplaySampleValuesEnum.Engineering);
            _record(1);
            _recorder.SetDisplaySampleValuesType(DataRecorderProperties.DisplaySampleValuesEnum.ENotation);
            _record(1);

            Assert.Matches(@"^\+1\.2\d{3} nA$", _strings[0]);
            Assert.Matches(@"^\+1\.2\d{3}E-9$", _strings[1]);
            Assert.Matches(@"^1\.2\d{3}E-009$", _strings[2]);
        }

        [Fact]
        public void WriteToFileWritesTheColumnsAppendsAndFailsOnABadPath()
        {
            _recorder.SetDataExportDelimiter("\t");
            _recorder.SetDataExportTimeAbsolute(true);
            _recorder.SetDataExportTimeRelative(true);
            _recorder.StartRecording();
            _record(2);
            string path = Path.Combine(ActuelFixture.ConfigFolder, "recorder.txt");

            Assert.True(_recorder.WriteToFile(path, "Bench 7", false));
            Assert.True(_recorder.WriteToFile(path, "", true));

            string[] lines = File.ReadAllLines(path);
            Assert.Equal(5, lines.Length);
            Assert.Equal("Bench 7", lines[0]);
            string[] fields = lines[1].Split('\t');
            Assert.Equal(3, fields.Length);
            DateTime time = DateTime.ParseExact(fields[0], "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            Assert.InRange(time, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));
            Assert.Equal("0.000", fields[1]);
            Assert.Matches(@"^\+1\.2\d{3} nA$", fields[2]);
            Assert.Equal(lines[1], lines[3]);

            Assert.False(_recorder.WriteToFile(Path.Combine(ActuelFixture.ConfigFolder, "no-such-folder", "x.txt"), "", false));
        }

        [Fact]
        public void HighSpeedSamplesAreRecordedInTheRangesUnits()
        {
            string savedKey = Picoammeter.ProductKey;
            try
            {
                Picoammeter.ProductKey = "9103-F00";
                Environment.SetEnvironmentVariable(CurrentVariable, "0.5e-6");
                _controller.SetRange(3);
                _controller.SetPortSpeed(true);
                _recorder.StartRecording();
                _controller.StartSampling(50, true);
                Assert.True(ActuelFixture.WaitFor(() => _recorder.GetDataCount() >= 10));
                _controller.StopSampling();

                for (int i = 0; i < 10; i++)
                {
                    Assert.InRange(_value(i), 0.49e-6, 0.51e-6);
                }
            }
            finally
            {
                _controller.StopSampling();
                _controller.SetPortSpeed(false);
                Picoammeter.ProductKey = savedKey;
            }
        }

        [Fact]
        public void SamplesKeepTheInstrumentsDecimalPointOnAPCWithADecimalComma()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                SampleReadMessage message = (SampleReadMessage)PicoammeterMessage.Parse("&S=,Range=002nA,+1.2345,nA")[0];
                CurrentSampleData sample = new CurrentSampleData(message, 50);
                Assert.Equal(1.2345e-9, sample.ValueAsDouble, 15);

                // The average of every N values is written back as text and read again.
                sample.ReplaceValue(0.5e-9);
                Assert.Equal(0.5e-9, sample.ValueAsDouble, 15);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        // Sends one &S and waits until the interpreted sample has arrived.
        private void _sampleOnce()
        {
            int before;
            lock (_samples)
            {
                before = _samples.Count;
            }
            Assert.True(_controller.SampleOnce());
            Assert.True(ActuelFixture.WaitFor(() => { lock (_samples) { return _samples.Count > before; } }));
        }

        // Samples until n more strings are recorded.
        private void _record(int n)
        {
            int expected = _strings.Count + n;
            for (int i = 0; i < n; i++)
            {
                _sampleOnce();
            }
            Assert.True(ActuelFixture.WaitFor(() => { lock (_strings) { return _strings.Count >= expected; } }));
        }

        private void _recordCurrents(params string[] currents)
        {
            foreach (string current in currents)
            {
                Environment.SetEnvironmentVariable(CurrentVariable, current);
                _sampleOnce();
            }
            Assert.True(ActuelFixture.WaitFor(() => _recorder.GetDataCount() == 1));
        }

        private double _value(int index)
        {
            double value;
            Assert.True(_recorder.GetDataPointAt(index, out value));
            return value;
        }

        private void _newData(object sender, DataRecorderNewDataMessageEventArgs args)
        {
            lock (_strings)
            {
                _strings.AddRange(args.FormattedDataStrings);
            }
        }

        private void _interpreted(object sender, ControllerInterpretedMessageEventArgs args)
        {
            SampleReadMessage sample = args.Message as SampleReadMessage;
            if (sample != null)
            {
                lock (_samples)
                {
                    _samples.Add(sample);
                }
            }
        }
    }
}
