using CSharpUtilities;
using ExplorerFramework;

namespace MaxCustomControls
{
    /// <summary>
    /// Wrapper class that allows filters to be daisy-chained together.  It
    /// is also used to store the toggle button icons to be used with this
    /// filters enabled/disabled state.
    /// </summary>
    internal class FilterDescription
    {
        private string mDescription;
        private IFilterItem mFilter;
        private CSharpUtilities.MultiIcon mFilterToggleButtonIcon;
        /// <summary>
        /// Display is inverted unless the four-argument constructor passes false.
        /// </summary>
        private bool mInvertDisplay = true;

        /// <summary>
        /// Description, filter and icon are stored as given; nothing is checked for null.
        /// </summary>
        public FilterDescription(string description, IFilterItem filter, CSharpUtilities.MultiIcon icon)
        {
            mDescription = description;
            mFilter = filter;
            mFilterToggleButtonIcon = icon;
        }

        /// <summary>
        /// Same as the three-argument form, then overrides the default inversion.
        /// </summary>
        public FilterDescription(string description, IFilterItem filter, CSharpUtilities.MultiIcon icon, bool invertDisplay)
            : this(description, filter, icon)
        {
            mInvertDisplay = invertDisplay;
        }

        public string Description
        {
            get { return mDescription; }
        }

        public IFilterItem Filter
        {
            get { return mFilter; }
        }

        public CSharpUtilities.MultiIcon FilterToggleButtonIcon
        {
            get { return mFilterToggleButtonIcon; }
        }

        /// <summary>
        /// The default is true, so two-state toggle icons are shown inverted unless the constructor
        /// turns it off.
        /// </summary>
        public bool InvertDisplay
        {
            get { return mInvertDisplay; }
        }
    }
}
