/*
 * Drives the main flyout. It builds the side menu in the constructor, loads the signed-in user on
 * page load, and turns a menu tap into a detail-page change or a logout. Selecting an item closes
 * the flyout before running the item's action. Logout closes the server session first, clears
 * cached data and saved credentials only after that call succeeds, and then returns to a fresh
 * login page.
 */
using Acr.UserDialogs;
using BralaNo.Domain.Models;
using BralaNo.Exceptions;
using BralaNo.Resources.Localization;
using BralaNo.Services.Abstract;
using BralaNo.UI.Models;
using BralaNo.UI.Pages;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BralaNo.UI.ViewModels
{
    public class MainFlyoutViewModel : MyViewModel
    {
        #region Services

        private readonly IViewFactory2 _viewFactory;
        private readonly INavigator2 _navigator;
        private readonly IUserDialogs _dialogs;
        private readonly IDorraViaService _api;
        private readonly IAuthPreferenceService _authPreference;

        #endregion

        #region ctor

        public MainFlyoutViewModel(IViewFactory2 viewFactory, INavigator2 navigator, IUserDialogs dialogs, 
            IDorraViaService api, IAuthPreferenceService authPreference)
        {
            _viewFactory = viewFactory;
            _navigator = navigator;
            _dialogs = dialogs;
            _api = api;
            _authPreference = authPreference;

            // The menu is built before any user data loads, so it does not depend on OnLoadAsync
            // having run.
            InitMenu();
        }

        #endregion

        #region Lifecycle

        public override async Task OnLoadAsync()
        {
            // Replaces User with a fresh fetch on every load, raising a change for views bound to
            // it.
            User = await _api.GetUserAsync();
        }

        #endregion

        #region Properties

        private bool _isPresented;
        public bool IsPresented
        {
            get => _isPresented;
            set => SetProperty(ref _isPresented, value);
        }

        public List<FlyoutPageItem> MenuItems { get; set; }

        private User _user;

        public User User
        {
            get => _user;
            set => SetProperty(ref _user, value);
        }

        /// <summary>
        /// Uses the same tap pattern as a list selection. The getter always returns null, so the
        /// same item can be chosen twice in a row, and a null value only closes the flyout.
        /// </summary>
        public FlyoutPageItem SelectedItem
        {
            get => null;
            set
            {
                OnPropertyChanged(nameof(SelectedItem));
                IsPresented = false;
                value?.Action.Invoke();
            }
        }
        
        #endregion

        #region Methods

        /// <summary>
        /// The order here is the order shown in the menu. The first five entries replace the detail
        /// page with a new view model, and the last one logs out.
        /// </summary>
        private void InitMenu()
        {
            MenuItems = new List<FlyoutPageItem>
            {
                new FlyoutPageItem
                {
                    Title = AppStrings.Researches,
                    IconSource = "ic_heart",
                    Action = () => { _navigator.ChangeDetail<ResearchesPage, ResearchesViewModel>(); },
                },
                new FlyoutPageItem
                {
                    Title = AppStrings.Pressures,
                    IconSource = "ic_tonometer",
                    Action = () => { _navigator.ChangeDetail<PressuresPage, PressuresViewModel>(); },
                },
                new FlyoutPageItem
                {
                    Title = AppStrings.Patients,
                    IconSource = "ic_clients_group",
                    Action = () => { _navigator.ChangeDetail<PatientsPage, PatientsViewModel>(); },
                },
                new FlyoutPageItem
                {
                    Title = AppStrings.Devices,
                    IconSource = "ic_pulse",
                    Action = () => { _navigator.ChangeDetail<DevicesPage, DevicesViewModel>(); },
                },
                new FlyoutPageItem
                {
                    Title = AppStrings.About,
                    IconSource = "ic_info",
                    Action = () => { _navigator.ChangeDetail<AboutPage, AboutViewModel>(); },
                },
                new FlyoutPageItem
                {
                    Title = AppStrings.Exit,
                    IconSource = "ic_exit",
                    Action = async () => { await Logout(); },
                }
            };
        }

        /// <summary>
        /// If closing the session fails, the toast is shown and the method returns early, so the
        /// user stays signed in and no local data is cleared.
        /// </summary>
        private async Task Logout()
        {
            try
            {
                var result = await _api.CloseSessionAsync();
                _dialogs.Toast(result.Message);
            }
            catch (Exception e)
            {
                await ExceptionsHandler.ShowToastWithExceptionAsync(e, _dialogs);
                return;
            }

            // Cached data is cleared only when the service implements ICached, so the next user
            // does not see the previous doctor's data.
            if (_api is ICached cached)
            {
                cached.Clear();
            }

            // Cleared before NavigateToLogin, whose LoginViewModel reads the saved email in its
            // constructor.
            _authPreference.Clear();

            NavigateToLogin();
        }

        private void NavigateToLogin()
        {
            // The login page is wrapped in a NavigationPage because its commands push further
            // pages through Navigation.
            Xamarin.Forms.Application.Current.MainPage =
                new NavigationPage(_viewFactory.Resolve<LoginPage, LoginViewModel>());
        }
        
        #endregion
    }
}
