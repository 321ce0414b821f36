using System;

namespace MaxCustomControls
{
	/// <summary>
	/// Common check state contract so different check controls can be handled alike.
	/// </summary>
	internal interface ICheckable
	{
		bool Checked { get; set; }

        event EventHandler CheckedChanged;
	}
}
