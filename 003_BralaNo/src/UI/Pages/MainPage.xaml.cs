/*
 * Code-behind for the main content page; it only loads the layout defined in XAML through
 * InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : MyContentPage
    {
        public MainPage()
        {
            InitializeComponent();
        }
    }
}
