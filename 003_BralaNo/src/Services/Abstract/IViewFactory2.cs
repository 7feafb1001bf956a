/*
 * Builds a page by its page type and view model type, either a flyout page or a content page, and
 * exposes the current flyout page.
 */
using BralaNo.UI.Pages;
using BralaNo.UI.ViewModels;
using Xamarin.Forms;

namespace BralaNo.Services.Abstract
{
    public interface IViewFactory2
    {
        MyFlyoutPage CurrentFlyoutPage { get; }

        Page ResolveFlyout<TPage, TViewModel>()
            where TPage : MyFlyoutPage
            where TViewModel : MyViewModel;

        Page Resolve<TPage, TViewModel>()
            where TPage : MyContentPage
            where TViewModel : MyViewModel;

        /// <summary>
        /// The parameter is passed by ref, so an implementation can replace the caller's value.
        /// </summary>
        Page Resolve<TPage, TViewModel>(ref object parameter)
            where TPage : MyContentPage
            where TViewModel : MyViewModel;
    }
}
