namespace MaxSerialization
{
    /// <summary>
    /// The welcome screen's settings, kept in the file the host names with --settings. The host
    /// reads the file again to decide whether to start the welcome screen next time.
    /// </summary>
    public class ApplicationProperties
    {
        public ApplicationProperties()
        {
            ShowAtStartup = true;
        }

        /// <summary>
        /// Whether the welcome screen opens when the host starts; the window's check box sets it.
        /// </summary>
        public bool ShowAtStartup { get; set; }
    }
}
