/*
 * Code-behind for a compiled XAML page that only loads its markup layout.
 */
using Xamarin.Forms.Xaml;
using BralaNo.Resources.Localization;

namespace BralaNo.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PatientEditPage : MyContentPage
    {
        public PatientEditPage()
        {
            // Builds the XAML-defined controls, so it must come before any use of them.
            InitializeComponent();
        }
    }
}
