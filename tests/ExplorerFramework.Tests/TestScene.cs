/*
 * A small in-memory scene for the tests: objects holding vertex and edge creases, walked by a test
 * Traversal into a tree scene -> objects -> creases, with a Name column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ExplorerFramework.Tests
{
    /// <summary>
    /// A traversal node that carries a Name and a Kind string: "scene", "object", "vertex" or
    /// "edge". The static predicates cast, so they throw on any node that is not a TestNode.
    /// </summary>
    class TestNode : TraversalNode
    {
        public TestNode(string name, string kind)
        {
            Name = name;
            Kind = kind;
        }

        public string Name;
        public string Kind;

        public static bool IsObject(TraversalNode node) { return ((TestNode)node).Kind == "object"; }
        public static bool IsVertex(TraversalNode node) { return ((TestNode)node).Kind == "vertex"; }
        public static bool IsEdge(TraversalNode node) { return ((TestNode)node).Kind == "edge"; }
    }

    /// <summary>
    /// Objects is read each time CreateRootNode runs, so entries added before a rebuild appear in
    /// the new tree.
    /// </summary>
    class TestTraversal : Traversal
    {
        /// <summary>Object name, then its creases as "v:name" or "e:name".</summary>
        public readonly List<string[]> Objects = new List<string[]>
        {
            new[] { "Box01", "v:v1", "e:e1" },
            new[] { "Sphere01", "v:v2" },
        };

        protected override TraversalNode CreateRootNode()
        {
            TraversalNode root = new TestNode("Scene", "scene");
            foreach (string[] entry in Objects)
            {
                TraversalNode objectNode = root.AddChild(new TestNode(entry[0], "object"));
                for (int i = 1; i < entry.Length; ++i)
                {
                    // Substring(2) drops the two-character prefix, and a leading 'v' means vertex
                    // while any other letter means edge. For example, "e:e1" becomes the edge e1.
                    objectNode.AddChild(new TestNode(entry[i].Substring(2), entry[i][0] == 'v' ? "vertex" : "edge"));
                }
            }
            return root;
        }
    }

    /// <summary>
    /// Exposes TestNode.Name as a writable string column called "Name". GetValue and SetValue cast
    /// the component to TestNode.
    /// </summary>
    class TestNameProperty : PropertyDescriptor
    {
        public TestNameProperty() : base("Name", null) { }
        public override Type ComponentType { get { return typeof(TraversalNode); } }
        public override bool IsReadOnly { get { return false; } }
        public override Type PropertyType { get { return typeof(string); } }
        public override object GetValue(object component) { return ((TestNode)component).Name; }
        public override void SetValue(object component, object value) { ((TestNode)component).Name = (string)value; }
        public override bool CanResetValue(object component) { return false; }
        public override void ResetValue(object component) { }
        public override bool ShouldSerializeValue(object component) { return false; }
    }

    /// <summary>
    /// Registers only the Name column, which the facade uses as its property list.
    /// </summary>
    class TestPropertyRegistry : PropertyRegistry
    {
        public TestPropertyRegistry()
        {
            AddProperty(new TestNameProperty());
        }
    }
}
