/*
 * Compiled-XAML content view whose layout lives entirely in its markup, loaded when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Cells.ResearchIndexes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HeaderView : ContentView
    {
        public HeaderView ()
        {
            InitializeComponent ();
        }
    }
}
