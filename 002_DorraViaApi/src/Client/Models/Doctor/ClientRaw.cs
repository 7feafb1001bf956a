/*
 * Holds one patient as listed for a doctor. ClientId and AccountId are separate identifiers, and
 * gender arrives as display text in "genderStr" rather than as an enum. CardiogramCountNotChecked
 * counts the patient's cardiograms that a doctor has not yet checked, and it is 0 when the key is
 * absent.
 */
using System;
using Newtonsoft.Json;
namespace DorraVia.Api.Client.Models.Doctor
{
    public class ClientRaw
    {
        [JsonProperty("clientId")]
        public int ClientId { get; set; }
        [JsonProperty("lastname")]
        public string LastName { get; set; }
        [JsonProperty("firstname")]
        public string FirstName { get; set; }
        [JsonProperty("middlename")]
        public string MiddleName { get; set; }
        [JsonProperty("email")]
        public string Email { get; set; }
        [JsonProperty("birthday")]
        public DateTime Birthday { get; set; }
        [JsonProperty("genderStr")]
        public string GenderStr { get; set; }
        [JsonProperty("accountId")]
        public int AccountId { get; set; }
        [JsonProperty("phoneNumber")]
        public string PhoneNumber { get; set; }
        [JsonProperty("cardiogramCountNotChecked")]
        public int CardiogramCountNotChecked { get; set; }
    }
}
