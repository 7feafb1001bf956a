using Autofac;
using Xamarin.Forms;

namespace Libs.DI.Factories
{
    /// <summary>
    /// Makes a page with its view model as binding context.
    /// </summary>
    public interface IViewFactory
    {
        TPage Resolve<TPage, TViewModel>() where TPage : Page;
    }

    public class ViewFactory : IViewFactory
    {
        private readonly IComponentContext _componentContext;

        public ViewFactory(IComponentContext componentContext)
        {
            _componentContext = componentContext;
        }

        public TPage Resolve<TPage, TViewModel>() where TPage : Page
        {
            var view = _componentContext.Resolve<TPage>();
            view.BindingContext = _componentContext.Resolve<TViewModel>();
            return view;
        }
    }
}
