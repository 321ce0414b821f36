/*
 * Edits a numeric range as two spin editors, one for the lower and one for the upper reference
 * value, both built for the number type passed to the constructor. CurrentValue reads and writes
 * the pair as a two-element array. ParseSerializedValueText and GetSerializedValueText turn that
 * pair into text joined by the reference-value separator and back. Clone rebuilds the control with
 * the same number type and hands over the pair through CurrentValue. The predicate keeps values from
 * the lower to the upper value, both included; a lower value above the upper one is an invalid range.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
	/// <summary>
	/// Summary description for MinMaxNumberEditor.
	/// </summary>
	internal sealed class ComparisonNumberFromTo : ComparisonControlPrototypeBase
	{
		/// <summary>
		/// Provides a constructor for MinMaxNumberEditor.
		/// </summary>
		/// <param name="numberType"></param>
		public ComparisonNumberFromTo(Type numberType)
		{
			// Must be assigned before InitializeComponent, which passes mNumberType to both
			// ExtendedSpinEditor constructors; with the order reversed they would receive the
			// field's default null.
			mNumberType = numberType;
			InitializeComponent();
		}

		#region Implement ComparisonControlPrototypeBase items

		/// <summary>
		///   Get the type of data that this comparison control operates on.
		/// </summary>
		public override Type PropertyType
		{
			get
			{
				return mNumberType;
			}
		}

		/// <summary>
		/// Get the readable comparison operator used to compare the property values to.
		/// </summary>
		public override string OperatorText
		{
			get
			{
				return MaxCustomControlResources.ConditionInRangeText;
			}
		}

		/// <summary>
		/// Get the readable string version of the target/reference value this
		/// comparison operates on.
		/// </summary>
		public override string DisplayValueText
		{
			get
			{
				// Casts both spin values to decimal, so it relies on them holding decimals, as the
				// designer defaults and the CurrentValue setter supply.
				return string.Format(MaxCustomControlResources.ReferenceFromToFormat, (decimal)mSpinFrom.EditValue, (decimal)mSpinTo.EditValue);
			}
		}

		public override ComparisonControlPrototypeBase Clone()
		{
			ComparisonControlPrototypeBase lClone = new ComparisonNumberFromTo(mNumberType);
			lClone.CurrentValue = this.CurrentValue;

			return lClone;
		}

		/// <summary>
		/// True for nodes whose value, in the number type, lies from the lower to the upper value,
		/// both included. Null (no predicate: an invalid condition) when there is no property or
		/// the lower value is above the upper one.
		/// </summary>
		public override Predicate<TraversalNode> CreatePredicate(PropertyDescriptor property)
		{
			IComparable lFrom = (IComparable)mSpinFrom.SpecificTypeValue;
			IComparable lTo = (IComparable)mSpinTo.SpecificTypeValue;
			if (property == null || lFrom.CompareTo(lTo) > 0)
			{
				return null;
			}
			Type lNumberType = mNumberType;
			return node =>
			{
				IConvertible lValue = property.GetValue(node) as IConvertible;
				if (lValue == null)
				{
					return false;
				}
				IComparable lNumber = (IComparable)Convert.ChangeType(lValue, lNumberType);
				return lNumber.CompareTo(lFrom) >= 0 && lNumber.CompareTo(lTo) <= 0;
			};
		}

		/// <summary>
		/// Get or set the current value used as the reference or target value for this comparison.
		/// </summary>
		public override object[] CurrentValue
		{
			get
			{
				object[] lReturn = new object[2];
				lReturn[0] = mSpinFrom.EditValue;
				lReturn[1] = mSpinTo.EditValue;
				return lReturn;
			}
			set
			{
				// Needs at least two elements, and both must be decimals, or neither spinner
				// changes; for example {1m, 5m} sets 1 and 5, while {1m, "5"} changes nothing
				// because the string fails the decimal? cast; elements past the second are
				// ignored.
				if (value != null && 1 < value.Length)
				{
					decimal? lMin = value[0] as decimal?;
					decimal? lMax = value[1] as decimal?;
					if (lMin.HasValue && lMax.HasValue)
					{
						mSpinFrom.EditValue = lMin;
						mSpinTo.EditValue = lMax;
					}
				}
			}
		}

		/// <summary>
		/// Parse a separator-delimited string of decimals into two values.
		/// </summary>
		/// <param name="serializedValueText"></param>
		/// <returns></returns>
		public override object[] ParseSerializedValueText(string serializedValueText)
		{
			// Splitting must give exactly two parts; any other count returns an empty array, which
			// the CurrentValue setter ignores, so the current range stays.
			string[] lParts = serializedValueText.Split(ConditionSerializer.kReferenceValueSeparator);
			if (lParts.Length != 2)
			{
				return new object[] { };
			}
			return new object[]
            	{
                    ConditionSerializer.ParseDecimal(lParts[0]) ,
                    ConditionSerializer.ParseDecimal(lParts[1]) 
            	};
		}

		/// <summary>
		/// Writes from, separator, to in the same order ParseSerializedValueText reads them, so a
		/// round trip restores both spinners.
		/// </summary>
		public override string GetSerializedValueText()
		{
			StringBuilder lResult = new StringBuilder();
			lResult.Append(ConditionSerializer.SerializeDecimal((decimal)mSpinFrom.EditValue));
			lResult.Append(ConditionSerializer.kReferenceValueSeparator);
			lResult.Append(ConditionSerializer.SerializeDecimal((decimal)mSpinTo.EditValue));
			return lResult.ToString();
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mLabelFrom = new DevExpress.XtraEditors.LabelControl();
			this.mLabelTo = new DevExpress.XtraEditors.LabelControl();
			this.mSpinFrom = new ExtendedSpinEditor(mNumberType);
			this.mSpinTo = new ExtendedSpinEditor(mNumberType);
			this.SuspendLayout();
			// 
			// mLabelFrom
			// 
			this.mLabelFrom.Location = new System.Drawing.Point(3, 7);
			this.mLabelFrom.Name = "mLabelFrom";
			this.mLabelFrom.Size = new System.Drawing.Size(28, 13);
			this.mLabelFrom.TabIndex = 2;
			this.mLabelFrom.Text = MaxCustomControlResources.FromText;
			// 
			// mLabelTo
			// 
			this.mLabelTo.Location = new System.Drawing.Point(135, 7);
			this.mLabelTo.Name = "mLabelTo";
			this.mLabelTo.Size = new System.Drawing.Size(16, 13);
			this.mLabelTo.TabIndex = 2;
			this.mLabelTo.Text = MaxCustomControlResources.ToText;
			// 
			// mSpinFrom
			// 
			this.mSpinFrom.EditValue = new decimal(new int[] {
																 0,
																 0,
																 0,
																 0});
			this.mSpinFrom.Location = new System.Drawing.Point(37, 3);
			this.mSpinFrom.Name = "mSpinFrom";
			this.mSpinFrom.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
			this.mSpinFrom.LookAndFeel.UseDefaultLookAndFeel = false;
			this.mSpinFrom.Size = new System.Drawing.Size(92, 20);
			this.mSpinFrom.TabIndex = 3;
			// 
			// mSpinTo
			// 
			this.mSpinTo.EditValue = new decimal(new int[] {
															   0,
															   0,
															   0,
															   0});
			this.mSpinTo.Location = new System.Drawing.Point(157, 3);
			this.mSpinTo.Name = "mSpinTo";
			this.mSpinTo.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
			this.mSpinTo.LookAndFeel.UseDefaultLookAndFeel = false;
			this.mSpinTo.Size = new System.Drawing.Size(90, 20);
			this.mSpinTo.TabIndex = 4;
			this.mSpinTo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			// 
			// MinMaxNumberEditor
			// 
			this.Controls.Add(this.mSpinFrom);
			this.Controls.Add(this.mSpinTo);
			this.Controls.Add(this.mLabelTo);
			this.Controls.Add(this.mLabelFrom);
			this.Name = "MinMaxNumberEditor";
			this.Size = new System.Drawing.Size(250, 30);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Number type given to the constructor; PropertyType returns it, Clone reuses it and both
		/// spin editors are built with it.
		/// </summary>
		private Type mNumberType;

		private ExtendedSpinEditor mSpinFrom;
		private ExtendedSpinEditor mSpinTo;

		private DevExpress.XtraEditors.LabelControl mLabelTo;
		private DevExpress.XtraEditors.LabelControl mLabelFrom;
	}

	internal sealed class InvalidNumberScope : System.SystemException
	{
		public InvalidNumberScope()
		{
			// emptry ctor
		}
	}
}
