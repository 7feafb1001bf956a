/*
 * Code-behind for a page whose layout is declared in compiled XAML.
 */
using BralaNo.Resources.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PatientsPage : MyContentPage
{
    public PatientsPage()
    {
        // Builds the XAML-declared controls; without this call the page stays empty.
        InitializeComponent();
    }
}
