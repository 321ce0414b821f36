/*
 * The scene explorer's columns (Name, ObjectType), the object types its type filter and advanced
 * search offer, and its registry.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ExplorerFramework;
using HostScene;
using SceneBindings;

namespace SceneExplorer
{
    /// <summary>An object type of the host (Geometry, Shape, Light ...); one instance per type.</summary>
    public class ObjectType
    {
        private static readonly List<ObjectType> sRegistered = Scene.ObjectTypes.Select(t => new ObjectType(t)).ToList();

        private readonly string mName;

        private ObjectType(string name)
        {
            mName = name;
        }

        internal static IList<ObjectType> Registered { get { return sRegistered; } }

        internal static ObjectType Of(SceneNode node)
        {
            return sRegistered.FirstOrDefault(t => t.mName == node.ObjectType);
        }

        public override string ToString() { return mName; }
    }

    public static class ObjectTypeProperty
    {
        public static PropertyDescriptor Create()
        {
            return new NodeProperty("ObjectType", typeof(ObjectType), n => n is SceneObjectRow o ? ObjectType.Of(o.SceneNode) : null);
        }

        public static ICollection GetRegisteredObjectTypeCollection()
        {
            return ObjectType.Registered.ToArray();
        }
    }

    /// <summary>The object's or layer's name; the find target.</summary>
    public static class NameProperty
    {
        public static string GetName() { return "Name"; }

        public static PropertyDescriptor Create()
        {
            return NodeProperty.Name<TraversalLayerBaseNode>(l => l.Layer.Name, (l, v) => l.Layer.Name = v);
        }
    }

    public class SceneExplorerPropertyRegistry : PropertyRegistry
    {
        private static SceneExplorerPropertyRegistry sInstance;

        private SceneExplorerPropertyRegistry()
        {
            AddProperty(NameProperty.Create());
            AddProperty(ObjectTypeProperty.Create());
            AddProperty(HiddenProperty.Create());
            AddProperty(FrozenProperty.Create());
            AddProperty(RenderableProperty.Create());
            AddProperty(DisplayAsBoxProperty.Create());
        }

        public static SceneExplorerPropertyRegistry GetInstance()
        {
            return sInstance ?? (sInstance = new SceneExplorerPropertyRegistry());
        }
    }

    /// <summary>The scene explorer's resources (none are read from it yet).</summary>
    public static class Resources
    {
    }
}
