using System;
using System.Collections.Generic;
namespace Actuel {
    public class DataRecorderNewDataMessageEventArgs : EventArgs {
        public DataRecorderNewDataMessageEventArgs(List<string> formattedDataStrings) {
            FormattedDataStrings = formattedDataStrings;
        }
        public List<string> FormattedDataStrings { get; }
    }
    public class DataRecorderSampleIntervalChangedMessageEventArgs : EventArgs {
        private int _timeMilliseconds;
        public DataRecorderSampleIntervalChangedMessageEventArgs(int timeMilliseconds) {
            _timeMilliseconds = timeMilliseconds;
        }
        public int TimeMilliseconds {
            get {
                return _timeMilliseconds;
            }
        }
    } // DataRecorderSampleIntervalChangedMessageEventArgs
}
