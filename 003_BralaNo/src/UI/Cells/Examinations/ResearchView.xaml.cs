/*
 * Xamarin.Forms content view whose whole layout comes from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Cells.Examinations
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ResearchView : ContentView
    {
        public ResearchView()
        {
            // Builds the XAML-defined view tree.
            InitializeComponent();
        }
    }
}
