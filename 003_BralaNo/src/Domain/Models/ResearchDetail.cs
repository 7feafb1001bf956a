/*
 * Holds the full result of one research: scores with their colours, three arrays of styled report
 * lines, image URLs, pressure values, a detailed code and MaxAlt.
 */
using System;

namespace BralaNo.Domain.Models
{
    public class ResearchDetail
    {
        public DateTime Date { get; set; }

        public int Myocardium { get; set; }

        public int Rhythm { get; set; }

        public int Pulse { get; set; }

        public string Comment { get; set; }

        public Xamarin.Forms.Color MyocardiumColor { get; set; }

        public Xamarin.Forms.Color RhythmColor { get; set; }

        public Xamarin.Forms.Color PulseColor { get; set; }

        public Report[] Report1 { get; set; }

        public Report[] Report2 { get; set; }

        public Report[] Report3 { get; set; }

        public string LeftHeartPortretUrl { get; set; }
        public string RightHeartPortretUrl { get; set; }
        public string CardiogramImageUrl { get; set; }
        public int SadPressure { get; set; }
        public int DadPressure { get; set; }
        public string DetailedCode { get; set; }
        public int MaxAlt { get; set; }

        /// <summary>
        /// Parses the trimmed message of entry 42 of Report3. If parsing fails, TryParse leaves 0.
        /// For example, " 3 " gives 3 and "n/a" gives 0. Report3 needs at least 43 entries, and
        /// that entry's message must be non-null, or the call throws.
        /// </summary>
        public int GetIndexOfES()
        {
            var indexOfES = 0;
            int.TryParse(Report3[42].Message.Trim(), out indexOfES);
            return indexOfES;
        }

        /// <summary>
        /// One report line carrying a type, font, colour string and message text.
        /// </summary>
        public class Report
        {
            public int Type { get; set; }
            public int Font { get; set; }
            public string Color { get; set; }
            public string Message { get; set; }
        }
    }
}
