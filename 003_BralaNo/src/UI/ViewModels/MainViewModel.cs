/*
 * Supplies the main page with a single command that opens the privacy policy on this page's
 * navigation stack.
 */
using System.Threading.Tasks;
using Acr.UserDialogs;
using BralaNo.Services.Abstract;
using BralaNo.UI.Pages;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;


namespace BralaNo.UI.ViewModels
{
    public class MainViewModel : MyViewModel
    {
        #region Services

        private readonly INavigator2 _navigator;
        private readonly IDorraViaService _api;

        #endregion

        #region ctor

        public MainViewModel(IDorraViaService dorraViaService, INavigator2 navigator)
        {
            _api = dorraViaService;
            _navigator = navigator;
        }

        #endregion

        #region Commands

        /// <summary>
        /// A new AsyncCommand is created each time the property is read.
        /// </summary>
        public IAsyncCommand PrivacyPolicyCommand =>new AsyncCommand(NavigateToPrivacyPolicy);
        
        #endregion

        #region Methods

        /// <summary>
        /// Pushes through Navigation, which must be set on this view model before the command runs.
        /// </summary>
        private async Task NavigateToPrivacyPolicy()
        {
            await _navigator.PushAsync<PrivacyPolicyPage, PrivacyPolicyViewModel>(Navigation);
        }

        #endregion
    }
}
