using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Actuel.Tests
{
    // Controller, ComManager, DataRecorder and ApplicationSettings are singletons: one collection, run in turn.
    [CollectionDefinition("Actuel")]
    public class ActuelCollection : ICollectionFixture<ActuelFixture>
    {
    }

    // Points the settings at a temporary folder before ApplicationSettings is first used.
    public class ActuelFixture
    {
        public static readonly string ConfigFolder = Path.Combine(Path.GetTempPath(), "actuel-tests-" + Guid.NewGuid().ToString("N"));

        public ActuelFixture()
        {
            Directory.CreateDirectory(ConfigFolder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigFolder);
        }

        // Pumps the window messages until the condition holds or a few seconds pass.
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }
    }
}
