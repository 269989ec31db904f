// Stand-in for Silverlight 5's XAML parser, behind both XamlReader.Load and Application.LoadComponent:
// elements, x:Name, x:Key, attributes, attached properties, property elements, content, event
// handlers on the root component, {Binding ...} and {StaticResource ...}. Layout-only attributes and
// property elements that no stand-in type has (Width, Grid.Row, RowDefinitions...) are only kept.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Data;
using System.Xml.Linq;

namespace System.Windows.Markup
{
    public static class XamlReader
    {
        public static object Load(string xaml)
        {
            return XamlLoader.Load(XElement.Parse(xaml), null);
        }
    }

    internal class XamlLoader
    {
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        internal const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";

        private readonly Dictionary<string, object> names = new Dictionary<string, object>();
        private object component;
        private List<ResourceDictionary> scopes = new List<ResourceDictionary>();

        /// <summary>
        /// Loads "/Assembly;component/path" into the component, as the generated InitializeComponent asks.
        /// </summary>
        internal static void LoadComponent(object component, Uri resourceLocator)
        {
            var parts = resourceLocator.OriginalString.TrimStart('/').Split(new[] { ";component/" }, StringSplitOptions.None);
            using (var stream = Assembly.Load(parts[0]).GetManifestResourceStream(parts[1]))
                Load(XElement.Load(stream), component);
        }

        internal static string ClassOf(Stream xaml)
        {
            using (xaml)
                return (string)XElement.Load(xaml).Attribute(X + "Class");
        }

        internal static object Load(XElement root, object component)
        {
            var loader = new XamlLoader { component = component };
            var result = loader.Create(root, component);
            var element = result as FrameworkElement;
            if (element != null)
                element.NameScope = loader.names;
            return result;
        }

        private object Create(XElement x, object instance)
        {
            var type = instance?.GetType() ?? TypeOf(x.Name);
            if (type == typeof(DataTemplate))
            {
                var content = x.Elements().Single();
                var scope = scopes.ToList();
                return new DataTemplate { Create = () => new XamlLoader { component = component, scopes = scope }.Create(content, null) };
            }
            var obj = instance ?? Activator.CreateInstance(type);
            var resources = (obj as FrameworkElement)?.Resources ?? (obj as Application)?.Resources;
            if (resources != null)
                scopes.Add(resources);
            foreach (var attribute in x.Attributes().Where(a => !a.IsNamespaceDeclaration))
                SetAttribute(obj, x, attribute);
            foreach (var child in x.Elements())
            {
                if (child.Name.LocalName.Contains('.'))
                    SetPropertyElement(obj, child);
                else
                    AddContent(obj, Create(child, null));
            }
            if (resources != null)
                scopes.Remove(resources);
            return obj;
        }

        private void SetAttribute(object obj, XElement x, XAttribute attribute)
        {
            var name = attribute.Name.LocalName;
            if (attribute.Name.Namespace == X)
            {
                if (name == "Name")
                {
                    names[attribute.Value] = obj;
                    var element = obj as FrameworkElement;
                    if (element != null)
                        element.Name = attribute.Value;
                }
                return;
            }
            if (name.Contains('.'))
            {
                var parts = name.Split('.');
                var ns = attribute.Name.Namespace == XNamespace.None ? x.GetDefaultNamespace() : attribute.Name.Namespace;
                var dp = Attached(ns + parts[0], parts[1]);
                if (dp == null)
                    Keep(obj, name, attribute.Value);
                else
                    ((DependencyObject)obj).SetValue(dp, Value(attribute.Value, dp.PropertyType));
                return;
            }
            var ev = obj.GetType().GetEvent(name);
            if (ev != null)
            {
                ev.AddEventHandler(obj, Delegate.CreateDelegate(ev.EventHandlerType, component, attribute.Value));
                return;
            }
            var property = obj.GetType().GetProperty(name);
            // An attribute that names no event or property of the type is kept without an error.
            // Silverlight's parser throws a XamlParseException for an unknown member.
            if (property == null)
                Keep(obj, name, attribute.Value);
            else
                SetProperty(obj, property, Value(attribute.Value, property.PropertyType));
        }

