/*
 * Hosts a NavigationView whose menu drives a Frame. Selecting a menu item navigates the frame to
 * the page class named by the item's Tag. Every completed navigation, including going back,
 * selects the menu item whose Tag matches the page class name, so the menu and frame stay in step.
 * The custom title bar replaces the system one, and its pane-toggle and back requests act on the
 * view and frame. All navigation here uses suppressed transitions.
 */
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;
using System.Linq;

namespace Velrero
{
    public sealed partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            // Extending content into the title bar lets the XAML titleBar element serve as the
            // draggable caption area through SetTitleBar.
            ExtendsContentIntoTitleBar = true;
            AppWindow.TitleBar.PreferredHeightOption = TitleBarHeightOption.Tall;
            SetTitleBar(titleBar);

            AppWindow.SetIcon("Assets/Tiles/GalleryIcon.ico");

            // Select the first page by default
            navView.SelectedItem = navView.MenuItems
                .OfType<NavigationViewItem>()
                .First();

            navFrame.Navigated += NavFrame_Navigated;

            this.Activated += MainWindow_Activated;

            string path = System.IO.Path.Combine(System.AppContext.BaseDirectory, "Assets\\AppIcon.ico");
            AppWindow.SetIcon(path);
        }

        private void MainWindow_Activated(object sender, WindowActivatedEventArgs args)
        {
        }

        /// <summary>
        /// Uses the page's bare class name, without namespace, which is the same Tag convention
        /// that navView_SelectionChanged relies on when building the type name.
        /// </summary>
        private void NavFrame_Navigated(object sender, Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            // Sync navView selection with where the frame actually navigated (e.g. back button)
            var tag = e.SourcePageType?.Name;
            var item = FindItemByTag(navView.MenuItems, tag ?? "");
            if (item != null)
                navView.SelectedItem = item;
        }

        private void TitleBar_PaneToggleRequested(TitleBar sender, object args)
        {
            navView.IsPaneOpen = !navView.IsPaneOpen;
        }

        private void TitleBar_BackRequested(TitleBar sender, object args)
        {
            // Back only happens when the frame has a back stack; the Navigated event that follows
            // then re-selects the matching menu item.
            if (navFrame.CanGoBack)
                navFrame.GoBack(new SuppressNavigationTransitionInfo());
        }

        private void navView_SelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
        {
            if (args.SelectedItem is not NavigationViewItem item) return;

            // The menu item's Tag must equal a page class name in the Velrero.Pages namespace; an
            // unknown tag gives a null type and the selection leaves the frame unchanged.
            var pageType = System.Type.GetType("Velrero.Pages." + (string)item.Tag);
            if (pageType != null)
                navFrame.Navigate(pageType, null, new SuppressNavigationTransitionInfo());
        }

        /// <summary>
        /// Depth-first search: each item is tested before its nested MenuItems, so with duplicate
        /// tags the first match in that order wins; returns null when no item matches.
        /// </summary>
        private static NavigationViewItem? FindItemByTag(System.Collections.Generic.IList<object> items, string tag)
        {
            foreach (var obj in items)
            {
                if (obj is not NavigationViewItem nav) continue;
                if ((nav.Tag as string) == tag) return nav;

                // search nested items
                var nested = FindItemByTag(nav.MenuItems, tag);
                if (nested != null) return nested;
            }
            return null;
        }
    }
}
