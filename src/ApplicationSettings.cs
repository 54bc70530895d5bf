using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Actuel
{
#region Application Settings Class

// Class to load and save the application settings.
internal class ApplicationSettings
{

    #region Private and Protected Members

    // Singleton Pattern to get instance of this object
    private static ApplicationSettings _instance = new ApplicationSettings();

    // Initialization file manager.
    private IniFileManager _iniFileManager;

    // Path to the .ini file.
    private string _iniFilePath;

    // Name of the startup section in the ini file.
    private string _startupSectionName;

    // Name of the data section in the ini file.
    private string _dataSectionName;

    // Name of the view section in the ini file.
    private string _viewSectionName;

    // Name of the graph section in the ini file.
    private string _graphSectionName;

    // Name of the control section in the ini file.
    private string _controlSectionName;

    #endregion

    #region Public Methods

    /// <summary>
    /// Gets an instance of the settings object (singleton pattern).
    /// </summary>
    /// <returns>An instance of the settings object.</returns>
    public static ApplicationSettings GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// Gets the culture for current thread.
    /// </summary>
    /// <returns>Culture</returns>
    public static CultureInfo GetCulture()
    {
        return CultureInfo.CreateSpecificCulture("en-US");
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Default constructor.
    /// </summary>
    private ApplicationSettings()
    {
        // Set path, section name values.
        _iniFilePath = @"\RBD Instruments\Actuel\Actuel.ini";
        _startupSectionName = "Startup";
        _dataSectionName = "Data";
        _viewSectionName = "View";
        _graphSectionName = "Graph";
        _controlSectionName = "Control";


        // Collect the whole path to the ini file, so the file can be found regardless of current directory.
        _iniFileManager = new IniFileManager(_getCompleteIniFilePath());
    }

    #endregion

    #region Public Methods


    public void ReadSettings()
    {
        _iniFileManager.Load(_getCompleteIniFilePath());
    }

    public void WriteSettings()
    {
        _iniFileManager.Save(_getCompleteIniFilePath());
    }

    #endregion

    #region Public Properties

    // Gets and sets the sampling interval
    public int SamplingInterval
    {
        get
        {
            int defaultSamplingInterval = 50;
            _iniFileManager.GetValue(_startupSectionName, "StartupSamplingInterval", ref defaultSamplingInterval);

            return defaultSamplingInterval;
        }
        set
        {
            _iniFileManager.SetValue(_startupSectionName, "StartupSamplingInterval", value.ToString());
        }
    }

    // Gets and sets the range
    public int Range
    {
        get
        {
            int defaultRange = 0;
            _iniFileManager.GetValue(_startupSectionName, "StartupRange", ref defaultRange);

            return defaultRange;
        }
        set
        {
            _iniFileManager.SetValue(_startupSectionName, "StartupRange", value.ToString());
        }
    }

    // Gets and sets the input state
    public bool InputGround
    {
        get
        {
            bool defaultInput = false;
            _iniFileManager.GetValue(_startupSectionName, "StartupInputGround", ref defaultInput);

            return defaultInput;
        }
        set
        {
            _iniFileManager.SetValue(_startupSectionName, "StartupInputGround", value.ToString());
        }
    }

    // Gets and sets the bias state
    public bool Bias
    {
        get
        {
            bool defaultBias = false;
            _iniFileManager.GetValue(_startupSectionName, "StartupBias", ref defaultBias);

            return defaultBias;
        }
        set
        {
            _iniFileManager.SetValue(_startupSectionName, "StartupBias", value.ToString());
        }
    }

    public int Filter
    {
        get
        {
            int defaultFilter = 32;
            _iniFileManager.GetValue(_startupSectionName, "StartupFilter", ref defaultFilter);

            return defaultFilter;
        }
        set
        {
            _iniFileManager.SetValue(_startupSectionName, "StartupFilter", value.ToString());
        }
    }

    public bool HighSpeed
    {
        get
        {
            bool defaultHighSpeed = false;

            _iniFileManager.GetValue(_startupSectionName, "StartupHighSpeed", ref defaultHighSpeed);
            
            return defaultHighSpeed;
        }
        set
        {
            _iniFileManager.SetValue(_startupSectionName, "StartupHighSpeed", value.ToString());
        }
    }

    /// <summary>
    /// Specifies whether unstable samples are recorded in data recorder.
    /// </summary>
    public bool DataRecordUnstable
    {
        get
        {
            bool defaultRecordUnstable = false;
            _iniFileManager.GetValue(_dataSectionName, "DataRecordUnstable", ref defaultRecordUnstable);

            return defaultRecordUnstable;
        }
        set
        {
            _iniFileManager.SetValue(_dataSectionName, "DataRecordUnstable", value.ToString());
        }
    }

    /// <summary>
    /// Specifies whether out of range samples are recorded in data recorder.
    /// </summary>
    public bool DataRecordOutOfRange
    {
        get
        {
            bool defaultRecordOutOfRange = true;
            _iniFileManager.GetValue(_dataSectionName, "DataRecordOutOfRange", ref defaultRecordOutOfRange);

            return defaultRecordOutOfRange;
        }
        set
        {
            _iniFileManager.SetValue(_dataSectionName, "DataRecordOutOfRange", value.ToString());
        }
    }

    /// <summary>
    /// Specifies whether every sample or n samples are recorded
    /// (every n samples implements a filter).
    /// </summary>
    public int DataRecordEveryNValues
    {
        get
        {
            int defaultEveryNValues = 1;
            _iniFileManager.GetValue(_dataSectionName, "DataRecordEveryNValues", ref defaultEveryNValues);

            return defaultEveryNValues;
        }
        set
        {
            _iniFileManager.SetValue(_dataSectionName, "DataRecordEveryNValues", value);
        }
    }

    /// <summary>
    /// Specifies whether every nth sample is averaged.
    /// </summary>
    public bool DataRecordAverageEveryNValues
    {
        get
        {
            bool defaultAveragingEvery = false;
            _iniFileManager.GetValue(_dataSectionName, "DataRecordAverageEveryNValues", ref defaultAveragingEvery);

            return defaultAveragingEvery;
        }
        set
        {
            _iniFileManager.SetValue(_dataSectionName, "DataRecordAverageEveryNValues", value.ToString());
        }
    }

    /// <summary>
    /// Specifies whether stability and range should be displayed
    /// on Data Recorder
    /// </summary>
    public bool DataDisplayStabilityRange
    {
        get
        {
            bool defaultDisplayStabilityRange = false;
            _iniFileManager.GetValue(_dataSectionName, "DataDisplayStabilityAndRange", ref defaultDisplayStabilityRange);
            return defaultDisplayStabilityRange;
        }
        set
        {
            _iniFileManager.SetValue(_dataSectionName, "DataDisplayStabilityAndRange", value.ToString());
        }
    }

    public DataRecorderProperties.DisplaySampleValuesEnum DataSampleValueNotation
    {
        get
        {
            DataRecorderProperties.DisplaySampleValuesEnum defaultType = DataRecorderProperties.DisplaySampleValuesEnum.EngineeringUnits;
            DataRecorderProperties.DisplaySampleValuesEnum returnType = defaultType;

            string defaultTypeString = returnType.ToString();
            _iniFileManager.GetValue(_dataSectionName, "DataSampleValueNotation", ref defaultTypeString);

            try
            {
                returnType = (DataRecorderProperties.DisplaySampleValuesEnum)Enum.Parse(typeof(DataRecorderProperties.DisplaySampleValuesEnum), defaultTypeString);
            }
            catch
            {
                returnType = defaultType;
            }

            return returnType;
        }
        set
        {
            _iniFileManager.SetValue(_dataSectionName, "DataSampleValueNotation", value.ToString());
        }
    }

    public bool DataExportTimeAbsolute
    {
        get
        {
            bool defaultDataExportTimeAbsolute = false;
            _iniFileManager.GetValue(_dataSectionName, "DataExportTimeAbsolute", ref defaultDataExportTimeAbsolute);

            return defaultDataExportTimeAbsolute;
        }
        set
        {
            _iniFileManager.SetValue(_dataSectionName, "DataExportTimeAbsolute", value.ToString());
        }
    }

    public bool DataExportTimeRelative
    {
        get
        {
            bool defaultDataExportTimeRelative = false;
            _iniFileManager.GetValue(_dataSectionName, "DataExportTimeRelative", ref defaultDataExportTimeRelative);

            return defaultDataExportTimeRelative;
        }
        set
        {
            _iniFileManager.SetValue(_dataSectionName, "DataExportTimeRelative", value.ToString());
        }
    }




    /// <summary>
    /// Gets and sets the delimiter to use when exporting
    /// data.
    /// </summary>
    public string DataExportDelimiter
    {
        get
        {
            string defaultDelimiter = ",";
            _iniFileManager.GetValue(_dataSectionName, "DataExportDelimiter", ref defaultDelimiter);

            return defaultDelimiter;
        }
        set
        {
            _iniFileManager.SetValue(_dataSectionName, "DataExportDelimiter", value);
        }
    }

    /// <summary>
    /// Gets and sets the format to use when exporting absolute
    /// time data.
    /// </summary>        
    public DataRecorderProperties.AbsoluteTimeFormatEnum DataAbsoluteTimeFormat
    {
        get
        {
            DataRecorderProperties.AbsoluteTimeFormatEnum defaultFormat = DataRecorderProperties.AbsoluteTimeFormatEnum.UTC;
            DataRecorderProperties.AbsoluteTimeFormatEnum returnFormat = defaultFormat;

            string defaultFormatString = returnFormat.ToString();
            _iniFileManager.GetValue(_dataSectionName, "DataAbsoluteTimeFormat", ref defaultFormatString);

            try
            {
                returnFormat = (DataRecorderProperties.AbsoluteTimeFormatEnum)Enum.Parse(typeof(DataRecorderProperties.AbsoluteTimeFormatEnum), defaultFormatString);
            }
            catch
            {
                returnFormat = defaultFormat;
            }

            return returnFormat;
        }
        set
        {
            _iniFileManager.SetValue(_dataSectionName, "DataAbsoluteTimeFormat", value.ToString());
        }
    }

    /// <summary>
    /// Gets or sets the auto save state (saving data recoreder records to the last used
    /// path.
    /// </summary>
    public bool DataAutoSave
    {
        get
        {
            bool defaultAutoSave = false;
            _iniFileManager.GetValue(_dataSectionName, "DataAutoSave", ref defaultAutoSave);
            return defaultAutoSave;
        }
        set
        {
            _iniFileManager.SetValue(_dataSectionName, "DataAutoSave", value.ToString());
        }
    }

    /// <summary>
    /// Specifies whether Actuel should load
    /// with its window always on top.
    /// </summary>
    public bool DisplayAlwaysOnTop
    {
        get
        {
            bool defaultDisplayAlwaysOnTop = false;
            _iniFileManager.GetValue(_viewSectionName, "DisplayAlwaysOnTop", ref defaultDisplayAlwaysOnTop);

            return defaultDisplayAlwaysOnTop;
        }
        set
        {
            _iniFileManager.SetValue(_viewSectionName, "DisplayAlwaysOnTop", value.ToString());
        }
    }

    /// <summary>
    /// Specifies whether Actuel should load
    /// with its window minimized.
    /// </summary>
    public bool DisplayMinimizedWindow
    {
        get
        {
            bool defaultDisplayMinimized = false;
            _iniFileManager.GetValue(_viewSectionName, "DisplayMinimizedWindow", ref defaultDisplayMinimized);

            return defaultDisplayMinimized;
        }
        set
        {
            _iniFileManager.SetValue(_viewSectionName, "DisplayMinimizedWindow", value.ToString());
        }
    }

    /// <summary>
    /// Specifies whether to show Graph and Data Recorder windows on open.
    /// </summary>
    public bool DisplayDataWindowOnOpen
    {
        get
        {
            bool defaultDisplayDataOnOpen = true;
            _iniFileManager.GetValue(_viewSectionName, "DisplayDataWindowOnOpen", ref defaultDisplayDataOnOpen);

            return defaultDisplayDataOnOpen;
        }
        set
        {
            _iniFileManager.SetValue(_viewSectionName, "DisplayDataWindowOnOpen", value.ToString());
        }
    }

    /// <summary>
    /// Specifies whether to sync all the application controls.
    /// </summary>
    public bool ControlSyncAll
    {
        get
        {
            bool defaultSyncAll = false;
            _iniFileManager.GetValue(_controlSectionName, "SyncAll", ref defaultSyncAll);

            return defaultSyncAll;
        }
        set
        {
            _iniFileManager.SetValue(_controlSectionName, "SyncAll", value.ToString());
        }
    }

    /// <summary>
    /// Gets and sets the last used Graph X Time mode.
    /// </summary>
    public DataGraphProperties.XTimeModeEnum GraphXTimeMode
    {
        get
        {
            DataGraphProperties.XTimeModeEnum defaultMode = DataGraphProperties.XTimeModeEnum.Expand;
            DataGraphProperties.XTimeModeEnum returnMode = defaultMode;

            string defaultModeString = returnMode.ToString();
            _iniFileManager.GetValue(_graphSectionName, "GraphXTimeMode", ref defaultModeString);

            try
            {
                returnMode = (DataGraphProperties.XTimeModeEnum)Enum.Parse(typeof(DataGraphProperties.XTimeModeEnum), defaultModeString);
            }
            catch
            {
                returnMode = defaultMode;
            }

            return returnMode;
        }
        set
        {
            _iniFileManager.SetValue(_graphSectionName, "GraphXTimeMode", value.ToString());
        }
    }

    /// <summary>
    /// Gets and sets the last used Graph Y Polarity mode.
    /// </summary>
    public DataGraphProperties.YPolarityModeEnum GraphYPolarityMode
    {
        get
        {
            DataGraphProperties.YPolarityModeEnum defaultMode = DataGraphProperties.YPolarityModeEnum.Dual;
            DataGraphProperties.YPolarityModeEnum returnMode = defaultMode;

            string defaultModeString = returnMode.ToString();
            _iniFileManager.GetValue(_graphSectionName, "GraphYPolarityMode", ref defaultModeString);

            try
            {
                returnMode = (DataGraphProperties.YPolarityModeEnum)Enum.Parse(typeof(DataGraphProperties.YPolarityModeEnum), defaultModeString);
            }
            catch
            {
                returnMode = defaultMode;
            }

            return returnMode;
        }
        set
        {
            _iniFileManager.SetValue(_graphSectionName, "GraphYPolarityMode", value.ToString());
        }
    }

    /// <summary>
    /// Gets and sets zero baseline preference on graph.
    /// </summary>
    public bool GraphZeroBaseline
    {
        get
        {
            bool defaultBaseline = false;
            _iniFileManager.GetValue(_graphSectionName, "GraphZeroBaseline", ref defaultBaseline);

            return defaultBaseline;
        }
        set
        {
            _iniFileManager.SetValue(_graphSectionName, "GraphZeroBaseline", value.ToString());
        }
    }

    /// <summary>
    /// Gets and sets last used mintues showed on graph.
    /// </summary>
    public double GraphXTimeLastMins
    {
        get
        {
            double defaultMinutes = 1.0;
            _iniFileManager.GetValue(_graphSectionName, "GraphXTimeLastMins", ref defaultMinutes);

            return defaultMinutes;
        }
        set
        {
            _iniFileManager.SetValue(_graphSectionName, "GraphXTimeLastMins", value);
        }
    }

    /// <summary>
    /// Gets and sets last used minutes from on graph.
    /// </summary>
    public double GraphXTimeFromMins
    {
        get
        {
            double defaultMinutes = 0.0;
            _iniFileManager.GetValue(_graphSectionName, "GraphXTimeFromMins", ref defaultMinutes);

            return defaultMinutes;
        }
        set
        {
            _iniFileManager.SetValue(_graphSectionName, "GraphXTimeFromMins", value);
        }
    }

    /// <summary>
    /// Gets and sets last used minutes to on graph.
    /// </summary>
    public double GraphXTimeToMins
    {
        get
        {
            double defaultMinutes = 15.0;
            _iniFileManager.GetValue(_graphSectionName, "GraphXTimeToMins", ref defaultMinutes);

            return defaultMinutes;
        }
        set
        {
            _iniFileManager.SetValue(_graphSectionName, "GraphXTimeToMins", value);
        }
    }

    /// <summary>
    /// Gets and sets the last used export path.
    /// </summary>
    public string DataLastUsedExportPath
    {
        get
        {
            string defaultLastUsedPath = "";
            _iniFileManager.GetValue(_dataSectionName, "LastUsedExportPath", ref defaultLastUsedPath);

            return defaultLastUsedPath;
        }
        set
        {
            _iniFileManager.SetValue(_dataSectionName, "LastUsedExportPath", value);
        }
    }


    #endregion

    #region Private Methods

    /// <summary>
    /// Gets the complete path to the ini file
    /// </summary>
    /// <returns>Complete path to the ini file.</returns>
    private string _getCompleteIniFilePath()
    {
        return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + _iniFilePath;
    }

    #endregion
}

#endregion

}
