// Structure that defines graph properties.
public struct DataGraphProperties
{
    #region XTimeMode Enumeration

    /// <summary>
    /// Enumeration for the various X Time modes 
    /// for the graph.
    /// </summary>
    public enum XTimeModeEnum
    {
        /// <summary>
        /// First member, so value 0; a default-constructed struct starts in Expand mode.
        /// </summary>
        Expand,
        Last,
        FromTo
    }

    #endregion

    #region YPolarityMode Enumeration

    /// <summary>
    /// Enumeration for the various Y Polarity modes 
    /// for the graph.
    /// </summary>
    public enum YPolarityModeEnum
    {
        /// <summary>
        /// Value 0, so Dual is the polarity of a default-constructed struct.
        /// </summary>
        Dual,
        Pos,
        Neg
    }

    #endregion

    // Graph XTime Mode
    public XTimeModeEnum XTimeMode;
 
    // Graph YPolarity Mode
    public YPolarityModeEnum YPolarityMode;

    // Zero Based Baseline
    public bool ZeroBaseline;

    // Time Last Mode Vars
    public double TimeLast;

    // Time From-To Mode Vars
    public double TimeFrom;
    public double TimeTo;
}
