using System.Windows;
using System.Windows.Controls;

namespace SL_Drag_Drop_BaseClasses
{
    /// <summary>
    /// Helper class, which provides an interface for setting values, without creating
    /// an object of the class
    /// </summary>
    public class InitialValues
    {
        /// <summary>
        /// Static instance of the panel, which contains the Template,
        /// making it preset FOR ordered use of the programm
        /// </summary>
        private static Panel containingLayoutPanel;
        /// <summary>
        /// Property for the ContainingLayoutPanel
        /// </summary>
        public static Panel ContainingLayoutPanel
        {
            // The panel is held in a static field, so one value is shared by every user of this
            // class until it is set again; it stays null until some code assigns it.
            get { return containingLayoutPanel; }
            set { containingLayoutPanel = value; }
        }
    }
}
