/*
 * Lets the user place, drag and remove elements on a panel, and save or load the panel as XAML.
 * Handlers sit on the panel, on each added element and on a Border's child, so one press or move
 * bubbles through several of them, all sharing lastLocation and selectedElement. A left press
 * captures the element under the pointer, each move shifts it by the pointer's change, and the
 * release ends the drag. A right press records where AddElement will drop new elements and opens
 * the design menu.
 */
using System.Collections.Generic;
using System.Linq;
using SLaB.Utilities.Xaml.Serializer.UI;
using SLaB.Utilities.Xaml.Serializer;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace SilentWebsite.ViewModels
{
    public class DynamicControlManager:ViewModelBase
    {
        #region Variables
        private Panel layoutRoot;
        /// <summary>
        /// The element being dragged. It is null from a release until the next press on an added
        /// element.
        /// </summary>
        protected FrameworkElement selectedElement;
        /// <summary>
        /// The last pointer position relative to LayoutRoot. It is the base for the next move's
        /// delta and the spot where AddElement places new elements.
        /// </summary>
        protected Point lastLocation;
        protected RadContextMenu designMenu;

        /// <summary>
        /// Unlike selectedElement, this survives a button release; a press on the empty panel
        /// clears it.
        /// </summary>
        private FrameworkElement lastSelectedElement; 
        #endregion
        
        #region Properties
        public Panel LayoutRoot
        {
            get { return layoutRoot; }
            set { layoutRoot = value; }
        }
        public bool IsElementSelected
        {
            get
            {
                return selectedElement != null;
            }
        }
        public FrameworkElement SelectedElement
        {
            get
            {
                return selectedElement;
            }
            set
            {
                selectedElement = value;
                OnPropertyChanged("SelectedElement");
            }
        }

       public FrameworkElement LastSelectedElement
       {
           get { return lastSelectedElement; }
           set { lastSelectedElement = value; }
       } 
        #endregion

        #region Constructors
        public DynamicControlManager(Panel layoutRoot, RadContextMenu menu)
            :base("Dynamic Control Manager")
        {
            this.LayoutRoot = layoutRoot;
            LayoutRoot.MouseMove += MouseMove;
            LayoutRoot.MouseLeftButtonDown += MouseLeftButtonDown;
            LayoutRoot.MouseLeftButtonUp += MouseLeftButtonUp;
            LayoutRoot.MouseRightButtonDown += MouseRightButtonDown;

            designMenu = menu;
        } 
        #endregion

        public void AddElement(FrameworkElement element)
        {
            if (element == null)
                return;

            element.MouseLeftButtonDown += MouseLeftButtonDown;
            element.MouseLeftButtonUp += MouseLeftButtonUp;
            element.MouseRightButtonDown += MouseRightButtonDown;
            element.MouseMove += MouseMove;

            // These are Canvas attached properties, which position the element only while
            // LayoutRoot is a Canvas.
            element.SetValue(Canvas.TopProperty, lastLocation.Y);
            element.SetValue(Canvas.LeftProperty, lastLocation.X);

            if (element is Border)
            {
                var border = element as Border;
                // A Border passed here must have a Child, since the child's handlers are attached
                // without a null check.
                border.Child.MouseLeftButtonDown += MouseLeftButtonDown;
                border.Child.MouseLeftButtonUp += MouseLeftButtonUp;
                border.Child.MouseRightButtonDown += MouseRightButtonDown;
                border.Child.MouseMove += MouseMove;
            }

            LayoutRoot.Children.Add(element);
        }

        public void RemoveElement(FrameworkElement element)
        {
            if (element == null)
                return;

            element.MouseLeftButtonDown -= MouseLeftButtonDown;
            element.MouseLeftButtonUp -= MouseLeftButtonUp;
            element.MouseRightButtonDown -= MouseRightButtonDown;
            element.MouseMove -= MouseMove;

            if (element is Border)
            {
                var border = element as Border;
                border.Child.MouseLeftButtonDown -= MouseLeftButtonDown;
                border.Child.MouseLeftButtonUp -= MouseLeftButtonUp;
                border.Child.MouseRightButtonDown -= MouseRightButtonDown;
                border.Child.MouseMove -= MouseMove;
            }

            LayoutRoot.Children.Remove(element);
        }

        public void LoadLayout(string xaml)
        {
            var element = System.Windows.Markup.XamlReader.Load(xaml) as Canvas;
            if (element == null)
                return;

            // The children are copied and then detached from the parsed canvas, because an element
            // can have only one parent. They are appended to whatever LayoutRoot already holds,
            // not added through AddElement.
            var children = element.Children.ToList();
            element.Children.Clear();
            foreach (var e in children)
                LayoutRoot.Children.Add(e);
        }

        public string SaveLayout()
        {
            UiXamlSerializer serializer = new UiXamlSerializer(true, false);
            // Serializes LayoutRoot itself, so the saved root is the panel. LoadLayout can read
            // the result back only when that panel is a Canvas.
            return serializer.Serialize(LayoutRoot);
        }

        public void CaptureElement(FrameworkElement element)
        {
            SelectedElement = element;
            LastSelectedElement = element;
        }

        public void ReleaseElement()
        {
            // Clears the field directly, so no SelectedElement change is raised, and
            // LastSelectedElement keeps the element.
            selectedElement = null;
        }

        public void MoveElement(Point currentLocation)
        {
            // Requires a selected element. For example, lastLocation (100, 50) and pointer (110,
            // 45) move the element 10 right and 5 up. Later handlers for the same bubbling move
            // then see a zero delta.
            var x = currentLocation.X - lastLocation.X;
            var y = currentLocation.Y - lastLocation.Y;

            selectedElement.SetValue(Canvas.LeftProperty, (double)selectedElement.GetValue(Canvas.LeftProperty) + x);
            selectedElement.SetValue(Canvas.TopProperty  , (double)selectedElement.GetValue(Canvas.TopProperty) + y);

            lastLocation = currentLocation;
        }

        #region Handlers
        protected void MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            lastLocation = e.GetPosition(LayoutRoot);

            // OriginalSource can be a nested visual, not the added element, so the added element
            // that holds it is what gets dragged; a press on the layout root itself selects nothing.
            var element = AddedElement(e.OriginalSource);
            // One press reaches this handler once per hooked element on its route; the second
            // check stops later runs from recapturing. A null element clears both selections.
            if (element == null || selectedElement != element)
                CaptureElement(element);
        }

        protected void MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ReleaseElement();
        }

        protected void MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            lastLocation = e.GetPosition(LayoutRoot);

            // Handled stops the press from bubbling to LayoutRoot's copy of this handler. It also
            // keeps the plugin's default right-click menu from appearing.
            e.Handled = true;
            designMenu.IsOpen = true;
        }

        protected void MouseMove(object sender, MouseEventArgs e)
        {
            // The drag only continues while the pointer stays over the captured element or a part
            // of it; a fast move off it stops updating, because the mouse is not captured.
            if (IsElementSelected && AddedElement(e.OriginalSource) == selectedElement)
            {
                var currentLocation = e.GetPosition(LayoutRoot);
                MoveElement(currentLocation);
            }
        } 
        #endregion

        /// <summary>
        /// The child of the layout root that holds the source in the visual tree, or null for the
        /// layout root itself.
        /// </summary>
        private FrameworkElement AddedElement(object source)
        {
            var element = source as DependencyObject;
            // A source outside LayoutRoot, or LayoutRoot itself, climbs past the top of the tree
            // to null.
            while (element != null && VisualTreeHelper.GetParent(element) != LayoutRoot)
                element = VisualTreeHelper.GetParent(element);
            return element as FrameworkElement;
        }
    }
}
