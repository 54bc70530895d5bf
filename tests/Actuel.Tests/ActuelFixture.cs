using System;
using System.IO;
using System.Reflection;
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

    // Points the settings at a temporary folder before ApplicationSettings is first used. The program appends
    // a Windows path to the config folder, so on Linux Actuel.ini is a file named "config\RBD Instruments\..."
    // beside it, inside ConfigFolder.
    public class ActuelFixture : IDisposable
    {
        public static readonly string ConfigFolder = Path.Combine(Path.GetTempPath(), "actuel-tests-" + Guid.NewGuid().ToString("N"));

        public ActuelFixture()
        {
            Directory.CreateDirectory(ConfigFolder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(ConfigFolder, "config"));
        }

        public void Dispose()
        {
            Directory.Delete(ConfigFolder, true);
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

        // A private field of a window, such as FormMain's child windows.
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        // Calls a window's private event handler, for key presses that a test cannot type.
        public static void Raise(object owner, string handler, EventArgs args)
        {
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, args });
        }

        // Opens the main window as Program does and waits until it has connected to the stand-in.
        public static FormMain OpenMain()
        {
            ApplicationSettings settings = ApplicationSettings.GetInstance();
            settings.ReadSettings();
            settings.DisplayDataWindowOnOpen = false;
            settings.WriteSettings();

            FormMain form = new FormMain();
            form.Show();
            Assert.True(WaitFor(() => Find<Control>(form, "_lblConnection").Text == "Connected"), "the main window did not connect");
            return form;
        }

        // Closes the main window; closing leaves sampling stopped.
        public static void CloseMain(FormMain form)
        {
            form.Close();
            Assert.False(Controller.GetInstance().IsSampling);
        }

        public static void Click(Control form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        // Presses the button of this text in the next modal dialog that the program shows (a message box,
        // a file dialog), from within the dialog's own loop.
        public static void AnswerDialog(string button)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.Modal)
                    {
                        timer.Stop();
                        _findButton(open, button).PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
        }

        private static Button _findButton(Control parent, string text)
        {
            foreach (Control control in parent.Controls)
            {
                Button found = (control is Button && control.Text.Replace("&", "") == text) ? (Button)control : _findButton(control, text);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
