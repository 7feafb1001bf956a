/*
 * Registers the server client, the saved-login store and the server settings as container-wide
 * single instances. Consumers reach them only through IDorraViaService, IAuthPreferenceService and
 * IApiSettings.
 */
using Autofac;
using DorraVia.Api.Abstract;
using BralaNo.Services;
using BralaNo.Services.Abstract;

namespace BralaNo.DI.Modules
{
    public class ServicesModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<CachedNordevioService>().As<IDorraViaService>().SingleInstance();
            builder.RegisterType<AuthPreferenceService>().As<IAuthPreferenceService>().SingleInstance();
            builder.RegisterType<ApiPreferenceService>().As<IApiSettings>().SingleInstance();
        }
    }
}
