/*
 * Provides the About screen's fixed version text and a command that pushes the privacy policy
 * page, paired with its view model, through the injected navigator.
 */
using System;
using System.Threading.Tasks;
using BralaNo.Services.Abstract;
using BralaNo.UI.Pages;
using Xamarin.CommunityToolkit.ObjectModel;

namespace BralaNo.UI.ViewModels
{
    public class AboutViewModel : MyViewModel
    {
        private readonly INavigator2 _navigator;

        public AboutViewModel(INavigator2 navigator)
        {
            _navigator = navigator;
        }

        public string Version => "1.5.2";

        /// <summary>
        /// The getter builds a new AsyncCommand on every read, so each binding that reads it gets
        /// its own instance.
        /// </summary>
        public IAsyncCommand PrivacyPolicyCommand => new AsyncCommand(NavigateToPrivacyPolicy);

        private async Task NavigateToPrivacyPolicy()
        {
            await this._navigator.PushAsync<PrivacyPolicyPage, PrivacyPolicyViewModel>(this.Navigation);
        }
    }
}
