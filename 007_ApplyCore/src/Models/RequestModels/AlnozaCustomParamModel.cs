/*
 * Wraps a string dictionary so it serializes as a single "params" JSON object.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Apply.Core.Models.RequestModels
{
    public class AlnozaCustomParamModel
    {
        /// <summary>
        /// Stores the given dictionary reference as it is, so later changes to that dictionary show
        /// here; null is accepted.
        /// </summary>
        public AlnozaCustomParamModel(IDictionary<string, string> parameterDictionary)
        {
            ParameterDictionary = parameterDictionary;
        }

        [JsonProperty("params")]
        public IDictionary<string, string> ParameterDictionary
        {
            get; set;
        }
    }
}
