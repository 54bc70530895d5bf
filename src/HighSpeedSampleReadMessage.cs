namespace Actuel
{
    // Highspeed sample read message class.
    public class HighSpeedSampleReadMessage : SampleReadMessageBase
    {

        /// <summary>
        /// The fixed count of ten makes a valid message exactly 13 fields: stability, range, ten
        /// samples and units.
        /// </summary>
        private const int _numberOfSamples = 10;

        public SamplePolarity[] Polarities { get; private set; }

        public string[] Values { get; private set; }

        public int NumberOfSamples
        {
            get
            {
                return _numberOfSamples;
            }
        }

        public HighSpeedSampleReadMessage(string rawMessage, out bool valid)
            : base(rawMessage, out valid)
        {
            // Create polarity array of n size.
            Polarities = new SamplePolarity[_numberOfSamples];

            // Both arrays are allocated before any early return, so they are never null, even on
            // an invalid message.
            Values = new string[_numberOfSamples];

            // Override set type.
            Type = MessageType.HighSpeedSampleReadMessage;

            // Reset after the base constructor, so only a full parse below sets valid.
            valid = false;

            // Then split on commas.
            string [] splitMessage = rawMessage.Split(new char[] { ',' });

            // Bail if we dont have the correct numbe of statements.
            if (splitMessage.Length != 13)
                return;
            
            // First should be the sample stablity statement.
            string sampleStatement = splitMessage[0];

            // The second should be the range statement.
            string rangeStatement = splitMessage[1];

            // Last is units.
            string unitsStatement = splitMessage[12];

            // Reset samples list.
            string[] samples  = new string[_numberOfSamples];

            // Loop through incoming samples and set them.
            for ( int x = 2; x < 2 + _numberOfSamples; ++x )
            {
                // Samples sit in fields 2 to 11 and are copied to indexes 0 to 9.
                samples[x-2] = splitMessage[x];
            }

            // Check if bad.
            if (!sampleStatement.StartsWith("&s"))
                return;
            
            // Determine state.
            string state = sampleStatement.Substring(2, 1);
            // The third character of the stability statement sets the status, and anything
            // unrecognised counts as unstable.
            switch (state)
            {
                case "=":
                    Status = SampleStatus.Stable;
                    break;
                case "<":
                    Status = SampleStatus.UnderRange;
                    break;
                case ">":
                    Status = SampleStatus.OverRange;
                    break;
                default:
                    Status = SampleStatus.Unstable;
                    break;
            }

            // Determine range.
            Range = rangeStatement.Substring(rangeStatement.IndexOf('=') + 1);
            // The range must end in "A" or the message stays invalid.
            if (!Range.EndsWith("A"))
                return;

            for (int x = 0; x < _numberOfSamples; ++x)
            {
                // Determine polarity.
                if (samples[x].Substring(0, 1) == "+")
                {
                    Polarities[x] = SamplePolarity.Positive;
                }
                else
                    if (samples[x].Substring(0, 1) == "-")
                    {
                        Polarities[x] = SamplePolarity.Negative;
                    }
                    else
                    {
                        // A sample without a leading sign invalidates the whole message.
                        return;
                    }

                // Then value.
                Values[x] = samples[x].Remove(0, 1);
            }

            // Determine units.
            Units = unitsStatement.Substring(0, 2);
            // Only the first two characters are kept as units, and they must end in "A".
            if (!Units.EndsWith("A"))
                return;

            // Set single sample values as the average.
            double averagingVariable = 0.0;

            for ( int x = 0; x < NumberOfSamples; ++x)
            {
                string value = Values[x];
                SamplePolarity polarity = Polarities[x];

                // Each sample is converted using the shared Units, so all ten are averaged on the
                // same scale.
                averagingVariable += CurrentSampleData.ConvertValueToDouble(value, polarity, Units);
            }

            // Divide.
            averagingVariable = averagingVariable / NumberOfSamples;

            // Convert the average back into value, units and polarity.
            string averagedValue;
            string averagedUnits;
            SamplePolarity averagedPolarity;

            // For example, ten samples summing to 5.0e-9 average to 5.0e-10, which is turned back
            // into value, units and polarity; this replaces the Units parsed above.
            CurrentSampleData.CalculateValueAndMultiplierString(averagingVariable, out averagedValue, out averagedUnits, out averagedPolarity);

            Value = averagedValue;
            Units = averagedUnits;
            Polarity = averagedPolarity;


            valid = true;
        }

        
    }
}
