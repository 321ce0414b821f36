/*
 * The crease explorer's columns (Name, ContainerName, Type, CreaseValue), the row icon, and the
 * registry that offers them to the data facade.
 */
using System.ComponentModel;
using System.Drawing;
using ExplorerFramework;
using HostScene;
using SceneBindings;

namespace MaxCreaseBindings
{
    /// <summary>The crease's or object's name; the find target.</summary>
    public static class NameProperty
    {
        public static string GetName() { return "Name"; }

        public static PropertyDescriptor Create()
        {
            return NodeProperty.Name<TraversalCreaseBaseNode>(c => c.Crease.Name, (c, v) => c.Crease.Name = v);
        }
    }

    /// <summary>The name of the object a crease is on.</summary>
    public static class ContainerNameProperty
    {
        public static string GetName() { return "ContainerName"; }

        internal static PropertyDescriptor Create()
        {
            return new NodeProperty(GetName(), typeof(string), n => n is TraversalCreaseBaseNode c ? c.Crease.Owner.Name : null);
        }
    }

    /// <summary>"Vertex Crease" or "Edge Crease"; an object's class.</summary>
    public static class TypeProperty
    {
        public static string GetName() { return "Type"; }

        internal static PropertyDescriptor Create()
        {
            return new NodeProperty(GetName(), typeof(string),
                n => n is TraversalCreaseBaseNode c ? c.Crease.Kind + " Crease" : n is TraversalSceneNode o ? o.SceneNode.ClassName : null);
        }
    }

    /// <summary>The crease value (0 to 1); objects have none.</summary>
    public static class CreaseValueProperty
    {
        public static string GetName() { return "CreaseValue"; }

        internal static PropertyDescriptor Create()
        {
            return new NodeProperty(GetName(), typeof(float),
                n => n is TraversalCreaseBaseNode c ? (object)c.Crease.Value : null,
                (n, v) => { if (n is TraversalCreaseBaseNode c) c.Crease.Value = (float)v; });
        }
    }

    /// <summary>The row icon: one for vertex creases, one for edge creases, one for objects.</summary>
    public class ThumbnailIconProperty : NodeProperty
    {
        public ThumbnailIconProperty()
            : base("ThumbnailIcon", typeof(Image),
                   n => n is TraversalCreaseBaseNode c ? RowIcons.Get(c.Crease.Kind == CreaseKind.Vertex ? Color.Goldenrod : Color.SteelBlue)
                      : n is TraversalSceneNode ? RowIcons.Get(Color.Gray) : null)
        {
        }

        public Size GetCurrentIconSize() { return RowIcons.IconSize; }
    }

    public class SceneCreasePropertyRegistry : PropertyRegistry
    {
        private static SceneCreasePropertyRegistry sInstance;

        private SceneCreasePropertyRegistry()
        {
            AddProperty(NameProperty.Create());
            AddProperty(ContainerNameProperty.Create());
            AddProperty(TypeProperty.Create());
            AddProperty(CreaseValueProperty.Create());
        }

        public static SceneCreasePropertyRegistry GetInstance()
        {
            return sInstance ?? (sInstance = new SceneCreasePropertyRegistry());
        }
    }
}
