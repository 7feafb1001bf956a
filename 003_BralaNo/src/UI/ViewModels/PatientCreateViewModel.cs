/*
 * Collects a new patient's details, validates them through data annotations and creates the client
 * via the API. On success it broadcasts MSG_PATIENT_MEMBER_CREATED and pops the page; on failure
 * it shows a toast and keeps the form. Cancel just pops without sending anything.
 */
using Acr.UserDialogs;
using DorraVia.Api.Client.Models;
using DorraVia.Api.Client.Models.Doctor;
using BralaNo.Exceptions;
using BralaNo.Resources.Localization;
using BralaNo.Services.Abstract;
using BralaNo.UI.Validation;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace BralaNo.UI.ViewModels
{
    public class PatientCreateViewModel : ValidatableBase
    {
        #region Messages

        /// <summary>
        /// Sent with no payload after a successful create and before the page is popped, so
        /// listeners must reload data themselves.
        /// </summary>
        public const string MSG_PATIENT_MEMBER_CREATED = "msg-PatientMemberCreated";
        #endregion

        #region Services

        private readonly INavigator2 _navigator;
        private readonly IUserDialogs _dialogs;
        private readonly IDorraViaService _api;
        #endregion

        #region ctor

        public PatientCreateViewModel(INavigator2 navigator, IUserDialogs dialogs, IDorraViaService api)
        {
            _navigator = navigator;
            _dialogs = dialogs;
            _api = api;

            // Starts with the first entry, male, so SelectedGender has a value before the form is
            // submitted.
            SelectedGender = Genders.FirstOrDefault();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The list order sets the picker order and the default choice.
        /// </summary>
        public List<GenderFace> Genders { get; } = new()
        {
            new GenderFace(AppStrings.Gender_Male, Gender.Male),
            new GenderFace(AppStrings.Gender_Female, Gender.Female),
        };


        [Required(ErrorMessageResourceType = typeof(AppStrings), ErrorMessageResourceName = nameof(AppStrings.Validation_Empty))]
        public string FirstName { get; set; }

        [Required(ErrorMessageResourceType = typeof(AppStrings), ErrorMessageResourceName = nameof(AppStrings.Validation_Empty))]
        public string LastName { get; set; }
        public string? MiddleName { get; set; }

        /// <summary>
        /// Not validated. If never set, it holds the default DateTime value and is sent as is.
        /// </summary>
        public DateTime Birthday { get; set; }

        public GenderFace SelectedGender { get; set; }

        [RegularExpression(@"^([a-zA-Z0-9_\-\.]+)@([a-zA-Z0-9_\-\.]+)\.([a-zA-Z]{2,5})$", ErrorMessageResourceType = typeof(AppStrings), ErrorMessageResourceName = nameof(AppStrings.Validation_Email))]
        public string? Email { get; set; }


        /// <summary>
        /// Optional, since there is no Required rule, but when given it must be exactly 11 digits.
        /// </summary>
        [StringLength(11, MinimumLength = 11, ErrorMessageResourceType = typeof(AppStrings), ErrorMessageResourceName = nameof(AppStrings.Validation_PhoneNumberLength))]
        [RegularExpression(@"^[0-9]+$", ErrorMessageResourceType = typeof(AppStrings), ErrorMessageResourceName = nameof(AppStrings.Validation_Digits))]
        public string PhoneNumber { get; set; }


        /// <summary>
        /// The password must be 8 to 32 characters long.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(AppStrings), ErrorMessageResourceName = nameof(AppStrings.Validation_Empty))]
        [StringLength(32, MinimumLength = 8, ErrorMessageResourceType = typeof(AppStrings), ErrorMessageResourceName = nameof(AppStrings.Validation_PasswordLength))]
        public string Password { get; set; }


        /// <summary>
        /// Fails when the confirmation differs from Password.
        /// </summary>
        [Compare(nameof(Password), ErrorMessageResourceType = typeof(AppStrings), ErrorMessageResourceName = nameof(AppStrings.Validation_PasswordCompare))]
        public string PasswordConfirm { get; set; }

        #endregion

        #region Commands

        public IAsyncCommand AcceptCommand => new AsyncCommand(async () =>
        {
            // An empty field would fail the 11-character length rule. It is turned into null,
            // which the length and pattern rules accept, and null is what the request sends.
            if (PhoneNumber == "") PhoneNumber = null;

            ValidateProperties();

            if (HasError) return;

            var request = new ClientCreateRequest
            {
                FirstName = FirstName,
                LastName = LastName,
                MiddleName = MiddleName,
                Gender = (int)SelectedGender.Gender,
                Birthday = Birthday,
                Email = Email,
                Phone = PhoneNumber,
                Password = Password,
                PasswordAgain = PasswordConfirm,
            };

            // The loading dialog covers both the API call and the page pop. It is dismissed when
            // the block ends, including after a handled error.
            using (_dialogs.Loading(AppStrings.Processing))
            {
                try
                {
                    await _api.CreateClientAsync(request);
                    MessagingCenter.Send(this, MSG_PATIENT_MEMBER_CREATED);
                    await _navigator.PopAsync(Navigation);
                }
                catch (Exception e)
                {
                    await ExceptionsHandler.ShowToastWithExceptionAsync(e, _dialogs);
                }
            }
        });

        public IAsyncCommand CancelCommand => new AsyncCommand(async () =>
        {
            await _navigator.PopAsync(Navigation);
        });

        #endregion

        #region Classes

        /// <summary>
        /// Pairs a display name with the Gender value it stands for, for use in the gender picker.
        /// </summary>
        public class GenderFace
        {
            public GenderFace(string name, Gender gender)
            {
                Name = name;
                Gender = gender;
            }

            public string Name { get; }
            public Gender Gender { get; }
        }

        #endregion
    }
}
