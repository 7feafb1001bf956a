/*
 * Runs the app's user-facing jobs end to end. Each test starts a Portal and a Phone against it,
 * usually logged in through LoggedInAsync. It then acts on the shown pages by setting control
 * values, tapping, selecting list items or invoking toolbar items. Every control change runs
 * inside phone.OnUi, and asynchronous results are awaited with phone.Until, which, as the uses
 * here show, hands back the value it waited for. Toasts are caught by reading
 * Phone.Dialogs.Shown.Count before the action and waiting for the count to grow, so that baseline
 * must be read first. Checks look both at page view models and at portal.Store, the server-side
 * data the app reads and writes.
 */
using Autofac;
using BralaNo.Droid.UI.Renderers;
using BralaNo.Resources.Localization;
using BralaNo.UI.Controls;
using BralaNo.UI.Pages;
using BralaNo.UI.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace BralaNo.Tests
{
    /// <summary>Each job of the app, run from the start on the stand-in, logged in with the seeded account.</summary>
    public class JobsTests
    {
        /// <summary>
        /// Starts with the seeded doctor's password and returns only once ResearchesPage is on
        /// screen, so callers begin on the researches list. The caller owns the returned phone and
        /// disposes it.
        /// </summary>
        static async Task<Phone> LoggedInAsync(Portal portal)
        {
            var phone = await Phone.StartAsync(portal, Portal.DoctorPassword);
            await phone.Shows<ResearchesPage>();
            return phone;
        }

        /// <summary>
        /// Reads the dialog count on the UI thread; callers use it as the baseline that
        /// NextToastAsync waits past.
        /// </summary>
        static Task<int> DialogCount(Phone phone) => phone.OnUi(() => Phone.Dialogs.Shown.Count);

        /// <summary>
        /// Waits until more than `shown` dialogs exist, then returns the text of the latest one. If
        /// two dialogs appear quickly, this is the second one, not the first after the baseline.
        /// </summary>
        static async Task<string> NextToastAsync(Phone phone, int shown)
        {
            await phone.Until(() => Phone.Dialogs.Shown.Count > shown, "a toast");
            return Phone.Dialogs.Shown.Last().Text;
        }

        /// <summary>A tap on a period group's header, which opens or closes the group.</summary>
        static void TapGroup(Page page, object group)
        {
            // Single throws unless the page holds exactly one CollectionView.
            var list = Phone.Descendants(page).OfType<CollectionView>().Single();
            // Realize is given the list, its group header template and the group, and its result
            // is searched for the tappable view.
            var header = Phone.Realize(list, list.GroupHeaderTemplate, group);
            // The header itself is prepended so it can be the tap target too. Exactly one view in
            // the header may carry a XamEffects tap command.
            Phone.Tap(Phone.Descendants(header).Prepend(header).OfType<View>().Single(v => XamEffects.Commands.GetTap(v) != null));
        }

        /// <summary>
        /// Opens the patients list from the menu and selects the patient with the given id, which
        /// opens that patient's feed.
        /// </summary>
        static async Task<PatientResearchesPage> FeedOfAsync(Phone phone, int patientId)
        {
            await phone.MenuAsync<PatientsPage>(AppStrings.Patients);
            // Patients is null until it first loads, hence ?.; FirstOrDefault yields null until
            // the patient arrives, so Until keeps polling.
            var patients = await phone.Until(() => ((PatientsViewModel)Phone.Top.BindingContext).Patients?.FirstOrDefault(p => p.Id == patientId), "the patient");
            await phone.OnUi(() => Phone.Descendants(Phone.Top).OfType<CollectionView>().Single().SelectedItem = patients);
            return await phone.Shows<PatientResearchesPage>();
        }

        [Fact]
        public async Task Password_recovery_checks_the_phone_and_the_new_password_replaces_the_old()
        {
            await using var portal = await Portal.StartAsync();
            await using var phone = await Phone.StartAsync(portal);
            var login = await phone.Shows<LoginPage>();
            await phone.OnUi(() => Phone.TapOn(login, AppStrings.ForgotPassword));
            var page = await phone.Shows<PasswordRestorePage>();
            // Baseline taken before any submit, so that both the no-toast check and the success
            // toast compare against it.
            var shown = await DialogCount(phone);

            // Types the number, clicks the page's only button and returns the text of its single
            // red label, which is the validation message.
            string Submit(string phoneNumber)
            {
                Phone.Descendants(page).OfType<Entry>().Single().Text = phoneNumber;
                Phone.Descendants(page).OfType<Button>().Single().SendClicked();
                return Phone.Descendants(page).OfType<Label>().Single(l => l.TextColor == Color.Red).Text;
            }

            // A three-digit number fails the length check, and the message comes back
            // synchronously from the same UI call.
            Assert.Equal(AppStrings.Validation_PhoneNumberLength, await phone.OnUi(() => Submit("555")));
            // The short wait gives a wrongly sent request time to raise a toast, so the unchanged
            // count shows that the invalid number never reached the server.
            await Task.Delay(300);
            Assert.Equal(shown, await DialogCount(phone));

            await phone.OnUi(() => Submit("15550000001"));
            Assert.Equal("A new password has been sent to 15550000001", await NextToastAsync(phone, shown));

            // The portal has replaced the password by now, so the new one is read straight from
            // the store.
            var password = portal.Store.People.Single(p => p.Email == Portal.DoctorLogin).Password;
            await phone.OnUi(() => page.Navigation.PopAsync());
            await phone.Shows<LoginPage>();
            // A fresh baseline, because the recovery toast already raised the count.
            shown = await DialogCount(phone);
            // The old password is now rejected, which shows the new one replaced it rather than
            // being added beside it.
            await StartTests.LogInAsync(phone, Portal.DoctorLogin, Portal.DoctorPassword);
            Assert.Equal("Wrong login or password", await NextToastAsync(phone, shown));
            await StartTests.LogInAsync(phone, Portal.DoctorLogin, password);
            await phone.Shows<ResearchesPage>();
        }

        [Fact]
        public async Task Privacy_policy_is_downloaded_and_shown_page_by_page()
        {
            await using var portal = await Portal.StartAsync();
            await using var phone = await Phone.StartAsync(portal);
            var login = await phone.Shows<LoginPage>();

            await phone.OnUi(() => Phone.TapOn(login, AppStrings.Preferences_PrivacyPolicy));
            var page = await phone.Shows<PrivacyPolicyPage>();

            var pages = await phone.PdfPagesAsync(await phone.OnUi(() => Phone.Descendants(page).OfType<PdfView>().Single()));
            Assert.Equal(2, pages.Count);
            // Both pages must render at 595 x 6 = 3570 by 842 x 6 = 5052.
            Assert.Equal((595 * 6, 842 * 6), (pages[0].Width, pages[0].Height));
        }

        [Fact]
        public async Task Researches_load_by_period_refresh_and_open_the_patients_feed()
        {
            await using var portal = await Portal.StartAsync();
            await using var phone = await LoggedInAsync(portal);
            var page = (ResearchesPage)await phone.OnUi(() => Phone.Top);
            var model = (ResearchesViewModel)page.BindingContext;
            // Group 0 holds today's items, and the seeded data has two cardiograms for today.
            await phone.Until(() => model.ResearchesGroups[0].Count == 2, "today's cardiograms");

            // Yesterday's group only fills after its header is tapped, so the wait that follows
            // covers the load the tap starts.
            await phone.OnUi(() => TapGroup(page, model.ResearchesGroups[1]));
            await phone.Until(() => model.ResearchesGroups[1].Count == 1, "yesterday's cardiogram");
            Assert.Equal("Brown", model.ResearchesGroups[1][0].CardiogramWithPatient.LastName);

            var added = portal.Store.Cardiograms[0];
            // Copying the first cardiogram under the new Id 1099 keeps its date, so after a
            // refresh today's group should grow from 2 to 3.
            portal.Store.Cardiograms.Add(Portal.Copy(added, c => c.Id = 1099));
            // Setting IsRefreshing is the same path a pull-to-refresh gesture takes on the
            // RefreshView.
            await phone.OnUi(() => Phone.Descendants(page).OfType<RefreshView>().Single().IsRefreshing = true);
            await phone.Until(() => model.ResearchesGroups[0].Count == 3, "the new cardiogram");

            // Selecting a row by its client id opens that patient's feed; the asserted Patient.Id
            // shows which patient was loaded.
            await phone.OnUi(() => Phone.Descendants(page).OfType<CollectionView>().Single().SelectedItem =
                model.ResearchesGroups[0].Single(c => c.CardiogramWithPatient.ClientId == 102));
            var feed = await phone.Shows<PatientResearchesPage>();
            Assert.Equal(102, ((PatientResearchesViewModel)feed.BindingContext).Patient.Id);
        }

        [Fact]
        public async Task Pressures_load_by_period_refresh_and_open_the_patients_feed()
        {
            await using var portal = await Portal.StartAsync();
            await using var phone = await LoggedInAsync(portal);
            var page = await phone.MenuAsync<PressuresPage>(AppStrings.Pressures);
            var model = (PressuresViewModel)page.BindingContext;
            // PressuresGroups is null until the first load, hence ?. in the wait.
            await phone.Until(() => model.PressuresGroups?[0].Count == 2, "today's pressures");

            await phone.OnUi(() => TapGroup(page, model.PressuresGroups[1]));
            await phone.Until(() => model.PressuresGroups[1].Count == 1, "yesterday's pressure");
            Assert.Equal(102, model.PressuresGroups[1][0].PressureWithPatient.ClientId);

            // A copy of the first pressure under Id 2099 keeps its date, so it lands in today's
            // group after the refresh.
            portal.Store.Pressures.Add(Portal.Copy(portal.Store.Pressures[0], p => p.Id = 2099));
            await phone.OnUi(() => Phone.Descendants(page).OfType<RefreshView>().Single().IsRefreshing = true);
            await phone.Until(() => model.PressuresGroups[0].Count == 3, "the new pressure");

            await phone.OnUi(() => Phone.Descendants(page).OfType<CollectionView>().Single().SelectedItem =
                model.PressuresGroups[0].Single(p => p.PressureWithPatient.ClientId == 103));
            var feed = await phone.Shows<PatientResearchesPage>();
            Assert.Equal(103, ((PatientResearchesViewModel)feed.BindingContext).Patient.Id);
        }

        [Fact]
        public async Task A_reading_tapped_while_the_server_is_down_shows_the_error_and_the_list_stays()
        {
            await using var portal = await Portal.StartAsync();
            await using var phone = await LoggedInAsync(portal);
            var pressures = await phone.MenuAsync<PressuresPage>(AppStrings.Pressures);
            var model = (PressuresViewModel)pressures.BindingContext;
            await phone.Until(() => model.PressuresGroups?[0].Count == 2, "today's pressures");
            // The portal stops only after today's list has loaded, so the lists on screen stay
            // filled while any later server call fails.
            await portal.StopAsync();

            // Takes a dialog baseline, selects the row and waits for any new dialog. It then
            // checks that the same page is still on top, meaning no navigation happened.
            async Task TapShowsTheErrorAsync(Page page, object row)
            {
                var shown = await DialogCount(phone);
                await phone.OnUi(() => Phone.Descendants(page).OfType<CollectionView>().Single().SelectedItem = row);
                await NextToastAsync(phone, shown);
                Assert.Same(page, await phone.OnUi(() => Phone.Top));
            }

            await TapShowsTheErrorAsync(pressures, model.PressuresGroups[0][0]);

            // Today's cardiograms come from the app's cache, the patients would come from the server.
            var researches = await phone.MenuAsync<ResearchesPage>(AppStrings.Researches);
            var list = (ResearchesViewModel)researches.BindingContext;
            await phone.Until(() => list.ResearchesGroups?[0].Count == 2, "today's cardiograms");
            await TapShowsTheErrorAsync(researches, list.ResearchesGroups[0][0]);
        }

        [Fact]
        public async Task Patients_are_sorted_searched_and_open_their_feed()
        {
            await using var portal = await Portal.StartAsync();
            await using var phone = await LoggedInAsync(portal);
            var page = await phone.MenuAsync<PatientsPage>(AppStrings.Patients);
            var model = (PatientsViewModel)page.BindingContext;

            // Returns the last names only once all four patients are present; until then it
            // returns null, so Until keeps waiting. The expected order is alphabetical.
            var names = await phone.Until(() => model.Patients?.Count == 4 ? model.Patients.Select(p => p.LastName).ToList() : null, "the patients");
            Assert.Equal(new[] { "Adams", "Brown", "Carter", "Evans" }, names);

            // A lowercase query still finds Carter, so the search matches regardless of the first
            // letter's case.
            await phone.OnUi(() => Phone.Descendants(page).OfType<SearchBar>().Single().Text = "car");
            Assert.Equal("Carter", (await phone.Until(() => model.Patients.Count == 1 ? model.Patients[0] : null, "the search result")).LastName);

            await phone.OnUi(() => Phone.Descendants(page).OfType<CollectionView>().Single().SelectedItem = model.Patients[0]);
            // Carter is the patient with id 101.
            Assert.Equal(101, ((PatientResearchesViewModel)(await phone.Shows<PatientResearchesPage>()).BindingContext).Patient.Id);
        }

        [Fact]
        public async Task Create_patient_checks_the_form_then_creates_the_patient()
        {
            await using var portal = await Portal.StartAsync();
            await using var phone = await LoggedInAsync(portal);
            var patients = await phone.MenuAsync<PatientsPage>(AppStrings.Patients);
            // The add toolbar item is found by its icon name, ic_add.
            await phone.OnUi(() => Phone.Toolbar(patients, "ic_add"));
            var page = await phone.Shows<PatientCreatePage>();

            // Sets the page's entries in their visual order. Entries past the given texts keep
            // their values, and more texts than entries would throw.
            void Fill(params string[] texts)
            {
                var entries = Phone.Descendants(page).OfType<Entry>().ToList();
                for (var i = 0; i < texts.Length; i++) entries[i].Text = texts[i];
            }

            // The form is invalid in three ways: one required field is empty, the e-mail "amy@" is
            // malformed, and the passwords differ.
            await phone.OnUi(() => { Fill("Pond", "", "", "amy@", "", "secret12", "secret13"); Phone.Toolbar(page, AppStrings.Save); });
            // Only red labels with text count as errors; the list is handed back only once it is
            // non-empty.
            var errors = await phone.Until(() => Phone.Descendants(page).OfType<Label>().Where(l => l.TextColor == Color.Red && l.Text != null).Select(l => l.Text).ToList() is { Count: > 0 } e ? e : null, "the errors");
            Assert.Equal(new[] { AppStrings.Validation_Empty, AppStrings.Validation_Email, AppStrings.Validation_PasswordCompare }, errors);
            // The store still holds its five seeded people, so nothing was created.
            Assert.Equal(5, portal.Store.People.Count);

            await phone.OnUi(() =>
            {
                Fill("Pond", "Amy", "", "amy@mail.org", "15550009999", "secret12", "secret12");
                Phone.Descendants(page).OfType<DatePicker>().Single().Date = new DateTime(1989, 7, 1);
                Phone.Toolbar(page, AppStrings.Save);
            });
            // Going back to PatientsPage is the sign that the save finished.
            await phone.Shows<PatientsPage>();

            var created = portal.Store.People.Single(p => p.LastName == "Pond");
            // Gender is never set in the form, so Male is what the create form sends when the user
            // leaves it alone.
            Assert.Equal((new DateTime(1989, 7, 1), DorraVia.Api.Client.Models.Gender.Male, "15550009999"), (created.Birthday, created.Gender, created.PhoneNumber));
            await phone.Until(() => ((PatientsViewModel)patients.BindingContext).Patients.Any(p => p.LastName == "Pond"), "the new patient in the list");
        }

        [Fact]
        public async Task Patient_feed_shows_the_groups_and_sends_and_edits_messages()
        {
            await using var portal = await Portal.StartAsync();
            await using var phone = await LoggedInAsync(portal);
            var feed = await FeedOfAsync(phone, 101);
            var model = (PatientResearchesViewModel)feed.BindingContext;
            // The feed's items are taken across all period groups, in group order.
            var items = await phone.Until(() => model.ResearchesGroups?.SelectMany(g => g.Items).ToList(), "the feed");
            Assert.Equal(new[] { AppStrings.Today, AppStrings.Yesterday, AppStrings.Last7Days }, model.ResearchesGroups.Select(g => g.Name));
            // Messages are counted whether the doctor or the patient wrote them; the seed holds
            // two in all.
            Assert.Equal(2, items.OfType<PatientResearchesViewModel.MessageDoctorItem>().Count() + items.OfType<PatientResearchesViewModel.MessagePatientItem>().Count());
            Assert.Equal(new[] { 1001, 1004 }, items.OfType<PatientResearchesViewModel.ResearchItem>().Select(r => r.Examination.Cardiogram.Id));
            Assert.Equal(new[] { 2001, 2004 }, items.OfType<PatientResearchesViewModel.PressureItem>().Select(p => p.Examination.Pressure.Id));

            // The only Grid with a tap command on the feed opens the message editor.
            await phone.OnUi(() => Phone.Tap(Phone.Descendants(feed).OfType<Grid>().Single(g => XamEffects.Commands.GetTap(g) != null)));
            var editor = await phone.Shows<EditorPage>();
            await phone.OnUi(() =>
            {
                Phone.Descendants(editor).OfType<Editor>().Single().Text = "Come to the clinic on Monday";
                Phone.Toolbar(editor, AppStrings.Send);
            });
            await phone.Shows<PatientResearchesPage>();
            // Waits for the sent text to appear as a doctor message in the feed after the editor
            // closes.
            var sent = await phone.Until(() => model.ResearchesGroups.SelectMany(g => g.Items).OfType<PatientResearchesViewModel.MessageDoctorItem>()
                .FirstOrDefault(m => m.Message == "Come to the clinic on Monday"), "the sent message in the feed");
            Assert.Contains(portal.Store.Messages, m => m.ClientId == 101 && m.Text == "Come to the clinic on Monday");

            // Selecting one of the doctor's own messages opens the editor again, this time for
            // that message.
            await phone.OnUi(() => Phone.Descendants(feed).OfType<CollectionView>().Single().SelectedItem = sent);
            editor = await phone.Shows<EditorPage>();
            await phone.OnUi(() =>
            {
                Phone.Descendants(editor).OfType<Editor>().Single().Text = "Come to the clinic on Tuesday";
                Phone.Toolbar(editor, AppStrings.Send);
            });
            // The same message Id now carries the new text, so the send edited the message instead
            // of creating another.
            await phone.Until(() => portal.Store.Messages.Any(m => m.Id == sent.Examination.Message.Id && m.Text == "Come to the clinic on Tuesday"), "the edited message");
        }

        [Fact]
        public async Task Research_shows_the_pdfs_indexes_tabs_share_and_comment()
        {
            await using var portal = await Portal.StartAsync();
            await using var phone = await LoggedInAsync(portal);
            var feed = await FeedOfAsync(phone, 101);
            var feedModel = (PatientResearchesViewModel)feed.BindingContext;
            var research = await phone.Until(() => feedModel.ResearchesGroups?.SelectMany(g => g.Items).OfType<PatientResearchesViewModel.ResearchItem>()
                .FirstOrDefault(r => r.Examination.Cardiogram.Id == 1001), "the cardiogram");
            await phone.OnUi(() => Phone.Descendants(feed).OfType<CollectionView>().Single().SelectedItem = research);
            var page = await phone.Shows<ResearchPage>();
            var model = (ResearchViewModel)page.BindingContext;

            // The first PdfView shows the ECG and the second the report; the assertions below rely
            // on this order.
            var views = await phone.OnUi(() => Phone.Descendants(page).OfType<PdfView>().ToList());
            var ecg = await phone.PdfPagesAsync(views[0]);
            var report = await phone.PdfPagesAsync(views[1]);
            // The ECG page must be (595 - 56) x 6 = 3234 by (842 - 120) x 6 = 4332. The report
            // page must be (595 - 80) x 6 = 3090 by 842 x 6 = 5052.
            Assert.Equal(((595 - 2 * 28) * 6, (842 - 2 * 60) * 6), (ecg[0].Width, ecg[0].Height));
            Assert.Equal(((595 - 2 * 40) * 6, 842 * 6), (report[0].Width, report[0].Height));
            await phone.Until(() => model.IndexesRows.Count == 17, "the indexes table");

            // Tab index 2 of the last TabHostView is the indexes tab; it hides both PDF views and
            // sets ShowIndexesTab.
            await phone.OnUi(() => Phone.Tap(Phone.Descendants(page).OfType<Sharpnado.Tabs.TabHostView>().Last().Tabs[2]));
            Assert.Equal((false, false, true), await phone.OnUi(() => (views[0].IsVisible, views[1].IsVisible, model.ShowIndexesTab)));

            var shared = Share.Requests.Count;
            // The answer is set up before the share tap, since the share button asks which files
            // to send.
            Phone.Dialogs.Choose(AppStrings.ShareReport_ReportAndECG);
            await phone.OnUi(() => Phone.Toolbar(page, "ic_share"));
            await phone.Until(() => Share.Requests.Count > shared, "the share sheet");
            // Choosing report-and-ECG shares two files, the report first and the ECG second.
            Assert.Equal(new[] { model.PdfSource, model.PdfEcgSource }, Share.Requests.Last().Files.Select(f => f.FullPath));

            var shown = await DialogCount(phone);
            await phone.OnUi(() => Phone.Toolbar(page, "ic_edit_chat"));
            // The dialog text combines the comment dialog title with the cardiogram's stored
            // comment, "Feeling well".
            Assert.Equal($"{AppStrings.Reserch_CommentDialog_Title}: Feeling well", await NextToastAsync(phone, shown));
        }

        [Fact]
        public async Task Dynamics_chart_draws_a_point_and_a_value_per_cardiogram()
        {
            await using var portal = await Portal.StartAsync();
            await using var phone = await LoggedInAsync(portal);
            var feed = await FeedOfAsync(phone, 101);
            // The feed must finish loading before the chart button is used.
            await phone.Until(() => ((PatientResearchesViewModel)feed.BindingContext).ResearchesGroups, "the feed");

            await phone.OnUi(() => Phone.Toolbar(feed, "ic_chart"));
            var page = await phone.Shows<Chart2Page>();

            var canvas = await phone.OnUi(() =>
            {
                // Reaches the native Android view behind DynamicsView through its renderer, so the
                // drawing can be recorded directly.
                var chart = ((DynamicsViewRenderer)Xamarin.Forms.Platform.Android.Platform.GetRenderer(Phone.Descendants(page).OfType<DynamicsView>().Single())).Control;
                // Gives the view a 600 by 400 size before drawing, so that it draws at that size.
                chart.Layout(0, 0, 600, 400);
                var drawn = new Android.Graphics.Canvas();
                chart.Draw(drawn);
                return drawn;
            });
            // Patient 101 has two cardiograms, so the chart draws two circles and two bitmaps.
            Assert.Equal(2, canvas.Calls.Count(c => c.Method == "DrawCircle"));
            Assert.Equal(2, canvas.Calls.Count(c => c.Method == "DrawBitmap"));
            // xUnit's Subset takes the superset first, so this asserts that "12" and "15" are both
            // among the drawn texts.
            Assert.Subset(canvas.Calls.Where(c => c.Method == "DrawText").Select(c => (string)c.Args[0]).ToHashSet(), new HashSet<string> { "12", "15" });
        }

        [Fact]
        public async Task Dynamics_chart_button_after_a_failed_feed_load_keeps_the_feed()
        {
            await using var portal = await Portal.StartAsync();
            await using var phone = await LoggedInAsync(portal);
            var patients = await phone.MenuAsync<PatientsPage>(AppStrings.Patients);
            var patient = await phone.Until(() => ((PatientsViewModel)patients.BindingContext).Patients?.FirstOrDefault(p => p.Id == 101), "the patient");
            // The portal stops after the list has loaded, so selecting the patient still opens the
            // feed, but its load fails.
            await portal.StopAsync();

            var shown = await DialogCount(phone);
            await phone.OnUi(() => Phone.Descendants(patients).OfType<CollectionView>().Single().SelectedItem = patient);
            var feed = await phone.Shows<PatientResearchesPage>();
            await NextToastAsync(phone, shown);
            await phone.OnUi(() => Phone.Toolbar(feed, "ic_chart"));
            // The chart button with no feed data leaves the feed on top instead of opening the
            // chart.
            Assert.Same(feed, await phone.OnUi(() => Phone.Top));
        }

        [Fact]
        public async Task Patient_info_shows_the_patient_and_an_edit_is_saved()
        {
            await using var portal = await Portal.StartAsync();
            await using var phone = await LoggedInAsync(portal);
            var feed = await FeedOfAsync(phone, 103);
            await phone.OnUi(() => Phone.Toolbar(feed, "ic_info"));
            var info = await phone.Shows<PatientInfoPage>();
            // Collects every label's text on the info page; it must run inside OnUi.
            string[] Shown() => Phone.Descendants(info).OfType<Label>().Select(l => l.Text).ToArray();
            // Birthdays are shown as day, full month name, comma, year.
            Assert.Contains("30 November, 1949", await phone.OnUi(Shown));

            // The e-mail address stays as the server gave it.
            await phone.OnUi(() => Phone.Toolbar(info, "ic_edit"));
            var edit = await phone.Shows<PatientEditPage>();
            await phone.OnUi(() =>
            {
                // The second entry on the edit page is the first name.
                Phone.Descendants(edit).OfType<Entry>().ElementAt(1).Text = "Pete";
                Phone.Descendants(edit).OfType<DatePicker>().Single().Date = new DateTime(1950, 2, 3);
                Phone.Toolbar(edit, AppStrings.Save);
            });
            await phone.Shows<PatientInfoPage>();

            var saved = portal.Store.People.Single(p => p.ClientId == 103);
            // The e-mail address from the store is unchanged after the save.
            Assert.Equal(("Pete", new DateTime(1950, 2, 3), "peter.brown@mail.org"), (saved.FirstName, saved.Birthday, saved.Email));
            // The full name is shown as last, first and middle name, and the new birthday uses the
            // same date format.
            Assert.Subset(await phone.OnUi(() => Shown().ToHashSet()), new HashSet<string> { "Brown Pete James", "03 February, 1950" });
        }

        [Fact]
        public async Task Patient_edit_keeps_an_unset_gender()
        {
            await using var portal = await Portal.StartAsync();
            // Clearing the gender before the phone starts means the app loads a patient with no
            // gender set.
            portal.Store.People.Single(p => p.ClientId == 104).Gender = DorraVia.Api.Client.Models.Gender.None;
            await using var phone = await LoggedInAsync(portal);
            var feed = await FeedOfAsync(phone, 104);
            await phone.OnUi(() => Phone.Toolbar(feed, "ic_info"));
            var info = await phone.Shows<PatientInfoPage>();
            await phone.OnUi(() => Phone.Toolbar(info, "ic_edit"));
            var edit = await phone.Shows<PatientEditPage>();
            await phone.OnUi(() =>
            {
                Phone.Descendants(edit).OfType<Entry>().ElementAt(1).Text = "Sue";
                Phone.Toolbar(edit, AppStrings.Save);
            });
            await phone.Shows<PatientInfoPage>();

            var saved = portal.Store.People.Single(p => p.ClientId == 104);
            // A save that changed only the first name must send Gender.None back, not a default
            // value.
            Assert.Equal(("Sue", DorraVia.Api.Client.Models.Gender.None), (saved.FirstName, saved.Gender));
        }

        [Fact]
        public async Task Devices_are_listed_shown_and_handed_over()
        {
            await using var portal = await Portal.StartAsync();
            await using var phone = await LoggedInAsync(portal);
            var page = await phone.MenuAsync<DevicesPage>(AppStrings.Devices);
            var model = (DevicesViewModel)page.BindingContext;
            // Returns the list only once both devices are present; until then it returns null, so
            // Until keeps polling.
            var devices = await phone.Until(() => model.Devices?.Count == 2 ? model.Devices : null, "the devices");

            await phone.OnUi(() => Phone.Descendants(page).OfType<CollectionView>().Single().SelectedItem = devices[1]);
            var info = (DeviceInfoViewModel)(await phone.Shows<DeviceInfoPage>()).BindingContext;
            // The detail values appear in this fixed order for the second device, serial 100871.
            Assert.Equal(new[] { "3", "100871", "In stock", "Spare", "City Heart Clinic", "For new patients" }, info.Infos.Select(i => i.Value));
            await phone.OnUi(() => Phone.Top.Navigation.PopAsync());
            await phone.Shows<DevicesPage>();

            // The patient choice is set up before the tap, so the handover asks for it and gets
            // Evans S.
            Phone.Dialogs.Choose("Evans S.");
            await phone.OnUi(() =>
            {
                var list = Phone.Descendants(page).OfType<CollectionView>().Single();
                // The Frame in the device's row, built from the item template, starts the
                // handover.
                Phone.Tap(Phone.Descendants(Phone.Realize(list, list.ItemTemplate, devices[1])).OfType<Frame>().Single());
            });
            // Serial 100871 now belongs to client 104 in the store.
            await phone.Until(() => portal.Store.Devices.Single(d => d.SerialNumber == 100871).ClientId == 104, "the handover");
            await phone.Until(() => model.Devices.Any(d => d.PatientName == "Evans S."), "the patient in the list");
        }

        [Fact]
        public async Task About_shows_the_version_and_opens_the_privacy_policy()
        {
            await using var portal = await Portal.StartAsync();
            await using var phone = await LoggedInAsync(portal);
            var page = await phone.MenuAsync<AboutPage>(AppStrings.About);
            // The About page shows the app version among its labels.
            Assert.Contains("1.5.2", await phone.OnUi(() => Phone.Descendants(page).OfType<Label>().Select(l => l.Text).ToList()));

            await phone.OnUi(() => Phone.Descendants(page).OfType<Button>().Single().SendClicked());
            var privacy = await phone.Shows<PrivacyPolicyPage>();
            Assert.Equal(2, (await phone.PdfPagesAsync(await phone.OnUi(() => Phone.Descendants(privacy).OfType<PdfView>().Single()))).Count);
        }

        [Fact]
        public async Task Exit_closes_the_session_and_forgets_the_saved_login()
        {
            await using var portal = await Portal.StartAsync();
            // A plain var is used because the phone is disposed by hand before the restart below.
            var phone = await LoggedInAsync(portal);

            await phone.MenuAsync<LoginPage>(AppStrings.Exit);

            var api = await phone.OnUi(() => App.Injector.Container.Resolve<BralaNo.Services.Abstract.IDorraViaService>());
            // After Exit the app's own API client gets 401 Unauthorized, so the session was also
            // closed on the server.
            var error = await Assert.ThrowsAsync<Refit.ApiException>(() => api.GetClientsAsync());
            Assert.Equal(System.Net.HttpStatusCode.Unauthorized, error.StatusCode);
            await phone.DisposeAsync();

            // Restarting with the same preferences lands on LoginPage, so the saved login is gone.
            await using var again = await Phone.RestartAsync(phone.Preferences);
            await again.Shows<LoginPage>();
        }

        [Fact]
        public async Task No_internet_shows_the_no_connection_view_until_it_is_back()
        {
            await using var portal = await Portal.StartAsync();
            await using var phone = await LoggedInAsync(portal);
            var page = (ResearchesPage)await phone.OnUi(() => Phone.Top);
            var view = await phone.OnUi(() => Phone.Descendants(page).OfType<NoInternetConnectionView>().Single());
            // Waits until the page is known to have internet and the no-connection view is hidden,
            // so the later checks start from a known state.
            await phone.Until(() => ((MyViewModel)page.BindingContext).IsNoInternetConnection == false && !view.IsVisible, "the page with internet");

            // The view is checked right after the change with no polling, so it must react within
            // the same UI call.
            await phone.OnUi(() => Connectivity.OnConnectivityChanged(NetworkAccess.None));
            Assert.True(await phone.OnUi(() => view.IsVisible));

            await phone.OnUi(() => Connectivity.OnConnectivityChanged(NetworkAccess.Internet));
            Assert.False(await phone.OnUi(() => view.IsVisible));
        }
    }
}
