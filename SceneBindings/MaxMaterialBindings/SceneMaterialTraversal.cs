/*
 * Walks the scene's materials. BaseMaterialTraversal's policy says whether empty map slots get rows;
 * SceneMaterialTraversal's says whether objects get rows and how rows are grouped: by material (each
 * top-level material with its sub-materials and maps, then the objects it is assigned to; ByMaterialName
 * sorts the materials by name) or by object (each object with its material below it).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExplorerFramework;
using HostScene;
using SceneBindings;

namespace MaxMaterialBindings
{
    public enum SceneMaterialSortStrategy
    {
        ByMaterial,
        ByMaterialName,
        ByObject,
    }

    public enum ThumbnailIconType
    {
        Bitmap,
        SmallThumbnailIcons,
        ThumbnailSmall,
        ThumbnailLarge,
    }

    public class MaterialTraversalPolicy
    {
        public bool TraversalEmptyMaps { get; set; }
    }

    public class SceneMaterialTraversalPolicy
    {
        public bool DisplayObjects { get; set; } = true;

        public SceneMaterialSortStrategy SortStrategy { get; set; } = SceneMaterialSortStrategy.ByMaterial;
    }

    /// <summary>A row standing for a material, a sub-material or a map.</summary>
    public class TraversalMaterialBaseNode : TraversalNode
    {
        internal TraversalMaterialBaseNode(MaterialBase item)
        {
            Item = item;
        }

        internal MaterialBase Item { get; private set; }

        /// <summary>The material or map this row sits below; null for a top-level material.</summary>
        internal MaterialBase ParentItem { get { return (ParentNode as TraversalMaterialBaseNode)?.Item; } }
    }

    /// <summary>A row standing for an object.</summary>
    public class TraversalSceneNode : SceneObjectRow
    {
        internal TraversalSceneNode(SceneNode sceneNode) : base(sceneNode) { }
    }

    /// <summary>A row standing for an empty map slot.</summary>
    internal class TraversalEmptyMapNode : TraversalNode
    {
        internal TraversalEmptyMapNode(string slotName)
        {
            SlotName = slotName;
        }

        internal string SlotName { get; private set; }
    }

    public abstract class BaseMaterialTraversal : Traversal
    {
        private readonly MaterialTraversalPolicy mTraversalPolicy = new MaterialTraversalPolicy();

        public MaterialTraversalPolicy TraversalPolicy { get { return mTraversalPolicy; } }

        /// <summary>Adds a row for <paramref name="item"/> below <paramref name="parent"/>, with rows for its sub-items.</summary>
        internal TraversalNode AddMaterialRow(TraversalNode parent, MaterialBase item)
        {
            TraversalNode row = parent.AddChild(new TraversalMaterialBaseNode(item));
            foreach (MaterialBase child in item.Children)
            {
                AddMaterialRow(row, child);
            }
            if (mTraversalPolicy.TraversalEmptyMaps)
            {
                foreach (string slot in item.EmptySlots)
                {
                    row.AddChild(new TraversalEmptyMapNode(slot));
                }
            }
            return row;
        }
    }

    public class SceneMaterialTraversal : BaseMaterialTraversal
    {
        private readonly SceneMaterialTraversalPolicy mSceneTraversalPolicy = new SceneMaterialTraversalPolicy();

        public SceneMaterialTraversalPolicy SceneTraversalPolicy { get { return mSceneTraversalPolicy; } }

        protected override TraversalNode CreateRootNode()
        {
            TraversalNode root = new TraversalNode();
            Scene scene = SceneRows.Scene;
            if (mSceneTraversalPolicy.SortStrategy == SceneMaterialSortStrategy.ByObject)
            {
                List<SceneNode> nodes = scene.Nodes.Where(n => n.Material != null).OrderBy(n => n.Name, StringComparer.OrdinalIgnoreCase).ToList();
                if (!mSceneTraversalPolicy.DisplayObjects)
                {
                    // Without object rows each material is listed once.
                    foreach (Material material in nodes.Select(n => n.Material).Distinct())
                    {
                        AddMaterialRow(root, material);
                    }
                    return root;
                }
                foreach (SceneNode node in nodes)
                {
                    AddMaterialRow(root.AddChild(new TraversalSceneNode(node)), node.Material);
                }
                return root;
            }
            IEnumerable<Material> materials = scene.Materials;
            if (mSceneTraversalPolicy.SortStrategy == SceneMaterialSortStrategy.ByMaterialName)
            {
                materials = materials.OrderBy(m => m.Name, StringComparer.OrdinalIgnoreCase);
            }
            foreach (Material material in materials)
            {
                TraversalNode row = AddMaterialRow(root, material);
                if (mSceneTraversalPolicy.DisplayObjects)
                {
                    foreach (SceneNode node in scene.Nodes.Where(n => n.Material == material))
                    {
                        row.AddChild(new TraversalSceneNode(node));
                    }
                }
            }
            return root;
        }
    }
}
