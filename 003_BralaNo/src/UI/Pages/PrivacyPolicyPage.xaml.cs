/*
 * Code-behind for a page whose content comes entirely from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrivacyPolicyPage : MyContentPage
    {
        public PrivacyPolicyPage()
        {
            // Builds the controls declared in the XAML markup.
            InitializeComponent();
        }
    }
}
