/*
 * Decides the first screen at startup. Without saved credentials it opens login. Otherwise it
 * reopens a session with the stored email and password, requests the user and replaces the main
 * page with the flyout. If any step in that sequence throws, the error is shown as a toast and no
 * navigation happens, so the splash stays in place.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Xamarin.Forms;
using BralaNo.Domain.Models;
using BralaNo.Exceptions;
using BralaNo.Services;
using BralaNo.Services.Abstract;
using BralaNo.UI.Pages;
using NavigationPage = Xamarin.Forms.NavigationPage;

namespace BralaNo.UI.ViewModels
{
    public class SplashViewModel : MyViewModel
    {
        private readonly IViewFactory2 _viewFactory;
        private readonly IUserDialogs _dialogs;
        private readonly IDorraViaService _api;
        private readonly IAuthPreferenceService _authPreferenceService;

        public SplashViewModel(IViewFactory2 viewFactory,
                               IUserDialogs dialogs,
                               IDorraViaService api,
                               IAuthPreferenceService authPreferenceService)
        {
            _viewFactory = viewFactory;
            _dialogs = dialogs;
            _api = api;
            _authPreferenceService = authPreferenceService;
        }

        public override async Task OnLoadAsync()
        {
            if (!_authPreferenceService.IsAuth)
            {
                NavigateToLogin();
                return;
            }

            // Credentials come from stored preferences, and the model is saved again only after
            // the session opens.
            var loginModel = new Login { Email = _authPreferenceService.Email, Password = _authPreferenceService.Password };

            try
            {
                await _api.OpenSessionAsync(loginModel);
                _authPreferenceService.Save(loginModel);
                // The user request must succeed before navigation; its result is not used here.
                await _api.GetUserAsync();
                NavigateToApp();
            }
            catch (Exception e)
            {
                await ExceptionsHandler.ShowToastWithExceptionAsync(e, _dialogs);
            }
        }

        /// <summary>
        /// Replaces MainPage, which drops the current navigation stack.
        /// </summary>
        private void NavigateToApp()
        {
            Application.Current.MainPage = _viewFactory.ResolveFlyout<MainFlyoutPage, MainFlyoutViewModel>();
        }

        private void NavigateToLogin()
        {
            // Login is wrapped in a NavigationPage, giving it a navigation stack, and also
            // replaces MainPage.
            Application.Current.MainPage = new NavigationPage(_viewFactory.Resolve<LoginPage, LoginViewModel>());
        }
    }
}
