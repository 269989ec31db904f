// Stand-in for Telerik RadControls for Silverlight: the theme setting, the docking panes that hold the
// design surface, and the context menu. Right-click opens the menu through IsOpen; a click on an item
// raises ItemClick with that item and closes the menu. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows;

namespace Telerik.Windows
{
    public class RadRoutedEventArgs : RoutedEventArgs
    {
    }
}

namespace Telerik.Windows.Controls
{
    public static class StyleManager
    {
        public static Theme ApplicationTheme { get; set; }
    }

    public class Theme
    {
    }

    public class Windows8Theme : Theme
    {
    }

    public class RadContextMenu : ItemsControl
    {
        /// <summary>
        /// The menus that are open, for the host to show over the page.
        /// </summary>
        internal static readonly List<RadContextMenu> Open = new List<RadContextMenu>();

        public static readonly DependencyProperty ContextMenuProperty = new DependencyProperty("RadContextMenu.ContextMenu", typeof(RadContextMenu), null);

        public event EventHandler<RadRoutedEventArgs> ItemClick;

        public bool IsOpen
        {
            get { return Open.Contains(this); }
            set
            {
                Open.Remove(this);
                if (value)
                    Open.Add(this);
            }
        }

        internal override FrameworkElement CreateContainer(object item)
        {
            return new RadMenuItem { Header = item, Parent = this };
        }

        internal void Click(RadMenuItem item)
        {
            ItemClick?.Invoke(this, new RadRoutedEventArgs { OriginalSource = item });
            IsOpen = false;
        }
    }

    /// <summary>
    /// An item that is not a RadMenuItem (a control name) is shown and clicked as one with that Header.
    /// </summary>
    public class RadMenuItem : ItemsControl
    {
        public object Header
        {
            get { return Get("Header"); }
            set { Set("Header", value); }
        }

        internal override string HostText
        {
            get { return Header?.ToString(); }
        }

        internal override FrameworkElement CreateContainer(object item)
        {
            return new RadMenuItem { Header = item, Parent = this };
        }

        internal override void HostClick()
        {
            FrameworkElement menu = this;
            while (!(menu is RadContextMenu))
                menu = menu.Parent;
            ((RadContextMenu)menu).Click(this);
        }
    }

    public class RadDocking : ItemsControl
    {
        private object documentHost;

        public object DocumentHost
        {
            get { return documentHost; }
            set
            {
                Adopt(documentHost, value);
                documentHost = value;
            }
        }

        internal override IEnumerable<UIElement> HostChildren
        {
            get { return new[] { documentHost }.OfType<UIElement>().Concat(base.HostChildren); }
        }
    }

    public class RadSplitContainer : ItemsControl
    {
    }

    public class RadPaneGroup : ItemsControl
    {
    }

    public class RadPane : ContentControl
    {
    }

    public class RadPropertyGrid : FrameworkElement
    {
    }
}
