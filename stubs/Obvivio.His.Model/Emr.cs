// Stand-in for the HIS data-transfer objects (com.obvivio.his.model.*, not served here): plain property bags, written from the request forms' callers.

namespace com.obvivio.his.model.emr.ext
{
    public class ApplyFormExtDto
    {
        public int? Sqdid0 { get; set; }
        public int? Sqdh00 { get; set; }
        public string Sqdmc0 { get; set; }
        public string Sqdlx0 { get; set; }
        public string Sybz00 { get; set; }
        public byte[] Sqdnr0 { get; set; }
        public string Zlxmjc { get; set; }
        public string Bwmc00 { get; set; }
    }

    public class ApplyFormExtDto2
    {
        public long? Sqid00 { get; set; }
        public int? Sqdid0 { get; set; }
        public string Sqdmc0 { get; set; }
        public string Sqrq00 { get; set; }
        public string Sqsj00 { get; set; }
        public long? Ghid00 { get; set; }
        public string Ghh000 { get; set; }
        public long? Yjdjh0 { get; set; }
        public string Bs0000 { get; set; }
        public string Zs0000 { get; set; }
        public string Sfryzx { get; set; }
        public string Mzzybz { get; set; }
        public string Sfcsqd { get; set; }
        public byte[] Sqdnr0 { get; set; }
        public byte[] Wygsnr { get; set; }
        public byte[] Pdfnr0 { get; set; }
        public long? Zyghid { get; set; }
        public long? Brid00 { get; set; }
        public string Kdys00 { get; set; }
        public string Kdksbh { get; set; }
        public string Wdwid0_yy { get; set; }
    }

    public class ApplyContentExtDto
    {
        public long? Sqzcid { get; set; }
        public long? Sqid00 { get; set; }
        public long? Sqdid0 { get; set; }
        public string Zcxmbh { get; set; }
        public string Zcxmmc { get; set; }
        public string Zcxmnr { get; set; }
        public double? Sl0000 { get; set; }
        public string Zyhghh { get; set; }
        public long? Brid00 { get; set; }
        public string Brxm00 { get; set; }
        public long? Ghid00 { get; set; }
        public long? Zyghid { get; set; }
        public string Kdys00 { get; set; }
        public string Kdysxm { get; set; }
        public string Kdksbh { get; set; }
        public int? Ysszks { get; set; }
        public string Yslb00 { get; set; }
        public string Mzzybz { get; set; }
        public string Yhqbh0 { get; set; }
        public string Wdwid0_yy { get; set; }
        public string Yyid01 { get; set; }
        public string Sfcsqd { get; set; }
    }

    public class RequestItemExtDto
    {
        public long? Sqdid0 { get; set; }
        public string Zcxmbh { get; set; }
        public double? Sfje00 { get; set; }
    }

    public class Bm_yysfxmExtDTO
    {
        public long? Sqdid0 { get; set; }
        public string Zcxmbhs { get; set; }
        public string Sfxmid { get; set; }
        public double? Sfje00 { get; set; }
        public string Xmmc00 { get; set; }
        public string Zcxmbh { get; set; }
        public string Zlxmid { get; set; }
        public string Zcxmmc { get; set; }
    }

    public class Bm_zlzd00ExtDTO
    {
    }

    public class Ys_sqdzcxExtDTO
    {
    }

    public class PatientDiagnosisExtDto
    {
        public string Zdmc00 { get; set; }
        public string Icd900 { get; set; }
    }

    public class Vw_ys_brxxb0ExtDTO
    {
        public long? Brid00 { get; set; }
        public long? Ghid00 { get; set; }
        public string Ghh000 { get; set; }
        public string Brxm00 { get; set; }
        public string Brxb00 { get; set; }
        public string Brnl00 { get; set; }
        public string Brcsrq { get; set; }
        public string Brzjlx { get; set; }
        public string Brzjbh { get; set; }
        public string Brlxdz { get; set; }
        public string Brszs0 { get; set; }
        public string Bryb00 { get; set; }
        public string Brgj00 { get; set; }
        public string Brlxdh { get; set; }
        public string Brdh00 { get; set; }
        public string Brhyzk { get; set; }
        public string Brmz00 { get; set; }
        public string Jg0000 { get; set; }
        public string Tydwmc { get; set; }
        public string Fbmc00 { get; set; }
        public string Ybmc00 { get; set; }
        public string Yblb00 { get; set; }
        public string Ickh00 { get; set; }
        public string Ybid00 { get; set; }
        public string Ybkh00 { get; set; }
    }
}
