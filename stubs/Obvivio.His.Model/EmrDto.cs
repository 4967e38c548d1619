// Stand-in for the HIS data-transfer objects (com.obvivio.his.model.*, not served here): plain property bags, written from the request forms' callers.

namespace com.obvivio.his.model.emr.dto
{
    public class CurrentRegistrationDto
    {
        public long? Ghid00 { get; set; }
        public string Ghh000 { get; set; }
    }
}
