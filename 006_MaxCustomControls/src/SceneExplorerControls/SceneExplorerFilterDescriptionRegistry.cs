/*
 * Keys of the scene explorer's filters: one per object type shown on the object-type filter
 * toolbar (the same names as FilterToolbar.FilterKey), plus hidden and frozen nodes. The saved
 * ObjectTypeFilterStates are keyed by these names.
 */
namespace MaxCustomControls.SceneExplorerControls
{
    internal class SceneExplorerFilterDescriptionRegistry : FilterDescriptionRegistry
    {
        internal enum FilterKey
        {
            Geometry,
            Shape,
            Light,
            Camera,
            Helper,
            SpaceWarp,
            Group,
            Xref,
            Bone,
            Hidden,
            Frozen,
        }
    }
}
