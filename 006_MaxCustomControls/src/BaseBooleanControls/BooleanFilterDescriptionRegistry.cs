using System.Windows.Forms;
using ExplorerFramework;
using MaxBooleanBindings;

namespace MaxCustomControls.BaseBooleanControls
{
    class BooleanFilterDescriptionRegistry : FilterDescriptionRegistry
    {
        public BooleanFilterDescriptionRegistry()
            : base()
        {
        }
    }
}
