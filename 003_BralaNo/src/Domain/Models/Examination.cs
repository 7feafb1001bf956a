/*
 * Wraps a message, a cardiogram or a pressure reading, chosen by Type, so mixed examinations share
 * one date.
 */
using System;

namespace BralaNo.Domain.Models
{
    public class Examination
    {
        public ExaminationTypes Type { get; set; }

        public Message Message { get; set; }

        public Cardiogram Cardiogram { get; set; }

        public Pressure Pressure { get; set; }

        /// <summary>
        /// Reads Date from the object that matches Type, so that object must be set or the read
        /// throws. A Type matching none of the three gives DateTime.MinValue.
        /// </summary>
        public DateTime Date
        {
            get
            {
                if (Type == ExaminationTypes.Cardiogram)
                    return Cardiogram.Date;

                if (Type == ExaminationTypes.Message)
                    return Message.Date;

                if (Type == ExaminationTypes.Pressure)
                    return Pressure.Date;

                return DateTime.MinValue;
            }
        }
    }
}
