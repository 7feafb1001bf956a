/*
 * Code-behind for a XAML-defined page; its constructor just builds the compiled markup.
 */
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using BralaNo.Resources.Localization;


namespace BralaNo.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PatientCreatePage : MyContentPage
    {
        public PatientCreatePage()
        {
            // XAML-declared controls stay null until this runs.
            InitializeComponent();
        }
    }
}
