/*
 * Converts a bool to Visible or Collapsed for bindings, and back again.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace SilentWebsite.ViewModels.Helpers
{
    public class VisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, 
            object parameter, System.Globalization.CultureInfo culture)
        {
            // Value must be a boxed bool; null or another type throws on the cast.
            return (bool)value ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, 
            object parameter, System.Globalization.CultureInfo culture)
        {
            // Only Visible maps back to true.
            return (Visibility)value == Visibility.Visible;
        }
    }
}
