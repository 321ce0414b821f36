/*
 * Runs explorer commands for the menu items, tool buttons and drag-drop handlers. The command runs on
 * the calling (UI) thread under the wait cursor.
 */
using System.Windows.Forms;

namespace ExplorerFramework
{
    public static class ProgressDialog
    {
        public static void ExecuteCommand(Command command)
        {
            if (command == null)
            {
                return;
            }

            Cursor previous = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                command.Execute();
            }
            finally
            {
                Cursor.Current = previous;
            }
        }
    }
}
