/*
 * Checks the app's own rules by building its Autofac container with AppServices.Build against a
 * fresh portal, then resolving the same view models and services the app uses. The form tests set
 * fields, call ValidateProperties and read the messages from Errors, which is keyed by property
 * name. The failure test reads the toast text back from AppServices.LastDialog, and the date test
 * starts no portal and reads only DatePeriodTool's properties. The last test builds a container
 * against one portal and then points it at another, which holds an extra client, so the clients it
 * lists show which server was asked.
 */
using Autofac;
using BralaNo.Domain.Models;
using BralaNo.Exceptions;
using BralaNo.Resources.Localization;
using BralaNo.Services.Abstract;
using BralaNo.Tools;
using BralaNo.UI.ViewModels;
using DorraVia.Api.Abstract;
using DorraVia.Api.Client.Models;
using DorraVia.Api.Client.Models.Doctor;
using Xunit;

namespace BralaNo.Tests
{
    /// <summary>The rules the app's jobs rest on, through its own container and the server replacement.</summary>
    public class AppRulesTests
    {
        [Fact]
        public async Task Password_restore_form_checks_the_phone()
        {
            await using var portal = await Portal.StartAsync();
            var form = AppServices.Build(portal).Resolve<PasswordRestoreViewModel>();

            // HasError covers the whole form, so null means no field failed; otherwise the first
            // message for the phone is returned.
            string Error(string phone)
            {
                form.PhoneNumber = phone;
                form.ValidateProperties();
                return form.HasError ? form.Errors[nameof(form.PhoneNumber)].First() : null;
            }

            // "1555000101" has ten digits and fails on length; adding "x" makes eleven characters,
            // which fail on digits instead, while eleven digits pass.
            Assert.Equal(AppStrings.Validation_Empty, Error(""));
            Assert.Equal(AppStrings.Validation_PhoneNumberLength, Error("1555000101"));
            Assert.Equal(AppStrings.Validation_Digits, Error("1555000101x"));
            Assert.Null(Error("15550001010"));
        }

        [Fact]
        public async Task Create_patient_form_checks_names_email_phone_and_password()
        {
            await using var portal = await Portal.StartAsync();
            var form = AppServices.Build(portal).Resolve<PatientCreateViewModel>();

            form.ValidateProperties();
            // An empty form fails only on the names and the password: an empty email or phone
            // raises nothing, and an empty confirmation matches the empty password.
            Assert.Equal(new[] { "FirstName", "LastName", "Password" }, form.GetAllErrors().Keys.OrderBy(k => k));

            (form.FirstName, form.LastName, form.Email, form.PhoneNumber, form.Password, form.PasswordConfirm) =
                ("Amy", "Pond", "amy@mail", "1555000", "short", "other");
            // Each bad field now gives exactly one message: "short" is too short, and "other"
            // differs from it.
            form.ValidateProperties();
            Assert.Equal(AppStrings.Validation_Email, form.Errors["Email"].Single());
            Assert.Equal(AppStrings.Validation_PhoneNumberLength, form.Errors["PhoneNumber"].Single());
            Assert.Equal(AppStrings.Validation_PasswordLength, form.Errors["Password"].Single());
            Assert.Equal(AppStrings.Validation_PasswordCompare, form.Errors["PasswordConfirm"].Single());

            (form.Email, form.PhoneNumber, form.Password, form.PasswordConfirm) = ("amy@mail.org", "15550009999", "long enough", "long enough");
            Assert.True(form.ValidateProperties());
            // A field that passes still has an entry in Errors, holding no message, so it can be
            // read here and for FirstName below.
            Assert.Empty(form.Errors["Password"]);
        }

        [Fact]
        public async Task Edit_patient_form_checks_names_email_and_phone()
        {
            await using var portal = await Portal.StartAsync();
            var patient = new Patient { Id = 101, FirstName = "John", LastName = "Carter", Phone = "1555000101a", Email = "john@" };
            // The patient reaches the view model's constructor as a typed Autofac parameter; its
            // phone ends in a letter and its email has no domain.
            var form = AppServices.Build(portal).Resolve<PatientEditViewModel>(new TypedParameter(typeof(Patient), patient));

            form.ValidateProperties();

            Assert.Equal(AppStrings.Validation_Email, form.Errors["Email"].Single());
            // Eleven characters with one letter give the digit message alone, not the length
            // message as well.
            Assert.Equal(new[] { AppStrings.Validation_Digits }, form.Errors["PhoneNumber"]);
            Assert.Empty(form.Errors["FirstName"]);
        }

