/*
 * A Xamarin.Forms view whose layout comes entirely from its paired XAML, compiled at build time.
 */
using BralaNo.Resources.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Cells
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PressureWithPatientView : ContentView
    {
        public PressureWithPatientView()
        {
            // Builds the elements declared in the XAML, so it must run before they are used.
            InitializeComponent();
        }
    }
}
