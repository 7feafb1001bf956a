/*
 * Holds one message in a conversation, with its id, sender, date and text.
 */
using System;
using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Common
{
    public class MessageRaw
    {
        /// <summary>
        /// From is a plain string, so callers compare it with these two constants to tell which
        /// side sent the message.
        /// </summary>
        public const string FROM_PATIENT = "patient";
        public const string FROM_DOCTOR = "doctor";
        
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("from")]
        public string From { get; set; }
        [JsonProperty("date")]
        public DateTime Date { get; set; }
        [JsonProperty("message")]
        public string Text { get; set; }
    }
}
