/*
 * The material explorers' scene commands. They act on the rows selected in their explorer; what
 * only the host can do (its map browser, file dialog, texture render, bitmap path editor and proxies
 * setup) is asked of the host through HostRequests.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ExplorerFramework;
using HostScene;
using SceneBindings;

namespace MaxMaterialBindings
{
    /// <summary>The material commands' base: the selected material and map rows.</summary>
    internal abstract class MaterialCommand : BindingCommand
    {
        protected MaterialCommand(string name) : base(name) { }

        protected List<TraversalMaterialBaseNode> SelectedItemRows
        {
            get { return SelectedRows.OfType<TraversalMaterialBaseNode>().ToList(); }
        }

        /// <summary>The one selected row when it holds a <typeparamref name="T"/>; else null.</summary>
        protected T SingleSelected<T>() where T : MaterialBase
        {
            List<TraversalMaterialBaseNode> rows = SelectedItemRows;
            return rows.Count == 1 && SelectedRows.Length == 1 ? rows[0].Item as T : null;
        }
    }

    /// <summary>Assigns the selected material to the objects selected in the scene.</summary>
    public static class AssignMaterialToViewportSelectionCommand
    {
        public static Command Create() { return new Assign(); }

        private sealed class Assign : MaterialCommand
        {
            public Assign() : base("Assign Material to Selection") { }

            public override bool IsValid() { return SingleSelected<Material>() != null && SceneRows.Scene.SelectedNodes.Any(); }

            public override void Execute()
            {
                Material material = SingleSelected<Material>();
                foreach (SceneNode node in SceneRows.Scene.SelectedNodes.ToList())
                {
                    node.Material = material;
                }
            }
        }
    }

    /// <summary>Changes the selected map's class to the one picked in the host's map browser.</summary>
    public static class ChangeMaterialMapTypeCommand
    {
        public static Command Create() { return new ChangeType(); }

        private sealed class ChangeType : MaterialCommand
        {
            public ChangeType() : base("Change Map Type") { }

            public override bool IsValid() { return SingleSelected<Texmap>() != null; }

            public override void Execute()
            {
                Texmap map = SingleSelected<Texmap>();
                string type = HostRequests.Ask(string.Format("Map browser: new type for map '{0}' ({1})", map.Name, map.Type));
                if (type != null && Scene.TexmapTypes.Contains(type))
                {
                    map.Type = type;
                }
            }
        }
    }

    /// <summary>Removes from the selected multi-materials the sub-materials whose ID no face of their objects uses.</summary>
    public static class CleanMultiMaterialsCommand
    {
        public static Command Create() { return new Clean(); }

        private sealed class Clean : MaterialCommand
        {
            public Clean() : base("Clean MultiMaterials") { }

            public override bool IsValid() { return Multis().Any(); }

            public override void Execute()
            {
                foreach (Material multi in Multis())
                {
                    HashSet<int> used = new HashSet<int>(multi.Scene.NodesUsing(multi).SelectMany(n => n.FaceMaterialIDs));
                    foreach (Material sub in multi.Children.OfType<Material>().Where(m => !used.Contains(m.MaterialID)).ToList())
                    {
                        multi.RemoveChild(sub);
                    }
                }
            }

            private List<Material> Multis()
            {
                return SelectedItemRows.Select(r => r.Item).OfType<Material>().Where(m => m.IsMulti).Distinct().ToList();
            }
        }
    }

    /// <summary>Deletes the selected sub-materials and maps from the material or map they sit below.</summary>
    public static class DeleteSubMtlBaseCommand
    {
        public static Command Create() { return new Delete(); }

        private sealed class Delete : MaterialCommand
        {
            public Delete() : base("Delete") { }

            public override bool IsValid() { return SelectedItemRows.Any(r => r.ParentItem != null); }

            public override void Execute()
            {
                foreach (TraversalMaterialBaseNode row in SelectedItemRows.Where(r => r.ParentItem != null))
                {
                    row.ParentItem.RemoveChild(row.Item);
                }
            }
        }
    }

    /// <summary>In the selected materials, makes each map that duplicates an earlier one an instance of it.</summary>
    public static class InstanceDuplicateMapsCommand
    {
        public static Command Create() { return new Instance(); }

        private sealed class Instance : MaterialCommand
        {
            public Instance() : base("Instance Duplicate Maps") { }

            public override bool IsValid() { return Duplicates().Any(); }

            public override void Execute()
            {
                List<MaterialBase> trees = Trees();
                foreach (KeyValuePair<Texmap, Texmap> pair in Duplicates())
                {
                    foreach (MaterialBase parent in trees.Where(i => i.Children.Contains(pair.Key)))
                    {
                        parent.ReplaceChild(pair.Key, pair.Value);
                    }
                }
            }

            /// <summary>The items of the selected rows' trees.</summary>
            private List<MaterialBase> Trees()
            {
                return SelectedItemRows.SelectMany(r => r.Item.Tree).Distinct().ToList();
            }

            /// <summary>Each duplicate map, with the first map it duplicates.</summary>
            private List<KeyValuePair<Texmap, Texmap>> Duplicates()
            {
                List<Texmap> maps = Trees().OfType<Texmap>().ToList();
                List<KeyValuePair<Texmap, Texmap>> duplicates = new List<KeyValuePair<Texmap, Texmap>>();
                for (int i = 0; i < maps.Count; i++)
                {
                    Texmap original = maps.Take(i).FirstOrDefault(m => m.IsDuplicateOf(maps[i]));
                    if (original != null)
                    {
                        duplicates.Add(new KeyValuePair<Texmap, Texmap>(maps[i], original));
                    }
                }
                return duplicates;
            }
        }
    }

    /// <summary>Has the host render the selected map to a bitmap.</summary>
    public static class RenderTextureMapCommand
    {
        public static Command Create() { return new Render(); }

        private sealed class Render : MaterialCommand
        {
            public Render() : base("Render Map") { }

            public override bool IsValid() { return SingleSelected<Texmap>() != null; }

            public override void Execute()
            {
                HostRequests.Report(string.Format("Render map '{0}'", SingleSelected<Texmap>().Name));
            }
        }
    }

    /// <summary>Saves the scene's materials to the file picked in the host's file dialog, as scene file records.</summary>
    public static class SaveSceneMaterialsCommand
    {
        public static Command Create() { return new Save(); }

        private sealed class Save : MaterialCommand
        {
            public Save() : base("Save as Material Library") { }

            public override bool IsValid() { return SceneRows.Scene.Materials.Count > 0; }

            public override void Execute()
            {
                string path = HostRequests.Ask("Save material library: file name");
                if (path != null)
                {
                    using (StreamWriter writer = new StreamWriter(path))
                    {
                        SceneFile.WriteMaterials(SceneRows.Scene, writer);
                    }
                }
            }
        }
    }

    /// <summary>Selects in the scene the objects using the selected materials or maps.</summary>
    public static class SelectObjectByMaterialCommand
    {
        public static Command Create() { return new SelectByMaterial(); }

        private sealed class SelectByMaterial : MaterialCommand
        {
            public SelectByMaterial() : base("Select Objects by Material") { }

            public override bool IsValid() { return SelectedItemRows.Count > 0; }

            public override void Execute()
            {
                SceneRows.SelectInScene(SelectedItemRows.SelectMany(r => SceneRows.Scene.NodesUsing(r.Item)).Distinct().ToList());
            }
        }
    }

    /// <summary>Selects in the scene the objects whose rows are selected.</summary>
    public static class SelectObjectsInSceneCommand
    {
        public static Command Create() { return new SelectInScene(); }
    }

    /// <summary>Opens the host's bitmap path editor.</summary>
    public static class ShowBitmapPathEditorCommand
    {
        public static Command Create() { return new HostCommand("Bitmap Path Editor...", "Open the bitmap path editor"); }
    }

    /// <summary>Opens the host's bitmap proxies setup.</summary>
    public static class ShowBitmapProxiesSetupCommand
    {
        public static Command Create() { return new HostCommand("Bitmap Proxies Setup...", "Open the bitmap proxies setup"); }
    }

    /// <summary>Refreshes its data facade when the scene changes.</summary>
    public class SceneMaterialNotificationListener : System.IDisposable
    {
        private readonly SceneListener mListener = new SceneListener();

        public void SetTargetDataFacade(DataFacade facade) { mListener.SetTargetDataFacade(facade); }

        public void Dispose() { mListener.Dispose(); }
    }
}
