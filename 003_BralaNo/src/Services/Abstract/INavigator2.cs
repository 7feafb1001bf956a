/*
 * Pushes and pops pages on a given Xamarin.Forms INavigation stack, and changes the flyout's
 * detail page. Each push names both the page type and its view model type, and one overload also
 * carries a parameter.
 */
using System.Threading.Tasks;
using BralaNo.UI.Pages;
using BralaNo.UI.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

namespace BralaNo.Services.Abstract
{
    public interface INavigator2
    {
        Task PopAsync(INavigation navigation);

        Task PushAsync<TPage, TViewModel>(INavigation navigation)
            where TPage : MyContentPage
            where TViewModel : MyViewModel;

        /// <summary>
        /// The parameter is typed object, so nothing at compile time ties its type to TViewModel.
        /// </summary>
        Task PushAsync<TPage, TViewModel>(INavigation navigation, object parameter)
            where TPage : MyContentPage
            where TViewModel : MyViewModel;


        /// <summary>
        /// Returns void, so callers cannot await the detail change or observe its failure.
        /// </summary>
        void ChangeDetail<TPage, TViewModel>()
            where TPage : MyContentPage
            where TViewModel : MyViewModel;

    }
}
