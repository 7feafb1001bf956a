/*
 * Represents a patient as a bindable view model. Plain properties hold identity and contact data,
 * and FullName, ShortName and Image are computed from them on every read. The auto-property
 * setters raise no change notification. Bound views learn of edits only through Update, which
 * copies fields from a ClientUpdateRequest and then raises PropertyChanged for each copied field
 * and for the three derived properties.
 */
using DorraVia.Api.Client.Models;
using DorraVia.Api.Client.Models.Doctor;
using BralaNo.Resources.Localization;
using Libs.DI.ViewModels;
using System;
using Xamarin.Forms;

namespace BralaNo.Domain.Models
{
    public class Patient : ViewModelBase
    {
        public int Id { get; set; }

        public string LastName { get; set; }
 
        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string Email { get; set; }

        public DateTime Birthday { get; set; }

        public Gender Gender { get; set; }

        public int AccountId { get; set; }

        public string Phone { get; set; }

        /// <summary>
        /// Starts at zero, and nothing in this class changes it.
        /// </summary>
        public int CardiogramCountNotChecked { get; set; } = 0;

        public string FullName
        {
            get
            {
                // Joins the three parts with spaces, replaces a double space left by a missing
                // part, then trims both ends. For example, "Smith", null and "Lee" give "Smith
                // Lee", which becomes "Smith Lee". "Smith" with two nulls gives "Smith".
                return $"{LastName} {FirstName} {MiddleName}".Replace("  ", " ").Trim();
            }
        }

        public string ShortName
        {
            get
            {
                return CreateShortName();
            }
        }

        public string Image
        {
            get
            {
                // Any gender other than Male or Female falls through to the neutral face resource.
                if (Gender == Gender.Male)
                    return "ic_face_man";

                if (Gender == Gender.Female)
                    return "ic_face_woman";

                return "ic_face_none";
            }
        }

        /// <summary>
        /// Produces "Last F. M.", skipping a null or empty first or middle name and treating a null
        /// last name as empty.
        /// </summary>
        private string CreateShortName()
        {
            var shortName = LastName ?? "";
            if (!string.IsNullOrEmpty(FirstName) && FirstName.Length > 0)
                shortName += $" {FirstName[0]}.";
            if (!string.IsNullOrEmpty(MiddleName) && MiddleName.Length > 0)
                shortName += $" {MiddleName[0]}.";
            return shortName;
        }

        /// <summary>
        /// Copies the edited fields and notifies the UI of each change.
        /// </summary>
        public void Update(ClientUpdateRequest updateRequest)
        {
            LastName = updateRequest.LastName;
            FirstName = updateRequest.FirstName;
            MiddleName = updateRequest.MiddleName;
            Email = updateRequest.Email;
            Birthday = updateRequest.Birthday;
            Gender = updateRequest.Gender;
            Phone = updateRequest.Phone;

            OnPropertyChanged(nameof(LastName));
            OnPropertyChanged(nameof(FirstName));
            OnPropertyChanged(nameof(MiddleName));
            OnPropertyChanged(nameof(Email));
            OnPropertyChanged(nameof(Birthday));
            OnPropertyChanged(nameof(Gender));
            OnPropertyChanged(nameof(Phone));

            // The derived properties have no setters, so they must be notified here or their
            // bindings would keep showing the old name and image.
            OnPropertyChanged(nameof(FullName));
            OnPropertyChanged(nameof(ShortName));
            OnPropertyChanged(nameof(Image));
        }
    }
}
