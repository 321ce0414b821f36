using System;
using System.Collections.Generic;
using MaxCustomControls.BaseCreaseControls;
using MaxCreaseBindings;

namespace MaxCustomControls.CreaseExplorerControls
{
    /// <summary>
    /// Saved view state for the scene crease explorer: it adds crease and object display flags and
    /// the sort strategy to the rich explorer state.
    /// </summary>
    public class SceneCreaseExplorerState : RichCreaseExplorerControlState
    {
        public SceneCreaseExplorerState()
            : base()
        {
            this.StateName = DefaultSceneCreaseExplorerName;
        }

        public SceneCreaseExplorerState(int aColumnCount)
            : base(aColumnCount)
        {
            this.StateName = DefaultSceneCreaseExplorerName;
        }

        /// <summary>
        /// Unknown keys are ignored and values that fail to parse fall back to defaults, so one bad
        /// entry does not stop the other entries from loading.
        /// </summary>
        public override bool LoadProperties(Dictionary<String, String> aPropertySet)
        {
            if (aPropertySet == null || !base.LoadProperties(aPropertySet))
            {
                return false;
            }

            foreach (KeyValuePair<string, string> property in aPropertySet)
            {
                try
                {
                    // The check on kPropertyKeys keeps base class keys out of Enum.Parse.
                    if (kPropertyKeys.ContainsKey(property.Key))    // make sure that the key we've got matches with an enum value
                    {
                        switch ((SceneCreaseExplorerKeys)Enum.Parse(typeof(SceneCreaseExplorerKeys), property.Key))
                        {
                            case SceneCreaseExplorerKeys.DisplayVertexCreases:
                                // A value that cannot be parsed falls back to true, the same as
                                // the field's initial value.
                                if (bool.TryParse(property.Value, out mDisplayVertexCreases) == false) mDisplayVertexCreases = true;
                                break;
                            case SceneCreaseExplorerKeys.DisplayEdgeCreases:
                                if (bool.TryParse(property.Value, out mDisplayEdgeCreases) == false) mDisplayEdgeCreases = true;
                                break;
                            case SceneCreaseExplorerKeys.DisplayObjects:
                                if (bool.TryParse(property.Value, out mDisplayObjects) == false) mDisplayObjects = true;
                                break;
                            case SceneCreaseExplorerKeys.SortStrategy:
                                // An unknown strategy name becomes crease-primary.
                                SortStrategy = LoadSortStrategy(property.Value);
                                break;
                        }
                    }
                }
                catch (ArgumentException) { continue; }
            }
            return true;
        }

        public override Dictionary<string, string> SaveProperties()
        {
            // A null result from the base class means nothing was saved, and that null is passed
            // on.
            Dictionary<String, String> properties = base.SaveProperties();

            if (properties == null)
            {
                return null;
            }

            // Add throws if the base class already used one of these key names.
            properties.Add(SceneCreaseExplorerKeys.DisplayVertexCreases.ToString(), this.DisplayVertexCreases.ToString());
            properties.Add(SceneCreaseExplorerKeys.DisplayEdgeCreases.ToString(), this.DisplayEdgeCreases.ToString());
            properties.Add(SceneCreaseExplorerKeys.DisplayObjects.ToString(), this.DisplayObjects.ToString());
            properties.Add(SceneCreaseExplorerKeys.SortStrategy.ToString(), this.SortStrategy.ToString());
            return properties;
        }

        public SceneCreaseSortStrategy SortStrategy
        {
            get
            {
                return mSortStrategy;
            }
            set
            {
                mSortStrategy = value;
            }
        }

        public bool DisplayVertexCreases
        {
            get { return mDisplayVertexCreases; }
            set { mDisplayVertexCreases = value; }
        }

        public bool DisplayEdgeCreases
        {
            get { return mDisplayEdgeCreases; }
            set { mDisplayEdgeCreases = value; }
        }

        public bool DisplayObjects
        {
            get { return mDisplayObjects; }
            set { mDisplayObjects = value; }
        }

        private SceneCreaseSortStrategy LoadSortStrategy(string typeString)
        {
            try
            {
                return (SceneCreaseSortStrategy)Enum.Parse(typeof(SceneCreaseSortStrategy), typeString);
            }
            catch (ArgumentException) { }
            // Enum.Parse throws ArgumentException for names it does not recognise, so those fall
            // back to crease-primary.
            return SceneCreaseSortStrategy.creasePrimary;   // set to default if value is bad
        }

        /// <summary>
        /// The member names are the property keys that are saved, so renaming a member means older
        /// saved values are no longer read.
        /// </summary>
        protected enum SceneCreaseExplorerKeys
        {
            DisplayVertexCreases = 0,
            DisplayEdgeCreases,
            DisplayObjects,
            SortStrategy
        }

        private bool mDisplayVertexCreases = true;
        private bool mDisplayEdgeCreases = true;
        private bool mDisplayObjects = true;

        /// <summary>
        /// Left at the enum's default value until SortStrategy is set or loaded.
        /// </summary>
        private SceneCreaseSortStrategy mSortStrategy;
        private static readonly string DefaultSceneCreaseExplorerName = "SceneCreaseExplorer";

        // the dictionary maintaining the keys for all saved properties of this types
        static Dictionary<String, String> kPropertyKeys = new Dictionary<string, string>();
        
        /// <summary>
        /// Fills kPropertyKeys with every key name so that LoadProperties can test keys without
        /// throwing.
        /// </summary>
        static SceneCreaseExplorerState()
        {
            foreach (string propertyName in Enum.GetNames(typeof(SceneCreaseExplorerKeys)))
            {
                kPropertyKeys[propertyName] = propertyName;
            }
        }
    }
}
