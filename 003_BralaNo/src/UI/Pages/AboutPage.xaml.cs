/*
 * Code-behind for an about page derived from MyContentPage, whose XAML is compiled at build time
 * and built in the constructor.
 */
using BralaNo.Resources.Localization;

using Xamarin.Forms.Xaml;


namespace BralaNo.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : MyContentPage
    {
        public AboutPage()
        {
            InitializeComponent();
        }
        
    }
}
