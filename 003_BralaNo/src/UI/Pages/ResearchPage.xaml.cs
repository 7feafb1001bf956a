/*
 * Code-behind for a XAML page, compiled at build time, adding no logic.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ResearchPage : MyContentPage
	{
		public ResearchPage()
		{
			// Loads the XAML markup; named elements stay null until this runs.
			InitializeComponent();
		}
	}
}
