/*
 * Dialog code-behind whose OK and Cancel handlers set DialogResult to true or false, which closes
 * the ChildWindow and reports which button was chosen.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SilentWebsite.Views.Windows
{
	public partial class AboutChild : ChildWindow
	{
		public AboutChild()
		{
			InitializeComponent();
		}

		private void OKButton_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = true;
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
		}
	}
}
