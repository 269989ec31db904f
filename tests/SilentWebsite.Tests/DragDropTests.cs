/*
 * Checks that the Home and DropTargetContent controls load their markup, each exposing a Grid
 * named LayoutRoot.
 */
using SL_Drag_Drop;
using Xunit;

namespace SilentWebsite.Tests
{
    public class DragDropTests
    {
        [Fact]
        public void HomeAndDropTargetContentLoadTheirXaml()
        {
            Assert.IsType<System.Windows.Controls.Grid>(new Home().FindName("LayoutRoot"));
            Assert.IsType<System.Windows.Controls.Grid>(new DropTargetContent().FindName("LayoutRoot"));
        }
    }
}
