/*
 * Shared base for the string conditions: one text box holds the single reference value, offered as
 * a one-element CurrentValue array and as display and serialized text. Subclasses add their
 * operator text, Clone and predicate; CreateTextPredicate tests node values as text, ignoring case
 * as the explorers' find does by default.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
	internal abstract class ComparisonStringBase : ComparisonControlPrototypeBase
	{
		protected TextEdit mTextEdit;

		public ComparisonStringBase()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Override ComparisonControlPrototypeBase implementation

		public override Type PropertyType
		{
			get
			{
				return typeof (string);
			}
		}

		public override string DisplayValueText
		{
			get
			{
				// A null edit value shows as an empty string, and GetSerializedValueText then
				// serializes that empty string.
				if (mTextEdit.EditValue == null)
				{
					return string.Empty;
				}
				return mTextEdit.EditValue.ToString();
			}
		}

		public override object[] CurrentValue
		{
			get
			{
				return new[] { mTextEdit.EditValue };
			}
			set
			{
				// Only the first element is used, and only when it is a string; null, empty or
				// non-string input leaves the text box as it was, so a two-number range {1m, 5m}
				// handed over from a number control is ignored.
				if (value != null && 0 != value.Length)
				{
					string lValue = value[0] as string;
					if (lValue != null)
					{
						mTextEdit.EditValue = lValue;
					}
				}
			}
		}

		/// <summary>
		/// just a typical string, do a ctor
		/// </summary>
		/// <param name="serializedValueText"></param>
		/// <returns></returns>
		public override object[] ParseSerializedValueText(string serializedValueText)
		{
			return new object[] { ConditionSerializer.ParseString(serializedValueText) };
		}

		public override string GetSerializedValueText()
		{
			// Serializes the display text rather than the raw edit value, so a null edit value is
			// written as an empty string.
			return ConditionSerializer.SerializeString(DisplayValueText);
		}

		#endregion

		/// <summary>
		/// A predicate handing match each node's value as text (null as empty text, other types such
		/// as enums by their string form) and the reference text taken now; null when there is no
		/// property.
		/// </summary>
		protected Predicate<TraversalNode> CreateTextPredicate(PropertyDescriptor property, Func<string, string, bool> match)
		{
			if (property == null)
			{
				return null;
			}
			string lReference = DisplayValueText;
			return node => match(Convert.ToString(property.GetValue(node)), lReference);
		}

		/// <summary>
		/// The reference text as a regular expression ignoring case, or null when it does not parse:
		/// such a condition is invalid and builds no predicate.
		/// </summary>
		protected Regex CreateRegex()
		{
			try
			{
				return new Regex(DisplayValueText, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
			}
			catch (ArgumentException)
			{
				return null;
			}
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mTextEdit = new DevExpress.XtraEditors.TextEdit();
			((System.ComponentModel.ISupportInitialize)(this.mTextEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// mTextEdit
			// 
			this.mTextEdit.Location = new System.Drawing.Point(3, 3);
			this.mTextEdit.Name = "mTextEdit";
			this.mTextEdit.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
			this.mTextEdit.LookAndFeel.UseDefaultLookAndFeel = false;
			this.mTextEdit.Size = new System.Drawing.Size(257, 25);
			this.mTextEdit.TabIndex = 0;
			this.mTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			// 
			// StringEditor
			// 
			this.Controls.Add(this.mTextEdit);
			this.Name = "StringEditor";
			this.Size = new System.Drawing.Size(260, 30);
			((System.ComponentModel.ISupportInitialize)(this.mTextEdit.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
