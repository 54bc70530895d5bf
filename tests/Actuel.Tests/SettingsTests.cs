using System;
using System.IO;
using Xunit;

namespace Actuel.Tests
{
    [Collection("Actuel")]
    public class SettingsTests
    {
        private static string IniPath
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\RBD Instruments\Actuel\Actuel.ini"; }
        }

        [Fact]
        public void SettingsWrittenAreReadBackFromTheFile()
        {
            ApplicationSettings settings = ApplicationSettings.GetInstance();
            settings.ReadSettings();
            settings.SamplingInterval = 250;
            settings.InputGround = true;
            settings.GraphXTimeLastMins = 2.75;
            settings.DataExportDelimiter = "\t";
            settings.GraphXTimeMode = DataGraphProperties.XTimeModeEnum.FromTo;
            settings.WriteSettings();

            Assert.StartsWith(ActuelFixture.ConfigFolder, IniPath);
            IniFileManager ini = new IniFileManager(IniPath);
            int interval = 0;
            bool ground = false;
            double last = 0.0;
            string delimiter = ",", mode = "";
            ini.GetValue("Startup", "StartupSamplingInterval", ref interval);
            ini.GetValue("Startup", "StartupInputGround", ref ground);
            ini.GetValue("Graph", "GraphXTimeLastMins", ref last);
            ini.GetValue("Data", "DataExportDelimiter", ref delimiter);
            ini.GetValue("Graph", "GraphXTimeMode", ref mode);
            Assert.Equal(250, interval);
            Assert.True(ground);
            Assert.Equal(2.75, last);
            Assert.Equal("\t", delimiter);
            Assert.Equal("FromTo", mode);
        }

        [Fact]
        public void MissingFileOrUnreadableValuesGiveTheDefaults()
        {
            ApplicationSettings settings = ApplicationSettings.GetInstance();
            File.Delete(IniPath);
            settings.ReadSettings();
            Assert.Equal(50, settings.SamplingInterval);
            Assert.True(settings.DisplayDataWindowOnOpen);
            Assert.Equal(",", settings.DataExportDelimiter);

            File.WriteAllText(IniPath, "[Startup]\nStartupSamplingInterval=fast\nStartupBias=maybe\n[Graph]\nGraphXTimeMode=Sideways\n");
            settings.ReadSettings();
            Assert.Equal(50, settings.SamplingInterval);
            Assert.False(settings.Bias);
            Assert.Equal(DataGraphProperties.XTimeModeEnum.Expand, settings.GraphXTimeMode);
            File.Delete(IniPath);
            settings.ReadSettings();
        }
    }
}
