/*
 * A Xamarin.Forms view whose content comes entirely from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Cells.ResearchIndexes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Header5View : ContentView
    {
        public Header5View()
        {
            // Builds the XAML-declared elements; without it the view stays empty.
            InitializeComponent();
        }
    }
}
