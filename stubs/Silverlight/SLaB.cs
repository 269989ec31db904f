// Stand-in for SLaB's UI XAML serializer: writes an element tree as XAML that XamlReader.Load reads
// back (element types, x:Name, simple property values, attached Canvas.Left/Top, and children).
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using System.Xml.Linq;

namespace SLaB.Utilities.Xaml.Serializer.UI
{
    public class UiXamlSerializer
    {
        public UiXamlSerializer(bool flag1, bool flag2)
        {
        }

        public string Serialize(UIElement element)
        {
            var root = Write(element);
            root.Add(new XAttribute(XNamespace.Xmlns + "x", "http://schemas.microsoft.com/winfx/2006/xaml"));
            return root.ToString();
        }

        private static XElement Write(UIElement element)
        {
            var type = element.GetType();
            XNamespace ns = type.Namespace == "System.Windows.Controls" ? XamlLoader.Presentation
                : "clr-namespace:" + type.Namespace + ";assembly=" + type.Assembly.GetName().Name;
            var x = new XElement(ns + type.Name);
            var name = (element as FrameworkElement)?.Name;
            if (name != null)
                x.Add(new XAttribute((XNamespace)"http://schemas.microsoft.com/winfx/2006/xaml" + "Name", name));
            foreach (var value in element.Values.Where(v => v.Value is string || v.Value is Enum || (v.Value != null && v.Value.GetType().IsPrimitive)))
                x.Add(new XAttribute(value.Key, Convert.ToString(value.Value, CultureInfo.InvariantCulture)));
            foreach (var child in element.HostChildren)
                x.Add(Write(child));
            return x;
        }
    }
}

namespace SLaB.Utilities.Xaml.Serializer
{
    // Imported by DynamicControlManager; none of its types are used.
    internal static class Placeholder
    {
    }
}
