/*
 * Holds one cardiogram record with its analytic scores, display colours and status flags, and
 * derives two flags from the stored numbers.
 */
using System;
using Xamarin.Forms;

namespace BralaNo.Domain.Models
{
    public class Cardiogram
    {
        public int Id { get; set; }
        public DateTime Date { get; set; }

        public int Myocardium { get; set; }

        public int Rhythm { get; set; }

        public int Pulse { get; set; }

        public string Comment { get; set; }

        public Color MyocardiumColor { get; set; }

        public Color RhythmColor { get; set; }

        public Color PulseColor { get; set; }

        public int ResearchType { get; set; }

        public bool IsCheckedByDoctor { get; set; }

        /// <summary>
        /// Any nonzero ResearchType counts as new; only 0 gives false.
        /// </summary>
        public bool IsNewResearch { get { return ResearchType != 0; } }

        /// <summary>
        /// Starts at -1 until a caller sets it.
        /// </summary>
        public int EcgId { get; set; } = -1;
    
        public bool IsSendedToDoctor { get; set; }
    
        /// <summary>
        /// True only when all three scores are nonzero. For example, Myocardium 20, Rhythm 0 and
        /// Pulse 70 gives false.
        /// </summary>
        public bool HasAnalytics { get { return Myocardium != 0 && Rhythm != 0 && Pulse != 0; } }
    }
}
