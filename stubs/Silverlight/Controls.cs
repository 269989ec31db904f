// Stand-in for Silverlight 5's System.Windows.Controls (with the navigation Frame and Page, and
// ChildWindow): the controls the project's code and XAML use, holding their values and children
// without rendering. The host shows each one's text and clicks the buttons.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;

namespace System.Windows.Controls
{
    public class Panel : FrameworkElement
    {
        public Panel()
        {
            Children = new PresentationFrameworkCollection<UIElement>(this);
        }

        public PresentationFrameworkCollection<UIElement> Children { get; private set; }

        internal override IEnumerable<UIElement> HostChildren
        {
            get { return Children; }
        }
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class Canvas : Panel
    {
        public static readonly DependencyProperty LeftProperty = new DependencyProperty("Canvas.Left", typeof(double), 0.0);
        public static readonly DependencyProperty TopProperty = new DependencyProperty("Canvas.Top", typeof(double), 0.0);
    }

    public class Border : FrameworkElement
    {
        private UIElement child;

        public UIElement Child
        {
            get { return child; }
            set
            {
                Adopt(child, value);
                child = value;
            }
        }

        internal override IEnumerable<UIElement> HostChildren
        {
            get { return child == null ? Enumerable.Empty<UIElement>() : new[] { child }; }
        }
    }

    public class ContentControl : FrameworkElement
    {
        public object Content
        {
            get { return Get("Content"); }
            set
            {
                Adopt(Values.ContainsKey("Content") ? Values["Content"] : null, value);
                Set("Content", value);
            }
        }

        internal override IEnumerable<UIElement> HostChildren
        {
            get { return Content is UIElement ? new[] { (UIElement)Content } : Enumerable.Empty<UIElement>(); }
        }

        internal override string HostText
        {
            get { return Content is UIElement ? null : Content?.ToString(); }
        }
    }

    public class UserControl : ContentControl
    {
    }

    public class Page : UserControl
    {
        protected virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        /// <summary>
        /// Only this hook is called, and only on the page being shown. Silverlight's Page also gets
        /// OnNavigatingFrom and OnNavigatedFrom when its frame leaves it, and this stub has
        /// neither.
        /// </summary>
        internal void NavigatedTo(NavigationEventArgs e)
        {
            OnNavigatedTo(e);
        }
    }

    public class Button : ContentControl
    {
        public event EventHandler<RoutedEventArgs> Click;

        public ICommand Command
        {
            get { return (ICommand)Get("Command"); }
            set { Set("Command", value); }
        }

        public object CommandParameter
        {
            get { return Get("CommandParameter"); }
            set { Set("CommandParameter", value); }
        }

        internal override void HostClick()
        {
            Click?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
            var command = Command;
            var parameter = CommandParameter;
            if (command != null && command.CanExecute(parameter))
                command.Execute(parameter);
        }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text
        {
            get { return (string)Get("Text"); }
            set { Set("Text", value); }
        }

        internal override string HostText
        {
            get { return Text; }
        }
    }

    public class TextBox : FrameworkElement
    {
        public string Text
        {
            get { return (string)Get("Text"); }
            set { Set("Text", value); }
        }

        internal override string HostText
        {
            get { return Text; }
        }
    }

    public class PasswordBox : FrameworkElement
    {
        public string Password
        {
            get { return (string)Get("Password"); }
            set { Set("Password", value); }
        }

        internal override string HostText
        {
            get { return Password == null ? null : new string('*', Password.Length); }
        }
    }

    public class Image : FrameworkElement
    {
        public object Source
        {
            get { return Get("Source"); }
            set { Set("Source", value); }
        }

        internal override string HostText
        {
            get { return (Source as BitmapImage)?.UriSource.OriginalString; }
        }
    }

    public class ItemsControl : FrameworkElement
    {
        private readonly Dictionary<object, UIElement> containers = new Dictionary<object, UIElement>();

        public ItemsControl()
        {
            Items = new PresentationFrameworkCollection<object>(this);
        }

