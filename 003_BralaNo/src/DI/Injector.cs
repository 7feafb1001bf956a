/*
 * Builds the app's Autofac container. The base injector registers its own services first, then
 * four modules add services, dialogs, MVVM and navigation bindings. The application and view hooks
 * do nothing here.
 */
using Autofac;
using BralaNo.DI.Modules;
using Libs.DI;
using Libs.DI.Factories;

namespace BralaNo.DI
{
    public class Injector : AutofacInjector
    {
        private App _app;

        public Injector(App app)
        {
            _app = app;
        }

        protected override void ConfigureContainer(ContainerBuilder builder)
        {
            base.ConfigureContainer(builder);
            // Autofac resolves the last registration of a service by default, so these modules can
            // override anything the base call registered.
            builder.RegisterModule(new ServicesModule());
            builder.RegisterModule(new DialogsModule());
            builder.RegisterModule(new MvvmModule());
            builder.RegisterModule(new NavigationModule());
        }

        protected override void ConfigureApplication(IContainer container)
        {
        }

        protected override void RegisterViews(IViewFactory viewFactory)
        {
        }
    }
}
