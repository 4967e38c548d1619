/*
 * The base for line items: subclasses supply LineItem and its JSON key, while the product maps
 * from "product".
 */
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public abstract class LineItemBaseModel
    {
        public abstract int LineItem
        {
            get; set;
        }

        [JsonProperty("product")]
        public ProductBaseModel Product
        {
            get; set;
        }
    }
}
