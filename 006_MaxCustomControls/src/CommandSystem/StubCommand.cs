/*
 * A base that fills in the Command members most commands here do not need. It cannot be cancelled,
 * Cancel does nothing and IsValid returns true unless a subclass overrides it. Subclasses must
 * still supply Name and Execute.
 */
using ExplorerFramework;


namespace MaxCustomControls.CommandSystem
{
    /// <summary>
    /// Abstract base class that acts as bridge between the Command interface and the implementation classes.
    /// </summary>
    /// <remarks>
    /// This subclass of Command implements the Command interface methods that we don't have a need
    /// for in our specific Command classes. This class should only be used when the subclass IS
    /// a Command. (ie. don't use it for interfaces in a Has-A checkbox relationship)
    /// </remarks>
    internal abstract class StubCommand : Command
    {
        public override bool Cancelable
        {
            get { return false; }
        }

        /// <summary>
        /// Because the default is true, a subclass that needs a particular Explorer must override
        /// this, as ConfigAdvancedFilterCommand and OperateAllFiltersCommand do.
        /// </summary>
        public override bool IsValid() 
        {             
        	return true;
        }

        public override void Cancel() 
        { 
        }

        protected StubCommand() 
        {
        }
    }//StubCommand class
}
