using System;
using MaxMaterialBindings;
using ExplorerFramework;
using MaxCustomControls.CommandSystem;

namespace MaxCustomControls.BaseMaterialControls
{
	/// <summary>
	/// Summary description for ChangeThumbnailTypeCommand.
	/// </summary>
	internal class ChangeThumbnailTypeCommand : CheckableCommand
	{
		public static Command Create(ThumbnailIconType targetThumbnailType, string name)
		{
			return new ChangeThumbnailTypeCommand(targetThumbnailType, name);
		}

		public override string Name
		{
			get {return mName;}
		}

		public override Explorer Explorer
		{
			get
			{
				return base.Explorer;
			}
			// Moves the ThumbnailIconTypeChanged subscription from the old explorer to the new
			// one. The -= works because delegates built from the same method and target compare
			// equal.
			set
			{
				if (Explorer as RichMaterialExplorerControl != null)
				{
					((RichMaterialExplorerControl)Explorer).ThumbnailIconTypeChanged -= new EventHandler(HandleThumbnailIconTypeChanged);
				}

				base.Explorer = value;

				if (Explorer as RichMaterialExplorerControl != null)
				{
					((RichMaterialExplorerControl)Explorer).ThumbnailIconTypeChanged += new EventHandler(HandleThumbnailIconTypeChanged);
				}
			}
		}

		public override void Execute()
		{
			// Assigns only when the size differs, so choosing the current size does nothing.
			if (Explorer as RichMaterialExplorerControl != null && ((RichMaterialExplorerControl)Explorer).ThumbnailType != mTargetThumbnailType)
			{
				((RichMaterialExplorerControl)Explorer).ThumbnailType = mTargetThumbnailType;
			}
		}

		protected override bool IsChecked()
		{
			return (Explorer as RichMaterialExplorerControl != null &&  ((RichMaterialExplorerControl)Explorer).ThumbnailType == mTargetThumbnailType);
		}

		private void HandleThumbnailIconTypeChanged(object sender, EventArgs e)
		{
			UpdateCheckedState();
		}

		private string mName = string.Empty;

		private ChangeThumbnailTypeCommand(ThumbnailIconType targetThumbnailType, string name)
		{
			mTargetThumbnailType = targetThumbnailType;
			mName = name;

			UpdateCheckedState();
		}

		private ThumbnailIconType mTargetThumbnailType;
	}
}
