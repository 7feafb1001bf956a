/*
 * Registers the one shared UserDialogs.Instance as IUserDialogs, so every resolve returns that
 * same object.
 */
using Acr.UserDialogs;
using Autofac;

namespace BralaNo.DI.Modules
{
    public class DialogsModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterInstance(UserDialogs.Instance)
              .As<IUserDialogs>()
              .SingleInstance();
        }
    }
}
