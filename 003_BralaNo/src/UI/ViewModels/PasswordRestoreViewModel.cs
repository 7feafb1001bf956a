/*
 * Requests a password recovery for a phone number. The number is validated by its data annotations
 * and, if valid, sent to the API, whose reply message is shown as a toast. The page stays open
 * after the request.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Input;
using Acr.UserDialogs;
using BralaNo.Exceptions;
using BralaNo.Resources.Localization;
using BralaNo.Services.Abstract;
using BralaNo.UI.Validation;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;


namespace BralaNo.UI.ViewModels
{
    public class PasswordRestoreViewModel : ValidatableBase
    {
        private readonly IUserDialogs _dialogs;
        private readonly IDorraViaService _api;

        public PasswordRestoreViewModel(IUserDialogs dialogs, IDorraViaService api)
        {
            _dialogs = dialogs;
            _api = api;
        }
        
        /// <summary>
        /// Together these rules require exactly 11 characters, all digits. For example, 12 digits
        /// fail the length rule, and a leading plus fails the pattern.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(AppStrings), ErrorMessageResourceName = nameof(AppStrings.Validation_Empty))]
        [StringLength(11, MinimumLength = 11, ErrorMessageResourceType = typeof(AppStrings), ErrorMessageResourceName = nameof(AppStrings.Validation_PhoneNumberLength))]
        [RegularExpression(@"^[0-9]+$", ErrorMessageResourceType = typeof(AppStrings), ErrorMessageResourceName = nameof(AppStrings.Validation_Digits))]
        public string PhoneNumber
        {
            get => _phoneNumber; 
            set => SetProperty(ref _phoneNumber, value);
        }

        public ICommand ReceiveCommand => new Command(async a =>
        {
            ValidateProperties();
            // ValidateProperties checks all annotated properties first, and any error stops the
            // request before the API call.
            if (HasError) return;

            try
            {
                var result = await _api.RequestPasswordRecoveryAsync(PhoneNumber);
                _dialogs.Toast(result.Message);
            }
            catch (Exception e)
            {
                await ExceptionsHandler.ShowToastWithExceptionAsync(e, _dialogs);
            }
        });
        

        private string _phoneNumber;

    }
}
