/*
 * Event argument types that carry either a snapshot of formatted data strings or a new sample
 * interval in milliseconds to event subscribers.
 */
using System;
using System.Collections.Generic;
namespace Actuel {
    public class FormDataNewDataMessageEventArgs : EventArgs {
        public FormDataNewDataMessageEventArgs(List<string> formattedDataStrings) {
            // Copying keeps later changes to the caller's list out of the event, and a null list
            // throws ArgumentNullException.
            FormattedDataStrings = new List<string>(formattedDataStrings);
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
