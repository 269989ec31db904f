// Stand-in for Silverlight 5's System.Windows core: a value store with pull-based bindings, elements
// with the mouse events the project uses, the application object and the dispatcher. Nothing is
// rendered or laid out; the host (stubs/SilentWebsite.Web) raises input and prints the element tree.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Threading;

namespace System.Windows
{
    public class DependencyProperty
    {
        internal DependencyProperty(string name, Type propertyType, object defaultValue)
        {
            Name = name;
            PropertyType = propertyType;
            DefaultValue = defaultValue;
        }

        internal string Name { get; private set; }
        internal Type PropertyType { get; private set; }
        internal object DefaultValue { get; private set; }
    }

    public class DependencyObject
    {
        /// <summary>
        /// Values by property name ("Canvas.Left" for an attached one). A Binding stored here is read
        /// through at read time; attributes with no property are kept as their text.
        /// </summary>
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public object GetValue(DependencyProperty dp)
        {
            return Get(dp.Name, dp.DefaultValue);
        }

        public void SetValue(DependencyProperty dp, object value)
        {
            Set(dp.Name, value);
        }

        internal object Get(string name, object defaultValue = null)
        {
            object value;
            if (!Values.TryGetValue(name, out value))
                return defaultValue;
            var binding = value as Binding;
            return binding == null ? value : binding.Read(this);
        }

        internal void Set(string name, object value)
        {
            object old;
            var binding = Values.TryGetValue(name, out old) ? old as Binding : null;
            if (binding != null && binding.Mode == BindingMode.TwoWay)
                binding.Write(this, value);
            else
                Values[name] = value;
        }
    }

    public class UIElement : DependencyObject
    {
        public event EventHandler<MouseButtonEventArgs> MouseLeftButtonDown;
        public event EventHandler<MouseButtonEventArgs> MouseLeftButtonUp;
        public event EventHandler<MouseButtonEventArgs> MouseRightButtonDown;
        public event EventHandler<MouseEventArgs> MouseMove;

        public Visibility Visibility
        {
            get { return (Visibility)Get("Visibility", Visibility.Visible); }
            set { Set("Visibility", value); }
        }

        /// <summary>
        /// Raises the host's mouse input (press, release, rightclick, move) on this element; it
        /// bubbles to the parents until a handler marks it handled.
        /// </summary>
        internal void RaiseMouse(string input, Point position)
        {
            var args = input == "move" ? new MouseEventArgs() : new MouseButtonEventArgs();
            args.OriginalSource = this;
            args.Position = position;
            var button = args as MouseButtonEventArgs;
            for (var e = this; e != null && !(button != null && button.Handled); e = (e as FrameworkElement)?.Parent)
            {
                switch (input)
                {
                    case "press": e.MouseLeftButtonDown?.Invoke(e, button); break;
                    case "release": e.MouseLeftButtonUp?.Invoke(e, button); break;
                    case "rightclick": e.MouseRightButtonDown?.Invoke(e, button); break;
                    default: e.MouseMove?.Invoke(e, args); break;
                }
            }
        }

        internal virtual IEnumerable<UIElement> HostChildren
        {
            get { return Enumerable.Empty<UIElement>(); }
        }

        internal virtual string HostText
        {
            get { return null; }
        }

        internal virtual void HostClick()
        {
        }
    }

    public class FrameworkElement : UIElement
    {
        /// <summary>
        /// The x:Names of the XAML this element was loaded from.
        /// </summary>
        internal Dictionary<string, object> NameScope;

        public event EventHandler<RoutedEventArgs> Loaded;

        public FrameworkElement()
        {
            Resources = new ResourceDictionary();
        }

        public string Name { get; set; }

        public FrameworkElement Parent { get; internal set; }

        public ResourceDictionary Resources { get; private set; }

        /// <summary>
        /// Inherited from the parent while not set on this element.
        /// </summary>
        public object DataContext
        {
            get { return Values.ContainsKey("DataContext") || Parent == null ? Get("DataContext") : Parent.DataContext; }
            set { Set("DataContext", value); }
        }

        public object FindName(string name)
        {
            object found = null;
            for (var e = this; e != null && found == null; e = e.Parent)
                if (e.NameScope != null)
                    e.NameScope.TryGetValue(name, out found);
            return found;
        }

        private bool loaded;

        /// <summary>
        /// Whether this element or a parent has been shown: Silverlight raises Loaded down the tree.
        /// </summary>
        internal bool IsLoaded
        {
            get { return loaded || (Parent != null && Parent.IsLoaded); }
        }

        internal void RaiseLoaded()
        {
            loaded = true;
            Loaded?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
        }

        /// <summary>
        /// Makes this element the parent of a new child and releases the old one.
        /// </summary>
        internal void Adopt(object oldChild, object newChild)
        {
            var old = oldChild as FrameworkElement;
            if (old != null)
                old.Parent = null;
            var child = newChild as FrameworkElement;
            if (child != null)
                child.Parent = this;
        }
    }

    /// <summary>
    /// Children of one owner: an element has one parent at a time, as in Silverlight.
    /// </summary>
    public class PresentationFrameworkCollection<T> : Collection<T>
    {
        private readonly FrameworkElement owner;

        internal PresentationFrameworkCollection(FrameworkElement owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, T item)
        {
            var element = item as FrameworkElement;
            if (element != null && element.Parent != null)
                throw new InvalidOperationException("Element is already the child of another element.");
            owner.Adopt(null, item);
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            owner.Adopt(this[index], null);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
                owner.Adopt(item, null);
            base.ClearItems();
        }
    }

