/*
 * Holds one pressure reading: systolic, diastolic, pulse, atmospheric pressure, the action, and a
 * conclusion id, name and colour.
 */
using DorraVia.Api.Client.Models;
using System;
using Xamarin.Forms;

namespace BralaNo.Domain.Models
{
    public class Pressure
    {
        public int Id { get; set; }

        public DateTime Date { get; set; }

        public int Systolic { get; set; }

        public int Diastolic { get; set; }

        public int Pulse { get; set; }

        public int PressureConclusionId { get; set; }

        public string PressureConclusionName { get; set; }

        public PressureActions PressureAction { get; set; }

        public int AtmospherePressure { get; set; }

        /// <summary>
        /// Set separately from PressureConclusionId; nothing here derives the colour from the id.
        /// </summary>
        public Color ConclusionColor { get; set; }
    }
}
