/*
 * Keeps one shared comparison manager that offers four search comparisons: object type is, object
 * type is not, shadow type is and shadow type is not. The private constructor leaves Singleton as
 * the only way to reach it.
 */
using MaxCustomControls.AdvancedSearch;

namespace MaxCustomControls.SceneExplorerControls
{
   /// <summary>
   /// Concrete implementation of a comparison control manager
   /// </summary>
   public class SceneExplorerComparisonManager : ComparisonControlManager
   {
      static readonly SceneExplorerComparisonManager sm_instance;

      private SceneExplorerComparisonManager() { }

      /// <summary>
      /// The runtime runs this once, before the class is first used, so all four prototypes are
      /// registered before Singleton returns.
      /// </summary>
      static SceneExplorerComparisonManager()
      {
         //create the single instance of this manager
         sm_instance = new SceneExplorerComparisonManager();

         //
         // Register the SceneExplorer comparison prototypes:
         //
         sm_instance.RegisterPrototype(new ComparisonObjectTypeIs());
         sm_instance.RegisterPrototype(new ComparisonObjectTypeIsNot());
         sm_instance.RegisterPrototype(new ComparisonShadowTypeIs());
         sm_instance.RegisterPrototype(new ComparisonShadowTypeIsNot());
      }

      public static SceneExplorerComparisonManager Singleton
      {
         get { return sm_instance; }
      }
   }
}
