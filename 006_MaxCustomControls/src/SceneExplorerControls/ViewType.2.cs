namespace MaxCustomControls.SceneExplorerControls
{
    /// <summary>
    /// Whether the scene tree is grouped by object hierarchy or by layer.
    /// </summary>
    public enum ViewType
    {
        ByHierarchy,
        ByLayer
    }
}
