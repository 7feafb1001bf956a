using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace BralaNo.UI.Validation.Abstract
{
    /// <summary>
    /// Represents an abstraction for an entity with validation
    /// </summary>
    public interface IValidatableBase
    {
        /// <summary>
        /// Gets or sets a value indicating whether the validation is enabled
        /// </summary>
        bool IsValidationEnabled { get; set; }

        /// <summary>
        /// Gets the collection of errors resulting from the last entity validation execution
        /// </summary>
        Validator Errors { get; }

        /// <summary>
        /// Occurs whenever the entity errors change
        /// </summary>
        event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// Gets all errors from this entity
        /// </summary>
        /// <returns>An empty collection if there are no errors, otherwise, a dinamically allocated collection</returns>
        /// <remarks>The returned collection might have been allocated dynamically, so consumers
        /// should cache the result when it's necessary to avoid unnecessary allocations, in cases
        /// where it is needed to consume it multiple times</remarks>
        ReadOnlyDictionary<string, ReadOnlyCollection<string>> GetAllErrors();

        /// <summary>
        /// Validates this instance and compute the errors resulting from the validation execution.
        /// It's supposed to be called before using <see cref="Errors"/> or <code><see cref="Errors"/>.GetErrors()</code>
        /// to ensure the state of these results represent the most recent data within this instance
        /// </summary>
        /// <returns><code>true</code> if the validation succeeded with no errors, otherwise <code>false</code>.</returns>
        bool ValidateProperties();

        /// <summary>
        /// This method is intended to be used strictly by validation services, and not by consumers
        /// </summary>
        /// <param name="entityErrors"></param>
        void SetAllErrors(IDictionary<string, ReadOnlyCollection<string>> entityErrors);
    }
}
