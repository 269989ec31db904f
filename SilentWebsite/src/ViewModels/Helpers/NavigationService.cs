/*
 * Keeps the app's navigation state in static members: the Frame that shows pages, a table from
 * names to relative page URIs and one from names to absolute web links. Navigate looks a name up,
 * upper-cased, in the table that the page type selects.
 */
using System.Collections.Generic;
using System.Windows.Browser;
using System.Windows.Controls;

namespace SilentWebsite.ViewModels.Helpers
{
    public static class NavigationService
    {
        private static Frame _frame;
        private static Dictionary<string, string> _pages;
        private static Dictionary<string, string> _links;



        public static Frame Frame
        {
            get { return _frame; }
            set { _frame = value; }
        }

        public static Dictionary<string, string> Pages
        {
            get { return _pages; }
            set { _pages = value; }
        }

        public static Dictionary<string, string> Links
        {
            get { return _links; }
            set { _links = value; }
        }
        


        static NavigationService()
        {
            Pages = new Dictionary<string, string>();
            Links = new Dictionary<string, string>();
        }



        public static void Back()
        {
            // Frame is set by MainPageViewModel's constructor; calls made before then throw.
            if (Frame == null) throw new System.NullReferenceException();
            
            Frame.GoBack();
        }

        public static bool Navigate(string name, NavigationPageType type = NavigationPageType.SilverlightPage)
        {
            if (Frame == null) throw new System.NullReferenceException();

            // Upper-casing lets "where to start" match the key "WHERE TO START"; a name missing
            // from the table throws KeyNotFoundException.
            var uppercaseName = name.ToUpper();
            switch (type)
            {
                case NavigationPageType.SilverlightPage:
                    return Frame.Navigate(new System.Uri(Pages[uppercaseName], System.UriKind.Relative));
                case NavigationPageType.HttpLink:
                    HtmlPage.Window.Navigate(new System.Uri(Links[uppercaseName], System.UriKind.Absolute));
                    return true;
            }
            // Reached only for a type that neither case handles.
            return false;
        }
    }
}
