/*
 * Code-behind of a compiled-XAML page. Its constructor only loads the markup.
 */
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SplashPage : MyContentPage
    {
        public SplashPage()
        {
            InitializeComponent();
        }
    }
}
