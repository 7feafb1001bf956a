/*
 * A view model that checks its own DataAnnotations attributes. ValidateProperties uses reflection
 * to find each property that carries a ValidationAttribute and validates it. It passes the
 * failures to SetAllErrors, which replaces the contents of Errors and announces the change through
 * HasError and ErrorsChanged. With IsValidationEnabled false, a validation clears every error and
 * reports valid.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using BralaNo.UI.Validation.Abstract;
using BralaNo.UI.ViewModels;

namespace BralaNo.UI.Validation
{
    /// <summary>
    /// A view model whose properties carry DataAnnotations rules; ValidateProperties checks them
    /// all and fills Errors.
    /// </summary>
    public class ValidatableBase : MyViewModel, IValidatableBase
    {
        public bool IsValidationEnabled { get; set; } = true;

        public Validator Errors { get; } = new Validator();

        public bool HasError => Errors.HasErrors;

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public ReadOnlyDictionary<string, ReadOnlyCollection<string>> GetAllErrors() => Errors.GetAllErrors();

        public bool ValidateProperties()
        {
            var errors = new Dictionary<string, ReadOnlyCollection<string>>();
            if (IsValidationEnabled)
            {
                // inherit true also finds attributes declared on a base class's version of an
                // overridden property.
                foreach (var property in GetType().GetProperties().Where(p => p.GetCustomAttributes(typeof(ValidationAttribute), true).Any()))
                {
                    var results = new List<ValidationResult>();
                    var context = new ValidationContext(this) { MemberName = property.Name };
                    // Written out in full because the error store in this namespace is also named
                    // Validator. The call checks only this member's attributes.
                    if (!System.ComponentModel.DataAnnotations.Validator.TryValidateProperty(property.GetValue(this), context, results))
                    {
                        // Only failing properties get an entry, so a fully valid model ends with
                        // an empty dictionary.
                        errors[property.Name] = results.Select(r => r.ErrorMessage).ToList().AsReadOnly();
                    }
                }
            }
            SetAllErrors(errors);
            // HasError reads the errors just stored, so this returns true exactly when no property
            // failed.
            return !HasError;
        }

        public void SetAllErrors(IDictionary<string, ReadOnlyCollection<string>> entityErrors)
        {
            // The old keys are taken before the replacement, so properties that just lost their
            // errors are notified too. For example, old errors on Email and new errors on Name
            // raise ErrorsChanged for both.
            var changed = Errors.GetAllErrors().Keys.Union(entityErrors.Keys).ToList();
            Errors.SetAllErrors(entityErrors);
            OnPropertyChanged(nameof(HasError));
            foreach (var propertyName in changed)
            {
                ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
            }
        }
    }
}
