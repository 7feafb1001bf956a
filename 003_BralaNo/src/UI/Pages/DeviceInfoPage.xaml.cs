/*
 * Code-behind for a page compiled from XAML; its constructor only builds the markup's controls.
 */
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceInfoPage : MyContentPage
    {
        public DeviceInfoPage()
        {
            InitializeComponent();
        }
    }
}
