/*
 * Shows the patient list, loaded from the API service, sorted, and filtered by the search text.
 * ReloadAsync fetches and sorts the clients into a private full list, and Search rebuilds the
 * bound Patients collection from that list. Loading runs when the page loads, on pull-to-refresh,
 * and whenever PatientCreateViewModel sends its patient-created message. Choosing a patient opens
 * the researches page for that patient, while the create command opens the patient creation page.
 */
using Acr.UserDialogs;
using Autofac;
using BralaNo.Domain.Models;
using BralaNo.Exceptions;
using BralaNo.Extensions;
using BralaNo.Services.Abstract;
using BralaNo.UI.Pages;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace BralaNo.UI.ViewModels
{
    [Preserve(AllMembers = true)]
    public class PatientsViewModel : MyViewModel
    {
        private readonly INavigator2 _navigator;
        private readonly IUserDialogs _dialogs;
        private readonly IDorraViaService _api;

        /// <summary>
        /// Full sorted result of the last successful load. Search filters this list, and it is kept
        /// unchanged when a reload fails.
        /// </summary>
        private List<Patient> _localPatients = new List<Patient>();
        private ObservableCollection<Patient> _patients;
        private bool _isRefreshing;

        public PatientsViewModel(INavigator2 navigator, IUserDialogs dialogs, IDorraViaService api)
        {
            _navigator = navigator;
            _dialogs = dialogs;
            _api = api;
            // Reloads whenever PatientCreateViewModel reports a created patient, so the new entry
            // appears without a manual refresh.
            MessagingCenter.Subscribe<PatientCreateViewModel>(this, PatientCreateViewModel.MSG_PATIENT_MEMBER_CREATED, async sender => await ReloadAsync());
        }

        public ObservableCollection<Patient> Patients
        {
            get => _patients;
            set => SetProperty(ref _patients, value);
        }

        public Patient SelectedPatient
        {
            get => null;
            set
            {
                // always make the selection colorless
                OnPropertyChanged();

                if (value == null)
                {
                    return;
                }

                _navigator.PushAsync<PatientResearchesPage, PatientResearchesViewModel>(Navigation, value);
            }
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }

        public string SearchText { get; set; }

        public override async Task OnLoadAsync()
        {
            await ReloadAsync();
        }

        public ICommand RefreshCommand => new Command(async (a) => await ReloadAsync());

        public IAsyncCommand CreateCommand => new AsyncCommand(NavigateToPatientCreate);

        public ICommand SearchCommand => new Command(a => Search());

        private async Task ReloadAsync()
        {
            try
            {
                var list = await _api.GetClientsAsync();
                // Orders patients by unchecked cardiogram count, highest first, then by FullName
                // with an ordinal comparison. For example, counts 3 and 0 put the patient with 3
                // first. On equal counts "Zed" sorts before "adam", because ordinal order puts
                // uppercase letters before lowercase ones.
                list.Sort((a, b) =>
                {
                    var compare = b.CardiogramCountNotChecked.CompareTo(a.CardiogramCountNotChecked);
                    if (compare == 0)
                    {
                        compare = string.Compare(a.FullName, b.FullName, StringComparison.Ordinal);
                    }

                    return compare;
                });
                _localPatients = new List<Patient>(list);
            }
            catch (Exception e)
            {
                await ExceptionsHandler.ShowToastWithExceptionAsync(e, _dialogs);
            }

            // Runs after both success and failure, so the refresh spinner always stops and the
            // list is re-filtered (from the previous data if the fetch failed).
            IsRefreshing = false;
            Search();
        }

        private async Task NavigateToPatientCreate()
        {
            await _navigator.PushAsync<PatientCreatePage, PatientCreateViewModel>(Navigation);
        }

        private void Search()
        {
            // Replaces the whole collection rather than editing it, so the view gets one reset
            // instead of many add and remove events.
            var filtered = _localPatients.Where(p => p.FullName.ContainText(SearchText, StringComparison.OrdinalIgnoreCase));
            Patients = new ObservableCollection<Patient>(filtered);
        }
    }
}
