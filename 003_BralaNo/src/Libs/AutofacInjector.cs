using Autofac;
using Libs.DI.Factories;

namespace Libs.DI
{
    /// <summary>
    /// Builds an Autofac container: the base registrations and the app's own (ConfigureContainer),
    /// then the views (RegisterViews) and the app's start-up (ConfigureApplication).
    /// </summary>
    public abstract class AutofacInjector
    {
        public IContainer Container { get; private set; }

        public IContainer Build()
        {
            var builder = new ContainerBuilder();
            ConfigureContainer(builder);
            Container = builder.Build();
            RegisterViews(Container.Resolve<IViewFactory>());
            ConfigureApplication(Container);
            return Container;
        }

        protected virtual void ConfigureContainer(ContainerBuilder builder)
        {
            builder.RegisterType<ViewFactory>().As<IViewFactory>().SingleInstance();
        }

        protected abstract void ConfigureApplication(IContainer container);

        protected abstract void RegisterViews(IViewFactory viewFactory);
    }
}
