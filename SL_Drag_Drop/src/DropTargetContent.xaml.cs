/*
 * Code-behind for a user control whose constructor only builds the elements declared in its XAML
 * markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SL_Drag_Drop
{
    public partial class DropTargetContent : UserControl
    {
        public DropTargetContent()
        {
            InitializeComponent();
        }
    }
}
