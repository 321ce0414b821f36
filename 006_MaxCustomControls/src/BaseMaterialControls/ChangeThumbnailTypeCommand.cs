/*
 * Checkable command that switches a rich material explorer to one fixed thumbnail icon type and
 * shows a check while that type is active. Assigning Explorer moves the ThumbnailIconTypeChanged
 * subscription from the old explorer to the new one. Each change event re-evaluates the check
 * through UpdateCheckedState and IsChecked, so every thumbnail command stays in step whichever one
 * ran. Create takes the type first and the name second, the reverse of
 * ChangeSortStrategyCommand.Create.
 */
using ExplorerFramework;
using MaxCustomControls.CommandSystem;
using MaxMaterialBindings;

namespace MaxCustomControls.BaseMaterialControls
{
    /// <summary>
    /// The command which handles changing the thumbnail type
    /// </summary>
    class ChangeThumbnailTypeCommand : CheckableCommand
    {
        #region Construction

        /// <summary>
        /// The static constructor which builds the command.
        /// </summary>
        /// <param name="targetThumbnailType">The thumbnailtype to change to.</param>
        /// <returns>An instance of a ChangeThumbnainTypeCommand.</returns>
        static public Command Create(ThumbnailIconType targetThumbnailType, string name)
        {
            // The result is typed as the base Command, so callers that need the checkable members
            // must cast it.
            return new ChangeThumbnailTypeCommand(targetThumbnailType, name);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Property override.  The name of the command.
        /// </summary>
        public override string Name { get { return mName; } }

        /// <summary>
        /// Property override.  The explorer which owns the command.
        /// </summary>
        public override Explorer Explorer
        {
            get
            {
                return base.Explorer;
            }
            set
            {
                // remove the listener from the old value
                var asRichMaterialExplorerControl = Explorer as RichMaterialExplorerControl;
                if (asRichMaterialExplorerControl != null)
                {
                    asRichMaterialExplorerControl.ThumbnailIconTypeChanged -= HandleThumbnailIconTypeChanged;
                }

                base.Explorer = value;

                // add the listener to the new value
                asRichMaterialExplorerControl = Explorer as RichMaterialExplorerControl;
                if (asRichMaterialExplorerControl != null)
                {
                    asRichMaterialExplorerControl.ThumbnailIconTypeChanged += HandleThumbnailIconTypeChanged;
                }
            }
        }

        /// <summary>
        /// The method which is called when the command is executed
        /// </summary>
        public override void Execute()
        {
            RichMaterialExplorerControl explorer = Explorer as RichMaterialExplorerControl;
            if (explorer != null)
            {
                // A type equal to the current one is not written, so the explorer's setter is not
                // called when this type is already shown.
                if (explorer.ThumbnailType != mTargetThumbnailType)
                {
                    explorer.ThumbnailType = mTargetThumbnailType;
                }
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// The determination of whether or not the state is checked is
        /// determined by seeing if the current setting is the same
        /// as the thumbnailtype of this command.
        /// </summary>
        /// <returns></returns>
        protected override bool IsChecked()
        {
            RichMaterialExplorerControl explorer = Explorer as RichMaterialExplorerControl;
            // Without a rich material explorer, the command shows as unchecked.
            return (explorer != null && explorer.ThumbnailType == mTargetThumbnailType);
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// This command listens to the ThumbnailIconTypeChanged event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">Should be EventArgs.Empty.</param>
        private void HandleThumbnailIconTypeChanged(object sender, System.EventArgs e)
        {
            UpdateCheckedState();
        }
        #endregion

        #region Data Members

        /// <summary>
        /// Empty until the constructor runs; after that Name returns whatever was passed in,
        /// including null.
        /// </summary>
        private string mName = string.Empty;
        #endregion

        #region Helpers

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="targetThumbnailType">The target thumbnail type.</param>
        /// <param name="name">The name of the command.</param>
        private ChangeThumbnailTypeCommand(ThumbnailIconType targetThumbnailType, string name)
        {
            mTargetThumbnailType = targetThumbnailType;
            mName = name;
            // Gives the command its first checked state; with no rich material explorer assigned
            // yet, IsChecked returns false.
            UpdateCheckedState();
        }

        /// <summary>
        /// The target thumbnail type.
        /// </summary>
        private ThumbnailIconType mTargetThumbnailType;
        #endregion
    }
}
