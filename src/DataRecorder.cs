using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Actuel
{
    /// <summary>
    /// Records the samples that the controller interprets, formats them for the
    /// Data window and exports them to a file or the clipboard (singleton).
    /// </summary>
    public sealed class DataRecorder : IEnumerable
    {
        #region Construction

        private static DataRecorder _instance = new DataRecorder();

        public static DataRecorder GetInstance()
        {
            return _instance;
        }

        private DataRecorder()
        {
            ApplicationSettings settings = ApplicationSettings.GetInstance();

            _properties.RecordUnstable = settings.DataRecordUnstable;
            _properties.RecordOutOfRange = settings.DataRecordOutOfRange;
            _properties.RecordEveryNValues = settings.DataRecordEveryNValues;
            _properties.RecordAverageEveryNValues = settings.DataRecordAverageEveryNValues;
            _properties.DisplayStability = settings.DataDisplayStabilityRange;
            _properties.DisplaySampleValuesType = settings.DataSampleValueNotation;
            _properties.ExportTimeAbsolute = settings.DataExportTimeAbsolute;
            _properties.ExportTimeRelative = settings.DataExportTimeRelative;
            _properties.AbsoluteTimeFormat = settings.DataAbsoluteTimeFormat;
            _properties.Delimiter = settings.DataExportDelimiter;
            _properties.AutoSave = settings.DataAutoSave;

            Controller.GetInstance().InterpretedMessageEvent_NTS += ControllerInterpretedMessageEvent;
        }

        #endregion

        #region Notifications

        public event EventHandler<DataRecorderNewDataMessageEventArgs> DataRecorderNewDataMessageEvent_NTS;
        public event EventHandler<DataRecorderSampleIntervalChangedMessageEventArgs> DataRecorderSampleIntervalChangedMessageEvent_NTS;

        #endregion

        #region Properties

        public DataRecorderProperties RecorderProperties
        {
            get { return _properties; }
        }

        public bool IsRecording { get; private set; }

        public void SaveDefaultProperties()
        {
            ApplicationSettings settings = ApplicationSettings.GetInstance();

            settings.DataRecordUnstable = _properties.RecordUnstable;
            settings.DataRecordOutOfRange = _properties.RecordOutOfRange;
            settings.DataRecordEveryNValues = _properties.RecordEveryNValues;
            settings.DataRecordAverageEveryNValues = _properties.RecordAverageEveryNValues;
            settings.DataDisplayStabilityRange = _properties.DisplayStability;
            settings.DataSampleValueNotation = _properties.DisplaySampleValuesType;
            settings.DataExportTimeAbsolute = _properties.ExportTimeAbsolute;
            settings.DataExportTimeRelative = _properties.ExportTimeRelative;
            settings.DataAbsoluteTimeFormat = _properties.AbsoluteTimeFormat;
            settings.DataExportDelimiter = _properties.Delimiter;
            settings.DataAutoSave = _properties.AutoSave;
        }

        public void SetRecordOutOfRange(bool record)
        {
            _properties.RecordOutOfRange = record;
        }

        public void SetRecordUnstable(bool record)
        {
            _properties.RecordUnstable = record;
        }

        public void SetDisplayStability(bool display)
        {
            _properties.DisplayStability = display;
        }

        public void SetDisplaySampleValuesType(DataRecorderProperties.DisplaySampleValuesEnum type)
        {
            _properties.DisplaySampleValuesType = type;
        }

        public void SetDataExportTimeAbsolute(bool export)
        {
            _properties.ExportTimeAbsolute = export;
        }

        public void SetDataExportTimeRelative(bool export)
        {
            _properties.ExportTimeRelative = export;
        }

        public void SetDataAbsoluteTimeFormat(DataRecorderProperties.AbsoluteTimeFormatEnum format)
        {
            _properties.AbsoluteTimeFormat = format;
        }

        public void SetDataExportDelimiter(string delimiter)
        {
            _properties.Delimiter = delimiter;
        }

        public void SetDataRecordEveryNValues(int n)
        {
            lock (_lock)
            {
                _properties.RecordEveryNValues = n;
                _resetEveryN();
            }
        }

        public void SetDataRecordEveryAverage(bool average)
        {
            lock (_lock)
            {
                _properties.RecordAverageEveryNValues = average;
                _resetEveryN();
            }
        }

        public void SetDataAutoSave(bool autoSave)
        {
            _properties.AutoSave = autoSave;
        }

        #endregion

        #region Recording

        public void StartRecording()
        {
            lock (_lock)
            {
                _resetEveryN();
                IsRecording = true;
            }
        }

        public void StopRecording()
        {
            IsRecording = false;
        }

        public void Clear()
        {
            lock (_lock)
            {
                _data.Clear();
                _ranges.Clear();
                _resetEveryN();
            }
        }

        public int GetDataCount()
        {
            lock (_lock)
            {
                return _data.Count;
            }
        }

        public bool GetDataPointAt(int index, out double value)
        {
            lock (_lock)
            {
                value = 0.0;
                if (index < 0 || index >= _data.Count)
                {
                    return false;
                }

                value = _data[index].ValueAsDouble;
                return true;
            }
        }

        public IEnumerator GetEnumerator()
        {
            lock (_lock)
            {
                return new List<CurrentSampleData>(_data).GetEnumerator();
            }
        }

        /// <summary>
        /// Where the recording starts, in minutes counted from its first sample.
        /// </summary>
        public double CalculateStartTimeMinutes()
        {
            return 0.0;
        }

        /// <summary>
        /// Where the recording ends, in minutes counted from its first sample with the samples' sample rates.
        /// </summary>
        public double CalculateEndTimeMinutes()
        {
            lock (_lock)
            {
                double milliseconds = 0.0;
                for (int i = 1; i < _data.Count; i++)
                {
                    milliseconds += _data[i].SampleRateMS;
                }
                return milliseconds / 60000.0;
            }
        }

        #endregion

        #region Export

        public bool WriteToFile(string filename, string deviceID, bool append)
        {
            try
            {
                using (StreamWriter writer = new StreamWriter(filename, append))
                {
                    writer.Write(_exportText(deviceID));
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public void WriteToClipboard()
        {
            string text = _exportText("");
            if (text.Length > 0)
            {
                Clipboard.SetText(text);
            }
        }

        #endregion

        #region Private details

        private readonly object _lock = new object();
        private DataRecorderProperties _properties;
        private List<CurrentSampleData> _data = new List<CurrentSampleData>();
        private List<string> _ranges = new List<string>();

        // Every N values: samples taken in since the last one kept, and their sum.
        private int _everyNCount;
        private double _everyNSum;

        private void ControllerInterpretedMessageEvent(object source, ControllerInterpretedMessageEventArgs args)
        {
            PicoammeterMessage message = args.Message;

            switch (message.Type)
            {
                case PicoammeterMessage.MessageType.SampleIntervalChangedMessage:
                    EventHandler<DataRecorderSampleIntervalChangedMessageEventArgs> intervalChanged = DataRecorderSampleIntervalChangedMessageEvent_NTS;
                    if (intervalChanged != null)
                    {
                        intervalChanged(this, new DataRecorderSampleIntervalChangedMessageEventArgs(((SampleIntervalChangedMessage)message).TimeMilliseconds));
                    }
                    return;

                case PicoammeterMessage.MessageType.SampleReadMessage:
                case PicoammeterMessage.MessageType.HighSpeedSampleReadMessage:
                    break;

                default:
                    return;
            }

            if (!IsRecording)
            {
                return;
            }

            SampleReadMessageBase sampleMessage = (SampleReadMessageBase)message;
            double sampleRate = Controller.GetInstance().CurrentSamplingInterval;
            CurrentSampleDataList samples = new CurrentSampleDataList();

            if (message.Type == PicoammeterMessage.MessageType.HighSpeedSampleReadMessage)
            {
                CurrentSampleData.ConstructMultipleFromHighSpeedMessage((HighSpeedSampleReadMessage)message, sampleRate, out samples);
            }
            else
            {
                samples.Add(new CurrentSampleData(sampleMessage, sampleRate));
            }

            List<string> formatted = new List<string>();

            lock (_lock)
            {
                foreach (CurrentSampleData sample in samples)
                {
                    if (!_keep(sample))
                    {
                        continue;
                    }

                    _data.Add(sample);
                    _ranges.Add(sampleMessage.Range);
                    formatted.Add(_formatSample(_data.Count - 1));
                }
            }

            EventHandler<DataRecorderNewDataMessageEventArgs> newData = DataRecorderNewDataMessageEvent_NTS;
            if (formatted.Count > 0 && newData != null)
            {
                newData(this, new DataRecorderNewDataMessageEventArgs(formatted));
            }
        }

        /// <summary>
        /// Applies the record options; the sample kept of every N may carry their average.
        /// </summary>
        private bool _keep(CurrentSampleData sample)
        {
            if (sample.Status == "U" && !_properties.RecordUnstable)
            {
                return false;
            }

            if ((sample.Status == "<" || sample.Status == ">") && !_properties.RecordOutOfRange)
            {
                return false;
            }

            int n = Math.Max(1, _properties.RecordEveryNValues);

            _everyNCount++;
            _everyNSum += sample.ValueAsDouble;

            if (_everyNCount < n)
            {
                return false;
            }

            if (_properties.RecordAverageEveryNValues && n > 1)
            {
                sample.ReplaceValue(_everyNSum / n);
                sample.ReplaceSampleRate(sample.SampleRateMS * n);
            }

            _resetEveryN();
            return true;
        }

        private void _resetEveryN()
        {
            _everyNCount = 0;
            _everyNSum = 0.0;
        }

        /// <summary>
        /// The sample's value in the chosen notation, then its status and range when shown.
        /// </summary>
        private string _formatSample(int index)
        {
            CurrentSampleData sample = _data[index];
            string text;

            switch (_properties.DisplaySampleValuesType)
            {
                case DataRecorderProperties.DisplaySampleValuesEnum.Engineering:
                    int exponent = (int)Math.Round(Math.Log10(CurrentSampleData.CalculateMultiplierByUnit(sample.Units)));
                    text = sample.Value + "E" + exponent.ToString(CultureInfo.InvariantCulture);
                    break;
                case DataRecorderProperties.DisplaySampleValuesEnum.Scientific:
                case DataRecorderProperties.DisplaySampleValuesEnum.ENotation:
                    text = sample.ValueAsDouble.ToString("0.0000E-000", CultureInfo.InvariantCulture);
                    break;
                default:
                    text = sample.Value + " " + sample.Units;
                    break;
            }

            if (_properties.DisplayStability)
            {
                text += _properties.Delimiter + sample.Status + _properties.Delimiter + _ranges[index];
            }

            return text;
        }

        /// <summary>
        /// The device ID when given, then a line a sample: absolute time, relative time, value.
        /// </summary>
        private string _exportText(string deviceID)
        {
            StringBuilder text = new StringBuilder();

            if (!string.IsNullOrEmpty(deviceID))
            {
                text.AppendLine(deviceID);
            }

            lock (_lock)
            {
                for (int i = 0; i < _data.Count; i++)
                {
                    CurrentSampleData sample = _data[i];

                    if (_properties.ExportTimeAbsolute)
                    {
                        DateTime time = (_properties.AbsoluteTimeFormat == DataRecorderProperties.AbsoluteTimeFormatEnum.UTC) ? sample.TimeStampUTC : sample.TimeStampLocal;
                        text.Append(time.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + _properties.Delimiter);
                    }

                    if (_properties.ExportTimeRelative)
                    {
                        double seconds = (sample.TimeStampUTC - _data[0].TimeStampUTC).TotalSeconds;
                        text.Append(seconds.ToString("0.000", CultureInfo.InvariantCulture) + _properties.Delimiter);
                    }

                    text.AppendLine(_formatSample(i));
                }
            }

            return text.ToString();
        }

        #endregion
    }
}
