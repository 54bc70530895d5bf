/*
 * Parses a sample interval reply from the picoammeter, keeping the four characters after the first
 * equals sign of its second field both as text and as a millisecond count.
 */
using System;

namespace Actuel
{
    // Sample Interval Changed Message from Picoammeter.
    public class SampleIntervalChangedMessage : PicoammeterMessage
    {
        public string TimeString
        {
            get;
            private set;
        }

        public int TimeMilliseconds
        {
            get;
            private set;
        }

        // Constructor.
        public SampleIntervalChangedMessage( string rawMessage, out bool valid ) : base( rawMessage, out valid )
        {
            // Override type.
            Type = MessageType.SampleIntervalChangedMessage;

            valid = false;

            if ( !rawMessage.StartsWith( "&I" ) )
                return;

            string intervalStatement = rawMessage.Split( new char[] { ',' } )[1];
            // Exactly four characters are taken, so for a field "I=0050" the equals sign is at
            // index 1 and the text becomes "0050".
            TimeString = intervalStatement.Substring( intervalStatement.IndexOf( "=" ) + 1, 4);

            int milliseconds;

            try
            {
                // When TimeString is not a number, TryParse sets milliseconds to 0 and valid still
                // ends up true.
                int.TryParse(TimeString, out milliseconds);
            }
            catch ( Exception )
            {
                return;
            }

            TimeMilliseconds = milliseconds;

            valid = true;
        }
    }
}
