-- Stand-in for the HIS database behind the EMR framework's services (not served here): the tables and columns
-- the request forms' SQL and DTOs read and write. Columns are spelled as the DTO properties, which grids bind to.

-- departments, staff, the visit (patient view) and its diagnoses
CREATE TABLE BM_BMBM00 (Bmbh00 INTEGER PRIMARY KEY, Bmmc00 TEXT NOT NULL);
CREATE TABLE BM_YGBM00 (Ygbh00 INTEGER PRIMARY KEY, Zwxm00 TEXT NOT NULL, Bmbh00 INTEGER, Zc0000 TEXT);
CREATE TABLE VW_YS_BRXXB0 (Ghid00 INTEGER PRIMARY KEY, Brid00 INTEGER NOT NULL, Ghh000 TEXT NOT NULL, Brxm00 TEXT NOT NULL,
  Brxb00 TEXT, Brnl00 TEXT, Brcsrq TEXT, Brzjlx TEXT, Brzjbh TEXT, Brlxdz TEXT, Brszs0 TEXT, Bryb00 TEXT, Brgj00 TEXT,
  Brlxdh TEXT, Brdh00 TEXT, Brhyzk TEXT, Brmz00 TEXT, Jg0000 TEXT, Tydwmc TEXT, Fbmc00 TEXT, Ybmc00 TEXT, Yblb00 TEXT,
  Ickh00 TEXT, Ybid00 TEXT, Ybkh00 TEXT);
CREATE TABLE YS_BRZDXX (Zdid00 INTEGER PRIMARY KEY, Ghid00 INTEGER NOT NULL, Zdmc00 TEXT NOT NULL, Icd900 TEXT, Zzdbz0 TEXT);

-- dictionaries: ICD, general dictionary, treatment items, exam categories, executing departments, campuses
CREATE TABLE XT_ICD900 (Icd900 TEXT PRIMARY KEY, Jbmc00 TEXT NOT NULL, Pym000 TEXT);
CREATE TABLE BM_TYZD00 (Zdmc00 TEXT NOT NULL, Bh0000 TEXT NOT NULL, Mc0000 TEXT NOT NULL, PRIMARY KEY (Zdmc00, Bh0000));
CREATE TABLE BM_JCLB00 (Jclbid INTEGER PRIMARY KEY, Jclbmc TEXT NOT NULL);
CREATE TABLE BM_ZLZD00 (Zlxmid INTEGER PRIMARY KEY, Zlxmjc TEXT NOT NULL, Lbbh00 INTEGER, Jclbid INTEGER, Dj0000 REAL);
CREATE TABLE XT_KSZXXM (Zlxmid INTEGER NOT NULL, Zxksbh INTEGER NOT NULL, PRIMARY KEY (Zlxmid, Zxksbh));
CREATE TABLE XT_YQIPD0 (Wdwbh0 TEXT NOT NULL, Yqmc00 TEXT NOT NULL);

-- medical-technical orders of the visit; a saved request form gets one (Sqid00, Yjdjh0)
CREATE TABLE YJ_YW0000 (Yjdjh0 INTEGER PRIMARY KEY, Sqid00 INTEGER, Zyghid INTEGER NOT NULL, Zyhghh TEXT NOT NULL,
  Mzzybz TEXT NOT NULL, Zlxmid INTEGER, Zlxmjc TEXT, Bwmc00 TEXT, Zje000 REAL, Kdksbh TEXT, Kdys00 TEXT, Kdrq00 TEXT);

-- request-form templates, their items and charges, the written requests and their content
CREATE TABLE YS_SQDGS0 (Sqdid0 INTEGER PRIMARY KEY, Sqdh00 INTEGER, Sqdmc0 TEXT NOT NULL, Sqdlx0 TEXT, Sybz00 TEXT,
  Sqdnr0 BLOB, Zlxmjc TEXT, Bwmc00 TEXT);
CREATE TABLE YS_SQXMZL (Sqdid0 INTEGER NOT NULL, Zcxmbh TEXT NOT NULL, Zcxmmc TEXT, Sfje00 REAL, PRIMARY KEY (Sqdid0, Zcxmbh));
CREATE TABLE BM_YYSFXM (Sqdid0 INTEGER NOT NULL, Zcxmbh TEXT NOT NULL, Sfxmid TEXT NOT NULL, Xmmc00 TEXT, Sfje00 REAL,
  Zlxmid TEXT, Zcxmmc TEXT, PRIMARY KEY (Sqdid0, Zcxmbh, Sfxmid));
CREATE TABLE YS_XMSQD0 (Sqid00 INTEGER PRIMARY KEY, Sqdid0 INTEGER NOT NULL, Sqdmc0 TEXT, Sqrq00 TEXT, Sqsj00 TEXT,
  Ghid00 INTEGER NOT NULL, Ghh000 TEXT, Yjdjh0 INTEGER, Bs0000 TEXT, Zs0000 TEXT, Sfryzx TEXT, Mzzybz TEXT, Sfcsqd TEXT,
  Sqdnr0 BLOB, Wygsnr BLOB, Pdfnr0 BLOB, Zyghid INTEGER, Brid00 INTEGER, Kdys00 TEXT, Kdksbh TEXT, Wdwid0_yy TEXT);
