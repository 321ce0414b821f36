using MaxCustomControls.AdvancedSearch;

namespace MaxCustomControls.SceneExplorerControls
{
    public class SceneExplorerComparisonManager : ComparisonControlManager
    {
        /// <summary>
        /// Assigned only in the static constructor; readonly keeps it fixed afterwards.
        /// </summary>
        private static readonly SceneExplorerComparisonManager sm_instance;

        private SceneExplorerComparisonManager()
        {
            //No public constructor available for singleton
        }

        /// <summary>
        /// The static constructor runs once, before first use of Singleton, so the four prototypes
        /// are always registered by the time any caller reaches the instance.
        /// </summary>
        static SceneExplorerComparisonManager()
        {
            sm_instance = new SceneExplorerComparisonManager();

            sm_instance.RegisterPrototype(new ComparisonObjectTypeIs());
            sm_instance.RegisterPrototype(new ComparisonObjectTypeIsNot());
            sm_instance.RegisterPrototype(new ComparisonShadowTypeIs());
            sm_instance.RegisterPrototype(new ComparisonShadowTypeIsNot());
        }

        #region Properties

        public static SceneExplorerComparisonManager Singleton { get { return sm_instance; } }

        #endregion
    }
}
