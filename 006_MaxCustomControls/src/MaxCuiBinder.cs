using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ManagedServices;

namespace MaxCustomControls
{
    /// <summary>
    /// A hopefully useful class for binding object with Max CUI colors
    /// </summary>
    public class MaxCuiBinder
    {
        /// <summary>
        /// Lazily create our singleton manager.
        /// </summary>
        /// <returns>The singleton manager object</returns>
        public static MaxCuiBinder GetInstance()
        {
            // Not synchronized; intended for the UI thread, since two threads could each create an
            // instance.
            if (sInstance == null)
            {
                sInstance = new MaxCuiBinder();
            }
            return sInstance;
        }

        /// <summary>
        /// Assign listener for UI change events
        /// </summary>
        private MaxCuiBinder()
        {
            // this is a singleton that will stay around for the entire lifetime of the app
            CuiUpdater.GetInstance().CUIUpdated += new EventHandler<EventArgs>(HandleUIUpdated);
            // The delegate is created once and kept, so the same instance that was subscribed can
            // be removed in UnregisterForNotification.
            mVisibleChangedHandler = new EventHandler(HandleVisibilityChangedHandler);
        }

        /// <summary>
        /// When the CUI changes, we go through all our registered objects and call their UpdateColors method
        /// if they implement it.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="args">The event arguments.</param>
        private void HandleUIUpdated(object sender, EventArgs args)
        {
            foreach (CuiUpdatable item in mListOfHooks)
            {
                // Iterating the list directly: if an UpdateColors call registers or unregisters an
                // item, the enumerator throws InvalidOperationException.
                item.UpdateColors();
            }
        }

        /// <summary>
        /// We handle visibility events here.
        /// </summary>
        /// <param name="sender">The sender of the event - this should be a control of some kind.</param>
        /// <param name="args">The arguments associated with this event</param>
        private void HandleVisibilityChangedHandler(object sender, EventArgs args)
        {
            Control aControl = sender as Control;
            if (aControl != null && aControl.Visible)
            {
                // Becoming visible repaints every registered item, not just the sender.
                HandleUIUpdated(sender, args);
            }
        }

        /// <summary>
        /// Register our binder with this item.  This works if the item supports the CuiUpdatable interface.
        /// If it doesn't, the item won't be automatically updated.
        /// </summary>
        /// <param name="hookItem">Item to update automatically when resources are loaded.</param>
        public void RegisterForNotification(CuiUpdatable hookItem)
        {
            // Outside the host application nothing is registered, and UpdateColors is never called
            // for the item.
            if (UIOptions.LaunchedFromMax && (!mListOfHooks.Contains(hookItem)))
            {
                // The Contains check keeps duplicates out, so the VisibleChanged handler is
                // attached at most once per item.
                mListOfHooks.Add(hookItem);

                Control aControl = hookItem as Control;
                if (aControl != null)
                {
                    aControl.VisibleChanged += this.mVisibleChangedHandler;
                }

                // register our binder - this should cause the control/item to start pushing CUI folding colors
                hookItem.UpdateColors();
            }
        }

        /// <summary>
        /// We remove pointers to objects that don't want to have this hook set, because we need to make sure that
        /// we don't try referencing an invalid pointer when someone asks us to remove UI colors.
        /// </summary>
        /// <param name="hookItem">Hook item that is no longer valid and should be removed from the registered list.</param>
        public void UnregisterForNotification(CuiUpdatable hookItem)
        {
            // Removing an item that was never registered does nothing, and detaching the handler
            // from it is harmless.
            mListOfHooks.Remove(hookItem);
            Control aControl = hookItem as Control;
            if (aControl != null)
            {
                aControl.VisibleChanged -= this.mVisibleChangedHandler;
            }
        }

        private List<CuiUpdatable> mListOfHooks = new List<CuiUpdatable>();
        private static MaxCuiBinder sInstance;
        EventHandler mVisibleChangedHandler;
    }
}
