using System;

namespace Actuel
{
    // Struct defining Data Recorder properties
    public struct DataRecorderProperties
    {
        #region DisplaySampleValuesEnumeration

        /// <summary>
        /// EngineeringUnits is value 0 and so the default of a new struct.
        /// </summary>
        public enum DisplaySampleValuesEnum
        {
            EngineeringUnits,
            Engineering,
            Scientific,
            ENotation
        }
        #endregion

        #region AbsoluteTimeFormatEnumeration

        public enum AbsoluteTimeFormatEnum
        {
            /// <summary>
            /// UTC is value 0, so a default struct formats absolute time as UTC.
            /// </summary>
            UTC,
            Local
        }

        #endregion


        // Display sample values type
        public DisplaySampleValuesEnum DisplaySampleValuesType;

        // Absolute Time Format.
        public AbsoluteTimeFormatEnum AbsoluteTimeFormat;

        // Recording Types.
        public bool RecordUnstable;

        public bool RecordOutOfRange;

        // Some parameters for filtering the incoming data.
        public int RecordEveryNValues;

        public bool RecordAverageEveryNValues;

        // Should we display Stability and Range?
        public bool DisplayStability;

        // Time Options
        public bool ExportTimeRelative;

        /// <summary>
        /// The relative and absolute export flags are separate bools, so both or neither may be
        /// set.
        /// </summary>
        public bool ExportTimeAbsolute;


        // Automatically save to path when adding to grid or close application?
        public bool AutoSave;

        // Character delimiter.
        public string Delimiter;
    }

}
