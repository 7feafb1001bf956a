/*
 * Drives the app's start end to end against an in-process server, through the Phone and Portal
 * helpers. Each test starts a fresh portal and phone, waits for the expected top page, then acts
 * on the UI only inside OnUi so that Xamarin.Forms objects are touched on the looper thread. The
 * login helper is shared by several tests and needs the login page on top. The last test compares
 * the MVVM module's registrations with what the app's container actually builds.
 */
using Autofac;
using BralaNo.Resources.Localization;
using BralaNo.UI.Pages;
using BralaNo.UI.ViewModels;
using DorraVia.Api.Client.Models.Doctor;
using Xamarin.Forms;
using Xunit;

namespace BralaNo.Tests
{
    /// <summary>The app's start, through MainActivity on the Android stand-in.</summary>
    public class StartTests
    {
        /// <summary>
        /// Runs on the UI thread and expects the login page on top, with the login entry first and
        /// the password entry second; Single throws unless exactly one button carries the localized
        /// log-in text.
        /// </summary>
        internal static Task LogInAsync(Phone phone, string login, string password) => phone.OnUi(() =>
        {
            var page = (LoginPage)Phone.Top;
            var entries = Phone.Descendants(page).OfType<Entry>().ToList();
            entries[0].Text = login;
            entries[1].Text = password;
            Phone.Descendants(page).OfType<Button>().Single(b => b.Text == AppStrings.Log_In).SendClicked();
        });

        [Fact]
        public async Task Login_shows_the_main_flyout_with_todays_cardiograms_and_is_kept_for_the_next_start()
        {
            await using var portal = await Portal.StartAsync();
            // This phone has no await using because it is disposed partway through the test; its
            // preferences file is left on disk so the restart can reuse it.
            var phone = await Phone.StartAsync(portal);
            await phone.Shows<LoginPage>();

            await LogInAsync(phone, Portal.DoctorLogin, Portal.DoctorPassword);

            var researches = await phone.Shows<ResearchesPage>();
            var flyout = (MainFlyoutViewModel)((Page)Application.Current.MainPage).BindingContext;
            await phone.Until(() => flyout.User != null, "the user");
            Assert.StartsWith("Morgan Helen", flyout.User.FullName);
            var groups = (ResearchesViewModel)researches.BindingContext;
            // The ?. keeps the probe false until the groups have loaded, so Until keeps polling
            // instead of throwing.
            await phone.Until(() => groups.ResearchesGroups?[0].Count == 2, "today's two cardiograms");
            // Sorting the names makes the check independent of the order in which the server lists
            // the cardiograms.
            Assert.Equal(new[] { "Adams", "Carter" }, groups.ResearchesGroups[0].Select(c => c.CardiogramWithPatient.LastName).OrderBy(n => n));
            // Quits the looper and joins its thread, so the restart below builds a new UI thread
            // on the same preferences file, which now holds the saved login.
            await phone.DisposeAsync();

            await using var again = await Phone.RestartAsync(phone.Preferences);
            await again.Shows<ResearchesPage>();
        }

        [Fact]
        public async Task Wrong_password_shows_the_server_message_and_the_login_page_stays()
        {
            await using var portal = await Portal.StartAsync();
            await using var phone = await Phone.StartAsync(portal);
            await phone.Shows<LoginPage>();
            // Dialogs is static and shared by every phone, so only toasts shown after this count
            // belong to this test.
            var shown = Phone.Dialogs.Shown.Count;

            await LogInAsync(phone, Portal.DoctorLogin, "wrong");

            await phone.Until(() => Phone.Dialogs.Shown.Count > shown, "a toast");
            Assert.Equal("Wrong login or password", Phone.Dialogs.Shown.Last().Text);
            Assert.IsType<LoginPage>(await phone.OnUi(() => Phone.Top));
        }

        [Fact]
        public async Task Server_setting_takes_effect_when_its_page_closes()
        {
            await using var first = await Portal.StartAsync();
            await using var second = await Portal.StartAsync();
            // Only the second server has this account, so the login succeeds only if the app has
            // switched to the new address.
            await (await second.ClientAsync()).CreateClientAsync(new ClientCreateRequest
            {
                LastName = "Song", FirstName = "River", Email = "river@mail.org", Password = "secret12", PasswordAgain = "secret12"
            });
            await using var phone = await Phone.StartAsync(first);
            var login = await phone.Shows<LoginPage>();

            await phone.OnUi(() => Phone.TapOn(login, "ic_web"));
            var settings = await phone.Shows<ServerSettingsPage>();
            await phone.OnUi(() => Phone.Descendants(settings).OfType<Entry>().Single().Text = second.Address);
            // Closing the settings page is the step after which the new address must be in use.
            await phone.OnUi(() => settings.Navigation.PopAsync());
            await phone.Shows<LoginPage>();
            await LogInAsync(phone, "river@mail.org", "secret12");

            await phone.Shows<ResearchesPage>();
        }

        [Fact]
        public async Task Container_resolves_every_page_and_view_model()
        {
            await using var portal = await Portal.StartAsync();
            await using var phone = await Phone.StartAsync(portal);
            await phone.Shows<LoginPage>();
            // TypedParameters built from these samples supply the constructor arguments that some
            // pages and view models need, matched by type.
            var samples = new object[]
            {
                new Domain.Models.Patient(), new Domain.Models.Device(), new EditorInput(), new ChartConfig { Points = new(), Points2 = new() },
                new PatientResearchesViewModel.ResearchItem(new Domain.Models.Examination { Type = Domain.Models.ExaminationTypes.Cardiogram, Cardiogram = new Domain.Models.Cardiogram() })
            };

            var module = new ContainerBuilder();
            module.RegisterModule(new DI.Modules.MvvmModule());
            // A separate container built from the same module lists the registered types, limited
            // to BralaNo namespaces.
            var types = module.Build().ComponentRegistry.Registrations.Select(r => r.Activator.LimitType).Where(t => t.Namespace.StartsWith("BralaNo")).ToList();

            var resolved = await phone.OnUi(() => types.Select(t => App.Injector.Container.Resolve(t, samples.Select(s => new TypedParameter(s.GetType(), s)))).ToList());

            // Compared in order: each resolved object must have exactly its registration's type.
            Assert.Equal(types, resolved.Select(r => r.GetType()));
        }
    }
}
