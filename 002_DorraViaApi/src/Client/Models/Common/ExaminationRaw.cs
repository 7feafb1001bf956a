/*
 * Holds one examination entry, whose Type string is meant to be compared with the three TYPE_
 * constants. Message, Cardiogram and Pressure are independent properties, and nothing in this
 * class ties Type to which of them is non-null.
 */
using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Common
{
    public class ExaminationRaw
	{
		public const string TYPE_PRESSURE = "pressure";
		public const string TYPE_MESSAGE = "message";
        public const string TYPE_CARDIOGRAM = "cardiogram";

        [JsonProperty("type")]
        public string Type { get; set; }
		[JsonProperty("message")]
		public MessageRaw Message { get; set; }
		[JsonProperty("cardiogram")]
		public CardiogramRaw Cardiogram { get; set; }
		[JsonProperty("pressure")]
		public PressureRaw Pressure { get; set; }
	}
}
