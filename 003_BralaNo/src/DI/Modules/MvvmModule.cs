/*
 * Registers each page and view model of the app with Autofac in matching pairs, each as its own
 * concrete type. No lifetime is set, so Autofac's default applies: every resolve builds a new
 * instance, and no page or view model is shared between two resolves. The pairs sit side by side
 * only for reading. Autofac records no link between a page and its view model, so whoever resolves
 * them makes that pairing.
 */
using Autofac;
using BralaNo.UI.Pages;
using BralaNo.UI.ViewModels;

namespace BralaNo.DI.Modules
{
    public class MvvmModule : Module
    {
        /// <summary>
        /// A new screen needs both its page and its view model listed here. Resolving an
        /// unregistered concrete type fails unless the container has a source for unregistered
        /// types.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            // Order of registration does not matter here, since Autofac resolves by type. If a
            // type were registered twice, the last registration would win.
            builder.RegisterType<SplashViewModel>();
            builder.RegisterType<SplashPage>();

            builder.RegisterType<LoginViewModel>();
            builder.RegisterType<LoginPage>();

            builder.RegisterType<MainViewModel>();
            builder.RegisterType<MainPage>();

            builder.RegisterType<PatientsViewModel>();
            builder.RegisterType<PatientsPage>();

            builder.RegisterType<PatientCreateViewModel>();
            builder.RegisterType<PatientCreatePage>();

            builder.RegisterType<PatientResearchesViewModel>();
            builder.RegisterType<PatientResearchesPage>();

            builder.RegisterType<PatientInfoViewModel>();
            builder.RegisterType<PatientInfoPage>();

            builder.RegisterType<PatientEditViewModel>();
            builder.RegisterType<PatientEditPage>();

            builder.RegisterType<DevicesViewModel>();
            builder.RegisterType<DevicesPage>();

            builder.RegisterType<DeviceInfoViewModel>();
            builder.RegisterType<DeviceInfoPage>();

            builder.RegisterType<AboutViewModel>();
            builder.RegisterType<AboutPage>();

            builder.RegisterType<PrivacyPolicyViewModel>();
            builder.RegisterType<PrivacyPolicyPage>();

            builder.RegisterType<MainFlyoutViewModel>();
            builder.RegisterType<MainFlyoutPage>();

            builder.RegisterType<ResearchViewModel>();
            builder.RegisterType<ResearchPage>();

            builder.RegisterType<ResearchesViewModel>();
            builder.RegisterType<ResearchesPage>();

            builder.RegisterType<PressuresViewModel>();
            builder.RegisterType<PressuresPage>();

            builder.RegisterType<ChartViewModel>();
            builder.RegisterType<ChartPage>();

            builder.RegisterType<Chart2ViewModel>();
            builder.RegisterType<Chart2Page>();

            builder.RegisterType<EditorViewModel>();
            builder.RegisterType<EditorPage>();

            builder.RegisterType<PasswordRestoreViewModel>();
            builder.RegisterType<PasswordRestorePage>();

            builder.RegisterType<ServerSettingsViewModel>();
            builder.RegisterType<ServerSettingsPage>();


        }
    }
}
