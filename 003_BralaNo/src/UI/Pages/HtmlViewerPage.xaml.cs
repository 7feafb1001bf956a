/*
 * Code-behind for a page whose XAML layout is built by InitializeComponent when it is constructed.
 */
using Xamarin.Forms;

namespace BralaNo.UI.Pages
{
    public partial class HtmlViewerPage : MyContentPage
    {
        public HtmlViewerPage()
        {
            InitializeComponent();
        }
    }
}
