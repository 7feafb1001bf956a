/*
 * XAML page compiled at build time, deriving from MyContentPage; its constructor only loads the
 * markup.
 */
using BralaNo.UI.Cells;
using BralaNo.UI.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ResearchesPage : MyContentPage
    {
        public ResearchesPage()
        {
            // Builds the XAML-declared controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
