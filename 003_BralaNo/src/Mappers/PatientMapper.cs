/*
 * Converts a client record from the doctor-side API into the domain Patient, translating the
 * gender string through StringToGender.
 */
using DorraVia.Api.Client.Models.Doctor;
using BralaNo.Domain.Models;
using BralaNo.Mappers.Converters;

namespace BralaNo.Mappers
{
    public static class PatientMapper
    {
        /// <summary>
        /// The raw ClientId becomes Patient.Id, and PhoneNumber becomes Phone. AccountId is kept in
        /// its own property.
        /// </summary>
        public static Patient ToClient(this ClientRaw raw)
        {
            return new Patient
            {
                Id = raw.ClientId,
                AccountId = raw.AccountId,
                Birthday = raw.Birthday,
                Email = raw.Email,
                FirstName = raw.FirstName,
                LastName = raw.LastName,
                MiddleName = raw.MiddleName,
                Phone = raw.PhoneNumber,
                CardiogramCountNotChecked = raw.CardiogramCountNotChecked,
                Gender = raw.GenderStr.StringToGender()
            };
        }
    }
}
