using System.Windows.Controls;

namespace SilentWebsite.Views
{
	public partial class PagesPage : Page
	{
		/// <summary>
		/// Plain page with an empty layout grid.
		/// </summary>
		public PagesPage()
		{
			this.InitializeComponent();
		}
		
		// Executes when the user navigates to this page.
		protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
		{
		}
	}
}
