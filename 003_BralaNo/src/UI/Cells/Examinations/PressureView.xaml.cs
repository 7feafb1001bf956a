/*
 * Code-behind for a content view whose layout comes from XAML compiled at build time.
 */
using DorraVia.Api;
using BralaNo.Resources.Localization;
using BralaNo.UI.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Cells.Examinations
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PressureView : ContentView
    {
        public PressureView()
        {
            // Elements declared in the XAML do not exist until this call has run.
            InitializeComponent();
        }
    }
}
