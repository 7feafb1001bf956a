/*
 * Code-behind for a MyContentPage subclass whose layout and bindings are defined in XAML compiled
 * at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using BralaNo.UI.ViewModels;

using XamEffects;

namespace BralaNo.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PatientResearchesPage : MyContentPage
    {
        /// <summary>
        /// InitializeComponent builds the XAML-declared controls, so it must run before anything
        /// uses them.
        /// </summary>
        public PatientResearchesPage() => InitializeComponent();
    }
}
