/*
 * Signs a user in with email and password, then replaces the app's root page with the main flyout.
 * The email field is prefilled from the saved preferences. The other commands push the password
 * restore, privacy policy and server settings pages onto this page's Navigation stack.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using BralaNo.Exceptions;
using BralaNo.Services.Abstract;
using BralaNo.UI.Pages;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Login = BralaNo.Domain.Models.Login;


namespace BralaNo.UI.ViewModels
{
    public class LoginViewModel : MyViewModel
    {
        #region Services

        private readonly INavigator2 _navigator;
        private readonly IViewFactory2 _viewFactory;
        private readonly IUserDialogs _dialogs;
        private readonly IDorraViaService _api;
        private readonly IAuthPreferenceService _authPreferenceService;

        #endregion
        
        #region ctor

        public LoginViewModel(INavigator2 navigator, IViewFactory2 viewFactory, 
            IUserDialogs dialogs, IDorraViaService api, IAuthPreferenceService authPreferenceService)
        {
            _navigator = navigator;
            _dialogs = dialogs;
            _api = api;
            _viewFactory = viewFactory;
            _authPreferenceService = authPreferenceService;

            Login = _authPreferenceService.Email;
        }
        #endregion


        #region Properties

        /// <summary>
        /// Plain auto-properties without change notification. Values flow in from bindings, but
        /// assigning them in code after binding does not refresh the view.
        /// </summary>
        public string Login { get; set; }
        public string Password { get; set; }
        
        #endregion



        #region Commands

        /// <summary>
        /// Each read of the property creates a new AsyncCommand, so bind it once rather than
        /// reading it repeatedly.
        /// </summary>
        public IAsyncCommand LoginCommand => new AsyncCommand(LoginAsync);

        public IAsyncCommand ForgotPasswordCommand => new AsyncCommand(NavigateToPasswordRestoreAsync);

        public IAsyncCommand PrivacyCommand => new AsyncCommand(NavigateToPrivacyPolicyAsync);

        public IAsyncCommand NavigateToServerSettingsCommand => new AsyncCommand(NavigateToServerSettingsAsync);

        #endregion

        #region Methods

        private async Task LoginAsync()
        {
            var login = Login;
            var password = Password;

            // Empty or null input in either field returns silently, without a message.
            if (string.IsNullOrEmpty(login) || string.IsNullOrEmpty(password)) return;

            var loginModel = new Login {Email = login, Password = password};

            try
            {
                // Credentials are saved only after the session opens, so a rejected login leaves
                // the stored preferences unchanged. If GetUserAsync then fails, they stay saved
                // while the user remains on this page with a toast.
                await _api.OpenSessionAsync(loginModel);

                
                _authPreferenceService.Save(loginModel);
                
                await _api.GetUserAsync();
                
                NavigateToApp();
            }

            catch (Exception e)
            {
               await ExceptionsHandler.ShowToastWithExceptionAsync(e, _dialogs);
            }
           
            
        }

        private void NavigateToApp()
        {
            // Swapping MainPage instead of pushing a page leaves no back navigation to the login
            // page.
            Xamarin.Forms.Application.Current.MainPage = _viewFactory.ResolveFlyout<MainFlyoutPage, MainFlyoutViewModel>();
        }

        private async Task NavigateToPasswordRestoreAsync()
        {
            await _navigator.PushAsync<PasswordRestorePage, PasswordRestoreViewModel>(Navigation);
        }

        private async Task NavigateToPrivacyPolicyAsync()
        {
            await _navigator.PushAsync<PrivacyPolicyPage, PrivacyPolicyViewModel>(Navigation);
        }

        private async Task NavigateToServerSettingsAsync()
        {
            await _navigator.PushAsync<ServerSettingsPage, ServerSettingsViewModel>(Navigation);
        }
        
        #endregion
    }
}
