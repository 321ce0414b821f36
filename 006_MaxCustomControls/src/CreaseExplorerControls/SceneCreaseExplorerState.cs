/*
 * Saves and loads the scene crease explorer's extra settings as string key-value pairs on top of
 * the rich crease control state: whether vertex creases, edge creases and object nodes are shown,
 * and the sort strategy. Keys are the names of the SceneCreaseExplorerKeys members, cached once by
 * the static constructor. SaveProperties writes them with ToString, and LoadProperties reads them
 * back, using defaults for values it cannot parse.
 */
using System.Collections.Generic;
using MaxCreaseBindings;
using MaxCustomControls.BaseCreaseControls;

namespace MaxCustomControls.CreaseExplorerControls {
    /// <summary>
    /// A state for saving SceneCreaseExplorerControl configurations.
    /// </summary>
    public class SceneCreaseExplorerState
        : RichCreaseExplorerControlState {
        /// <summary>
        /// Constructor.
        /// </summary>
        public SceneCreaseExplorerState() {
            StateName = DefaultSceneCreaseExplorerName;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="aColumnCount">The number of columns holding data columns (visible columns).</param>
        public SceneCreaseExplorerState(int aColumnCount)
            : base(aColumnCount) {
            // The column count goes to the base state; the control's CreateState passes its
            // visible column count here.
            StateName = DefaultSceneCreaseExplorerName;
        }

        /// <summary>
        /// Load raw properties.
        /// </summary>
        public override bool LoadProperties(Dictionary<string, string> aPropertySet) {
            // The base pairs are loaded first; a null set or a failed base load returns false
            // without reading the scene keys.
            if (aPropertySet == null || !base.LoadProperties(aPropertySet)) {
                return false;
            }

            foreach (KeyValuePair<string, string> pair in aPropertySet) {
                try {
                    // Only member names pass this case-sensitive lookup, so base-class keys in the
                    // same set are skipped instead of reaching Enum.Parse.
                    if (kPropertyKeys.ContainsKey(pair.Key)) {
                        switch ((SceneCreaseExplorerKeys)System.Enum.Parse(
                            typeof(SceneCreaseExplorerKeys), pair.Key)) {
                            case SceneCreaseExplorerKeys.DisplayVertexCreases:
                                // An unreadable value becomes true rather than keeping the
                                // previous setting: "False" loads false, but "no" loads true.
                                if (!System.Boolean.TryParse(pair.Value, out mDisplayVertexCreases)) {
                                    mDisplayVertexCreases = true;
                                }
                                break;
                            case SceneCreaseExplorerKeys.DisplayEdgeCreases:
                                if (!System.Boolean.TryParse(pair.Value, out mDisplayEdgeCreases)) {
                                    mDisplayEdgeCreases = true;
                                }
                                break;
                            case SceneCreaseExplorerKeys.DisplayObjects:
                                if (!System.Boolean.TryParse(pair.Value, out mDisplayObjects)) {
                                    mDisplayObjects = true;
                                }
                                break;
                            case SceneCreaseExplorerKeys.SortStrategy:
                                // An unknown strategy name becomes SortByCrease inside
                                // LoadSortStrategy.
                                SortStrategy = LoadSortStrategy(pair.Value);
                                break;
                        }
                    }
                }
                catch (System.ArgumentException) {
                }
            }

            // Missing keys leave their fields unchanged, so a set without any scene keys still
            // loads and returns true.
            return true;
        }

        /// <summary>
        /// Save raw properties.
        /// </summary>
        public override Dictionary<string, string> SaveProperties() {
            Dictionary<string, string> properties = base.SaveProperties();
            if (properties == null) {
                return null;
            }

            // Booleans are written as "True" or "False" and the strategy as its member name, which
            // is exactly what LoadProperties parses back.
            properties.Add(SceneCreaseExplorerKeys.DisplayVertexCreases.ToString(), DisplayVertexCreases.ToString());
            properties.Add(SceneCreaseExplorerKeys.DisplayEdgeCreases.ToString(), DisplayEdgeCreases.ToString());
            properties.Add(SceneCreaseExplorerKeys.DisplayObjects.ToString(), DisplayObjects.ToString());
            properties.Add(SceneCreaseExplorerKeys.SortStrategy.ToString(), SortStrategy.ToString());

            return properties;
        }

        #region Properties.
        /// <summary>
        /// SortStrategy accessor.
        /// </summary>
        public SceneCreaseSortStrategy SortStrategy {
            get {
                return mSortStrategy;
            }

            set {
                mSortStrategy = value;
            }
        }

        /// <summary>
        /// DisplayVertexCreases accessor.
        /// </summary>
        public bool DisplayVertexCreases {
            get {
                return mDisplayVertexCreases;
            }

            set {
                mDisplayVertexCreases = value;
            }
        }

        /// <summary>
        /// DisplayEdgeCreases accessor.
        /// </summary>
        public bool DisplayEdgeCreases {
            get {
                return mDisplayEdgeCreases;
            }

            set {
                mDisplayEdgeCreases = value;
            }
        }

        /// <summary>
        /// DisplayObjects accessor.
        /// </summary>
        public bool DisplayObjects {
            get {
                return mDisplayObjects;
            }

            set {
                mDisplayObjects = value;
            }
        }
        #endregion

        /// <summary>
        /// Keys available.
        /// </summary>
        protected enum SceneCreaseExplorerKeys {
            DisplayVertexCreases,
            DisplayEdgeCreases,
            DisplayObjects,
            SortStrategy,
        }
        /// <summary>
        /// The three display flags start true, so loading pairs that lack these keys keeps
        /// everything shown.
        /// </summary>
        private bool mDisplayVertexCreases = true;
        private bool mDisplayEdgeCreases = true;
        private bool mDisplayObjects = true;
        private SceneCreaseSortStrategy mSortStrategy;

        /// <summary>
        /// Load the sort strategy from a string typename.
        /// </summary>
        /// <param name="typeString"></param>
        /// <returns></returns>
        private SceneCreaseSortStrategy LoadSortStrategy(string typeString) {
            try {
                // Enum.Parse throws ArgumentException for an empty or unknown name, and that maps
                // to SortByCrease. A null string raises ArgumentNullException, which derives from
                // ArgumentException and is caught as well.
                return (SceneCreaseSortStrategy)System.Enum.Parse(typeof(SceneCreaseSortStrategy), typeString);
            }
            catch (System.ArgumentException) {
                return SceneCreaseSortStrategy.SortByCrease;
            }
        }
        /// <summary>
        /// Simple cache mapping keys to strings.
        /// </summary>
        private static Dictionary<string, string> kPropertyKeys;

        /// <summary>
        /// Static constructor.
        /// </summary>
        static SceneCreaseExplorerState() {
            // This static constructor runs before either instance constructor reads the name.
            DefaultSceneCreaseExplorerName = "SceneCreaseExplorer";

            // Populate the dictionary cache of CreaseExplorerKeys.
            kPropertyKeys = new Dictionary<string, string>();
            // Each key maps to itself, so the dictionary serves LoadProperties as a set of valid
            // key names.
            foreach (string currKey in System.Enum.GetNames(typeof(SceneCreaseExplorerKeys))) {
                kPropertyKeys[currKey] = currKey;
            }
        }

        /// <summary>
        /// The default scene crease explorer name.
        /// </summary>
        private static readonly string DefaultSceneCreaseExplorerName;
    }
}
