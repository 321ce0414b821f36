namespace MaxCustomControls
{
    using System;
    using System.Windows.Forms;

    using MaxCustomControls;
    using ExplorerFramework;

    /// <summary>
    /// LaunchColumnChooserMenuItem is used to launch the column customization dialog in ExplorerControl
    /// </summary>
    internal class LaunchColumnChooserMenuItem : ToolStripMenuItem
    {
        /// <summary>
        /// The caption comes from resources. The click handler needs ExplorerContainer to be set,
        /// or the click has no effect.
        /// </summary>
        public LaunchColumnChooserMenuItem()
        {
            this.Text = MaxCustomControlResources.ColumnChooserText;
            this.Click += new EventHandler( this.HandleLaunchColumnCustomization );
        }

        public ExplorerContainer ExplorerContainer
        {
            get
            {
                return this.mExplorerContainer;
            }
            set
            {
                this.mExplorerContainer = value;
            }
        }

        private void HandleLaunchColumnCustomization(object sender, EventArgs e)
        {
            // The click does nothing until a container with an ExplorerControl is attached.
            if (this.mExplorerContainer != null && 
                this.mExplorerContainer.ExplorerControl != null)
            {
                this.mExplorerContainer.ExplorerControl.LaunchColumnCustomization();
            }
        }


        private ExplorerContainer mExplorerContainer;
    }
}
