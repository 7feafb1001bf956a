/*
 * Maps a pressure reading joined with the client's identity fields, as returned by the doctor-side
 * API, to the domain PressureWithPatient.
 */
using DorraVia.Api.Client.Models.Doctor;
using BralaNo.Domain.Models;
using BralaNo.Mappers.Converters;

namespace BralaNo.Mappers
{
    public static class PressureWithPatientMapper
    {
        /// <summary>
        /// Unlike PressureMapper, this also copies the client id, birthday, names and
        /// PressureActionName. ConclusionColor is derived from PressureConclusionId through
        /// ConclusionToColor, the same call PressureMapper uses, not read from the raw record.
        /// </summary>
        public static PressureWithPatient ToPressureWithPatient(this PressureWithClientRaw e)
        {
            return new PressureWithPatient
            {
                Id = e.Id,
                ClientId = e.ClientId,
                Birthday = e.Birthday,
                FirstName = e.FirstName,
                LastName = e.LastName,
                MiddleName = e.MiddleName,
                Date = e.Date,
                Systolic = e.Systolic,
                Diastolic = e.Diastolic,
                Pulse = e.Pulse,
                AtmospherePressure = e.AtmospherePressure,
                PressureAction = e.PressureAction,
                PressureActionName = e.PressureActionName,
                PressureConclusionId = e.PressureConclusionId,
                PressureConclusionName = e.PressureConclusionName,
                ConclusionColor = e.PressureConclusionId.ConclusionToColor()
            };
        }
    }
}
