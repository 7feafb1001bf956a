/*
 * Code-behind for a Xamarin.Forms view whose layout is declared in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class NoInternetConnectionView : ContentView
	{
		public NoInternetConnectionView()
		{
			// Builds the child elements declared in the XAML.
			InitializeComponent();
		}
	}
}
