using System;
using System.Collections.Generic;
namespace Actuel {
    public class FormDataNewDataMessageEventArgs : EventArgs {
        public FormDataNewDataMessageEventArgs(List<string> formattedDataStrings) {
            FormattedDataStrings = formattedDataStrings.ConvertAll<string>((iFormattedDataString) => { return iFormattedDataString; });
        }
        public List<string> FormattedDataStrings { get; }
    }
    public class FormDataSampleIntervalChangedMessageEventArgs : EventArgs {
        private int _timeMilliseconds;
        public FormDataSampleIntervalChangedMessageEventArgs(int timeMilliseconds) {
            _timeMilliseconds = timeMilliseconds;
        }
        public int TimeMilliseconds {
            get {
                return _timeMilliseconds;
            }
        }
    } // FormDataSampleIntervalChangedMessageEventArgs
}
