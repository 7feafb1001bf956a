/*
 * Converts cardiogram records from the API client models into domain models through extension
 * methods. One method handles a patient's own cardiogram. The other handles a cardiogram joined
 * with the owning client's name fields. Most properties are copied by name, while the three color
 * codes pass through IntToColor from the Converters namespace, so the domain models hold its
 * result rather than the raw integers.
 */
using DorraVia.Api.Client.Models.Common;
using BralaNo.Domain.Models;
using BralaNo.Mappers.Converters;

namespace BralaNo.Mappers
{
    public static class CardiogramMapper
    {
        /// <summary>
        /// ExaminationMapper calls this for examinations whose type tag is "cardiogram". Every
        /// value comes straight from e, so a null argument throws NullReferenceException on the
        /// first property read.
        /// </summary>
        public static Cardiogram ToCardiogram(this CardiogramRaw e)
        {
            return new Cardiogram
            {
                Id = e.Id,
                Date = e.Date,
                Comment = e.Comment,
                Myocardium = e.Myocardium,
                Pulse = e.Pulse,
                Rhythm = e.Rhythm,
                EcgId = e.EcgId,
                MyocardiumColor = e.MyocardiumColor.IntToColor(),
                PulseColor = e.PulseColor.IntToColor(),
                RhythmColor = e.RhythmColor.IntToColor(),
                ResearchType = e.ResearchType,
                IsCheckedByDoctor = e.IsCheckedByDoctor,
                IsSendedToDoctor = e.IsSendedToDoctor
            };
        }
    }


    public static class CardiogramWithPatientMapper
    {
        /// <summary>
        /// The raw ClientId stays in ClientId, unlike PatientMapper, which moves ClientId into Id.
        /// Here Id stays the cardiogram's own identifier.
        /// </summary>
        public static CardiogramWithPatient ToCardiogramWithPatient(this DorraVia.Api.Client.Models.Doctor.CardiogramWithClientRaw e)
        {
            return new CardiogramWithPatient
            {
                Id = e.Id,
                ClientId = e.ClientId,
                Date = e.Date,
                Comment = e.Comment,
                G7 = e.G7,
                G9 = e.G9,
                Myocardium = e.Myocardium,
                Pulse = e.Pulse,
                Report = e.Report,
                Rhythm = e.Rhythm,
                DetailedCode = e.DetailedCode,
                FirstName = e.FirstName,
                LastName = e.LastName,
                MiddleName = e.MiddleName,
                MaxAlt = e.MaxAlt,
                MyocardiumColor = e.MyocardiumColor.IntToColor(),
                PulseColor = e.PulseColor.IntToColor(),
                RhythmColor = e.RhythmColor.IntToColor(),
                G3PlusG4 = e.G3PlusG4,
                IsCheckedByDoctor = e.IsCheckedByDoctor,
                IsSendedToDoctor = e.IsSendedToDoctor
            };
        }
    }
}
