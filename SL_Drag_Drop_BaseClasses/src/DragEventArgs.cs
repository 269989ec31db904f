using System;
using System.Windows;
using System.Windows.Input;

namespace SL_Drag_Drop_BaseClasses
{
    //custom event args
    public class DragEventArgs : EventArgs
    {
        #region Class Properties
        private double horizontalChange;
        private double verticalChange;
        private MouseEventArgs mouseEventArgs;
        #endregion

        //default constructor top make the compiler happy
        public DragEventArgs() { }

        /// <summary>
        /// Constructor used to assign change in horizontal and vertical position
        /// </summary>
        /// <param name="horizontalChange">A change in the Horizontal Position</param>
        /// <param name="verticalChange">A change in the Vertical Position</param>
        public DragEventArgs(double horizontalChange, double verticalChange, MouseEventArgs mouseEventArgs)
        {
            // Values are stored as given, with no range check; negative numbers mean movement left
            // or up, and zero means no movement on that axis.
            this.HorizontalChange = horizontalChange;
            this.VerticalChange = verticalChange;
            this.MouseEventArgs = mouseEventArgs;
        }

        /// <summary>
        /// Change in Horizontal position as a double
        /// </summary>
        public double HorizontalChange
        {
            get { return horizontalChange; }
            set { horizontalChange = value; }
        }
        /// <summary>
        /// Change in Vertical position as a double
        /// </summary>
        public double VerticalChange
        {
            get { return verticalChange; }
            set { verticalChange = value; }
        }
        /// <summary>
        /// Holds the mouse event that caused the move, so handlers can read the pointer position or
        /// source element; the parameterless constructor leaves it null.
        /// </summary>
        public MouseEventArgs MouseEventArgs
        {
            get { return mouseEventArgs; }
            set { mouseEventArgs = value; }
        }
    }

    //delegate used to control Events on any UI elements
    public delegate void DragEventHandler(object sender, DragEventArgs args);
    //handler used to handle the drop event
    public delegate void DropEventHandler(object sender, DropEventArgs args);

    /// <summary>
    /// Chooses what happens when an element is dropped onto a target that is already occupied:
    /// Replace swaps in the new element, Disallow refuses the drop.
    /// </summary>
    public enum RemoveElementDropBehaviour
    {
        Replace,
        Disallow
    }
}