        /// <summary>
        /// &lt;Owner.Property&gt;: a property of the element, else an attached property of Owner, else kept.
        /// </summary>
        private void SetPropertyElement(object obj, XElement x)
        {
            var parts = x.Name.LocalName.Split('.');
            var property = obj.GetType().GetProperty(parts[1]);
            var dictionary = property?.GetValue(obj) as ResourceDictionary;
            if (dictionary != null)
            {
                foreach (var child in x.Elements())
                    dictionary[(string)child.Attribute(X + "Key")] = Create(child, null);
                return;
            }
            if (property != null)
            {
                SetProperty(obj, property, Create(x.Elements().Single(), null));
                return;
            }
            var dp = Attached(x.Name.Namespace + parts[0], parts[1]);
            if (dp == null)
                Keep(obj, x.Name.LocalName, x);
            else
                ((DependencyObject)obj).SetValue(dp, Create(x.Elements().Single(), null));
        }

        private static void AddContent(object obj, object child)
        {
            if (obj is Panel)
                ((Panel)obj).Children.Add((UIElement)child);
            else if (obj is ItemsControl)
                ((ItemsControl)obj).Items.Add(child);
            else if (obj is ContentControl)
                ((ContentControl)obj).Content = child;
            else if (obj is Border)
                ((Border)obj).Child = (UIElement)child;
            else
                throw new InvalidOperationException(obj.GetType().Name + " does not take content.");
        }

        private static void SetProperty(object obj, PropertyInfo property, object value)
        {
            if (value is Binding)
                ((DependencyObject)obj).Values[property.Name] = value;
            else
                property.SetValue(obj, value);
        }

        private static void Keep(object obj, string name, object value)
        {
            var dependencyObject = obj as DependencyObject;
            if (dependencyObject != null)
                dependencyObject.Values[name] = value;
        }

        private static DependencyProperty Attached(XName owner, string property)
        {
            return TypeOf(owner).GetField(property + "Property")?.GetValue(null) as DependencyProperty;
        }

        private object Value(string text, Type type)
        {
            if (text.StartsWith("{Binding"))
                return Binding(text.Substring(8, text.Length - 9));
            if (text.StartsWith("{StaticResource "))
                return Resource(text.Substring(16, text.Length - 17).Trim());
            // Other markup extensions, such as {x:Null} or {TemplateBinding ...}, arrive here as
            // plain text and are converted as text. Silverlight's parser evaluates them instead.
            if (type == typeof(object) || type == typeof(string))
                return text;
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        private Binding Binding(string text)
        {
            var binding = new Binding();
            foreach (var part in text.Split(',').Select(p => p.Trim()))
            {
                var pair = part.Split(new[] { '=' }, 2);
                var value = pair.Last().Trim();
                // Only these four keys are read, and any other key, such as ConverterParameter,
                // Source or RelativeSource, is dropped without an error. Silverlight's parser sets
                // those Binding properties too.
                switch (pair.Length == 1 ? "Path" : pair[0].Trim())
                {
                    case "Path": binding.Path = value; break;
                    case "ElementName": binding.ElementName = value; break;
                    case "Mode": binding.Mode = (BindingMode)Enum.Parse(typeof(BindingMode), value); break;
                    case "Converter": binding.Converter = (IValueConverter)Value(value, typeof(object)); break;
                }
            }
            return binding;
        }

        private object Resource(string key)
        {
            var found = scopes.AsEnumerable().Reverse().Concat(new[] { Application.Current?.Resources })
                .FirstOrDefault(d => d != null && d.ContainsKey(key));
            // A missing key gives an InvalidOperationException here, where Silverlight's parser
            // reports a XamlParseException.
            if (found == null)
                throw new InvalidOperationException("Cannot find a Resource with the Name/Key " + key + ".");
            return found[key];
        }

        /// <summary>
        /// The presentation namespace maps to System.Windows.Controls and System.Windows, the
        /// Telerik and DevExpress URIs to their controls, clr-namespace: to that namespace.
        /// </summary>
        internal static Type TypeOf(XName name)
        {
            var ns = name.NamespaceName;
            var clr = ns == Presentation ? new[] { "System.Windows.Controls", "System.Windows" }
                : ns == "http://schemas.telerik.com/2008/xaml/presentation" ? new[] { "Telerik.Windows.Controls" }
                : ns == "http://schemas.devexpress.com/winfx/2008/xaml/layoutcontrol" ? new[] { "DevExpress.Xpf.LayoutControl" }
                : new[] { ns.Replace("clr-namespace:", "").Split(';')[0] };
            var type = clr.SelectMany(n => AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(n + "." + name.LocalName)))
                .FirstOrDefault(t => t != null);
            // An unknown type gives an InvalidOperationException here, where Silverlight's parser
            // reports a XamlParseException.
            if (type == null)
                throw new InvalidOperationException("The type '" + name + "' was not found.");
            return type;
        }
    }
}
