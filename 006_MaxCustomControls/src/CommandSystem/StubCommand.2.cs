namespace MaxCustomControls.CommandSystem
{
    using ExplorerFramework;

    /// <summary>
    /// Base class for commands not able to be canceled and do not need to perform paging.
    /// </summary>
    internal abstract class StubCommand : Command
    {
        /// <summary>
        /// Defaults for commands that cannot be cancelled and are always valid unless a subclass
        /// overrides IsValid.
        /// </summary>
        public override bool Cancelable
        {
            get
            {
                return false;
            }
        }

        public override bool IsValid()
        {
            return true;
        }

        public override void Cancel()
        { }
    }
}
