using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DevicesPage : MyContentPage
    {
        public DevicesPage()
        {
            // Builds the compiled XAML tree, including the CollectionView named DevicesList.
            InitializeComponent();
        }
    }
}
