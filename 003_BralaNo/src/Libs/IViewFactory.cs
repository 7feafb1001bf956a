namespace Libs.DI.Factories
{
    /// <summary>
    /// The factory that AutofacInjector hands to RegisterViews.
    /// </summary>
    public interface IViewFactory
    {
    }

    public class ViewFactory : IViewFactory
    {
    }
}
