/*
 * Xamarin.Forms view whose layout is declared in its paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Cells.ResearchIndexes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Row5View : ContentView
    {
        public Row5View()
        {
            // Builds the XAML-declared children, which don't exist before this call.
            InitializeComponent();
        }
    }
}
