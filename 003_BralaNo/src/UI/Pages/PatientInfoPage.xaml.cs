/*
 * Code-behind for a XAML page that is compiled ahead of time.
 */
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PatientInfoPage : MyContentPage
    {
        public PatientInfoPage()
        {
            // Builds the controls declared in the page's markup.
            InitializeComponent();
        }
    }
}
