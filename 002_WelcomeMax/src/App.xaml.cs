using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using WelcomeMax.Properties;
using System.IO;
using System.Reflection;
using MaxSerialization;
using System.Diagnostics;

namespace WelcomeMax
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private ApplicationProperties mApplicationSettings = new ApplicationProperties();
        private Process mOwnerProcess;
        private int mOwnerPid;
        private string mSettingsPath = string.Empty;

        /// <summary>
        /// The path to the folder containing this application
        /// </summary>
        public static string ApplicationPath
        {
            get
            {
                // CodeBase is a file URI, and LocalPath turns it into a filesystem path.
                Uri codebaseUri = new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase);
                FileInfo fileInfo = new FileInfo(codebaseUri.LocalPath);
                return fileInfo.DirectoryName;
            }
        }
        internal void Main(Object sender, StartupEventArgs args)
        {
            ParseArguments(args);
            // Runs before the try so the Exit handler is attached even when startup fails, and the
            // settings are still written on Shutdown(1).
            InitializeApplicationSettings();
            try
            {
                RegisterWithOwnerProcess();
                Window mw = null;
                if (mOwnerProcess != null)
                {
                    mw = new WelcomeScreenWindow(mApplicationSettings, mOwnerProcess.MainWindowHandle) ;
                }
                else
                {
                    mw = new WelcomeScreenWindow(mApplicationSettings) ;
                }
                MainWindow = mw;
                mw.Show();
            }
            catch (Exception)
            {
                Shutdown(1);
            }      
        } // Main

        private void ParseArguments(StartupEventArgs args)
        {
            for (int i = 0; i < args.Args.Length; i++)
            {
                string command = args.Args[i];
                if ( command == "--pid" && (i+1) < args.Args.Length)
                {
                    i++;
                    // A non-numeric value leaves the id at 0, so no owner is registered. A flag
                    // given as the last argument is ignored, and a repeated flag keeps its last
                    // value.
                    Int32.TryParse(args.Args[i], out mOwnerPid);
                }
                else if ( command == "--settings" && (i+1) < args.Args.Length)
                {
                    i++;
                    mSettingsPath = args.Args[i];
                }
            }
        }
         

        private void InitializeApplicationSettings()
        {
            // Closing the welcome screen ends the application, which raises Exit and saves the
            // settings.
            this.ShutdownMode = ShutdownMode.OnMainWindowClose;

            // save the properties when the application closes
            this.Exit += SaveProperties;
            if (!string.IsNullOrEmpty(mSettingsPath))
            {
                try
                {
                    // If reading fails, the default properties from the field initializer stay in
                    // use.
                    mApplicationSettings = SerializationHelper.DeserializeObject(mSettingsPath);
                }
                catch (Exception)
                {
                }
            }
        }

        private void SaveProperties(Object sender, ExitEventArgs args)
        {
            // save the application settings
            if (!string.IsNullOrEmpty(mSettingsPath))
            {
                try
                {
                    SerializationHelper.SerializeObject(mApplicationSettings, mSettingsPath);
                }
                catch (Exception e)
                {
                    MessageBox.Show( MainWindow, WelcomeMax.Properties.Resources.CouldNotSaveAppSettings + e.ToString(), WelcomeMax.Properties.Resources.ErrorMessageTitle );
                }
            }
        }

        private void RegisterWithOwnerProcess()
        {
            if ( mOwnerPid != 0 )
            {
                // Throws when no process has this id, which the catch in Main turns into exit code
                // 1.
                mOwnerProcess = Process.GetProcessById(mOwnerPid);
                // Poll for owner process
                StartDispatchTimer();
            }
        }

        private void StartDispatchTimer()
        {
            DispatcherTimer timer = new DispatcherTimer();
            // The tick runs on the UI dispatcher, so Shutdown is called on the UI thread.
            timer.Tick += this.PollOwner;
            // The owner's exit is noticed within about one second.
            timer.Interval = System.TimeSpan.FromSeconds(1);
            timer.Start();
        }

        private void PollOwner(object sender, EventArgs args)
        {
            if (mOwnerProcess.HasExited)
            {
                Shutdown(0);
            }
        }

    }
}
