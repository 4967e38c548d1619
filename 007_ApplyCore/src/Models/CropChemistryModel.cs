/*
 * JSON shape of a crop chemistry entry with an integer id and name.
 */
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class CropChemistryModel
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
