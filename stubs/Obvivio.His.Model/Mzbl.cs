// Stand-in for the HIS data-transfer objects (com.obvivio.his.model.*, not served here): plain property bags, written from the request forms' callers.

namespace com.obvivio.his.mzbl.model.emr.ext
{
    public class PatientInfoExtDto
    {
    }

    public class DoctorSignatureExtDto
    {
        public string YGBH00 { get; set; }
        public byte[] IMG000 { get; set; }
    }

    public class Ys_blys00ExtDTO
    {
    }
}
