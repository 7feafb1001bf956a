/*
 * Maps a raw message to the domain Message, turning the sender string into MessageSenders.
 */
using DorraVia.Api.Client.Models.Common;
using BralaNo.Domain.Models;

namespace BralaNo.Mappers
{
    public static class MessageMapper
    {
        public static Message ToMessage(this MessageRaw raw)
        {
            // Only the exact string "patient" yields Patient. Any other From value, including null
            // or "Patient", maps to Doctor.
            return new Domain.Models.Message
            {
                Id = raw.Id,
                Date = raw.Date,
                Text = raw.Text,
                From=raw.From=="patient"? MessageSenders.Patient: MessageSenders.Doctor
            };
        }
    }
}
