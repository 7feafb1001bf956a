/*
 * Holds one monitoring device with everything the server reports about it: the numeric model and
 * serial number, two numeric firmware versions with their pending update values plus a separate
 * firmware text, SIM card balance, state, agent, tariff plan, exporter, hospital and doctor
 * references, the owning patient's names, and dates and comments. Most references come as an id
 * and name pair, so the name can be shown without another lookup. When a key is absent, Json.NET
 * leaves the C# defaults, so ints read 0, strings read null and the dates read DateTime.MinValue.
 */
using System;
using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Doctor
{
    public class DeviceRaw
    {
        [JsonProperty("model")]
        public int Model { get; set; }
        [JsonProperty("serialNumber")]
        public int SerialNumber { get; set; }
        [JsonProperty("deviceInfo")]
        public string DeviceInfo { get; set; }
        /// <summary>
        /// FirmwareVersion1 and FirmwareVersion2 pair with FirmwareVersion1Update and
        /// FirmwareVersion2Update, which hold the numbers the device is to be updated to.
        /// </summary>
        [JsonProperty("firmwareVersion1")]
        public int FirmwareVersion1 { get; set; }
        [JsonProperty("firmwareVersion2")]
        public int FirmwareVersion2 { get; set; }
        [JsonProperty("firmwareVersion1Update")]
        public int FirmwareVersion1Update { get; set; }
        [JsonProperty("firmwareVersion2Update")]
        public int FirmwareVersion2Update { get; set; }
        /// <summary>
        /// A double, so a fractional balance from the JSON is kept.
        /// </summary>
        [JsonProperty("moneyOnSimCard")]
        public double MoneyOnSimCard { get; set; }
        [JsonProperty("deviceStateId")]
        public int DeviceStateId { get; set; }
        [JsonProperty("deviceStateName")]
        public string DeviceStateName { get; set; }
        [JsonProperty("createDate")]
        public DateTime CreateDate { get; set; }
        [JsonProperty("modifyDate")]
        public DateTime ModifyDate { get; set; }
        [JsonProperty("clientId")]
        public int ClientId { get; set; }
        [JsonProperty("lastname")]
        public string LastName { get; set; }
        [JsonProperty("firstname")]
        public string FirstName { get; set; }
        /// <summary>
        /// A free-text version string kept apart from the two numeric firmware fields.
        /// </summary>
        [JsonProperty("firmwareVersion")]
        public string FirmwareVersion { get; set; }
        [JsonProperty("deviceAgentId")]
        public int DeviceAgentId { get; set; }
        [JsonProperty("deviceAgentName")]
        public string DeviceAgentName { get; set; }
        [JsonProperty("deviceComment")]
        public string DeviceComment { get; set; }
        [JsonProperty("middlename")]
        public string MiddleName { get; set; }
        [JsonProperty("pinId")]
        public int PinId { get; set; }
        [JsonProperty("tarifPlanId")]
        public int TarifPlanId { get; set; }
        [JsonProperty("tarifPlanName")]
        public string TarifPlanName { get; set; }
        [JsonProperty("isTechCheck")]
        public bool IsTechCheck { get; set; }
        [JsonProperty("exporterId")]
        public int ExporterId { get; set; }
        [JsonProperty("exporterName")]
        public string ExporterName { get; set; }
        [JsonProperty("hospitalId")]
        public int HospitalId { get; set; }
        [JsonProperty("hospitalName")]
        public string HospitalName { get; set; }
        [JsonProperty("doctorId")]
        public int DoctorId { get; set; }
        [JsonProperty("doctorComment")]
        public string DoctorComment { get; set; }
    }
}
