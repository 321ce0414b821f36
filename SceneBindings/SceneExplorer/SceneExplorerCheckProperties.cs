/*
 * The scene explorer's check columns: an object's hidden, frozen, renderable and display-as-box flags, read from and
 * set on the scene. Layer rows show no value.
 */
using System;
using System.ComponentModel;
using ExplorerFramework;
using HostScene;
using SceneBindings;

namespace SceneExplorer
{
    internal static class NodeFlagProperty
    {
        public static PropertyDescriptor Create(string name, Func<SceneNode, bool> get, Action<SceneNode, bool> set)
        {
            // Only SceneObjectRow rows, which leaves layer rows out, read and write the scene
            // node's flag through the given delegates; other rows read null and ignore writes, and
            // a posted value is cast to bool.
            return new NodeProperty(name, typeof(bool),
                n => n is SceneObjectRow o ? (object)get(o.SceneNode) : null,
                (n, v) => { if (n is SceneObjectRow o) set(o.SceneNode, (bool)v); });
        }
    }

    public static class HiddenProperty
    {
        public static string GetName() { return "Hidden"; }

        /// <summary>
        /// The four flag columns differ only in their name and in the SceneNode property their two
        /// delegates read and set.
        /// </summary>
        public static PropertyDescriptor Create() { return NodeFlagProperty.Create(GetName(), n => n.Hidden, (n, v) => n.Hidden = v); }
    }

    public static class FrozenProperty
    {
        public static string GetName() { return "Frozen"; }

        public static PropertyDescriptor Create() { return NodeFlagProperty.Create(GetName(), n => n.Frozen, (n, v) => n.Frozen = v); }
    }

    public static class RenderableProperty
    {
        public static string GetName() { return "Renderable"; }

        public static PropertyDescriptor Create() { return NodeFlagProperty.Create(GetName(), n => n.Renderable, (n, v) => n.Renderable = v); }
    }

    public static class DisplayAsBoxProperty
    {
        public static string GetName() { return "DisplayAsBox"; }

        public static PropertyDescriptor Create() { return NodeFlagProperty.Create(GetName(), n => n.DisplayAsBox, (n, v) => n.DisplayAsBox = v); }
    }
}
