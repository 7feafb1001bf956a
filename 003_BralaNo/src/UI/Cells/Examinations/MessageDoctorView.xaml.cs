/*
 * Xamarin.Forms content view whose visual layout is declared in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Cells.Examinations
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MessageDoctorView : ContentView
	{
		public MessageDoctorView()
		{
			// Builds the controls declared in the XAML before the view is shown.
			InitializeComponent();
		}
	}
}
