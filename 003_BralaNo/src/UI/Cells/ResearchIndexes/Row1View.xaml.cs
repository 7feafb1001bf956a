/*
 * Compiled-XAML content view with no code logic; its constructor only loads the markup layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Cells.ResearchIndexes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Row1View : ContentView
	{
		public Row1View ()
		{
			InitializeComponent ();
		}
	}
}