    public class RoutedEventArgs : EventArgs
    {
        public object OriginalSource { get; internal set; }
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public struct Point
    {
        public Point(double x, double y) : this()
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }

    public class ResourceDictionary : Dictionary<object, object>
    {
    }

    /// <summary>
    /// The XAML of one item; the loader gives each instance its own elements.
    /// </summary>
    public class DataTemplate
    {
        internal Func<object> Create;

        internal FrameworkElement LoadContent()
        {
            return (FrameworkElement)Create();
        }
    }

    public class Application
    {
        public Application()
        {
            Current = this;
            Resources = new ResourceDictionary();
        }

        public static Application Current { get; private set; }

        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        public ResourceDictionary Resources { get; private set; }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlLoader.LoadComponent(component, resourceLocator);
        }

        internal void RaiseStartup()
        {
            Startup?.Invoke(this, new StartupEventArgs());
        }

        internal void RaiseExit()
        {
            Exit?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Gives an exception from input to the application's handler; true when it marked it handled.
        /// </summary>
        internal bool RaiseUnhandledException(Exception exception)
        {
            var args = new ApplicationUnhandledExceptionEventArgs(exception, false);
            UnhandledException?.Invoke(this, args);
            return args.Handled;
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled)
        {
            ExceptionObject = ex;
            Handled = handled;
        }

        public Exception ExceptionObject { get; private set; }
        public bool Handled { get; set; }
    }

    public class Deployment
    {
        private static readonly Deployment current = new Deployment();

        private Deployment()
        {
            Dispatcher = new Dispatcher();
        }

        public static Deployment Current
        {
            get { return current; }
        }

        public Dispatcher Dispatcher { get; private set; }
    }

    public static class MessageBox
    {
        public static void Show(string messageText)
        {
            HostLog.Lines.Add("message box: " + messageText);
        }
    }

    /// <summary>
    /// What the plug-in would hand to the browser or show in a dialog; the host prints it.
    /// </summary>
    internal static class HostLog
    {
        internal static readonly List<string> Lines = new List<string>();
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        /// <summary>
        /// Work queued with BeginInvoke; the host runs it after each input.
        /// </summary>
        internal readonly Queue<Action> Queue = new Queue<Action>();

        public void BeginInvoke(Action a)
        {
            Queue.Enqueue(a);
        }
    }
}

namespace System.Windows.Input
{
    public class MouseEventArgs : RoutedEventArgs
    {
        internal Point Position;

        /// <summary>
        /// The point the host gave with the input.
        /// </summary>
        public Point GetPosition(UIElement relativeTo)
        {
            return Position;
        }
    }

    public class MouseButtonEventArgs : MouseEventArgs
    {
        public bool Handled { get; set; }
    }
}

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, Globalization.CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, Globalization.CultureInfo culture);
    }

    public enum BindingMode
    {
        OneWay,
        TwoWay
    }

    /// <summary>
    /// Pull-based: the source is read whenever the target property is read, and TwoWay writes back
    /// when it is set. Nothing renders, so no change notification is needed.
    /// </summary>
    public class Binding
    {
        public string Path { get; set; }
        public string ElementName { get; set; }
        public BindingMode Mode { get; set; }
        public IValueConverter Converter { get; set; }

        internal object Read(DependencyObject target)
        {
            var value = Steps.Aggregate(Source(target), (owner, step) => owner?.GetType().GetProperty(step).GetValue(owner));
            return Converter == null ? value : Converter.Convert(value, typeof(object), null, Globalization.CultureInfo.CurrentCulture);
        }

        internal void Write(DependencyObject target, object value)
        {
            if (Converter != null)
                value = Converter.ConvertBack(value, typeof(object), null, Globalization.CultureInfo.CurrentCulture);
            var steps = Steps;
            var owner = steps.Take(steps.Length - 1).Aggregate(Source(target), (o, step) => o.GetType().GetProperty(step).GetValue(o));
            owner.GetType().GetProperty(steps.Last()).SetValue(owner, value);
        }

        private object Source(DependencyObject target)
        {
            var element = (FrameworkElement)target;
            return ElementName == null ? element.DataContext : element.FindName(ElementName);
        }

        private string[] Steps
        {
            get { return string.IsNullOrEmpty(Path) || Path == "." ? new string[0] : Path.Split('.'); }
        }
    }
}

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs
    {
    }

    public enum JournalOwnership
    {
        Automatic,
        OwnsJournal
    }
}

namespace System.Windows.Media
{
    public static class VisualTreeHelper
    {
        /// <summary>
        /// Nothing is templated here, so an element's visual parent is its Parent.
        /// </summary>
        public static DependencyObject GetParent(DependencyObject reference)
        {
            return (reference as FrameworkElement)?.Parent;
        }
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage
    {
        public BitmapImage(Uri uriSource)
        {
            UriSource = uriSource;
        }

        public Uri UriSource { get; private set; }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        private static readonly HtmlWindow window = new HtmlWindow();

        public static HtmlWindow Window
        {
            get { return window; }
        }
    }

    /// <summary>
    /// There is no browser: navigations and scripts are recorded for the host to show.
    /// </summary>
    public class HtmlWindow
    {
        public void Navigate(Uri navigateToUri)
        {
            HostLog.Lines.Add("browser: " + navigateToUri);
        }

        public object Eval(string code)
        {
            HostLog.Lines.Add("eval: " + code);
            return null;
        }
    }
}

// Namespaces the project imports but whose types it does not use.
namespace System.Windows.Ink
{
    internal static class Placeholder
    {
    }
}

namespace System.Windows.Media.Animation
{
    internal static class Placeholder
    {
    }
}

namespace System.Windows.Documents
{
    internal static class Placeholder
    {
    }
}
