/*
 * Code-behind for a page whose XAML is compiled at build time and whose constructor builds that
 * layout through InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordRestorePage : MyContentPage
    {
        public PasswordRestorePage()
        {
            InitializeComponent();
        }
    }
}
