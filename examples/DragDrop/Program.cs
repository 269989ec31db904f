// A short example of the drag-drop library (SL_Drag_Drop, SL_Drag_Drop_BaseClasses): a drop target
// placed in Home's layout panel, and a drag and a drop handed to their handlers.
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using SL_Drag_Drop;
using SL_Drag_Drop_BaseClasses;

namespace DragDropExample
{
    public static class Program
    {
        public static void Main()
        {
            var home = new Home();
            var target = new DropTargetContent();
            InitialValues.ContainingLayoutPanel = (Panel)home.FindName("LayoutRoot");
            InitialValues.ContainingLayoutPanel.Children.Add(target);

            DragEventHandler dragged = (sender, args) =>
                Console.WriteLine("dragged {0}: {1} across, {2} down", sender.GetType().Name, args.HorizontalChange, args.VerticalChange);
            DropEventHandler dropped = (sender, args) =>
                Console.WriteLine("dropped on {0}", sender.GetType().Name);
            dragged(target, new DragEventArgs(12, -5, new MouseEventArgs()));
            dropped(target, new DropEventArgs());

            Console.WriteLine("the layout panel holds: " + string.Join(", ", InitialValues.ContainingLayoutPanel.Children.Select(c => c.GetType().Name)));
        }
    }
}
