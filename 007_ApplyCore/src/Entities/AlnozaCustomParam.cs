/*
 * Wraps a string dictionary that JSON.NET writes and reads under the key "params"; the empty
 * constructor lets the deserializer create it.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Apply.Core.Entities
{
    public class AlnozaCustomParam
    {
        public AlnozaCustomParam()
        {            
        }

        public AlnozaCustomParam(IDictionary<string, string> parameterDictionary) => ParameterDictionary = parameterDictionary;

        [JsonProperty("params")]
        public IDictionary<string, string> ParameterDictionary { get; set; }
    }
}