CREATE TABLE YS_SQZCNR (Sqzcid INTEGER PRIMARY KEY, Sqid00 INTEGER NOT NULL, Sqdid0 INTEGER, Zcxmbh TEXT, Zcxmmc TEXT,
  Zcxmnr TEXT, Sl0000 REAL, Zyhghh TEXT, Brid00 INTEGER, Brxm00 TEXT, Ghid00 INTEGER, Zyghid INTEGER, Kdys00 TEXT,
  Kdysxm TEXT, Kdksbh TEXT, Ysszks INTEGER, Yslb00 TEXT, Mzzybz TEXT, Yhqbh0 TEXT, Wdwid0_yy TEXT, Yyid01 TEXT, Sfcsqd TEXT);

-- doctors' signature images
CREATE TABLE ZS_YSTPQM0 (YGBH00 TEXT PRIMARY KEY, IMG000 BLOB NOT NULL);

-- blood transfusion: requests, recipients, their test results, adverse-reaction reports, blood issued
CREATE TABLE XK_SXSQ00 (Sqdh00 TEXT PRIMARY KEY, Brid00 INTEGER NOT NULL, Ghid00 INTEGER, Brxm00 TEXT, Zyh000 TEXT,
  Brxb00 TEXT, Brnl00 TEXT, Sqks00 INTEGER, Ksmc00 TEXT, Mzzybz TEXT, Sqrq00 TEXT NOT NULL, Sqsj00 TEXT, Sqzt00 TEXT NOT NULL,
  Sxsqyt TEXT, Sxcf00 TEXT, Sxdw00 TEXT, Sxsl00 REAL, Lczdmc TEXT, Sxs000 TEXT, Hys000 TEXT, Scs000 TEXT, Sszsd0 TEXT,
  Aboxx0 TEXT, Rhxx00 TEXT, Sxmd00 TEXT, Sxdd00 TEXT, Sxxz00 TEXT, Ydsxrq TEXT, Sqysxm TEXT, Tsqksm TEXT,
  Spysbh INTEGER, Shysxm TEXT, Yssprq TEXT, Ysspsj TEXT, Kzr000 INTEGER, Kzrxm0 TEXT, Kzrrq0 TEXT, Kzrsj0 TEXT,
  Ywkspr INTEGER, Sprq00 TEXT, Spsj00 TEXT);
CREATE TABLE XK_BRXX00 (Brid00 INTEGER PRIMARY KEY, Xm0000 TEXT NOT NULL, Xb0000 TEXT, Csrq00 TEXT, Chys00 TEXT,
  Scs000 TEXT, Zdxx00 TEXT, Rhxx00 TEXT);
-- the request list (OE_BACK_SXSQ_00002) joins the status's name and the recipient's sex; rowid keeps the rows' order
CREATE VIEW VW_XK_SXSQ00 AS SELECT s.rowid AS rowid, s.*, z.Mc0000 AS Sqztmc, b.Xb0000 FROM XK_SXSQ00 s
  LEFT JOIN BM_TYZD00 z ON z.Zdmc00 = '输血申请状态' AND z.Bh0000 = s.Sqzt00 LEFT JOIN XK_BRXX00 b ON b.Brid00 = s.Brid00;
CREATE TABLE XK_SQDJG0 (Sqdh00 TEXT NOT NULL, Brid00 INTEGER NOT NULL, Bgdjid TEXT, Bgxmid TEXT NOT NULL, Jyxmmc TEXT,
  Jyjg00 TEXT, Dw0000 TEXT, Jkbh00 TEXT, Bz0000 TEXT, PRIMARY KEY (Sqdh00, Brid00, Bgxmid));
CREATE TABLE XK_SXBLFY (Id0000 INTEGER PRIMARY KEY, Sqdh00 TEXT, Brid00 INTEGER NOT NULL, Ghid00 INTEGER, Brxm00 TEXT,
  Ghh000 TEXT, Brxb00 TEXT, Brnl00 TEXT, Ks0000 TEXT, Sxs000 TEXT, Hys000 TEXT, Scs000 TEXT, Aboxx0 TEXT, Rhxx00 TEXT,
  Lczd00 TEXT, Sxcf00 TEXT, Sxsl00 TEXT, Sxdw00 TEXT, Cysxsl TEXT, Cysxdw TEXT, Yywg00 TEXT, Fxrq00 TEXT, Fxsj00 TEXT,
  Kssyrq TEXT, Kssysj TEXT, Ksfyrq TEXT, Ksfysj TEXT, Tbrq00 TEXT NOT NULL, Tbsj00 TEXT, Tbrxm0 TEXT, Xdh000 TEXT,
  Xdabo0 TEXT, Xdrh00 TEXT, Fylczz TEXT, Lccqcs TEXT, Bqhjqk TEXT, Ycxcj0 TEXT, Ycxph0 TEXT, Xjyy00 TEXT, Xjsyq0 TEXT,
  Xjlzz0 TEXT, Xjx000 TEXT, Rysy00 TEXT);
CREATE TABLE XK_XYCK00 (Xdbh00 TEXT PRIMARY KEY, Sqdh00 TEXT, Ckrq00 TEXT, Cksj00 TEXT, Xx0000 TEXT, Rhxx00 TEXT,
  Xpmc00 TEXT, Xl0000 REAL);

-- sequences: getSeqValue returns the next value; a new row's id comes from SQ_<table>_<key>
CREATE TABLE XT_SEQ (Seqnam TEXT PRIMARY KEY, Seqval INTEGER NOT NULL);
