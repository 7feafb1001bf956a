/*
 * Lets the user edit an existing patient's names, birthday, gender, email and phone, sends the
 * changes to the service, and then writes them back to the same Patient object. The constructor
 * copies the patient's fields into the view model's properties, so edits stay here until
 * AcceptCommand succeeds. CancelCommand pops the page and leaves the patient untouched.
 * AcceptCommand runs the data-annotation validation first. It then builds one update request,
 * which serves both the API call and the local patient update, so both get identical values.
 */
using Acr.UserDialogs;
using BralaNo.Domain;
using BralaNo.Domain.Models;
using BralaNo.Exceptions;
using BralaNo.Resources.Localization;
using BralaNo.Services.Abstract;
using BralaNo.UI.Pages;
using BralaNo.UI.Validation;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace BralaNo.UI.ViewModels
{
    public class PatientEditViewModel : ValidatableBase
    {
        private readonly INavigator2 _navigator;
        private readonly IUserDialogs _dialogs;
        private readonly IDorraViaService _api;

        /// <summary>
        /// The caller's instance. After a successful save it is changed in place through Update, so
        /// other code holding the same object gets the saved values.
        /// </summary>
        private readonly Patient _patient;

        public PatientEditViewModel(INavigator2 navigator, IUserDialogs dialogs, IDorraViaService api, Patient patient)
        {
            _navigator = navigator;
            _dialogs = dialogs;
            _api = api;

            _patient = patient;

            // Null when the patient's gender matches neither entry in Genders; AcceptCommand then
            // keeps the patient's own gender unless one is chosen.
            SelectedGender = Genders.FirstOrDefault(a => a.Gender == _patient.Gender);
            FirstName = _patient.FirstName;
            LastName = _patient.LastName;
            MiddleName = _patient.MiddleName;
            Birthday = _patient.Birthday;
            Email = _patient.Email;
            PhoneNumber = _patient.Phone;
        }

        [Required(ErrorMessageResourceType = typeof(AppStrings), ErrorMessageResourceName = nameof(AppStrings.Validation_Empty))]
        public string FirstName { get; set; }

        [Required(ErrorMessageResourceType = typeof(AppStrings), ErrorMessageResourceName = nameof(AppStrings.Validation_Empty))]
        public string LastName { get; set; }

        public string MiddleName { get; set; }

        public DateTime Birthday { get; set; }

        /// <summary>
        /// The constructor matches the patient's gender against these two entries to preselect one.
        /// </summary>
        public List<PatientCreateViewModel.GenderFace> Genders { get; } = new List<PatientCreateViewModel.GenderFace>()
        {
            new PatientCreateViewModel.GenderFace(AppStrings.Gender_Male, DorraVia.Api.Client.Models.Gender.Male),
            new PatientCreateViewModel.GenderFace(AppStrings.Gender_Female, DorraVia.Api.Client.Models.Gender.Female)
        };

        public PatientCreateViewModel.GenderFace SelectedGender { get; set; }

        [RegularExpression(@"^([a-zA-Z0-9_\-\.]+)@([a-zA-Z0-9_\-\.]+)\.([a-zA-Z]{2,5})$", ErrorMessageResourceType = typeof(AppStrings), ErrorMessageResourceName = nameof(AppStrings.Validation_Email))]
        public string Email { get; set; }

        /// <summary>
        /// Together the two rules allow exactly 11 digits: "79001234567" passes, a 10-digit string
        /// fails the length rule, and "+7900123456" fails the digits rule. Null passes both, but an
        /// empty string fails the minimum length.
        /// </summary>
        [StringLength(11, MinimumLength = 11, ErrorMessageResourceType = typeof(AppStrings), ErrorMessageResourceName = nameof(AppStrings.Validation_PhoneNumberLength))]
        [RegularExpression("^[0-9]+$", ErrorMessageResourceType = typeof(AppStrings), ErrorMessageResourceName = nameof(AppStrings.Validation_Digits))]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// A new command object is created on every read of this property.
        /// </summary>
        public Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand AcceptCommand
        {
            get
            {
                return new Xamarin.CommunityToolkit.ObjectModel.AsyncCommand(async () =>
                {
                    // Blank optional fields become null so they pass the length and format rules
                    // and are sent as null rather than as empty strings.
                    if (string.IsNullOrEmpty(PhoneNumber)) { PhoneNumber = null; }
                    if (string.IsNullOrEmpty(Email)) { Email = null; }

                    // Stops before any network call when validation reports errors, such as a
                    // missing first or last name.
                    ValidateProperties();
                    if (HasError) { return; }
                    
                    var update = new DorraVia.Api.Client.Models.Doctor.ClientUpdateRequest()
                    {
                        Id = _patient.Id,
                        FirstName = FirstName,
                        LastName = LastName,
                        MiddleName = MiddleName,
                        Gender = SelectedGender?.Gender ?? _patient.Gender,
                        Birthday = Birthday,
                        Email = Email,
                        Phone = PhoneNumber
                    };

                    // The loading indicator is disposed when this block ends, whether the save
                    // succeeded or the error toast was shown.
                    using (_dialogs.Loading(AppStrings.Processing))
                    {
                        try
                        {
                            // The patient is updated and the page closed only after this call
                            // returns. If it throws, the page stays open with the user's edits and
                            // the patient is unchanged.
                            var result = await _api.UpdateClientAsync(update);
                            _dialogs.Toast(result.Message);
                            _patient.Update(update);
                            await _navigator.PopAsync(Navigation);
                        }
                        catch (Exception ex)
                        {
                            await ExceptionsHandler.ShowToastWithExceptionAsync(ex, _dialogs);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Leaves without saving; nothing has been written to the patient at this point.
        /// </summary>
        public Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand CancelCommand
        {
            get
            {
                return new Xamarin.CommunityToolkit.ObjectModel.AsyncCommand(async () =>
                {
                    await _navigator.PopAsync(Navigation);
                });
            }
        }
    }
}
