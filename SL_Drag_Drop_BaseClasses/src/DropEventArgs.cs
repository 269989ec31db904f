using System;

namespace SL_Drag_Drop_BaseClasses
{
    //custom event args, handed to a DropEventHandler when an element is dropped
    public class DropEventArgs : EventArgs
    {
    }
}
