/*
 * Shows blood-pressure readings grouped into collapsible date periods, from today through earlier
 * years. Reload builds seven PressureGroup objects and opens the first one. Each group fetches
 * readings for its own period only when it is opened, stores them in Items, and copies them into
 * itself (the bound collection) only while it is open. Selecting a row looks up the reading's
 * client and opens that patient's researches page. Refresh can first clear a cached dictionary on
 * the service before the groups are rebuilt.
 */
using Acr.UserDialogs;
using Autofac;
using DorraVia.Api.Client.Models;
using BralaNo.Exceptions;
using BralaNo.Resources.Localization;
using BralaNo.Services.Abstract;
using BralaNo.Tools;
using BralaNo.UI.Pages;
using BralaNo.Domain.Models;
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
    public class PressuresViewModel : MyViewModel
    {
        private readonly INavigator2 _navigator;
        private readonly IUserDialogs _dialogs;
        private readonly IDorraViaService _api;

        /// <summary>
        /// Replaced as a whole by CreateGroups on every reload, and SetProperty notifies the view
        /// of the new list.
        /// </summary>
        private List<PressureGroup> _pressuresGroups;
        private PressureWithPatientItem _selectedPressure;
        private bool _isRefreshing;

        public PressuresViewModel(INavigator2 navigator, IUserDialogs dialogs, IDorraViaService api)
        {
            _navigator = navigator;
            _dialogs = dialogs;
            _api = api;
        }       

        public List<PressureGroup> PressuresGroups
        {
            get => _pressuresGroups;
            set => SetProperty(ref _pressuresGroups, value);
        }

        public PressureWithPatientItem SelectedPressure
        {
            get => _selectedPressure;
            set => SetProperty(ref _selectedPressure, value);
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

        public ICommand SelectedPressureCommand =>
            new Command(async a =>
            {
                if (SelectedPressure == null)
                {
                    return;
                }

                try
                {
                    // Fetches the full client list and matches on the reading's ClientId to get
                    // the Patient the researches page expects.
                    var patients = await _api.GetClientsAsync();
                    var patient = patients.FirstOrDefault(item => item.Id == SelectedPressure.PressureWithPatient.ClientId);

                    await _navigator.PushAsync<PatientResearchesPage, PatientResearchesViewModel>(Navigation, patient);
                }
                catch (Exception ex)
                {
                    await ExceptionsHandler.ShowToastWithExceptionAsync(ex, _dialogs);
                }
                // Cleared after navigation, or after a failed one, so the same row can be selected
                // again to reopen the patient.
                SelectedPressure = null;
            });

        public ICommand RefreshCommand => new Command(a =>
        {
            // Only services that also implement ICached have their pressures dictionary cleared.
            // Other services go straight to the rebuild.
            if (_api is ICached cached)
            {
                cached.ClearPressuresWithPatientDictionary();
            }

            Reload();
        });

        /// <summary>
        /// Discards all groups and their loaded data, then rebuilds them, so every group starts
        /// closed and empty.
        /// </summary>
        private void Reload()
        {
            CreateGroups();
            // Opening the first group (Today) runs its fetch. Execute does not wait for that
            // fetch, so this call returns while loading continues.
            PressuresGroups.FirstOrDefault()?.GroupCommand.Execute(null);

            // Stops the pull-to-refresh spinner once the groups are rebuilt. The first group's own
            // IsLoading flag covers the fetch still in progress.
            IsRefreshing = false;
        }

        private void CreateGroups()
        {
            // Group order here is the display order, and the first entry is the one opened
            // automatically by Reload.
            PressuresGroups = new List<PressureGroup>
            {
                new PressureGroup(
                    _api,
                    _dialogs,
                    DatePeriodTool.Today,
                    AppStrings.Today),
                new PressureGroup(
                    _api,
                    _dialogs,
                    DatePeriodTool.Yesterday,
                    AppStrings.Yesterday),
                new PressureGroup(
                    _api,
                    _dialogs,
                    DatePeriodTool.Last7Days,
                    AppStrings.Last7Days),
                new PressureGroup(
                    _api,
                    _dialogs,
                    DatePeriodTool.Last30Days,
                    AppStrings.Last30Days),
                new PressureGroup(
                    _api,
                    _dialogs,
                    DatePeriodTool.ThisYear,
                    AppStrings.ThisYear),
                new PressureGroup(
                    _api,
                    _dialogs,
                    DatePeriodTool.PreviousYear,
                    AppStrings.PreviousYear),
                new PressureGroup(
                    _api,
                    _dialogs,
                    DatePeriodTool.Rest,
                    AppStrings.Other),
            };
        }

        /// <summary>
        /// One collapsible period section. Items holds the readings fetched for the period. The
        /// collection itself holds only what is displayed, which is Items when open and nothing
        /// when closed. The state flags drive the loading, error and empty views.
        /// </summary>
        [Preserve(AllMembers = true)]
        public class PressureGroup : ObservableCollection<PressureWithPatientItem>
        {
            private readonly IDorraViaService _api;
            private readonly IUserDialogs _dialogs;
            /// <summary>
            /// Gives the From and To bounds passed to the API on each fetch.
            /// </summary>
            private readonly DatePeriod _period;

            private bool _isOpened;
            private bool _isEmpty;
            private bool _isLoading;
            private bool _isError;

            public PressureGroup(IDorraViaService api, IUserDialogs dialogs, DatePeriod period, string name)
            {
                _api = api;
                _dialogs = dialogs;
                _period = period;
                IsOpened = false;
                Name = name;
                // Starts with an empty Items, so IsEmpty is true before the first fetch.
                ResetItems(new ObservableCollection<PressureWithPatientItem>());
            }

            public ObservableCollection<PressureWithPatientItem> Items { get; private set; }

            public string Name { get; }

            /// <summary>
            /// The setter raises a change for ArrowImage as well, because ArrowImage is a plain
            /// auto-property with no notification of its own.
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
            /// Toggles the section. Closing only clears the displayed rows and keeps Items. Opening
            /// always fetches again instead of reusing the earlier Items.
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
            /// Fetches even while the section is closed. In that case the results land in Items but
            /// nothing is displayed.
            /// </summary>
            public ICommand ReloadCommand => new Command(async a => await Reload());

            private async Task Reload()
            {
                // Hides old rows and resets the flags before the fetch, so only the loading view
                // shows while it runs.
                Clear();
                IsError = false;
                IsEmpty = false;
                IsLoading = true;
                var items = new List<PressureWithPatientItem>();

                try
                {
                    var pressures = await _api.GetPressuresWithClient(_period.From, _period.To);
                    // If the call throws, items stays the empty list created above, so Items is
                    // emptied rather than left stale.
                    items = pressures.Select(pressure => new PressureWithPatientItem(pressure)).ToList();
                }
                catch (Exception e)
                {
                    await ExceptionsHandler.ShowToastWithExceptionAsync(e, _dialogs);
                    IsError = true;
                }

                IsLoading = false;
                ResetItems(items);
                // ResetItems sets IsEmpty to true for the empty list left by a failure. It is
                // reset here so that only the error view shows.
                if (IsError)
                {
                    IsEmpty = false;
                }

                // Reads IsOpened after the await, so if the user closed the section during the
                // fetch, the rows stay hidden.
                Expand(IsOpened);
            }

            private void ResetItems(IEnumerable<PressureWithPatientItem> items)
            {
                Items = new ObservableCollection<PressureWithPatientItem>(items);
                IsEmpty = Items.Count == 0;
            }

            /// <summary>
            /// Always clears first, so displayed rows never duplicate when it runs repeatedly.
            /// Passing false leaves the section empty.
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
        /// Read-only wrapper that exposes the reading's fields as flat properties for binding.
        /// Every value is read from the wrapped PressureWithPatient on each access.
        /// </summary>
        [Preserve(AllMembers = true)]
        public class PressureWithPatientItem
        {
            public PressureWithPatientItem(PressureWithPatient pressure)
            {
                PressureWithPatient = pressure;
            }

            public PressureWithPatient PressureWithPatient { get; }

            /// <summary>
            /// Shows the reading's ShortName, not a full name.
            /// </summary>
            public string PatientName => PressureWithPatient.ShortName;

            public DateTime Date => PressureWithPatient.Date;

            public int Systolic => PressureWithPatient.Systolic;

            public int Diastolic => PressureWithPatient.Diastolic;

            public int Pulse => PressureWithPatient.Pulse;

            public PressureActions PressureAction => PressureWithPatient.PressureAction;

            public string PressureConclusionName => PressureWithPatient.PressureConclusionName;

            public Color ConclusionColor => PressureWithPatient.ConclusionColor;
        }
    }
}
