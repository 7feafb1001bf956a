/*
 * Code-behind whose constructor builds this view from its XAML markup, compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Cells
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ResearchWithPatientView
    {
        public ResearchWithPatientView()
        {
            InitializeComponent();
        }
    }
}
