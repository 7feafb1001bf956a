/*
 * On each appearance, resolves the navigator from the app's Autofac container and shows
 * ResearchesPage with ResearchesViewModel in the flyout's detail area.
 */
using Autofac;
using BralaNo.Services.Abstract;
using BralaNo.UI.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BralaNo.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainFlyoutPage : MyFlyoutPage
    {
        public MainFlyoutPage()
        {
            InitializeComponent();

            // This handler runs every time the page appears, not only the first time, so the
            // detail change is requested again on each return.
            Appearing += (sender, args) =>
            {
                App.Injector.Container.Resolve<INavigator2>()
                    .ChangeDetail<ResearchesPage, ResearchesViewModel>();
            };
        }
    }
}
