/*
 * Adds page metadata to a service response for paged results.
 */
namespace Apply.Core.Entities
{
    public class PagedServiceResponseEntity<T> : ServiceResponseEntity<T>
    {
        public MetadataEntity MetadataEntity { get; set; }
    }
}
