/*
 * A generic page wrapper: the items of type T under "data", plus the page count and the navigation
 * links, so one class serves any paged reply.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Apply.Core.Models
{
    /// <summary>
    ///     Paginated response model.
    /// </summary>
    /// <typeparam name="T">Data type.</typeparam>
    public class PaginationResponseModel<T>
    {
        [JsonProperty("metaResponseData")]
        public MetaResponseDataModel MetaResponseData { get; set; }

        [JsonProperty("linksMetaData")]
        public LinksMetaDataModel LinksMetaData { get; set; }

        /// <summary>
        /// Null when "data" is absent.
        /// </summary>
        [JsonProperty("data")]
        public IList<T> Data { get; set; }
    }
}
