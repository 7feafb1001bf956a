/*
 * A content view whose contents are declared in XAML, which is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Cells.Examinations
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MessagePatientView : ContentView
    {
        public MessagePatientView()
        {
            // Builds the elements declared in XAML; without this call the view would have no
            // content.
            InitializeComponent();
        }
    }
}
