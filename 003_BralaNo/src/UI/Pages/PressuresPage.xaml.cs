/*
 * Code-behind for a XAML-compiled page based on MyContentPage, with no logic beyond loading its
 * markup.
 */
using BralaNo.Resources.Localization;
using BralaNo.UI.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PressuresPage : MyContentPage
    {
        public PressuresPage()
        {
            // Builds the controls declared in the page's XAML; named elements are unset before
            // this runs.
            InitializeComponent();
        }
    }
}
