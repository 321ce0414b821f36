/*
 * One named explorer the host manages: its name, the dialog that shows it (null while none is open) and its saved
 * customization state, kept while the dialog is closed and written to or read from a layout file.
 */
using MaxCustomControls;

namespace ExplorerManagement
{
    public class ExplorerInstance
    {
        public string InstanceName { get; set; }

        public ExplorerContainer InstanceDialog { get; set; }

        public ICustomizationState InstanceState { get; set; }
    }
}
