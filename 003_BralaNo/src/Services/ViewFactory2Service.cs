/*
 * Builds pages from the Autofac container and pairs each page with a resolved view model as its
 * BindingContext, giving that view model the page's navigation. ResolveFlyout also records the
 * flyout as CurrentFlyoutPage, which Navigator2Service reads when it swaps the Detail.
 */
using Autofac;
using BralaNo.Services.Abstract;
using BralaNo.UI.Pages;
using BralaNo.UI.ViewModels;
using System.Collections.Concurrent;
using Xamarin.Forms;

namespace BralaNo.Services
{
    public class ViewFactory2Service : IViewFactory2
    {
        private readonly IComponentContext _componentContext;

        public ViewFactory2Service(IComponentContext componentContext)
        {
            _componentContext = componentContext;
        }

        public MyFlyoutPage CurrentFlyoutPage { get; private set; }

        public Page ResolveFlyout<TPage, TViewModel>() where TPage : MyFlyoutPage where TViewModel : MyViewModel
        {
            var view = _componentContext.Resolve<TPage>();
            var viewModel = _componentContext.Resolve<TViewModel>();

            CurrentFlyoutPage = view;

            view.BindingContext = viewModel;
            // This is null when the flyout has no Detail yet; ChangeDetail sets it
            // afterwards.
            viewModel.Navigation = view.Detail?.Navigation;

            return view;
        }


        /// <summary>
        /// This explicit interface implementation can be reached only through IViewFactory2.
        /// </summary>
        Page IViewFactory2.Resolve<TPage, TViewModel>()
        {
            var view = _componentContext.Resolve<TPage>();
            var viewModel = _componentContext.Resolve<TViewModel>();

            view.BindingContext = viewModel;
            viewModel.Navigation = view.Navigation;

            return view;
        }

        Page IViewFactory2.Resolve<TPage, TViewModel>(ref object parameter)
        {
            var view = _componentContext.Resolve<TPage>();
            // The argument is matched by its runtime type. So parameter must not be null, and the
            // view model's constructor needs a parameter of exactly that type.
            var viewModel = _componentContext.Resolve<TViewModel>(new TypedParameter(parameter.GetType(), parameter));
            view.BindingContext = viewModel;
            viewModel.Navigation = view.Navigation;

            return view;
        }
    }
}
