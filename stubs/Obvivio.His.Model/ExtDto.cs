// Stand-in for the HIS data-transfer objects (com.obvivio.his.model.*, not served here): plain property bags, written from the request forms' callers.

namespace com.obvivio.his.model.extdto
{
    public class Xk_sxsq00ExtDTO
    {
        public string Sqdh00 { get; set; }
        public long? Brid00 { get; set; }
        public string Brxm00 { get; set; }
        public string Sqrq00 { get; set; }
        public string Sqrq01 { get; set; }
        public string Sqrq02 { get; set; }
        public int? Sqks00 { get; set; }
        public string Shlx00 { get; set; }
        public string Sfsh00 { get; set; }
        public string Mzzybz { get; set; }
        public string Sqzt00 { get; set; }
        public string Opflag { get; set; }
        public string Sxsqyt { get; set; }
        public string Sxcf00 { get; set; }
        public string Sxdw00 { get; set; }
        public double? Sxsl00 { get; set; }
        public string Lczdmc { get; set; }
        public int? Spysbh { get; set; }
        public string Shysxm { get; set; }
        public string Yssprq { get; set; }
        public string Ysspsj { get; set; }
        public int? Kzr000 { get; set; }
        public string Kzrxm0 { get; set; }
        public string Kzrrq0 { get; set; }
        public string Kzrsj0 { get; set; }
        public int? Ywkspr { get; set; }
        public string Sprq00 { get; set; }
        public string Spsj00 { get; set; }
        public long? Ghid00 { get; set; }
        public string Zyh000 { get; set; }
        public string Brxb00 { get; set; }
        public string Brnl00 { get; set; }
        public string Ksmc00 { get; set; }
        public string Sxs000 { get; set; }
        public string Hys000 { get; set; }
        public string Scs000 { get; set; }
        public string Sszsd0 { get; set; }
        public string Aboxx0 { get; set; }
        public string Rhxx00 { get; set; }
        public string Sxmd00 { get; set; }
        public string Sxdd00 { get; set; }
        public string Sxxz00 { get; set; }
        public string Ydsxrq { get; set; }
        public string Sqsj00 { get; set; }
        public string Sqysxm { get; set; }
        public string Tsqksm { get; set; }
        public string Sqztmc { get; set; }
        public string Xb0000 { get; set; }
    }

    public class Xk_brxx00ExtDTO
    {
        public long? Brid00 { get; set; }
        public string Xm0000 { get; set; }
        public string Xb0000 { get; set; }
        public string Csrq00 { get; set; }
        public string Chys00 { get; set; }
        public string Scs000 { get; set; }
        public string Zdxx00 { get; set; }
        public string Rhxx00 { get; set; }
        public string Opflag { get; set; }
    }

    public class Xk_sqdjg0ExtDTO
    {
        public string Sqdh00 { get; set; }
        public long? Brid00 { get; set; }
        public string Bgdjid { get; set; }
        public string Bgxmid { get; set; }
        public string Jyxmmc { get; set; }
        public string Jyjg00 { get; set; }
        public string Dw0000 { get; set; }
        public string Jkbh00 { get; set; }
        public string Bz0000 { get; set; }
        public string Opflag { get; set; }
    }

    public class Xk_sxblfyExtDTO
    {
        public long? Id0000 { get; set; }
        public string Sqdh00 { get; set; }
        public string Opflag { get; set; }
        public string Tbrq01 { get; set; }
        public string Tbrq02 { get; set; }
        public long? Brid00 { get; set; }
        public long? Ghid00 { get; set; }
        public string Brxm00 { get; set; }
        public string Ghh000 { get; set; }
        public string Brxb00 { get; set; }
        public string Brnl00 { get; set; }
        public string Ks0000 { get; set; }
        public string Sxs000 { get; set; }
        public string Hys000 { get; set; }
        public string Scs000 { get; set; }
        public string Aboxx0 { get; set; }
        public string Rhxx00 { get; set; }
        public string Lczd00 { get; set; }
        public string Sxcf00 { get; set; }
        public string Sxsl00 { get; set; }
        public string Sxdw00 { get; set; }
        public string Cysxsl { get; set; }
        public string Cysxdw { get; set; }
        public string Yywg00 { get; set; }
        public string Fxrq00 { get; set; }
        public string Fxsj00 { get; set; }
        public string Kssyrq { get; set; }
        public string Kssysj { get; set; }
        public string Ksfyrq { get; set; }
        public string Ksfysj { get; set; }
        public string Tbrq00 { get; set; }
        public string Tbsj00 { get; set; }
        public string Tbrxm0 { get; set; }
        public string Xdh000 { get; set; }
        public string Xdabo0 { get; set; }
        public string Xdrh00 { get; set; }
        public string Fylczz { get; set; }
        public string Lccqcs { get; set; }
        public string Bqhjqk { get; set; }
        public string Ycxcj0 { get; set; }
        public string Ycxph0 { get; set; }
        public string Xjyy00 { get; set; }
        public string Xjsyq0 { get; set; }
        public string Xjlzz0 { get; set; }
        public string Xjx000 { get; set; }
        public string Rysy00 { get; set; }
    }

    public class Xk_xyck00ExtDTO
    {
        public string Sqdh00 { get; set; }
        public string Ckrq00 { get; set; }
        public string Cksj00 { get; set; }
        public string Xdbh00 { get; set; }
        public string Xx0000 { get; set; }
        public string Rhxx00 { get; set; }
    }
}
