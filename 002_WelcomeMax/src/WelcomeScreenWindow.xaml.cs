using System;
using System.Windows;
using System.Windows.Interop;
using MaxSerialization;

namespace WelcomeMax
{
    /// <summary>
    /// The welcome screen. Its check box edits the settings it is given, which App saves on exit.
    /// </summary>
    public partial class WelcomeScreenWindow : Window
    {
        public WelcomeScreenWindow(ApplicationProperties settings)
        {
            InitializeComponent();
            Title = Properties.Resources.WelcomeScreenTitle;
            DataContext = settings;
        }

        /// <summary>
        /// Shows the window owned by another program's window (the host's main window).
        /// </summary>
        public WelcomeScreenWindow(ApplicationProperties settings, IntPtr ownerWindow) : this(settings)
        {
            new WindowInteropHelper(this).Owner = ownerWindow;
        }
    }
}
