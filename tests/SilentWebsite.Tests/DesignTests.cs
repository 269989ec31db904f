/*
 * Drives the design page through the shared app fixture. Each test signs up a fresh user, opens
 * the design page from the menu, and then sends text commands such as rightclick, click, press,
 * move and release. It checks the screen text that each batch of commands returns. Element numbers
 * are read out of that text with AppFixture.Number before they can be clicked, so each click
 * depends on the previous batch's output. Some tests go past the screen into the live
 * DesignViewModel, through the frame's current page, to check its children, save and load layouts,
 * or set the current project.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using SilentWebsite.Model;
using SilentWebsite.Model.Services;
using SilentWebsite.ViewModels;
using SilentWebsite.ViewModels.Helpers;
using SilentWebsite.Web;
using Telerik.Windows.Controls;
using Xunit;

namespace SilentWebsite.Tests
{
    [Collection("App")]
    public class DesignTests
    {
        /// <summary>
        /// Fixture shared by the "App" collection. Its Input calls carry state from one call to the
        /// next, so the order of Input calls within a test matters.
        /// </summary>
        private readonly AppFixture app;

        public DesignTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Signs a new user in and opens the design page from the menu.
        /// </summary>
        private User OpenDesign()
        {
            // A new unique name keeps this test's user apart from the accounts that other tests
            // create on the shared fixture.
            var user = AppFixture.SignUp(AppFixture.NewUserName());
            // The inner click on LayoutRoot returns the current screen. The number of the "design"
            // menu button is found in that screen and then clicked in the outer Input call.
            app.Input("click LayoutRoot", "click " + AppFixture.Number(app.Input("click LayoutRoot"), "Button \"design\""));
            return user;
        }

        /// <summary>
        /// Right-clicks the design surface at (x, y) to open its context menu, clicks the item
        /// captioned name, and returns the screen after that click. The right-click point is where
        /// the new control is expected to land.
        /// </summary>
        private string AddAt(string name, int x, int y)
        {
            var menu = app.Input("rightclick DesignRoot " + x + " " + y);
            return app.Input("click " + AppFixture.Number(menu, "RadMenuItem \"" + name + "\""));
        }

        private static DesignViewModel DesignViewModel()
        {
            // Only valid while the design page is showing. The frame's content is cast to Page and
            // its DataContext to DesignViewModel, and either cast throws if something else is
            // there.
            return (DesignViewModel)((Page)NavigationService.Frame.Content).DataContext;
        }

        [Fact]
        public void AddItemListsTheCatalog()
        {
            // The expected entries come from the data service's control catalog, taken from the
            // single completion event of GetControls. Only the names are kept.
            var catalog = ((ICollection<DynamicControl>)AppFixture.Completed(d => d.GetControls()).Single().Result).Select(c => c.Name);
            OpenDesign();

            var menu = app.Input("rightclick DesignRoot 10 10");
            app.Input("click " + AppFixture.Number(menu, "RadMenuItem \"Add\""));

            // The Add submenu entries are the lines after the "Add" item and before the line
            // containing "Delete".
            var lines = menu.Split('\n').SkipWhile(l => !l.Contains("RadMenuItem \"Add\"")).Skip(1).TakeWhile(l => !l.Contains("\"Delete\"")).ToList();
            // Each line is trimmed and everything up to its first space is cut off, dropping the
            // leading element number. The remaining text must match the catalog names in catalog
            // order.
            Assert.Equal(catalog.Select(name => "RadMenuItem \"" + name + "\""), lines.Select(l => l.Trim().Substring(l.Trim().IndexOf(' ') + 1)));
        }

        [Fact]
        public void ControlsAreAddedAtTheRightClickPoint()
        {
            OpenDesign();

            // Each control must sit at the exact right-click point. Label yields a TextBlock, and
            // Box yields a Border that holds a "Boxed text" TextBlock.
            Assert.Contains("Button at 100,50", AddAt("Button", 100, 50));
            Assert.Contains("TextBlock \"Label\" at 30,40", AddAt("Label", 30, 40));
            var screen = AddAt("Box", 200, 10);
            Assert.Contains("Border at 200,10", screen);
            Assert.Contains("TextBlock \"Boxed text\"", screen);
            // Choosing an item must also close the context menu.
            Assert.DoesNotContain("RadContextMenu", screen);
        }

        [Fact]
        public void DragMovesAControlByTheMouseOffset()
        {
            OpenDesign();
            var button = AppFixture.Number(AddAt("Button", 100, 50), "Button at 100,50");

            // Pressing at 100,50 and releasing at 130,90 is an offset of (30, 40), so the button
            // must end at 130,90.
            var screen = app.Input("press " + button + " 100 50", "move " + button + " 130 90", "release " + button + " 130 90");

            Assert.Contains("Button at 130,90", screen);

            // The Box is grabbed by its inner TextBlock, yet the outer Border is what moves, from
            // 200,10 to 230,40. The inner text never gets a position of its own.
            var boxed = AppFixture.Number(AddAt("Box", 200, 10), "TextBlock \"Boxed text\"");
            screen = app.Input("press " + boxed + " 200 10", "move " + boxed + " 230 40", "release " + boxed + " 230 40");
            Assert.Contains("Border at 230,40", screen);
            Assert.DoesNotContain("\"Boxed text\" at", screen);

            // Dragging on the empty surface must move nothing: DesignRoot gets no position and the
            // button stays at 130,90.
            screen = app.Input("press DesignRoot 10 10", "move DesignRoot 40 40", "release DesignRoot 40 40");
            Assert.DoesNotContain("DesignRoot at", screen);
            Assert.Contains("Button at 130,90", screen);
        }

        [Fact]
        public void DeleteRemovesTheLastSelectedControl()
        {
            OpenDesign();
            AddAt("Label", 5, 5);
            var button = AppFixture.Number(AddAt("Button", 100, 50), "Button at 100,50");

            // Pressing and releasing on the button selects it before the right-click opens the
            // menu over it.
            var menu = app.Input("press " + button + " 100 50", "release " + button + " 100 50", "rightclick " + button + " 100 50");
            var screen = app.Input("click " + AppFixture.Number(menu, "RadMenuItem \"Delete\""));

            // Only the selected button goes; the label added first stays at 5,5.
            Assert.DoesNotContain("Button at", screen);
            Assert.Contains("TextBlock \"Label\" at 5,5", screen);

            var label = AppFixture.Number(screen, "TextBlock \"Label\" at 5,5");
            // The label is selected and then the empty surface is pressed. Neither Delete click
            // below may remove the label after that.
            menu = app.Input("press " + label + " 5 5", "release " + label + " 5 5", "press DesignRoot 50 50", "release DesignRoot 50 50", "rightclick DesignRoot 50 50");
            menu = app.Input("click " + AppFixture.Number(menu, "RadMenuItem \"Delete\""), "rightclick DesignRoot 60 60");
            // The design menu must still open after a Delete that removed nothing.
            Assert.Contains("RadContextMenu DesignMenu", menu);
            screen = app.Input("click " + AppFixture.Number(menu, "RadMenuItem \"Delete\""));
            Assert.Contains("TextBlock \"Label\" at 5,5", screen);
        }

        [Fact]
        public void ANameWithNoControlAddsNothing()
        {
            OpenDesign();

            // "Add" is a menu caption but not a name in the catalog, so choosing it must leave the
            // layout with no children.
            AddAt("Add", 10, 10);

            Assert.Empty(DesignViewModel().LayoutRoot.Children);
        }

        [Fact]
        public void SaveLayoutGivesXamlThatLoadLayoutTurnsBackIntoTheControls()
        {
            OpenDesign();
            AddAt("Button", 100, 50);
            AddAt("Box", 20, 30);
            // Snapshot taken before the round trip, later compared by type and by Canvas left and
            // top.
            var saved = DesignViewModel().LayoutRoot.Children.ToList();

            var menu = new RadContextMenu();
            menu.Items.Add(new RadMenuItem());
            // The fresh view model is built directly on its own canvas and a one-item context
            // menu, apart from the page being shown.
            var fresh = new DesignViewModel(new Canvas(), menu);
            fresh.LoadLayout(DesignViewModel().SaveLayout());

            var loaded = fresh.LayoutRoot.Children.ToList();
            Assert.Equal(saved.Select(c => c.GetType()), loaded.Select(c => c.GetType()));
            Assert.Equal(saved.Select(c => c.GetValue(Canvas.LeftProperty)), loaded.Select(c => c.GetValue(Canvas.LeftProperty)));
            Assert.Equal(saved.Select(c => c.GetValue(Canvas.TopProperty)), loaded.Select(c => c.GetValue(Canvas.TopProperty)));
            // The Box comes back as a Border whose child TextBlock keeps its text. It is at index
            // 1 because it was added second.
            Assert.Equal("Boxed text", ((TextBlock)((Border)loaded[1]).Child).Text);
        }

        [Fact]
        public void SaveButtonSendsTheCurrentProjectToTheServer()
        {
            var user = OpenDesign();
            // The project is stored through the data service and then read back through the
            // fixture to get the loaded instance.
            SilentEngine.Instance.Data.AddProject(new Project { Name = "Home page", UserId = user.Id });
            var project = AppFixture.Projects(user.Id).Single();

            project.Name = "Landing page";
            // The rename exists only in memory. Setting CurrentProjectPage makes this project the
            // one the Save button sends.
            DesignViewModel().CurrentProjectPage = project;
            app.Input("click SaveButton");
            // Rollback throws away local changes, so the name read afterwards is "Landing page"
            // only if Save actually stored it.
            ServicesUnitOfWork.Current.Rollback();

            Assert.Equal("Landing page", AppFixture.Projects(user.Id).Single().Name);
        }

        [Fact]
        public void SaveWithNoCurrentProjectIsReportedByTheApp()
        {
            OpenDesign();

            var screen = app.Input("click SaveButton");

            // With no current project, Save fails. The failure shows up as the app's
            // unhandled-error report while the design page stays on screen.
            Assert.Contains("eval: throw new Error(\"Unhandled Error in Silverlight Application ", screen);
            Assert.Contains("DesignPage", screen);
        }
    }
}
