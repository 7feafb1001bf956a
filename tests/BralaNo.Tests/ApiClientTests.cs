/*
 * Drives the DorraVia ApiClient against the in-memory portal of stubs/Server and checks its
 * answers against that portal's seed data. Each test starts its own portal with await using, so
 * the portal is disposed when the test ends, and gets a client from it. With no arguments, that
 * client signs in as the account named Morgan Helen; with an email and password, it signs in as
 * that account. Calls run in the order a user would make them, such as create before update or
 * list, so a later assertion sees what an earlier call stored.
 */
using DorraVia.Api.Client.Models;
using DorraVia.Api.Client.Models.Doctor;
using DorraVia.Api.Client.Models.Patient;
using Refit;
using Xunit;

namespace BralaNo.Tests
{
    /// <summary>DorraVia.Api's ApiClient against stubs/Server, one test per area of the library.</summary>
    public class ApiClientTests
    {
        [Fact]
        public async Task Session_opens_gives_the_user_and_closes()
        {
            await using var portal = await Portal.StartAsync();
            var api = await portal.ClientAsync();

            var user = await api.GetUserAsync();
            Assert.Equal(("Morgan", "Helen"), (user.LastName, user.FirstName));

            await api.CloseSessionAsync();
            // The same client, now that its session is closed, has to be refused with 401; Refit
            // raises ApiException for such a response and carries the status on it.
            var error = await Assert.ThrowsAsync<ApiException>(() => api.GetUserAsync());
            Assert.Equal(System.Net.HttpStatusCode.Unauthorized, error.StatusCode);
        }

        [Fact]
        public async Task Doctor_creates_updates_and_lists_clients()
        {
            await using var portal = await Portal.StartAsync();
            var api = await portal.ClientAsync();

            var id = await api.CreateClientAsync(new ClientCreateRequest
            {
                LastName = "Lane", FirstName = "Lois", Email = "lois@mail.example", Birthday = new DateTime(1990, 3, 4),
                Phone = "+15550009999", Gender = (int)Gender.Female, Password = "secret1", PasswordAgain = "secret1"
            });
            await api.UpdateClientAsync(new ClientUpdateRequest { Id = id, LastName = "Kent", FirstName = "Lois", Birthday = new DateTime(1991, 5, 6), Gender = Gender.Female });

            var clients = await api.GetClientsAsync();
            // A fresh portal lists four clients for the doctor, as the server-change test in
            // AppRulesTests also asserts, so the one created here makes five.
            Assert.Equal(5, clients.Count);
            var created = clients.Single(c => c.ClientId == id);
            // The update replaced the surname and birthday, and GenderStr is worked out from
            // Gender by the server's Person, Female giving "female".
            Assert.Equal(("Kent", new DateTime(1991, 5, 6), "female"), (created.LastName, created.Birthday, created.GenderStr));
        }

        [Fact]
        public async Task Cardiograms_and_pressures_are_filtered_by_the_date_range()
        {
            await using var portal = await Portal.StartAsync();
            var api = await portal.ClientAsync();
            var today = DateTime.Today;

            // The server dates every recording as a number of days back from the day it started
            // (Store.Load), so these ranges pick the same seed records on every run, and the order
            // of the ids is part of the check.
            var todays = await api.GetCardiogramsWithClient(today, today);
            var lastWeek = await api.GetCardiogramsWithClient(today.AddDays(-7), today.AddDays(-1));
            var pressures = await api.GetPressuresWithClient(today, today);

            Assert.Equal(new[] { 1002, 1001 }, todays.Select(c => c.Id));
            Assert.Equal(new[] { 1003, 1004 }, lastWeek.Select(c => c.Id));
            // Items of this list carry the patient's name as well as the recording.
            Assert.Equal("Adams", todays[0].LastName);
            Assert.All(pressures, p => Assert.Equal(today, p.Date.Date));
            Assert.Equal(2, pressures.Count);
        }

        [Fact]
        public async Task Doctor_messages_are_added_and_edited_in_the_feed()
        {
            await using var portal = await Portal.StartAsync();
            var api = await portal.ClientAsync();

            await api.NewDoctorMessageAsync(102, "Take 5 mg/day, then call me?");
            var message = (await api.GetExaminationsByClientIdAsync(102)).Single(e => e.Message?.Text == "Take 5 mg/day, then call me?").Message;
            Assert.Equal("doctor", message.From);

            await api.UpdateDoctorMessageAsync(message.Id, "Take 10 mg/day");
            Assert.Contains(await api.GetExaminationsByClientIdAsync(102), e => e.Message?.Text == "Take 10 mg/day");
        }

        [Fact]
        public async Task Device_is_handed_over_to_a_patient()
        {
            await using var portal = await Portal.StartAsync();
            var api = await portal.ClientAsync();
            // Single also proves that the seed has exactly one device with no client, that is,
            // ClientId 0.
            var spare = (await api.GetDevicesAsync()).Single(d => d.ClientId == 0);

            await api.AssignDeviceToClientAsync(spare.Model, spare.SerialNumber, 104);

            var device = (await api.GetDevicesAsync()).Single(d => d.SerialNumber == spare.SerialNumber);
            Assert.Equal((104, "Evans"), (device.ClientId, device.LastName));
        }

        [Fact]
        public async Task Report_and_research_detail_are_made_from_the_examination()
        {
            await using var portal = await Portal.StartAsync();
            var api = await portal.ClientAsync();

            // 1003 is one of last week's recordings; PdfPig numbers pages from 1.
            var pdf = await api.PdfReportPatientAsync(1003);
            using var document = UglyToad.PdfPig.PdfDocument.Open(pdf);
            Assert.Contains("Myocardium 41", document.GetPage(1).Text);

            var detail = await api.GetResearchDetailAsync(1003);
            // Store.Detail writes the recording's IndexOfES as row 42 of Report3, and the 3
            // expected here has to come back through that detail.
            Assert.Equal((41, 3), (detail.Myocardium, detail.GetIndexOfES()));
        }

        [Fact]
        public async Task Patient_keeps_family_members_and_pressures()
        {
            await using var portal = await Portal.StartAsync();
            var api = await portal.ClientAsync("john.carter@mail.org", "patient101");

            var created = await api.CreatePatientAsync(new FamilyMemberCreateRequest { LastName = "Carter", FirstName = "Amy", Gender = Gender.Female });
            await api.SetBasePatientAsync(created.PatientId);
            await api.CreatePressureAsync(new PressureCreateRequest { Date = DateTime.Today, Systolic = 150, Diastolic = 95, Pulse = 80, PressureAction = PressureActions.AtTheDoctor });

            // The patient account had no family members before this test, so the one just created
            // is the only one listed.
            Assert.Equal("Amy", Assert.Single(await api.GetPatientsAsync()).FirstName);
            var pressure = Assert.Single(await api.GetExaminationsListAsync()).Pressure;
            // Store.Conclusion gives 4 for 150/95: the reading fails the 120/80, 130/85 and 140/90
            // limits and first falls under 160/100 at index 3, so the id is 3 + 1, Grade 1
            // hypertension.
            Assert.Equal((150, 4), (pressure.Systolic, pressure.PressureConclusionId));
        }
    }
}
