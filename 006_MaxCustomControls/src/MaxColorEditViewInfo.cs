using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using System;
using System.Drawing;

namespace MaxCustomControls
{
/// <summary>
/// Colour editor view info that draws no buttons and treats only the colour box as clickable.
/// </summary>
internal class MaxColorEditViewInfo : ColorEditViewInfo, IShowEditorConfig
{
    public MaxColorEditViewInfo(RepositoryItem item) : base(item)
    {
    }
    protected override bool IsDrawButtons { get { return false; } }
    
    /// <summary>
    /// True only when the point lies inside the colour swatch rectangle.
    /// </summary>
    public bool IfMouseClickInAcceptedRegion(Point mouseClickLocation)
    {
        return ColorBoxRect.Contains(mouseClickLocation);
    }
}
}
