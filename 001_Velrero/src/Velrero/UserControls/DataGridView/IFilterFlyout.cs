/*
 * Describes a popup filter that opens at a target element and exposes its query as a string that
 * callers can read, set, clear and hide.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;

namespace Velrero.UserControls.DataGridView
{
     public interface IFilterFlyout
     {
        XamlRoot XamlRoot { get; set; }
        bool IsOpen { get; }

        UIElement Content { get; set; }
        void ShowAt(DependencyObject placementTarget, FlyoutShowOptions showOptions);
        string GetQuery();
        bool SetQuery(string query);
        void Clean();
        void Hide();
     }
}
