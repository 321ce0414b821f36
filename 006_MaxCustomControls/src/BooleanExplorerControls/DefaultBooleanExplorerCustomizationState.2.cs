using System.Drawing;
using MaxBooleanBindings;

namespace MaxCustomControls.BooleanExplorerControls
{
	/// <summary>
	/// Summary description for DefaultBooleanExplorerCustomization.
	/// </summary>
	public class DefaultBooleanExplorerCustomizationState : BooleanExplorerCustomizationState
    {
		/// <summary>
		/// Loads the form defaults and then attaches a default scene explorer state under the
		/// dialog's expected state name, so a first run has a complete child state.
		/// </summary>
		public DefaultBooleanExplorerCustomizationState() : base()
		{
			LoadDefaults(); 
			LoadRawProperties();
            ICustomizationState foo = new DefaultSceneBooleanExplorerState();
            foo.StateName = BooleanExplorerDialog.SceneBooleanExplorerStateName;
            AddChild(foo);
		}


		protected virtual void LoadDefaults()
		{
			// Default dialog geometry in pixels, applied when no saved layout exists.
			FormSize				= new Size(524,735);
			FormLocation			= new Point(148,82);

			SplitterDistance		= 426;
		}


		protected virtual void LoadRawProperties()
		{
        }
    }
}
