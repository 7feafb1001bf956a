/*
 * Code-behind for a XAML-compiled page that builds its markup-defined layout when constructed.
 */
using BralaNo.UI.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditorPage : MyContentPage
    {
        public EditorPage()
        {
            // Without this call, the controls declared in the XAML are never created.
            InitializeComponent();
        }
    }
}
