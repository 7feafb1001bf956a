/*
 * A ResultRaw response listing devices under "device", together with a flag saying whether
 * attaching a device is enabled.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace DorraVia.Api.Client.Models.Doctor
{
    public class DevicesWrapperRaw : ResultRaw
    {
        [JsonProperty("isEnableAttachDevice")]
        public bool IsEnableAttachDevice { get; set; }
        [JsonProperty("device")]
        public List<DeviceRaw> Devices { get; set; }
    }
}
