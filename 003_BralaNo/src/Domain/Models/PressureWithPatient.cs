/*
 * Flattens a pressure reading together with its patient's name, birthday and client id into one
 * record, and formats a short name for display. Every property except ShortName is a plain
 * settable value.
 */
using DorraVia.Api.Client.Models;
using System;
using Xamarin.Forms;

namespace BralaNo.Domain.Models
{
    public class PressureWithPatient
    {
        public int Id { get; set; }

        public int ClientId { get; set; }

        public DateTime Date { get; set; }

        public int Systolic { get; set; }

        public int Diastolic { get; set; }

        public int Pulse { get; set; }

        public int AtmospherePressure { get; set; }

        public PressureActions PressureAction { get; set; }

        public string PressureActionName { get; set; }

        public int PressureConclusionId { get; set; }

        public string PressureConclusionName { get; set; }

        public string LastName { get; set; }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public DateTime Birthday { get; set; }

        /// <summary>
        /// Computed on each read, so it reflects later name changes.
        /// </summary>
        public string ShortName
        {
            get
            {
                return CreateShortName();
            }
        }

        /// <summary>
        /// Builds "Last F. M." from the name parts. A null last name becomes empty, and a null or
        /// empty first or middle name is skipped. For example, "Smith", null and "Lee" give "Smith
        /// L.".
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
        /// Filled in by callers; it is not computed from PressureConclusionId here.
        /// </summary>
        public Color ConclusionColor { get; set; }
    }
}
