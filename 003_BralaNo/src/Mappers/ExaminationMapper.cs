/*
 * Turns a raw examination into a domain Examination. The raw record's Type string picks which
 * payload is meant, and that string becomes an enum type with only the matching payload converted.
 */
using DorraVia.Api.Client.Models.Common;
using BralaNo.Domain.Models;
using System;

namespace BralaNo.Mappers
{
    public static class ExaminationMapper
    {
        public static Examination ToExamination(this DorraVia.Api.Client.Models.Common.ExaminationRaw raw)
        {
            var target = new Examination();

            // Matching is exact and case-sensitive, so "Pressure" or any unknown tag falls to
            // default and throws. Only the payload named by the tag is mapped, and the other
            // payload properties of target are not set.
            switch (raw.Type)
            {
                case "message":
                    target.Type = ExaminationTypes.Message;
                    target.Message = raw.Message.ToMessage();
                    break;

                case "pressure":
                    target.Type = ExaminationTypes.Pressure;
                    target.Pressure = raw.Pressure.ToPressure();
                    break;

                case "cardiogram":
                    target.Type = ExaminationTypes.Cardiogram;
                    target.Cardiogram = raw.Cardiogram.ToCardiogram();
                    break;

                default:
                    throw new ArgumentException("Can not convert ExaminationRaw to Examination");

            }
            return target;
        }
    }
}
