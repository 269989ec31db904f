/*
 * Unit tests for small helpers that need no fixture: the visibility converter, type lookup by full
 * name, and the rule that a new WebContext becomes the current one.
 */
using System.Windows;
using System.Windows.Controls;
using SilentWebsite.ViewModels;
using SilentWebsite.ViewModels.Helpers;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SilentWebsite.Tests
{
    public class HelpersTests
    {
        [Fact]
        public void VisibilityConverterMapsTrueToVisibleAndBack()
        {
            var converter = new VisibilityConverter();

            Assert.Equal(Visibility.Visible, converter.Convert(true, typeof(Visibility), null, null));
            Assert.Equal(Visibility.Collapsed, converter.Convert(false, typeof(Visibility), null, null));
            Assert.Equal(true, converter.ConvertBack(Visibility.Visible, typeof(bool), null, null));
            Assert.Equal(false, converter.ConvertBack(Visibility.Collapsed, typeof(bool), null, null));
        }

        [Fact]
        public void GetTypeFindsTypesOfTheAppAndOfLoadedAssemblies()
        {
            var button = typeof(Button);

            // Lookup finds both the app's own types and framework types. An unknown name gives
            // null rather than throwing.
            Assert.Equal(typeof(DesignViewModel), DynamicControlFactory.GetType("SilentWebsite.ViewModels.DesignViewModel"));
            Assert.Equal(button, DynamicControlFactory.GetType("System.Windows.Controls.Button"));
            Assert.Null(DynamicControlFactory.GetType("System.Windows.Controls.NoSuchControl"));
        }

        [Fact]
        public void NewWebContextBecomesCurrent()
        {
            // Constructing a context replaces Current, so later code sees the newest instance.
            var context = new WebContext();

            Assert.Same(context, WebContext.Current);
        }
    }
}
