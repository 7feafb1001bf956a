/*
 * Registers the view factory and the navigator each as one container-wide instance behind its
 * interface, so every consumer gets the same object.
 */
using Autofac;
using BralaNo.Services;
using BralaNo.Services.Abstract;

namespace BralaNo.DI.Modules
{
    public class NavigationModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<ViewFactory2Service>().As<IViewFactory2>().SingleInstance();
            builder.RegisterType<Navigator2Service>().As<INavigator2>().SingleInstance();
        }
    }
}