        public PresentationFrameworkCollection<object> Items { get; private set; }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)Get("ItemsSource"); }
            set { Set("ItemsSource", value); }
        }

        public DataTemplate ItemTemplate { get; set; }

        /// <summary>
        /// One element per item: an element is shown itself, any other item through a container
        /// made for it once.
        /// </summary>
        internal override IEnumerable<UIElement> HostChildren
        {
            get
            {
                return (ItemsSource ?? Items).Cast<object>().Select(item =>
                {
                    UIElement container;
                    if (item is UIElement)
                        return (UIElement)item;
                    if (!containers.TryGetValue(item, out container))
                        containers[item] = container = CreateContainer(item);
                    return container;
                }).ToList();
            }
        }

        internal virtual FrameworkElement CreateContainer(object item)
        {
            // Without an ItemTemplate, this stub shows each item as a TextBlock of its ToString().
            // Silverlight's ItemsControl wraps each item in a ContentPresenter instead.
            var element = ItemTemplate == null ? new TextBlock { Text = item.ToString() } : ItemTemplate.LoadContent();
            element.DataContext = item;
            element.Parent = this;
            return element;
        }
    }

    public class ChildWindow : ContentControl
    {
        /// <summary>
        /// The windows shown over the root visual, in the order they opened.
        /// </summary>
        internal static readonly List<ChildWindow> Open = new List<ChildWindow>();

        private bool? dialogResult;

        /// <summary>
        /// Setting it closes the window.
        /// </summary>
        public bool? DialogResult
        {
            get { return dialogResult; }
            set
            {
                dialogResult = value;
                Close();
            }
        }

        public void Show()
        {
            Open.Add(this);
        }

        /// <summary>
        /// Close only takes the window off the list. Silverlight's ChildWindow first raises
        /// Closing, which can cancel the close, and then Closed; this stub has neither event.
        /// </summary>
        public void Close()
        {
            Open.Remove(this);
        }
    }

    /// <summary>
    /// Shows the page whose XAML is embedded at a path of the application's assembly, with a back stack.
    /// </summary>
    public class Frame : ContentControl
    {
        private readonly Stack<Uri> backStack = new Stack<Uri>();
        private Uri current;
        private JournalOwnership journalOwnership;

        /// <summary>
        /// As in Silverlight, it can be changed only before the frame is loaded.
        /// </summary>
        public JournalOwnership JournalOwnership
        {
            get { return journalOwnership; }
            set
            {
                if (value != journalOwnership && IsLoaded)
                    throw new InvalidOperationException("JournalOwnership cannot be changed after the Frame is loaded.");
                journalOwnership = value;
            }
        }

        /// <summary>
        /// The page is loaded and shown before this returns, and the result is always true.
        /// Silverlight's Frame maps the URI through its UriMapper, navigates asynchronously and
        /// raises Navigating and Navigated, none of which this stub does.
        /// </summary>
        public bool Navigate(Uri source)
        {
            var previous = current;
            Show(source);
            if (previous != null)
                backStack.Push(previous);
            return true;
        }

        public void GoBack()
        {
            if (backStack.Count == 0)
                throw new InvalidOperationException("Cannot go back: there are no entries in the back stack.");
            Show(backStack.Peek());
            backStack.Pop();
        }

        private void Show(Uri source)
        {
            var assembly = Application.Current.GetType().Assembly;
            var stream = assembly.GetManifestResourceStream(source.OriginalString.TrimStart('/'));
            if (stream == null)
                throw new InvalidOperationException("No XAML was found at the location '" + source + "'.");
            var type = assembly.GetType(XamlLoader.ClassOf(stream), true);
            var page = (Page)type.GetConstructor(Type.EmptyTypes).Invoke(BindingFlags.DoNotWrapExceptions, null, new object[0], null);
            Content = page;
            current = source;
            page.NavigatedTo(new NavigationEventArgs());
        }
    }
}
