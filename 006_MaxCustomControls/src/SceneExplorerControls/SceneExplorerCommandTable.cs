/*
 * Builds the command table for the scene browser: the constructor creates four commands once,
 * registers each with the base table and keeps each in a field. The read-only properties return
 * those same registered instances, so callers act on exactly the objects the table holds.
 */
using SceneExplorer;
using ExplorerFramework;

using MaxCustomControls.CommandSystem;

namespace MaxCustomControls.SceneExplorerControls
{
   class SceneExplorerCommandTable : CommandTable
   {
      private Command mDisplayInTrackviewCommand;
      private Command mCopyNodesCommand;
      private Command mCutNodesCommand;
      private Command mPasteNodesCommand;

      public SceneExplorerCommandTable()
      {
         mDisplayInTrackviewCommand = DisplayNodeInTrackViewCommand.Create();
         RegisterCommand(mDisplayInTrackviewCommand);

         // The global:: prefix makes the name start from the root SceneExplorer namespace, so it
         // cannot bind to this class's own CopyNodesCommand property or a nearer name.
         mCopyNodesCommand = global::SceneExplorer.CopyNodesCommand.Create();
         RegisterCommand(mCopyNodesCommand);

         mCutNodesCommand = global::SceneExplorer.CutNodesCommand.Create();
         RegisterCommand(mCutNodesCommand);

         mPasteNodesCommand = global::SceneExplorer.PasteNodesCommand.Create();
         RegisterCommand(mPasteNodesCommand);
      }

      public Command DisplayInTrackviewCommand
      {
         get
         {
            return mDisplayInTrackviewCommand;
         }
      }

      public Command CopyNodesCommand
      {
         get
         {
            return mCopyNodesCommand;
         }
      }

      public Command CutNodesCommand
      {
         get
         {
            return mCutNodesCommand;
         }
      }

      public Command PasteNodesCommand
      {
         get
         {
            return mPasteNodesCommand;
         }
      }
   }
}
