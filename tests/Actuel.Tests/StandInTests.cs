using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Actuel.Stubs;
using Xunit;

namespace Actuel.Tests
{
    // The stand-in instrument (stubs/), driven through Controller as the program drives it.
    [Collection("Actuel")]
    public class StandInTests : IDisposable
    {
        private const double Current = 1.2345e-9;
        private const string CurrentVariable = "ACTUEL_STANDIN_CURRENT";

        private readonly Controller _controller = Controller.GetInstance();
        private readonly List<PicoammeterMessage> _messages = new List<PicoammeterMessage>();
        private readonly string _savedCurrent = Environment.GetEnvironmentVariable(CurrentVariable);

        public StandInTests()
        {
            Environment.SetEnvironmentVariable(CurrentVariable, "1.2345e-9");
            if (!_controller.CheckIfPortOpen())
            {
                string error;
                Assert.True(_controller.Connect(out error, false), error);
            }
            _controller.InterpretedMessageEvent_NTS += Received;
            _controller.SetInputGroundEnable(false);
            _controller.SetRange(0);
        }

        public void Dispose()
        {
            _controller.StopSampling();
            _controller.InterpretedMessageEvent_NTS -= Received;
            Environment.SetEnvironmentVariable(CurrentVariable, _savedCurrent);
        }

        [Fact]
        public void StartSampling_BringsTheSimulatedCurrent()
        {
            Assert.True(_controller.StartSampling(50, false));

            Assert.NotNull(WaitFor<SampleIntervalChangedMessage>(m => m.TimeMilliseconds == 50));
            SampleReadMessage sample = WaitFor<SampleReadMessage>(m => m.Status == SampleReadMessageBase.SampleStatus.Stable);
            Assert.NotNull(sample);
            Assert.Equal("002nA", sample.Range);
            Assert.Equal("nA", sample.Units);
            Assert.Equal(SampleReadMessageBase.SamplePolarity.Positive, sample.Polarity);
            AssertNear(Current, Amperes(sample));
        }

        [Fact]
        public void DeviceID_SetThenRequested_RoundTrips()
        {
            Assert.True(_controller.RequestDeviceID());
            DeviceIDMessage original = WaitFor<DeviceIDMessage>(m => true);
            Assert.NotNull(original);

            _controller.SetDeviceID("Bench 7");
            _controller.RequestDeviceID();
            Assert.NotNull(WaitFor<DeviceIDMessage>(m => m.DeviceIDString == "Bench 7"));

            _controller.SetDeviceID(original.DeviceIDString);
        }

        [Fact]
        public void RangeChange_ShowsInUnitsAndStatus()
        {
            _controller.StartSampling(50, false);

            _controller.SetRange(3);
            Assert.NotNull(WaitFor<SampleReadMessage>(m => m.Units == "uA" && m.Status == SampleReadMessageBase.SampleStatus.Unstable));
            SampleReadMessage stable = WaitFor<SampleReadMessage>(m => m.Units == "uA" && m.Status == SampleReadMessageBase.SampleStatus.Stable);
            Assert.NotNull(stable);
            Assert.Equal("002uA", stable.Range);
            Assert.Equal("0.0012", stable.Value);

            _controller.SetRange(7);
            Assert.NotNull(WaitFor<SampleReadMessage>(m => m.Range == "020mA" && m.Status == SampleReadMessageBase.SampleStatus.UnderRange));

            Environment.SetEnvironmentVariable(CurrentVariable, "5e-9");
            _controller.SetRange(0);
            Assert.NotNull(WaitFor<SampleReadMessage>(m => m.Units == "nA" && m.Status == SampleReadMessageBase.SampleStatus.OverRange));
        }

        [Fact]
        public void OffsetNull_OnThenOff()
        {
            _controller.StartSampling(50, false);
            Assert.NotNull(WaitFor<SampleReadMessage>(m => IsNear(Current, Amperes(m))));

            _controller.SetOffsetNull(true);
            Assert.NotNull(WaitFor<SampleReadMessage>(m => Math.Abs(Amperes(m)) < 0.05e-9));

            _controller.SetOffsetNull(false);
            Assert.NotNull(WaitFor<SampleReadMessage>(m => IsNear(Current, Amperes(m))));
        }

        [Fact]
        public void HighSpeed_BringsTenSamplesAndTheirAverage()
        {
            string savedKey = Picoammeter.ProductKey;
            try
            {
                Picoammeter.ProductKey = "9103-F00";
                _controller.RequestProductKey();
                Assert.NotNull(WaitFor<ProductKeyMessage>(m => m.HighSpeedCapable));

                _controller.SetPortSpeed(true);
                _controller.StartSampling(50, true);
                HighSpeedSampleReadMessage sample = WaitFor<HighSpeedSampleReadMessage>(m => true);

                Assert.NotNull(sample);
                Assert.Equal(10, sample.Values.Length);
                string units = sample.Range.Substring(3);
                double average = Enumerable.Range(0, 10)
                    .Average(i => CurrentSampleData.ConvertValueToDouble(sample.Values[i], sample.Polarities[i], units));
                Assert.InRange(Amperes(sample), average - 0.0001e-9, average + 0.0001e-9);
                AssertNear(Current, average);
            }
            finally
            {
                _controller.StopSampling();
                _controller.SetPortSpeed(false);
                Picoammeter.ProductKey = savedKey;
                _controller.RequestProductKey();
            }
        }

        private void Received(object sender, ControllerInterpretedMessageEventArgs e)
        {
            lock (_messages)
            {
                _messages.Add(e.Message);
            }
        }

        // Waits a few seconds for a message, received since the last wait, that meets the condition.
        private T WaitFor<T>(Func<T, bool> condition) where T : PicoammeterMessage
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (DateTime.Now < end)
            {
                lock (_messages)
                {
                    T found = _messages.OfType<T>().FirstOrDefault(condition);
                    if (found != null)
                    {
                        _messages.Clear();
                        return found;
                    }
                }
                Thread.Sleep(10);
            }
            return null;
        }

        private static double Amperes(SampleReadMessageBase message)
        {
            return CurrentSampleData.ConvertValueToDouble(message.Value, message.Polarity, message.Units);
        }

        // The stand-in's input ripples by 1 %.
        private static bool IsNear(double expected, double actual)
        {
            return Math.Abs(actual - expected) <= 0.02 * Math.Abs(expected);
        }

        private static void AssertNear(double expected, double actual)
        {
            Assert.True(IsNear(expected, actual), actual + " A is not near " + expected + " A");
        }
    }
}
