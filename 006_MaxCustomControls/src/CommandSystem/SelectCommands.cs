using MaxCustomControls.Resources;

using ExplorerFramework;

namespace MaxCustomControls.CommandSystem
{
    #region SelectAll

    /// <summary>
    /// Selects every node of the explorer it is bound to; does nothing when no ExplorerControl is
    /// set.
    /// </summary>
    class SelectAllCommand : Command
    {
        public static Command Create()
        {
            return new SelectAllCommand();
        }

        public override bool Cancelable
        {
            get
            {
                return false;
            }
        }

        public override string Name
        {
            get
            {
                return kCommandName; 
            }
        }

        public override void Cancel()
        {
        }

        public override void Execute()
        {
            ExplorerControl explorer = Explorer as ExplorerControl;
            if (explorer != null)
            {
                explorer.SelectAll();
            }
        }

        /// <summary>
        /// Valid as soon as any explorer is set, even one that is not an ExplorerControl, in which
        /// case Execute does nothing.
        /// </summary>
        public override bool IsValid()
        {
            return Explorer != null;
        }

        static SelectAllCommand()
        {
            kCommandName = MaxCustomControlResources.SelectAllCommand; 
        }
        
        private static string kCommandName;
    }
    #endregion

    #region SelectInvert

    /// <summary>
    /// Inverts the selection of the explorer it is bound to.
    /// </summary>
    class SelectInvertCommand : Command
    {
        public static Command Create()
        {
            return new SelectInvertCommand();
        }

        public override bool Cancelable
        {
            get
            {
                return false;
            }
        }

        public override string Name
        {
            get
            {
                return kCommandName;
            }
        }

        public override void Cancel()
        {
        }

        public override void Execute()
        {
            ExplorerControl explorer = Explorer as ExplorerControl;
            if (explorer != null)
            {
                explorer.InvertSelection();
            }
        }

        /// <summary>
        /// Only checks that an explorer is set; Execute also requires it to be an ExplorerControl.
        /// </summary>
        public override bool IsValid()
        {
            return Explorer != null;
        }

        static SelectInvertCommand()
        {
            kCommandName = MaxCustomControlResources.InvertSelectionCommand; 
        }
        
        private static string kCommandName;
    }
    #endregion
}
