using BralaNo.Services.Abstract;
using BralaNo.UI.Pages;
using BralaNo.UI.ViewModels;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BralaNo.Services
{
    public class Navigator2Service : INavigator2
    {
        private readonly IViewFactory2 _viewFactory;

        public Navigator2Service(IViewFactory2 viewFactory)
        {
            _viewFactory = viewFactory;
        }

        public async Task PopAsync(INavigation navigation)
        {
            await navigation.PopAsync();
        }

        public async Task PushAsync<T1, T2>(INavigation navigation)
            where T1 : MyContentPage
            where T2 : MyViewModel
        {
            var page = _viewFactory.Resolve<T1, T2>();
            await navigation.PushAsync(page);
        }

        public async Task PushAsync<T1, T2>(INavigation navigation, object parameter)
            where T1 : MyContentPage
            where T2 : MyViewModel
        {
            var page = _viewFactory.Resolve<T1, T2>(ref parameter);
            await navigation.PushAsync(page);
        }

        /// <summary>
        /// Replaces the flyout's Detail with a new navigation stack rooted at T1. It runs
        /// synchronously.
        /// </summary>
        public void ChangeDetail<T1, T2>()
            where T1 : MyContentPage
            where T2 : MyViewModel
        {
            var navigationPage = new NavigationPage(_viewFactory.Resolve<T1, T2>())
            {
                IconImageSource = "ic_menu"
            };
            var flyoutPage = _viewFactory.CurrentFlyoutPage;
            // Handlers come off the old Detail before it is replaced. This stops the discarded
            // stack from toggling the gesture and from being held by this service.
            UnbindGesture(flyoutPage);

            // The flyout's view model must navigate through the new stack, not the old one.
            flyoutPage.Detail = navigationPage;
            ((MyViewModel)flyoutPage.BindingContext).Navigation = navigationPage.Navigation;
            BindGesture(flyoutPage);
        }

        void BindGesture(FlyoutPage flyoutPage)
        {
            ((NavigationPage)flyoutPage.Detail).Popped += ChangeHamburgerGestureStatus;
            ((NavigationPage)flyoutPage.Detail).Pushed += ChangeHamburgerGestureStatus;
        }

        void UnbindGesture(FlyoutPage flyoutPage)
        {
            // On the first call no Detail exists yet, so there is nothing to detach.
            if (flyoutPage?.Detail == null) return;

            ((NavigationPage)flyoutPage.Detail).Popped -= ChangeHamburgerGestureStatus;
            ((NavigationPage)flyoutPage.Detail).Pushed -= ChangeHamburgerGestureStatus;
        }

        void ChangeHamburgerGestureStatus(object sender, NavigationEventArgs e)
        {
            var nav = (NavigationPage)sender;
            // The menu swipe is on only when the stack holds one page. After a push to 2 pages it
            // turns off; after popping back to 1 it turns on again.
            _viewFactory.CurrentFlyoutPage.IsGestureEnabled = nav.Navigation.NavigationStack.Count <= 1;
        }
    }
}
