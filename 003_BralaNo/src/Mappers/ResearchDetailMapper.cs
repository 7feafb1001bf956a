/*
 * Builds the domain ResearchDetail from its raw form. The three report collections are converted
 * entry by entry with ToReport, and the three color codes go through IntToColor. The remaining
 * values and image URLs are copied.
 */
using DorraVia.Api.Client.Models.Common;
using BralaNo.Domain.Models;
using BralaNo.Mappers.Converters;
using System.Linq;

namespace BralaNo.Mappers
{
    public static class ResearchDetailMapper
    {
        /// <summary>
        /// Each report collection is materialized with ToArray, so the result holds its own arrays
        /// and does not rerun the Select when enumerated. A null Report1, Report2 or Report3 makes
        /// Select throw ArgumentNullException.
        /// </summary>
        public static ResearchDetail ToResearchDetail(this DorraVia.Api.Client.Models.Common.ResearchDetailRaw e)
        {
            return new ResearchDetail
            {
                Comment = e.Comment,
                Date = e.Date,
                Myocardium = e.Myocardium,
                Pulse = e.Pulse,
                Report1 = e.Report1.Select(a => a.ToReport()).ToArray(),
                Report2 = e.Report2.Select(a => a.ToReport()).ToArray(),
                Report3 = e.Report3.Select(a => a.ToReport()).ToArray(),
                Rhythm = e.Rhythm,
                DadPressure = e.DadPressure,
                DetailedCode = e.DetailedCode,
                MaxAlt = e.MaxAlt,
                MyocardiumColor = e.MyocardiumColor.IntToColor(),
                PulseColor = e.PulseColor.IntToColor(),
                RhythmColor = e.RhythmColor.IntToColor(),
                SadPressure = e.SadPressure,
                CardiogramImageUrl = e.CardiogramImageUrl,
                LeftHeartPortretUrl = e.LeftHeartPortretUrl,
                RightHeartPortretUrl = e.RightHeartPortretUrl
            };
        }
    }
}
