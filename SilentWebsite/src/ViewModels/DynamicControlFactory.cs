/*
 * Builds a FrameworkElement from a named DynamicControl definition. It either parses the
 * definition's XAML markup or instantiates its CLR type, resolving type names across the loaded
 * assemblies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Reflection;
using SilentWebsite.Web;

namespace SilentWebsite.ViewModels
{
    public static class DynamicControlFactory
    {
        #region Properties
        public static ICollection<DynamicControl> DynamicControls { get; set; } 
        #endregion

        public static FrameworkElement Create(string name)
        {
            // DynamicControls must be set before the first call. Names match case-insensitively
            // and the first match wins, so "button" finds an entry named "Button".
            var control = DynamicControls.FirstOrDefault(x => x.Name.ToUpper() == name.ToUpper());
            if (control == null)
                return null;

            FrameworkElement element;
            if (string.IsNullOrWhiteSpace(control.Markup))
            {
                var type = GetType(control.ClrType);
                if (type == null)
                    return null;
                // The type needs a public parameterless constructor. A type that is not a
                // FrameworkElement yields null.
                element = Activator.CreateInstance(type) as FrameworkElement;
            }
            else
            {
                element = XamlReader.Load(control.Markup) as FrameworkElement;
            }

            return element;
        }

        #region Helpers
        /// <summary>
        /// Remembers the assembly where the last scan found a type, so later names from that same
        /// assembly skip the full scan.
        /// </summary>
        static Assembly lastAssembly;
        public static Type GetType(string typeName)
        {
            // if the name is assembly qual, or current assembly then return it
            var type = System.Type.GetType(typeName);
            if (type != null)
                return type;

            // if the last assembly is good, then return the type
            if (lastAssembly != null)
            {
                type = lastAssembly.GetType(typeName);
                if (type != null)
                    return type;
            }

            // now try to find the type in the current loaded assemblies
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = assembly.GetType(typeName);
                if (type != null)
                {
                    lastAssembly = assembly;
                    return type;
                }
            }

            // Null when no loaded assembly defines the name; Create then returns null as well.
            return null;
        } 
        #endregion
    }
}
