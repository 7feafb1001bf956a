/*
 * A ResultRaw response that adds the list found under "examinations"; the list stays null if that
 * key is absent.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Common
{
    public class ExaminationsRaw : ResultRaw
    {
        [JsonProperty("examinations")]
        public List<ExaminationRaw> Examinations { get; set; }
    }
}
