/*
 * Performs page navigation for view models. Pushes and pops go to the INavigation passed in, pages
 * and view models come from IViewFactory2, and ChangeDetail swaps the flyout's Detail. Around each
 * swap it moves the Pushed and Popped handlers to the new NavigationPage, so the flyout's swipe
 * gesture follows the depth of the current stack.
 */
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

        public async Task PushAsync<TPage, TViewModel>(INavigation navigation)
            where TPage : MyContentPage
            where TViewModel : MyViewModel
        {
            var page = _viewFactory.Resolve<TPage, TViewModel>();
            await navigation.PushAsync(page);
        }

        public async Task PushAsync<TPage, TViewModel>(INavigation navigation, object parameter)
            where TPage : MyContentPage
            where TViewModel : MyViewModel
        {
            // The parameter is handed to the factory, which passes it into the view model's
            // constructor.
            var page = _viewFactory.Resolve<TPage, TViewModel>(ref parameter);
            await navigation.PushAsync(page);
        }

        /// <summary>
        /// Replaces the flyout's Detail with a new navigation stack rooted at TPage. It runs
        /// synchronously.
        /// </summary>
        public void ChangeDetail<TPage, TViewModel>()
            where TPage : MyContentPage
            where TViewModel : MyViewModel
        {
            var navigationPage = new NavigationPage(_viewFactory.Resolve<TPage, TViewModel>())
            {
                IconImageSource = "ic_menu"
            };
            // ViewFactory2Service.ResolveFlyout must already have set CurrentFlyoutPage, or
            // assigning Detail fails. Unbinding first stops the replaced page from driving the
            // gesture.
            var flyoutPage = _viewFactory.CurrentFlyoutPage;
            UnbindGesture(flyoutPage);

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
            if (flyoutPage?.Detail == null) return;

            ((NavigationPage)flyoutPage.Detail).Popped -= ChangeHamburgerGestureStatus;
            ((NavigationPage)flyoutPage.Detail).Pushed -= ChangeHamburgerGestureStatus;
        }

        void ChangeHamburgerGestureStatus(object sender, NavigationEventArgs e)
        {
            var nav = (NavigationPage)sender;
            // The gesture is enabled only at the root. For example, pushing a second page makes
            // the count 2 and turns it off, and popping back to 1 turns it on.
            _viewFactory.CurrentFlyoutPage.IsGestureEnabled = nav.Navigation.NavigationStack.Count <= 1;
        }
    }
}
