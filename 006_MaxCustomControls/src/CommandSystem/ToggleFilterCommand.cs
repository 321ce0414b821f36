/*
 * Checkable command bound to one filter item. Executing it flips the filter's Enabled flag. It is
 * checked while the filter is enabled, that is while the filter hides the nodes it matches; the
 * inverted variant (InvertToggleFilterCommand) is checked while the filter is off, so its button
 * reads "show these nodes". The check follows the filter's own property change notification.
 */
using System;
using System.ComponentModel;
using ExplorerFramework;

namespace MaxCustomControls.CommandSystem
{
	internal class ToggleFilterCommand : CheckableCommand
	{
		public static Command Create(string description, IFilterItem filter)
		{
			return new ToggleFilterCommand(description, filter);
		}

		public override string Name
		{
			get { return mDescription; }
		}

		public override bool IsValid()
		{
			return mFilter != null;
		}

		public override void Execute()
		{
			if (mFilter != null)
			{
				mFilter.Enabled = !mFilter.Enabled;
				UpdateCheckedState();
			}
		}

		protected override bool IsChecked()
		{
			return mFilter != null && mFilter.Enabled;
		}

		protected IFilterItem Filter
		{
			get { return mFilter; }
		}

		protected ToggleFilterCommand(string description, IFilterItem filter)
		{
			mDescription = description;
			mFilter = filter;
			INotifyPropertyChanged notifier = filter as INotifyPropertyChanged;
			if (notifier != null)
			{
				notifier.PropertyChanged += HandleFilterPropertyChanged;
			}
			UpdateCheckedState();
		}

		private void HandleFilterPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			UpdateCheckedState();
		}

		private readonly string mDescription;
		private readonly IFilterItem mFilter;
	}
}
