using System;
using System.Windows;
using System.Windows.Input;
using CSharpUtilities;

namespace UiViewModels.ViewportTabs
{
    internal class ShowEditingPopupCommand : SimpleCommand
    {
        /// <summary>
        /// Expects MouseEventArgs. It does nothing unless the event source is a FrameworkElement
        /// whose DataContext is a ViewportTab.
        /// </summary>
        public override void Execute(Object parameter)
        {
            MouseEventArgs e = parameter as MouseEventArgs;
            if (e == null)
                return;

            FrameworkElement source = e.Source as FrameworkElement;
            if (source == null)
                return;

            ViewportTab viewData = source.DataContext as ViewportTab;
            if (viewData == null)
                return;

            viewData.IsEditingProperties = true;
        }
    }
}
