/*
 * Shows cardiograms with their patients, grouped into collapsible date periods from today through
 * earlier years. Reload builds seven ResearchGroup objects and opens the first. Each group fetches
 * cardiograms for its period through LoadPagedDataAsync when opened, keeps them in Items, and
 * mirrors them into itself only while open. Selecting a cardiogram finds its client and opens that
 * patient's researches page. Refresh can first clear the service's cached researches dictionary.
 * Each row also maps its myocardium value to a flag icon.
 */
using Acr.UserDialogs;
using Autofac;
using BralaNo.Domain.Models;
using BralaNo.Exceptions;
using BralaNo.Resources.Localization;
using BralaNo.Services.Abstract;
using BralaNo.Tools;
using BralaNo.UI.Pages;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace BralaNo.UI.ViewModels
{
    [Preserve(AllMembers = true)]
    public class ResearchesViewModel : MyViewModel
    {
        private readonly INavigator2 _navigator;
        private readonly IUserDialogs _dialogs;
        private readonly IDorraViaService _api;

        /// <summary>
        /// Replaced as a whole on every reload, and SetProperty raises the change that rebinds the
        /// grouped list.
        /// </summary>
        private List<ResearchGroup> _researchesGroups;
        private CardiogramWithPatientItem _selectedResearch;
        private bool _isRefreshing;

        public ResearchesViewModel(
            INavigator2 navigator,
            IUserDialogs dialogs,
            IDorraViaService api)
        {
            _navigator = navigator;
            _dialogs = dialogs;
            _api = api;
        }

        public List<ResearchGroup> ResearchesGroups
        {
            get => _researchesGroups;
            set => SetProperty(ref _researchesGroups, value);
        }

        public CardiogramWithPatientItem SelectedResearch
        {
            get => _selectedResearch;
            set => SetProperty(ref _selectedResearch, value);
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }

        public override async Task OnLoadAsync()
        {
            Reload();
        }

        public ICommand SelectedResearchCommand =>
            new Command(async a =>
            {
                if (SelectedResearch == null)
                {
                    return;
                }

                try
                {
                    var patients = await _api.GetClientsAsync();
                    // Looks the patient up by the cardiogram's ClientId in the full client list,
                    // because navigation needs a Patient object.
                    var patient = patients.FirstOrDefault(item => item.Id == SelectedResearch.CardiogramWithPatient.ClientId);

                    await _navigator.PushAsync<PatientResearchesPage, PatientResearchesViewModel>(Navigation, patient);
                }
                catch (Exception ex)
                {
                    await ExceptionsHandler.ShowToastWithExceptionAsync(ex, _dialogs);
                }
                // Cleared, also after a failure, so the same cardiogram can be tapped again.
                SelectedResearch = null;
            });

        public ICommand RefreshCommand => new Command(a =>
        {
            // Only a service that also implements ICached has its researches dictionary cleared
            // before the rebuild.
            if (_api is ICached cached)
            {
                cached.ClearResearchesWithPatientDictionary();
            }

            Reload();
        });

        /// <summary>
        /// Rebuilding throws away every group, so all sections start closed again and only the
        /// first is reopened.
        /// </summary>
        private void Reload()
        {
            CreateGroups();
            // Execute starts the first group's fetch without waiting for it, so IsRefreshing is
            // cleared below while that group still shows its own loading state.
            ResearchesGroups.FirstOrDefault()?.GroupCommand.Execute(null);
            IsRefreshing = false;
        }

        private void CreateGroups()
        {
            // The list order is the on-screen order, and the first entry (Today) is the one Reload
            // opens.
            ResearchesGroups = new List<ResearchGroup>
            {
                new ResearchGroup(
                    _api,
                    _dialogs,
                    DatePeriodTool.Today,
                    AppStrings.Today),
                new ResearchGroup(
                    _api,
                    _dialogs,
                    DatePeriodTool.Yesterday,
                    AppStrings.Yesterday),
                new ResearchGroup(
                    _api,
                    _dialogs,
                    DatePeriodTool.Last7Days,
                    AppStrings.Last7Days),
                new ResearchGroup(
                    _api,
                    _dialogs,
                    DatePeriodTool.Last30Days,
                    AppStrings.Last30Days),
                new ResearchGroup(
                    _api,
                    _dialogs,
                    DatePeriodTool.ThisYear,
                    AppStrings.ThisYear),
                new ResearchGroup(
                    _api,
                    _dialogs,
                    DatePeriodTool.PreviousYear,
                    AppStrings.PreviousYear),
                new ResearchGroup(
                    _api,
                    _dialogs,
                    DatePeriodTool.Rest,
                    AppStrings.Other)
			};
        }

        /// <summary>
        /// Fetches every cardiogram in the period's From to To range with a single call, and is
        /// used by each ResearchGroup reload.
        /// </summary>
        private static async Task<List<CardiogramWithPatient>> LoadPagedDataAsync(DatePeriod period, IDorraViaService api)
        {
            return await api.GetCardiogramsWithClient(period.From, period.To);
        }

        /// <summary>
        /// One collapsible period section, bound as a grouped collection. Items keeps the fetched
        /// cardiograms, while the collection itself holds them only while IsOpened is true.
        /// IsLoading, IsError and IsEmpty select the view shown inside the section.
        /// </summary>
        [Preserve(AllMembers = true)]
        public class ResearchGroup : ObservableCollection<CardiogramWithPatientItem>
        {
            private readonly IDorraViaService _api;
            private readonly IUserDialogs _dialogs;
            /// <summary>
            /// Supplies the date range for every fetch the group makes.
            /// </summary>
            private readonly DatePeriod _period;
            
            private bool _isOpened;
            private bool _isEmpty;
            private bool _isLoading;
            private bool _isError;

            public ResearchGroup(IDorraViaService api, IUserDialogs dialogs, DatePeriod period, string name)
            {
                _api = api;
                _dialogs = dialogs;
                _period = period;
                IsOpened = false;
                Name = name;
                // Sets IsEmpty to true before any fetch, because the starting Items is empty.
                ResetItems(new ObservableCollection<CardiogramWithPatientItem>());
            }

            public ObservableCollection<CardiogramWithPatientItem> Items { get; private set; }

            public string Name { get; }

            /// <summary>
            /// ArrowImage has no notification of its own, so its change is raised here together
            /// with IsOpened.
            /// </summary>
            public bool IsOpened
            {
                get => _isOpened;
                set
                {
                    _isOpened = value;
                    ArrowImage = _isOpened ? "ic_chevron_up" : "ic_chevron_down";
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsOpened)));
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ArrowImage)));
                }
            }

            public bool IsEmpty
            {
                get => _isEmpty;
                set
                {
                    _isEmpty = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsEmpty)));
                }
            }

            public bool IsLoading
            {
                get => _isLoading;
                set
                {
                    _isLoading = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsLoading)));
                }
            }

            public bool IsError
            {
                get => _isError;
                set
                {
                    _isError = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsError)));
                }
            }

            public string ArrowImage { get; set; }

            /// <summary>
            /// Closing clears only the visible rows and keeps Items. Each opening fetches the
            /// period again.
            /// </summary>
            public ICommand GroupCommand => new Command(async a =>
            {
                IsOpened = !IsOpened;
                if (!IsOpened)
                {
                    Expand(IsOpened);
                    return;
                }

                await Reload();
            });

            /// <summary>
            /// Fetches regardless of IsOpened. A closed group only updates Items, and nothing is
            /// shown.
            /// </summary>
            public ICommand ReloadCommand => new Command(async a => await Reload());

            private async Task Reload()
            {
                // Hides current rows and resets the flags before fetching, so the loading view
                // appears alone.
                Clear();
                IsError = false;
                IsEmpty = false;
                IsLoading = true;
                var items = new List<CardiogramWithPatientItem>();

                try
                {
                    var researches = await LoadPagedDataAsync(_period, _api);
                    // If the load throws, items stays empty, so the old Items is replaced with an
                    // empty collection.
                    items = researches.Select(research => new CardiogramWithPatientItem(research)).ToList();
                }
                catch (Exception e)
                {
                    await ExceptionsHandler.ShowToastWithExceptionAsync(e, _dialogs);
                    IsError = true;
                }

                IsLoading = false;
                ResetItems(items);
                // Overrides the IsEmpty value that ResetItems set from the empty list after a
                // failure, so the error and empty views never show together.
                if (IsError)
                {
                    IsEmpty = false;
                }

                // Uses IsOpened as it is after the await. A section closed during loading stays
                // closed and empty.
                Expand(IsOpened);
            }

            private void ResetItems(IEnumerable<CardiogramWithPatientItem> items)
            {
                Items = new ObservableCollection<CardiogramWithPatientItem>(items);
                IsEmpty = Items.Count == 0;
            }

            /// <summary>
            /// Clearing first keeps repeated calls from adding the same rows twice. Passing false
            /// just empties the displayed section.
            /// </summary>
            private void Expand(bool isExpand)
            {
                Clear();

                if (isExpand)
                {
                    foreach (var item in Items)
                    {
                        Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Read-only wrapper that flattens a CardiogramWithPatient into bindable properties. Each
        /// getter reads the wrapped object again, with no cached copies.
        /// </summary>
        [Preserve(AllMembers = true)]
        public class CardiogramWithPatientItem
        {
            public CardiogramWithPatientItem(CardiogramWithPatient cardiogram)
            {
                CardiogramWithPatient = cardiogram;
            }

            public CardiogramWithPatient CardiogramWithPatient { get; }

            /// <summary>
            /// Uses the record's ShortName for the row label.
            /// </summary>
            public string PatientName => CardiogramWithPatient.ShortName;

            public DateTime Date => CardiogramWithPatient.Date;

            public string Comment => CardiogramWithPatient.Comment;

            public int Myocardium => CardiogramWithPatient.Myocardium;

            public Color MyocardiumColor => CardiogramWithPatient.MyocardiumColor;

            /// <summary>
            /// Maps the myocardium value to a flag using inclusive bands. 0–13 is green and 14–36
            /// is yellow. 37–100 is red. For example, 13 gives green, 14 gives yellow, 36 gives
            /// yellow and 37 gives red. Values such as -1 or 101 fall outside every band, and the
            /// getter throws ArgumentException.
            /// </summary>
            public string FlagImage
            {
                get
                {
                    if (FitsLimits(CardiogramWithPatient.Myocardium, 0, 13))
                    {
                        return "ic_flag_green";
                    }

                    if (FitsLimits(CardiogramWithPatient.Myocardium, 14, 36))
                    {
                        return "ic_flag_yellow";
                    }

                    if (FitsLimits(CardiogramWithPatient.Myocardium, 37, 100))
                    {
                        return "ic_flag_red";
                    }

                    throw new ArgumentException($"Value is out of borders: {CardiogramWithPatient.Myocardium}");
                }
            }

            public int Rhythm => CardiogramWithPatient.Rhythm;

            public Color RhythmColor => CardiogramWithPatient.RhythmColor;

            public int Pulse => CardiogramWithPatient.Pulse;

            public Color PulseColor => CardiogramWithPatient.PulseColor;

            /// <summary>
            /// Both bounds are inclusive. For example, FitsLimits(13, 0, 13) is true and
            /// FitsLimits(14, 0, 13) is false.
            /// </summary>
            private static bool FitsLimits(int i, int low, int high)
            {
                return i >= low && i <= high;
            }
        }
    }
}
