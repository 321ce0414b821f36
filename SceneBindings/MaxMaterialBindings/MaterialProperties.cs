/*
 * The material explorer's columns (Name, Type, MaterialID, ShowMapInViewport, MapChannel,
 * TextureSize) and its registry. A map's Type is offered as a list of the host's map classes to
 * pick from; picking one changes the map's class.
 */
using System;
using System.Collections;
using System.ComponentModel;
using ExplorerFramework;
using HostScene;
using SceneBindings;

namespace MaxMaterialBindings
{
    /// <summary>A cell value that is picked from a list.</summary>
    public interface IComboBoxDataSource : IEnumerable
    {
        /// <summary>
        /// The value the cell holds now; enumerating the source gives the values it can be changed
        /// to.
        /// </summary>
        object CurrentSelectedObject { get; }
    }

    /// <summary>A map's class, picked from the host's map classes.</summary>
    internal sealed class MapTypeChoice : IComboBoxDataSource
    {
        /// <summary>
        /// The map's current class name, shown as the cell's text and reported as the selected
        /// value.
        /// </summary>
        private readonly string mType;

        public MapTypeChoice(string type)
        {
            mType = type;
        }

        public object CurrentSelectedObject { get { return mType; } }

        /// <summary>
        /// The choices are all of Scene.TexmapTypes, the same list whatever class the map has now.
        /// </summary>
        public IEnumerator GetEnumerator() { return Scene.TexmapTypes.GetEnumerator(); }

        public override string ToString() { return mType; }
    }

    public static class NameProperty
    {
        public static string GetName() { return "Name"; }

        internal static PropertyDescriptor Create()
        {
            // Reads the name of a material or map, of an object, or the slot name of an empty
            // slot, and null for any other row; writes go only to materials, maps and objects, so
            // renaming an empty slot row does nothing.
            return new NodeProperty(GetName(), typeof(string),
                n => n is TraversalMaterialBaseNode m ? m.Item.Name : n is TraversalSceneNode o ? o.SceneNode.Name
                   : (n as TraversalEmptyMapNode)?.SlotName,
                (n, v) =>
                {
                    if (n is TraversalMaterialBaseNode m) m.Item.Name = (string)v;
                    else if (n is TraversalSceneNode o) o.SceneNode.Name = (string)v;
                });
        }
    }

    /// <summary>The material's or map's class (a map's as a list to pick from); an object's class.</summary>
    public static class TypeProperty
    {
        public static string GetName() { return "Type"; }

        internal static PropertyDescriptor Create()
        {
            // Declared as object because the value's type varies: a map gives a MapTypeChoice
            // list, a material its Type string, an object its ClassName, an empty slot the text
            // "None", and any other row null.
            return new NodeProperty(GetName(), typeof(object),
                n => n is TraversalMaterialBaseNode m ? (m.Item is Texmap ? new MapTypeChoice(m.Item.Type) : (object)m.Item.Type)
                   : n is TraversalSceneNode o ? o.SceneNode.ClassName : n is TraversalEmptyMapNode ? "None" : null,
                (n, v) =>
                {
                    // Only a map's class can change, and only to a name found in
                    // Scene.TexmapTypes; v.ToString() lets either a MapTypeChoice or a plain
                    // string be posted, and a name not in that list leaves the map as it was.
                    if (n is TraversalMaterialBaseNode m && m.Item is Texmap && Array.IndexOf(Scene.TexmapTypes, v.ToString()) >= 0)
                        m.Item.Type = v.ToString();
                });
        }
    }

    /// <summary>The ID picking a sub-material in its multi-material.</summary>
    public static class MaterialIDProperty
    {
        public static string GetName() { return "MaterialID"; }

        internal static PropertyDescriptor Create()
        {
            // Only sub-materials of a multi-material have an ID; other rows read null and ignore
            // writes, and a written value must be a boxed int for the cast to succeed.
            return new NodeProperty(GetName(), typeof(int),
                n => IsSubMaterial(n) ? (object)((Material)((TraversalMaterialBaseNode)n).Item).MaterialID : null,
                (n, v) => { if (IsSubMaterial(n)) ((Material)((TraversalMaterialBaseNode)n).Item).MaterialID = (int)v; });
        }

        private static bool IsSubMaterial(TraversalNode n)
        {
            // True when the row is a material whose parent row holds a multi-material; a top-level
            // material has no parent item and a material below a map has a non-Material parent, so
            // both give false.
            return n is TraversalMaterialBaseNode m && m.Item is Material && m.ParentItem is Material parent && parent.IsMulti;
        }
    }

    public static class ShowMapInViewportProperty
    {
        public static string GetName() { return "ShowMapInViewport"; }

        internal static PropertyDescriptor Create()
        {
            // Both materials and maps carry this flag; object and empty-slot rows read null and
            // ignore writes.
            return new NodeProperty(GetName(), typeof(bool),
                n => n is TraversalMaterialBaseNode m ? (object)m.Item.ShowMapInViewport : null,
                (n, v) => { if (n is TraversalMaterialBaseNode m) m.Item.ShowMapInViewport = (bool)v; });
        }
    }

    public static class MapChannelProperty
    {
        public static string GetName() { return "MapChannel"; }

        internal static PropertyDescriptor Create()
        {
            // Maps only: a material row reads null and ignores writes, as the TextureSize column
            // below does too.
            return new NodeProperty(GetName(), typeof(int),
                n => n is TraversalMaterialBaseNode m && m.Item is Texmap map ? (object)map.MapChannel : null,
                (n, v) => { if (n is TraversalMaterialBaseNode m && m.Item is Texmap map) map.MapChannel = (int)v; });
        }
    }

    public static class TextureSizeProperty
    {
        public static string GetName() { return "TextureSize"; }

        internal static PropertyDescriptor Create()
        {
            return new NodeProperty(GetName(), typeof(int),
                n => n is TraversalMaterialBaseNode m && m.Item is Texmap map ? (object)map.TextureSize : null,
                (n, v) => { if (n is TraversalMaterialBaseNode m && m.Item is Texmap map) map.TextureSize = (int)v; });
        }
    }

    public class SceneMaterialPropertyRegistry : PropertyRegistry
    {
        private static SceneMaterialPropertyRegistry sInstance;

        private SceneMaterialPropertyRegistry()
        {
            // The six columns are made once, here, so every GetInstance caller shares the same
            // descriptors.
            AddProperty(NameProperty.Create());
            AddProperty(TypeProperty.Create());
            AddProperty(MaterialIDProperty.Create());
            AddProperty(ShowMapInViewportProperty.Create());
            AddProperty(MapChannelProperty.Create());
            AddProperty(TextureSizeProperty.Create());
        }

        public static SceneMaterialPropertyRegistry GetInstance()
        {
            // Created on the first call and reused on every later call.
            return sInstance ?? (sInstance = new SceneMaterialPropertyRegistry());
        }
    }
}