        [Fact]
        public void Date_periods_follow_each_other_back_from_today()
        {
            var today = DateTime.Today;
            var periods = new[] { DatePeriodTool.Today, DatePeriodTool.Yesterday, DatePeriodTool.Last7Days, DatePeriodTool.Last30Days };

            Assert.Equal((today, today), (periods[0].From, periods[0].To));
            for (var i = 1; i < periods.Length; i++)
            {
                // Each period ends the day before the previous, newer one begins, so Yesterday
                // ends the day before today.
                Assert.Equal(periods[i - 1].From.AddDays(-1), periods[i].To);
            }
            // ThisYear runs from the first of January up to 31 days ago, and PreviousYear covers
            // the whole last calendar year; Rest ends the day before PreviousYear starts.
            Assert.Equal((new DateTime(today.Year, 1, 1), today.AddDays(-31)), (DatePeriodTool.ThisYear.From, DatePeriodTool.ThisYear.To));
            Assert.Equal((new DateTime(today.Year - 1, 1, 1), new DateTime(today.Year - 1, 12, 31)), (DatePeriodTool.PreviousYear.From, DatePeriodTool.PreviousYear.To));
            Assert.Equal(DatePeriodTool.PreviousYear.From.AddDays(-1), DatePeriodTool.Rest.To);
        }

        [Fact]
        public async Task Failures_are_shown_as_toasts_by_kind()
        {
            await using var portal = await Portal.StartAsync();
            var container = AppServices.Build(portal);
            var api = container.Resolve<IDorraViaService>();
            var dialogs = container.Resolve<Acr.UserDialogs.IUserDialogs>();

            // The portal refuses the wrong password, and the toast shows the server's own text for
            // it.
            var serverError = await Record.ExceptionAsync(() => api.OpenSessionAsync(new Login { Email = Portal.DoctorLogin, Password = "wrong" }));
            await ExceptionsHandler.ShowToastWithExceptionAsync(serverError, dialogs);
            Assert.Equal("Wrong login or password", AppServices.LastDialog.Text);

            // A cancelled task is shown as the localized timeout text rather than as its own
            // message, while the HttpRequestException below is shown by its message.
            await ExceptionsHandler.ShowToastWithExceptionAsync(new TaskCanceledException(), dialogs);
            Assert.Equal(AppStrings.Timeout, AppServices.LastDialog.Text);

            await ExceptionsHandler.ShowToastWithExceptionAsync(new HttpRequestException("Connection refused"), dialogs);
            Assert.Equal("Connection refused", AppServices.LastDialog.Text);
        }

        [Fact]
        public async Task Server_change_clears_the_service_cache()
        {
            await using var first = await Portal.StartAsync();
            await using var second = await Portal.StartAsync();
            // The extra client on the second portal is what tells the two servers apart later.
            var added = await second.ClientAsync();
            await added.CreateClientAsync(new ClientCreateRequest { LastName = "Song", FirstName = "River", Password = "12345678", PasswordAgain = "12345678" });
            var container = AppServices.Build(first);
            var api = container.Resolve<IDorraViaService>();
            var login = new Login { Email = Portal.DoctorLogin, Password = Portal.DoctorPassword };
            await api.OpenSessionAsync(login);
            Assert.Equal(4, (await api.GetClientsAsync()).Count);

            var settings = container.Resolve<IApiSettings>();
            settings.Ip = second.Address;
            // After the address changes, ResetServerIp is called and the session opened again
            // before any list is asked for; the list must then include Song from the second
            // portal.
            api.ResetServerIp(settings);
            await api.OpenSessionAsync(login);

            Assert.Contains(await api.GetClientsAsync(), p => p.LastName == "Song");
        }
    }
}
