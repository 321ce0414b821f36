// Shared setup of the binding tests: a small scene read from scene file records, a facade over a binding's
// traversal, its rows written as text, and an explorer whose selection a test sets.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ExplorerFramework;
using HostScene;
using NUnit.Framework;

namespace SceneBindings.Tests
{
    public abstract class BindingTestBase
    {
        /// <summary>
        /// Tests throughout depend on these exact names, their order and their options. For
        /// example, Sphere01 starts selected, BoolB sits on layer Props, Teapot01 is parented to
        /// Box01, and Box01's faces use only id 1. Editing a record changes many expected row
        /// strings and command results.
        /// </summary>
        protected const string SceneText = @"
layer Props
node Box01 Box
node Sphere01 Sphere selected
node BoolB Boolean layer=Props
operand BoolB Torus01 Torus disable
node BoolA Boolean
operand BoolA Cyl01 Cylinder op=Subtraction
operand BoolA Tube01 Tube option=Imprint osd=2 solo
node Teapot01 Teapot parent=Box01
crease Teapot01 Rim edge value=0.8
crease Teapot01 Tip vertex value=0.5
crease Box01 Corners vertex value=1
material Red Standard viewport
texmap Red Checker1 Checker channel=2
material Multi Multi/Sub-Object
submtl Multi Sub1 Standard id=1
submtl Multi Sub2 Standard id=2
texmap Sub1 Bmp1 Bitmap file=a.png
texmap Sub2 Bmp2 Bitmap file=a.png
emptyslot Sub2 Bump
assign Box01 Multi
assign Sphere01 Red
assign Teapot01 Red
faceids Box01 1
";

        protected Scene Scene;

        [SetUp]
        public void LoadScene()
        {
            // SceneFile.Read adds parse problems to this list, so asserting that it is empty
            // catches a mistyped record in SceneText.
            List<string> errors = new List<string>();
            Scene = new Scene();
            SceneFile.Read(Scene, new StringReader(SceneText), "test", errors);
            Assert.IsEmpty(errors);
            // Each test gets a freshly read scene installed as the current one, because the
            // commands change the scene they act on.
            Scene.Current = Scene;
            // The host request log is cleared so that tests that count or read HostRequests.Log
            // see only the entries their own commands made.
            HostRequests.ClearLog();
        }

        protected static DataFacade Facade(Traversal traversal, PropertyRegistry registry)
        {
            // With the traversal root excluded, the facade's rows start at the top-level items,
            // and those items still have the hidden root as their ParentNode.
            return new DataFacade("test", traversal, registry) { IncludeTraversalRoot = false };
        }

        /// <summary>The rows' names, each prefixed with one '-' per level below the top.</summary>
        protected static string Rows(DataFacade facade)
        {
            var name = facade.GetItemProperties().Find("Name", false);
            // A top-level row has depth 1 (its parent is the hidden root), so it gets no dash.
            // Teapot01 under Box01 has depth 2 and is written "-Teapot01".
            return string.Join(",", Enumerable.Range(0, facade.Count).Select(i => facade[i])
                .Select(n => new string('-', Depth(n) - 1) + name.GetValue(n)));
        }

        private static int Depth(TraversalNode node)
        {
            int depth = 0;
            // Counts ParentNode links up to the node that has none, so the hidden root itself is
            // counted.
            for (; node.ParentNode != null; node = node.ParentNode) depth++;
            return depth;
        }

        /// <summary>An explorer over the facade with the named rows selected.</summary>
        protected static TestExplorer Select(DataFacade facade, params string[] names)
        {
            var name = facade.GetItemProperties().Find("Name", false);
            var rows = Enumerable.Range(0, facade.Count).Select(i => facade[i]);
            // Rows come back in the order of the names given, not in facade order. When a name
            // appears on several rows, as Teapot01 does when sorting by crease, First takes the
            // earliest row. A name with no row makes First throw.
            return new TestExplorer(facade, names.Select(n => rows.First(r => (string)name.GetValue(r) == n)).ToList());
        }

        protected static bool Run(Command command, Explorer explorer)
        {
            command.Explorer = explorer;
            // When IsValid refuses, Execute is never called and false comes back, so a test can
            // assert a refusal without the scene changing.
            if (!command.IsValid()) return false;
            command.Execute();
            return true;
        }

        protected sealed class TestExplorer : Explorer
        {
            private readonly List<TraversalNode> mSelected;

            public TestExplorer(DataFacade facade, List<TraversalNode> selected)
            {
                DataFacade = facade;
                mSelected = selected;
            }

            public DataFacade DataFacade { get; private set; }

            public bool IsNodeSelected(TraversalNode node) { return mSelected.Contains(node); }

            /// <summary>
            /// The three flags are ignored, and the selection is returned exactly as it was given.
            /// </summary>
            public TraversalNode[] GetSelectedNodes(bool children, bool parents, bool filtered) { return mSelected.ToArray(); }
        }
    }
}
