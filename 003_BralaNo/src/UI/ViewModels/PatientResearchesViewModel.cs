/*
 * Lists a patient's examinations as a timeline grouped by recency and drives the actions on it:
 * opening a cardiogram, editing a doctor message, writing a new message, and opening the chart or
 * patient info pages. OnLoadAsync and successful message sends only set IsRefreshing.
 * RefreshCommand fetches the examinations, rebuilds ResearchesGroups through DisplayResearches and
 * then clears the flag. DisplayResearches wraps each examination in an item type and pairs
 * cardiograms with pressure readings taken close together. It then sorts the items into Today,
 * Yesterday, last-7-days, last-30-days and per-year groups. The editor page reports back through
 * MessagingCenter, so each message action subscribes before pushing the editor and unsubscribes
 * when the reply arrives.
 */
using Acr.UserDialogs;
using DorraVia.Api.Client.Models;
using BralaNo.Domain;
using BralaNo.Domain.Models;
using BralaNo.Exceptions;
using BralaNo.Resources.Localization;
using BralaNo.Services.Abstract;
using BralaNo.UI.Controls;
using BralaNo.UI.Pages;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace BralaNo.UI.ViewModels
{
    public class PatientResearchesViewModel : MyViewModel
    {
        private readonly INavigator2 _navigator;
        private readonly IUserDialogs _dialogs;
        private readonly IDorraViaService _api;

        private readonly Patient _patient;

        /// <summary>
        /// Null until the first successful load. Each load replaces the whole list rather than
        /// editing it.
        /// </summary>
        private List<ItemGroup> _researchesGroups;
        private ItemBase _selectedResearch;
        private bool _isRefreshing;

        public PatientResearchesViewModel(INavigator2 navigator, IUserDialogs dialogs, IDorraViaService api, Patient patient)
        {
            _navigator = navigator;
            _api = api;
            _patient = patient;
            _dialogs = dialogs;
        }

        public List<ItemGroup> ResearchesGroups { get { return _researchesGroups; } set => SetProperty(ref _researchesGroups, value); }
        public ItemBase SelectedResearch { get { return _selectedResearch; } set => SetProperty(ref _selectedResearch, value); }
        public bool IsRefreshing { get { return _isRefreshing; } set => SetProperty(ref _isRefreshing, value); }

        public Patient Patient => _patient;

        public ICommand SelectedResearchCommand
        {
            get
            {
                return new Command(async (a) =>
                {
                    if (SelectedResearch == null) { return; }

                    if (SelectedResearch is ResearchItem researchItem)
                    {
                        await _navigator.PushAsync<ResearchPage, ResearchViewModel>(Navigation, researchItem);
                    }

                    if (SelectedResearch is MessageDoctorItem doctorMessageItem)
                    {
                        // Only the text after the first colon goes to the editor. For example, "x:
                        // hello: world" splits into two parts and opens the editor with " hello:
                        // world", leading space kept. Text without a colon is used whole, and a
                        // null message becomes empty.
                        var message = doctorMessageItem.Message ?? "";
                        var split = message.Split(new[] { ':' }, 2);
                        if (split.Length > 1)
                        {
                            message = split[1];
                        }
                        // The edit targets the message id, not the examination.
                        await EditMessage(doctorMessageItem.Examination.Message.Id, message);
                    }

                    // Clearing the selection lets the same row be chosen again. Patient messages
                    // and pressure items reach only this step.
                    SelectedResearch = null;
                });
            }
        }

        public Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand ChartCommand
        {
            get
            {
                return new Xamarin.CommunityToolkit.ObjectModel.AsyncCommand(NavigateToChart2);
            }
        }

        public Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand InfoCommand
        {
            get
            {
                return new Xamarin.CommunityToolkit.ObjectModel.AsyncCommand(NavigateToInfo);
            }
        }

        public Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand RefreshCommand
        {
            get
            {
                // allowsMultipleExecutions lets a new refresh start while one is still running.
                // LoadResearches catches its own errors, so IsRefreshing is cleared after a failed
                // load too.
                return new Xamarin.CommunityToolkit.ObjectModel.AsyncCommand(async () =>
                {
                    await LoadResearches();
                    IsRefreshing = false;
                }, allowsMultipleExecutions: true);
            }
        }

        public Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand SendMessageCommand
        {
            get
            {
                return new Xamarin.CommunityToolkit.ObjectModel.AsyncCommand(WriteMessage);
            }
        }

        /// <summary>
        /// Sets only the refreshing flag and awaits nothing; the fetch itself lives in
        /// RefreshCommand.
        /// </summary>
        public override async Task OnLoadAsync()
        {
            IsRefreshing = true;
        }

        private async Task NavigateToChart2()
        {
            // ResearchesGroups is null until a load succeeds; until then there is no chart to show.
            if (ResearchesGroups == null) { return; }
            // Walks each group's Items, the full list kept even for collapsed groups, so all
            // loaded cardiograms are charted in group order.
            var points = new List<DynamicsViewItem>();
            foreach (var group in ResearchesGroups)
            {
                foreach (var item in group.Items)
                {
                    if (item.Examination.Type == ExaminationTypes.Cardiogram)
                    {
                        var cardiogram = item.Examination.Cardiogram;
                        // Each point carries the myocardium value converted by ValueConverter, the
                        // same value as label text, the cardiogram date and a dynamics type from
                        // ValueConverter.
                        points.Add(new DynamicsViewItem(ValueConverter.GetMyocardiumPercent(cardiogram.Myocardium), cardiogram.Myocardium.ToString(), cardiogram.Date, ValueConverter.GetMyocardiumTypeDynamics(cardiogram.Myocardium)));
                    }
                }
            }

            // Fixed 0-100 axis; YellowStart 14 matches the lower yellow bound in
            // ResearchItem.FlagImage.
            var config = new ChartConfig()
            {
                Title = Patient.ShortName,
                Points2 = points,
                MinY = 0,
                MaxY = 100,
                YellowStart = 14,
                RedStart = 36
            };

            await _navigator.PushAsync<Chart2Page, Chart2ViewModel>(Navigation, config);
        }

        /// <summary>
        /// Collects the same cardiograms as NavigateToChart2, but as plain date and myocardium
        /// points for ChartPage.
        /// </summary>
        private async Task NavigateToChart()
        {
            if (ResearchesGroups == null) { return; }
            var points = new List<ChartPoint>();
            foreach (var group in ResearchesGroups)
            {
                foreach (var item in group.Items)
                {
                    if (item.Examination.Type == ExaminationTypes.Cardiogram)
                    {
                        var cardiogram = item.Examination.Cardiogram;
                        points.Add(new ChartPoint(cardiogram.Date, cardiogram.Myocardium));
                    }
                }
            }

            var config = new ChartConfig()
            {
                Title = Patient.ShortName,
                Points = points,
                MinY = 0,
                MaxY = 100,
                YellowStart = 14,
                RedStart = 36
            };

            await _navigator.PushAsync<ChartPage, ChartViewModel>(Navigation, config);
        }

        private async Task NavigateToInfo()
        {
            await _navigator.PushAsync<PatientInfoPage, PatientInfoViewModel>(Navigation, Patient);
        }

        private async Task WriteMessage()
        {
            // Subscribing before the editor is pushed means a handler exists before any reply can
            // arrive. The handler unsubscribes first, so it acts on one reply only. It returns
            // without an API call when the editor was cancelled or the text is blank.
            MessagingCenter.Subscribe<EditorViewModel, EditorResult>(this, EditorViewModel.MSG_EDITOR_COMPLETE, async (s, args) =>
            {
                MessagingCenter.Unsubscribe<EditorViewModel, EditorResult>(this, EditorViewModel.MSG_EDITOR_COMPLETE);
                if (!args.IsAccept) { return; }
                if (string.IsNullOrWhiteSpace(args.Text)) { return; }
                try
                {
                    await _api.NewDoctorMessageAsync(Patient.Id, args.Text);
                    // Sets the same flag that OnLoadAsync sets, so the list goes through the same
                    // refresh path and picks up the new message.
                    IsRefreshing = true;
                }
                catch (Exception ex)
                {
                    await ExceptionsHandler.ShowToastWithExceptionAsync(ex, _dialogs);
                }
            });
            await NavigateToEditor();
        }

        private async Task EditMessage(int messageId, string text)
        {
            // Same one-shot subscription as WriteMessage, but the accepted text replaces the
            // message with messageId.
            MessagingCenter.Subscribe<EditorViewModel, EditorResult>(this, EditorViewModel.MSG_EDITOR_COMPLETE, async (s, args) =>
            {
                MessagingCenter.Unsubscribe<EditorViewModel, EditorResult>(this, EditorViewModel.MSG_EDITOR_COMPLETE);
                if (!args.IsAccept) { return; }
                if (string.IsNullOrWhiteSpace(args.Text)) { return; }
                try
                {
                    await _api.UpdateDoctorMessageAsync(messageId, args.Text);
                    IsRefreshing = true;
                }
                catch (Exception ex)
                {
                    await ExceptionsHandler.ShowToastWithExceptionAsync(ex, _dialogs);
                }
            });
            await NavigateToEditor(text);
        }

        /// <summary>
        /// With no text the editor opens empty for a new message; EditMessage passes the existing
        /// text to prefill it.
        /// </summary>
        private async Task NavigateToEditor(string text = null)
        {
            var input = new EditorInput()
            {
                Title = AppStrings.Message,
                Text = text,
                Apply = AppStrings.Send,
                Cancel = AppStrings.Cancel
            };
            await _navigator.PushAsync<EditorPage, EditorViewModel>(Navigation, input);
        }

        private async Task LoadResearches()
        {
            try
            {
                // On failure the error is shown as a toast, and ResearchesGroups keeps its
                // previous groups or stays null.
                var examinations = await _api.GetExaminationsByClientIdAsync(Patient.Id);
                DisplayResearches(examinations);
            }
            catch (Exception ex)
            {
                await ExceptionsHandler.ShowToastWithExceptionAsync(ex, _dialogs);
            }
        }

        private void DisplayResearches(List<Examination> examinations)
        {
            // Examinations keep the order the service returned. A message from a sender other than
            // Patient or Doctor gets no item, and neither does any other examination type.
            var researchItems = new List<ItemBase>();
            foreach (var item in examinations)
            {
                if (item.Type == ExaminationTypes.Cardiogram)
                {
                    researchItems.Add(new ResearchItem(item));
                }
                else if (item.Type == ExaminationTypes.Message)
                {
                    if (item.Message.From == MessageSenders.Patient)
                    {
                        researchItems.Add(new MessagePatientItem(item));
                    }
                    if (item.Message.From == MessageSenders.Doctor)
                    {
                        researchItems.Add(new MessageDoctorItem(item));
                    }
                }
                else if (item.Type == ExaminationTypes.Pressure)
                {
                    researchItems.Add(new PressureItem(item));
                }
            }
            // Pairing runs on the flat list before grouping, so it compares neighbours in service
            // order. A pair can end up split across two groups, e.g. 23:55 yesterday and 00:05
            // today.
            UnifyingResearches(researchItems);

            var researchGroups = new List<ItemGroup>();
            // Today, yesterday and last-7-days groups always open, and so does last-30-days. Year
            // groups start collapsed, except the first one when the last-30-days group is empty.
            bool isOpened = true;
            // Cutoffs count back from midnight today, local time. For a today of D they are D,
            // D-1, D-6 and D-29. An item at D-3 14:00 fails the first two and lands in the
            // last-7-days group; one at D-10 lands in last-30-days.
            var filterDay = DateTime.Today;

            // Any date at or after midnight today goes into Today, including future ones.
            var dayItems = researchItems.Where(a => a.Date >= filterDay).ToList();
            // Removing each bucket's items keeps the next, wider cutoff from taking them again.
            researchItems.RemoveAll(i => dayItems.Contains(i));
            if (dayItems.Count > 0) { researchGroups.Add(new ItemGroup(AppStrings.Today, new ObservableCollection<ItemBase>(dayItems), isOpened)); }

            filterDay = filterDay.AddDays(-1);
            dayItems = researchItems.Where(a => a.Date >= filterDay).ToList();
            researchItems.RemoveAll(i => dayItems.Contains(i));
            if (dayItems.Count > 0) { researchGroups.Add(new ItemGroup(AppStrings.Yesterday, new ObservableCollection<ItemBase>(dayItems), isOpened)); }

            filterDay = filterDay.AddDays(-5);
            dayItems = researchItems.Where(a => a.Date >= filterDay).ToList();
            researchItems.RemoveAll(i => dayItems.Contains(i));
            if (dayItems.Count > 0) { researchGroups.Add(new ItemGroup(AppStrings.Last7Days, new ObservableCollection<ItemBase>(dayItems), isOpened)); }

            filterDay = filterDay.AddDays(-23);
            dayItems = researchItems.Where(a => a.Date >= filterDay).ToList();
            researchItems.RemoveAll(i => dayItems.Contains(i));
            if (dayItems.Count > 0)
            {
                researchGroups.Add(new ItemGroup(AppStrings.Last30Days, new ObservableCollection<ItemBase>(dayItems), isOpened));
                isOpened = false;
            }

            // Whatever is older than the last-30-days cutoff gets one group per year, in the order
            // the years first appear in the remaining list.
            foreach (var group in researchItems.GroupBy(x => new { x.Date.Year }))
            {
                var list = group.ToList();
                var name = string.Format("{0}", group.Key.Year);
                researchGroups.Add(new ItemGroup(name, new ObservableCollection<ItemBase>(list), isOpened));
                isOpened = false;
            }

            ResearchesGroups = researchGroups;
        }

        private static void UnifyingResearches(List<ItemBase> researchItems)
        {
            // Holds the previous item while it is still free to pair.
            ItemBase last = null;
            foreach (var item in researchItems)
            {
                // Only a cardiogram next to a pressure reading, in either order, can pair.
                if ((last is ResearchItem) && (item is PressureItem) || (last is PressureItem) && (item is ResearchItem))
                {
                    ResearchItem research = null;
                    PressureItem pressure = null;
                    bool isFirst = true;
                    if (last is ResearchItem) { research = (ResearchItem)last; pressure = (PressureItem)item; }
                    else { research = (ResearchItem)item; pressure = (PressureItem)last; isFirst = false; }

                    // Within 15 minutes either way: 10:00 and 10:12 pair, 10:00 and 10:16 do not.
                    // After a pair, last is cleared, so in cardiogram 10:00, pressure 10:05,
                    // cardiogram 10:08 only the first two pair.
                    if (Math.Abs((research.Date - pressure.Date).TotalMinutes) <= 15)
                    {
                        // isFirst marks whichever of the two comes earlier in the list.
                        research.SetUnified(true, isFirst);
                        pressure.SetUnified(true, !isFirst);
                        last = null;
                        continue;
                    }
                }
                last = item;
            }
        }

        /// <summary>
        /// The collection itself holds the shown rows: it contains Items when open and is empty
        /// when closed, while Items keeps the full list.
        /// </summary>
        public class ItemGroup : ObservableCollection<ItemBase>
        {
            private bool _isOpened;

            public ItemGroup(string name, ObservableCollection<ItemBase> list, bool isOpened)
            {
                // Cardiograms and pressures share one subtitle count and messages get another. For
                // example, 2 cardiograms, 1 pressure and 3 messages give 3 and 3.
                int cardiograms = list.Count(a => a.Examination.Type == ExaminationTypes.Cardiogram);
                int pressures = list.Count(a => a.Examination.Type == ExaminationTypes.Pressure);
                int messages = list.Count(a => a.Examination.Type == ExaminationTypes.Message);

                Name = name;
                SubName = string.Format(AppStrings.Format_Researches_GroupSubName, cardiograms + pressures, messages);
                Items = list;
                IsOpened = isOpened;
                // Fills the collection to match the initial open or closed state.
                Expand(IsOpened);
            }

            public ObservableCollection<ItemBase> Items { get; }
            public string Name { get; private set; }
            public string SubName { get; private set; }
            public bool IsOpened
            {
                get
                {
                    return _isOpened;
                }
                set
                {
                    // Only ArrowImage gets a change notification here.
                    _isOpened = value;
                    ArrowImage = _isOpened ? "ic_chevron_up" : "ic_chevron_down";
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ArrowImage)));
                }
            }
            public string ArrowImage { get; set; }

            public ICommand GroupCommand
            {
                get
                {
                    return new Command((a) =>
                    {
                        IsOpened = !IsOpened;
                        Expand(IsOpened);
                    });
                }
            }

            private void Expand(bool isExpand)
            {
                // Collapsing empties the collection; expanding re-adds every item from Items in
                // order.
                this.Clear();
                if (isExpand)
                {
                    foreach (var item in Items)
                    {
                        this.Add(item);
                    }
                }
            }
        }

        public class ItemBase : Libs.DI.ViewModels.ViewModelBase
        {
            public ItemBase(Examination examination)
            {
                Examination = examination;
            }

            public Examination Examination { get; private set; }

            /// <summary>
            /// Used for grouping and pairing; read straight from the examination.
            /// </summary>
            public DateTime Date => Examination.Date;
        }

        public class ResearchItem : UnifyingItemBase
        {
            public ResearchItem(Examination examination) : base(examination)
            {
            }

            /// <summary>
            /// Writes the comment into the cardiogram object inside the held Examination, then
            /// notifies.
            /// </summary>
            public string Comment { get => Examination.Cardiogram.Comment; set { Examination.Cardiogram.Comment = value; OnPropertyChanged(nameof(Comment)); } }

            public int Myocardium => Examination.Cardiogram.Myocardium;
            public Color MyocardiumColor => Examination.Cardiogram.MyocardiumColor;
            public string FlagImage
            {
                get
                {
                    // Bands are 0-13 green, 14-36 yellow and 37-100 red. A value below 0 or above
                    // 100, e.g. 101, makes the getter throw.
                    if (FitsLimits(Examination.Cardiogram.Myocardium, 0, 13)) { return "ic_flag_green"; }
                    if (FitsLimits(Examination.Cardiogram.Myocardium, 14, 36)) { return "ic_flag_yellow"; }
                    if (FitsLimits(Examination.Cardiogram.Myocardium, 37, 100)) { return "ic_flag_red"; }
                    throw new ArgumentException($"Value is out of borders: {Examination.Cardiogram.Myocardium}");
                }
            }

            public int Rhythm => Examination.Cardiogram.Rhythm;
            public Color RhythmColor => Examination.Cardiogram.RhythmColor;

            public int Pulse => Examination.Cardiogram.Pulse;
            public Color PulseColor => Examination.Cardiogram.PulseColor;

            private static bool FitsLimits(int i, int low, int high)
            {
                // Both bounds are inclusive.
                return (i >= low && i <= high);
            }
        }

        public class PressureItem : UnifyingItemBase
        {
            public PressureItem(Examination examination) : base(examination)
            {
            }

            public Pressure Pressure => Examination.Pressure;

            public int Systolic => Examination.Pressure.Systolic;
            public int Diastolic => Examination.Pressure.Diastolic;
            public int Pulse => Examination.Pressure.Pulse;
            public string PressureConclusionName => Pressure.PressureConclusionName;
            public Color ConclusionColor => Pressure.ConclusionColor;
            public PressureActions PressureAction => Examination.Pressure.PressureAction;

            public void Reset(Pressure pressure)
            {
                // Only the same pressure record may be replaced.
                if (pressure.Id != Pressure.Id) { throw new ArgumentException("Изменение обьекта с другим Id"); }
                Examination.Pressure = pressure;

                // Every property that reads from Pressure is notified, since they are computed and
                // raise no change events of their own.
                OnPropertyChanged(nameof(Pressure));
                OnPropertyChanged(nameof(Systolic));
                OnPropertyChanged(nameof(Diastolic));
                OnPropertyChanged(nameof(Pulse));
                OnPropertyChanged(nameof(PressureConclusionName));
                OnPropertyChanged(nameof(ConclusionColor));
                OnPropertyChanged(nameof(PressureAction));
            }
        }

        public class MessagePatientItem : ItemBase
        {
            public MessagePatientItem(Examination examination) : base(examination)
            {
            }

            public string Message => Examination.Message.Text;
        }

        /// <summary>
        /// A separate type from MessagePatientItem, so SelectedResearchCommand offers editing only
        /// for doctor messages.
        /// </summary>
        public class MessageDoctorItem : ItemBase
        {
            public MessageDoctorItem(Examination examination) : base(examination)
            {
            }

            public string Message => Examination.Message.Text;
        }

        public class UnifyingItemBase : ItemBase
        {
            /// <summary>
            /// Stays at its default value unless SetUnified runs; DisplayResearches calls it only
            /// for paired items.
            /// </summary>
            public Color UnifyingColor { get; private set; }
            public bool IsFirst { get; private set; }

            public UnifyingItemBase(Examination examination) : base(examination)
            {
            }

            /// <summary>
            /// Called in DisplayResearches before the items are placed in groups, and raises no
            /// change notifications. Paired items get grey #555, others transparent.
            /// </summary>
            public void SetUnified(bool isUnified, bool isFirst)
            {
                IsFirst = isFirst;
                UnifyingColor = isUnified ? Color.FromHex("#555") : Color.Transparent;
            }
        }
    }
}
