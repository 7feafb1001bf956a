/*
 * Shows one patient and opens the edit page for it. EditCommand passes this same Patient object to
 * PatientEditViewModel, which updates it in place after a successful save, so the Patient held
 * here carries the saved values afterward.
 */
using BralaNo.Domain.Models;
using BralaNo.Resources.Localization;
using BralaNo.Services.Abstract;
using BralaNo.UI.Pages;
using System;
using System.Threading.Tasks;

namespace BralaNo.UI.ViewModels
{
    public class PatientInfoViewModel : MyViewModel
    {
        private readonly INavigator2 _navigator;

        public PatientInfoViewModel(INavigator2 navigator, Patient patient)
        {
            _navigator = navigator;
            Patient = patient;
        }

        public Patient Patient { get; set; }

        public Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand EditCommand
        {
            get
            {
                return new Xamarin.CommunityToolkit.ObjectModel.AsyncCommand(NavigateToPatientEdit);
            }
        }

        private async Task NavigateToPatientEdit()
        {
            await _navigator.PushAsync<PatientEditPage, PatientEditViewModel>(Navigation, Patient);
        }
    }
}
