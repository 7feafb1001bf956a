/*
 * Maps a raw blood pressure reading to the domain Pressure, copying the measurements and
 * conclusion fields.
 */
using DorraVia.Api.Client.Models.Common;
using BralaNo.Domain.Models;
using BralaNo.Mappers.Converters;

namespace BralaNo.Mappers
{
    public static class PressureMapper
    {
        /// <summary>
        /// ConclusionColor is not read from the raw data. It is derived from PressureConclusionId
        /// via ConclusionToColor, so it follows the conclusion id, not its name.
        /// </summary>
        public static Pressure ToPressure(this PressureRaw e)
        {
            return new Pressure
            {
                Id = e.Id,
                Date = e.Date,
                Diastolic = e.Diastolic,
                Pulse = e.Pulse,
                Systolic = e.Systolic,
                AtmospherePressure = e.AtmospherePressure,
                PressureAction = e.PressureAction,
                PressureConclusionId = e.PressureConclusionId,
                PressureConclusionName = e.PressureConclusionName,
                ConclusionColor = e.PressureConclusionId.ConclusionToColor()
            };
        }
    }
}
