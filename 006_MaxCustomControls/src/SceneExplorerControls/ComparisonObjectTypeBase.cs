using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using ExplorerFramework;
using MaxCustomControls.AdvancedSearch;
using SceneExplorer;


using System.Collections.Generic;

namespace MaxCustomControls.SceneExplorerControls
{
	/// <summary>
	/// Shared editor for the object type comparisons; subclasses only add the operator text and
	/// Clone.
	/// </summary>
	internal abstract class ComparisonObjectTypeBase : ComparisonControlPrototypeBase
	{



		#region Construction

		public ComparisonObjectTypeBase ()
		{
			InitializeComponent ();

			ICollection comboboxItems = ObjectTypeProperty.GetRegisteredObjectTypeCollection ();
			mComboboxObjectTypes.Properties.Items.AddRange (comboboxItems);

			// Selecting the first type only when the list is non-empty keeps SelectedItem null for
			// an empty registry instead of throwing.
			if (0 < mComboboxObjectTypes.Properties.Items.Count)
			{
				mComboboxObjectTypes.SelectedIndex = 0;
			}
		}

		#endregion
		#region ComparisonControlPrototypeBase Members

		public override Type PropertyType
		{
			get
			{
				return (typeof (ObjectType));
			}
		}

		public override string DisplayValueText
		{
			get
			{
				return (mComboboxObjectTypes.SelectedItem == null ? null : mComboboxObjectTypes.SelectedItem.ToString ());
			}
		}

		public override object[] CurrentValue
		{
			get
			{
				return new object []{mComboboxObjectTypes.SelectedItem};
			}
			// A null, empty or non-ObjectType value leaves the current selection unchanged.
			set
			{

				if (value != null && value.Length > 0)
				{
					ObjectType selectedObjectType = value [0] as ObjectType;

					if (selectedObjectType != null)
					{
						mComboboxObjectTypes.SelectedItem = selectedObjectType;
					}
				}
			}
		}

		/// <summary>
		/// Matches the stored text against each item's ToString, so an entry only round-trips while
		/// a registered type has the same display text; no match yields an empty array.
		/// </summary>
		public override object[] ParseSerializedValueText (string serializedValueText)
		{
			string	valueText	= ConditionSerializer.ParseString (serializedValueText);

			foreach (object item in mComboboxObjectTypes.Properties.Items)
			{
				if (item.ToString () == valueText)
				{
					return new object [] {item};
				}
			}

			return new object [0];
		}

		public override string GetSerializedValueText ()
		{
			// Assumes an item is selected; with no registered types SelectedItem is null and this
			// throws.
			return (ConditionSerializer.SerializeString (mComboboxObjectTypes.SelectedItem.ToString ()));
		}

		#endregion



		#region Properties

		protected object SelectedItem
		{
			get
			{
				return (mComboboxObjectTypes.SelectedItem);
			}
		}

		/// <summary>
		/// True for nodes whose object type is the selected one (the registered types are single
		/// instances). Null when there is no property or no type is selected.
		/// </summary>
		protected Predicate<TraversalNode> CreateIsPredicate (PropertyDescriptor property)
		{
			object selectedObjectType = SelectedItem;
			if (property == null || selectedObjectType == null)
			{
				return null;
			}

			return node => Equals (property.GetValue (node), selectedObjectType);
		}

		#endregion



		private void InitializeComponent()
		{
			this.mComboboxObjectTypes = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.mComboboxObjectTypes.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// mComboboxObjectTypes
			// 
			this.mComboboxObjectTypes.Location = new System.Drawing.Point(3, 3);
			this.mComboboxObjectTypes.Name = "mComboboxObjectTypes";
			this.mComboboxObjectTypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.mComboboxObjectTypes.Properties.DropDownRows = 12;
			this.mComboboxObjectTypes.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
			this.mComboboxObjectTypes.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.mComboboxObjectTypes.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.mComboboxObjectTypes.Size = new System.Drawing.Size(257, 25);
			this.mComboboxObjectTypes.TabIndex = 0;
			this.mComboboxObjectTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			// 
			// RightSideValueObjectTypeEditor
			// 
			this.Controls.Add(this.mComboboxObjectTypes);
			this.Name = "RightSideValueObjectTypeEditor";
			this.Size = new System.Drawing.Size(260, 30);
			((System.ComponentModel.ISupportInitialize)(this.mComboboxObjectTypes.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.ComboBoxEdit mComboboxObjectTypes;


	}
}
