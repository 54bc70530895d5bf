/*
 * Turns sample messages from the picoammeter into display-ready records. Each record holds a
 * signed value string, a unit, a one-letter status, the sample period, two timestamps and the
 * value converted to amperes. Single readings come through the public constructor. High-speed
 * messages carrying many readings are split by ConstructMultipleFromHighSpeedMessage into one
 * record per reading, all sharing the message's range and status. Static helpers convert both ways
 * between a number string with an mA/uA/nA unit and a double in amperes, and ReplaceValue uses
 * them to overwrite a record's value. CurrentSampleDataList is a thin ordered collection of these
 * records.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Actuel
{
    /// <summary>
    /// Properties are set only inside this class, and ValueAsDouble is recomputed from Value and
    /// Units wherever either is assigned, so the two stay consistent.
    /// </summary>
    public class CurrentSampleData
    {
        /// <summary>
        /// The sign comes from Polarity, so message.Value is used unsigned; e.g. "12.5", Negative,
        /// "uA" becomes Value "-12.5" and ValueAsDouble -1.25E-05. Statuses other than Stable,
        /// UnderRange and OverRange map to "U". Both timestamps record when this object is built,
        /// not when the device took the sample.
        /// </summary>
        public CurrentSampleData(SampleReadMessageBase message, double sampleRateMS)
        {
            Value = message.Value;
            if (message.Polarity == SampleReadMessageBase.SamplePolarity.Negative)
            {
                Value = "-" + Value;
            }
            else
            {
                Value = "+" + Value;
            }
            Units = message.Units;
            switch (message.Status)
            {
                case SampleReadMessageBase.SampleStatus.Stable:
                    Status = "S";
                    break;
                case SampleReadMessageBase.SampleStatus.UnderRange:
                    Status = "<";
                    break;
                case SampleReadMessageBase.SampleStatus.OverRange:
                    Status = ">";
                    break;
                default:
                    Status = "U";
                    break;
            }
            SampleRateMS = sampleRateMS;
            TimeStampLocal = DateTime.Now;
            TimeStampUTC = DateTime.UtcNow;

            ValueAsDouble = ConvertValueToDouble( Value, Units );
        }

        // private default constructor used when making new objects from high speed messages
        private CurrentSampleData() { }

        /// <summary>
        /// value is in amperes and is re-expressed with four decimals in the fitting unit, e.g.
        /// 0.0025 becomes "2.5000" mA with ValueAsDouble 0.0025. Positive results carry no leading
        /// "+", unlike strings built by the constructors. Status, rate and timestamps are kept.
        /// </summary>
        public void ReplaceValue( double value)
        {
            string strValue, strUnits;

            CalculateValueAndMultiplierString( value, out strValue, out strUnits );

            Value = strValue;
            Units = strUnits;

            ValueAsDouble = ConvertValueToDouble( Value, Units );
        }

        public void ReplaceSampleRate( double rateMS )
        {
            SampleRateMS = rateMS;
        }

        public string Value { get; private set; }
        public string Units { get; private set; }
        public string Status { get; private set; }
        public double ValueAsDouble { get; private set; }
        public double SampleRateMS { get; private set; }
        public DateTime TimeStampLocal { get; private set; }
        public DateTime TimeStampUTC { get; private set; }

        /// <summary>
        /// Parsing uses the invariant culture, so '.' is the decimal separator whatever the machine
        /// locale. NumberStyles.Float accepts a leading sign and an exponent but not thousands
        /// separators. Unparseable or null input gives 0.0 instead of throwing.
        /// </summary>
        public static double ConvertValueToDouble( string dataValue, string units )
        {
            double numericalValue;
            if ( double.TryParse( dataValue, NumberStyles.Float, CultureInfo.InvariantCulture, out numericalValue ) == false )
            {
                return 0.0;
            }

            return numericalValue * CalculateMultiplierByUnit( units );
        }

        /// <summary>
        /// Expects an unsigned string and takes the sign from polarity: "3.2", Negative, "mA" gives
        /// -0.0032.
        /// </summary>
        public static double ConvertValueToDouble( string sampleDataValue, SampleReadMessageBase.SamplePolarity polarity, string units )
        {
            // Grab the numerical part
            double numericalValue;
            if ( double.TryParse( sampleDataValue, NumberStyles.Float, CultureInfo.InvariantCulture, out numericalValue ) == false )
            {
                return 0.0;
            }

            // Set the polarity
            if ( polarity == SampleReadMessageBase.SamplePolarity.Negative )
            {
                numericalValue *= -1.0;
            }

            return numericalValue * CalculateMultiplierByUnit( units );
        }
            
        /// <summary>
        /// Any other unit, including null, counts as nanoamperes.
        /// </summary>
        public static double CalculateMultiplierByUnit( string units )
        {
            switch (units) {
                case "mA":
                    return 1.0E-03;

                case "uA":
                    return 1.0E-06;

                case "nA":
                default:
                    return 1.0E-09;
            }
        }

        /// <summary>
        /// Multiplies by 1000 up to three times and stops at the first unit where the magnitude is
        /// strictly above 1. Trace for 1E-06 A: 0.001 fails for mA, and 1.0 fails for uA because 1
        /// is not above 1, so it ends as "1000.0000" nA. Zero and values below 1 nA also land in
        /// nA, while anything above 1 mA stays in mA however large.
        /// </summary>
        public static void CalculateValueAndMultiplierString( double value, out string strValue, out string strUnits )
        {
            value *= 1000.0;

            if ( Math.Abs( value ) > 1.0 )
            {
                strUnits = "mA";
                strValue = value.ToString( "F4", CultureInfo.InvariantCulture );
                return;
            }

            value *= 1000.0;

            if ( Math.Abs( value ) > 1.0 )
            {
                strUnits = "uA";
                strValue = value.ToString( "F4", CultureInfo.InvariantCulture );
                return;
            }

            value *= 1000.0;

            strUnits = "nA";
            strValue = value.ToString( "F4", CultureInfo.InvariantCulture );
        }

        /// <summary>
        /// Moves a leading minus from the formatted string into polarity, giving the unsigned form
        /// the three-argument ConvertValueToDouble expects.
        /// </summary>
        public static void CalculateValueAndMultiplierString( double value, out string strValue, out string strUnits, out SampleReadMessageBase.SamplePolarity polarity )
        {
            CalculateValueAndMultiplierString( value, out strValue, out strUnits );

            if ( strValue.Substring(0,1) == "-" )
            {
                strValue = strValue.Remove( 0, 1 );
                polarity = SampleReadMessageBase.SamplePolarity.Negative;
            }
            else
            {
                polarity = SampleReadMessageBase.SamplePolarity.Positive;
            }
        }

        /// <summary>
        /// Values and Polarities are read at indices 0 to NumberOfSamples - 1, so both must be at
        /// least that long. Units are the last two characters of Range, which must therefore have
        /// at least two characters. Every record gets the same status and sampleRateMS, and
        /// timestamps are taken as each record is built, so they are nearly equal rather than
        /// spaced by the sample rate.
        /// </summary>
        public static void ConstructMultipleFromHighSpeedMessage( HighSpeedSampleReadMessage message, double sampleRateMS, out CurrentSampleDataList dataList )
        {
            dataList = new CurrentSampleDataList();

            for ( int i = 0; i < message.NumberOfSamples; i++ )
            {
                CurrentSampleData newObj = new CurrentSampleData();
                dataList.Add( newObj );

                newObj.Value = message.Values[i];
                if ( message.Polarities[i] == SampleReadMessageBase.SamplePolarity.Negative )
                {
                    newObj.Value = "-" + newObj.Value;
                }
                else
                {
                    newObj.Value = "+" + newObj.Value;
                }
                newObj.Units = message.Range.Substring( message.Range.Length - 2 );
                switch ( message.Status )
                {
                    case SampleReadMessageBase.SampleStatus.Stable:
                        newObj.Status = "S";
                        break;
                    case SampleReadMessageBase.SampleStatus.UnderRange:
                        newObj.Status = "<";
                        break;
                    case SampleReadMessageBase.SampleStatus.OverRange:
                        newObj.Status = ">";
                        break;
                    default:
                        newObj.Status = "U";
                        break;
                }
                newObj.SampleRateMS = sampleRateMS;
                newObj.TimeStampLocal = DateTime.Now;
                newObj.TimeStampUTC = DateTime.UtcNow;

                newObj.ValueAsDouble = ConvertValueToDouble( newObj.Value, newObj.Units );
            }
        }
    }


    public class CurrentSampleDataList : System.Collections.IEnumerable
    {
        // details
        System.Collections.Generic.IList<CurrentSampleData> _data;

        // API
        public CurrentSampleDataList()
        {
            _data = new List<CurrentSampleData>();
        }

        public void Add(CurrentSampleData sampleData)
        {
            _data.Add( sampleData );
        }

        public void Clear()
        {
            _data.Clear();
        }

        public CurrentSampleData GetLast()
        {
            // Enumerable.Last throws InvalidOperationException when the list is empty.
            return _data.Last<CurrentSampleData>();
        }

        public CurrentSampleData GetAt( int index )
        {
            // Throws ArgumentOutOfRangeException for an index outside 0 to GetCount() - 1.
            return _data.ElementAt<CurrentSampleData>( index );
        }

        public int GetCount()
        {
            return _data.Count();
        }

        // IEnumerable Interface Implementation
        public System.Collections.IEnumerator GetEnumerator()
        {
            return _data.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
