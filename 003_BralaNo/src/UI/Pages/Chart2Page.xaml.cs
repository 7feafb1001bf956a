/*
 * Code-behind for a build-time compiled XAML page whose constructor only loads its markup.
 */
using Xamarin.Forms.Xaml;


namespace BralaNo.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Chart2Page : MyContentPage
    {
        public Chart2Page()
        {
            InitializeComponent();
        }
        
    }
}
