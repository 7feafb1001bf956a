/*
 * Flattens a cardiogram, its analytic codes and its patient's identity into one record, and
 * formats the patient's name for display.
 */
using System;
using Xamarin.Forms;

namespace BralaNo.Domain.Models
{
    public class CardiogramWithPatient
    {
        public int Id { get; set; }

        public DateTime Date { get; set; }

        public string Comment { get; set; }

        public int Myocardium { get; set; }

        public int Rhythm { get; set; }

        public int Pulse { get; set; }

        public Color MyocardiumColor { get; set; }

        public Color RhythmColor { get; set; }

        public Color PulseColor { get; set; }

        public bool IsCheckedByDoctor { get; set; }

        public bool IsSendedToDoctor { get; set; }

        public int CardiogramType { get; set; }

        public int G9 { get; set; }

        public int G7 { get; set; }

        public int G3PlusG4 { get; set; }

        public string DetailedCode { get; set; }

        public int MaxAlt { get; set; }
          
        public string LastName { get; set; }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public DateTime Birthday { get; set; }

        public int ClientId { get; set; }

        public string Report { get; set; }

        /// <summary>
        /// Recomputed on each read, so it follows later changes to the name properties.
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
        /// empty first or middle name is skipped. For example, "Smith", "John" and null give "Smith
        /// J.", while three nulls give an empty string.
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
    }
}
