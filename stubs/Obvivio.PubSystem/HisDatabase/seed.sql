-- Stand-in HIS database seed (see schema.sql): one department's outpatient visit with what the request forms read.
-- Dates of the visit's records are today's, so the forms' default date ranges show them.

INSERT INTO BM_BMBM00 VALUES (101, '口腔颌面外科'), (201, '放射科'), (202, '超声科'), (301, '输血科');
-- 1001 the senior doctor (signs in to write and as 上级医生), 1002 the department head (科主任)
INSERT INTO BM_YGBM00 VALUES (1001, '张明', 101, '主治医师'), (1002, '李华', 101, '主任医师');

INSERT INTO VW_YS_BRXXB0 (Ghid00, Brid00, Ghh000, Brxm00, Brxb00, Brnl00, Brcsrq, Brzjlx, Brzjbh, Brlxdz, Brlxdh, Brhyzk,
  Brmz00, Jg0000, Fbmc00, Ybmc00)
  VALUES (800001, 500001, 'MZ800001', '王丽', '女', '35岁', '19910315', '身份证', '110101199103150028', '北京市东城区东四大街1号',
  '13800000000', '已婚', '汉族', '北京', '自费', '');
INSERT INTO YS_BRZDXX VALUES (1, 800001, '涎腺炎', 'K11.2', '3'), (2, 800001, '贫血', 'D64.9', '1');

INSERT INTO XT_ICD900 VALUES ('D64.9', '贫血', 'PX'), ('K11.2', '涎腺炎', 'XXY'), ('K08.1', '牙齿缺失', 'YCQS'),
  ('C06.9', '口腔恶性肿瘤', 'KQEXZL'), ('S02.4', '颧骨和上颌骨骨折', 'QGHSHGGGZ'), ('O99.0', '妊娠合并贫血', 'RSHBPX');
INSERT INTO BM_TYZD00 VALUES ('申请目的', '1', '明确诊断'), ('申请目的', '2', '术前评估'), ('申请目的', '3', '治疗后复查'),
  ('输血申请状态', '0', '暂存'), ('输血申请状态', '1', '提交');
INSERT INTO BM_JCLB00 VALUES (1, '超声'), (2, '放射');
INSERT INTO BM_ZLZD00 VALUES (3001, '腮腺B超', 3, 1, 120), (3002, '颌面部CT', 3, 2, 380), (3003, '曲面体层全景片', 3, 2, 90);
INSERT INTO XT_KSZXXM VALUES (3001, 202), (3002, 201), (3003, 201);
INSERT INTO XT_YQIPD0 VALUES ('01', '本部'), ('02', '分院');

-- the visit's exam orders (ExamRequestControl picks from them) and the order of the saved request 1
INSERT INTO YJ_YW0000 VALUES
  (900001, NULL, 800001, 'MZ800001', '0', 3001, '腮腺B超', '腮腺', 120, 101, 1001, strftime('%Y%m%d', 'now', 'localtime')),
  (900002, NULL, 800001, 'MZ800001', '0', 3002, '颌面部CT', '颌面部', 380, 101, 1001, strftime('%Y%m%d', 'now', 'localtime')),
  (900003, 1, 800001, 'MZ800001', '0', NULL, '腮腺B超', '腮腺', NULL, 101, 1001, strftime('%Y%m%d', 'now', 'localtime'));

-- templates: 2001 a plain exam request (charge-item form / document editors), 1020/1021/1080 the X-ray forms, 1039 the
-- exam form; Sqdnr0 is the office editor's XML, with {…} fields the report editor fills, 检查项目 marked (Reserve3 1) for
-- the office editor's own fill, 检查部位 the template's own, and the signature section
INSERT INTO YS_SQDGS0 (Sqdid0, Sqdh00, Sqdmc0, Sqdlx0, Sybz00, Zlxmjc, Bwmc00, Sqdnr0) SELECT Sqdid0, Sqdh00, Sqdmc0, '1', 'Y', Zlxmjc, Bwmc00,
  CAST('<DocObjContent><NewCtrl Id="brxm" Reserve2="姓名："><Content_Text>{姓名}</Content_Text></NewCtrl>'
    || '<NewCtrl Id="jcxm" Reserve2="检查项目" Reserve3="1"><Content_Text>{检查项目}</Content_Text></NewCtrl>'
    || '<NewCtrl Id="jcbw" Reserve2="检查部位："><Content_Text>' || Bwmc00 || '</Content_Text></NewCtrl>'
    || '<NewCtrl Id="lczd" Reserve2="临床诊断："><Content_Text>{临床诊断}</Content_Text></NewCtrl>'
    || '<Section Id="ysqm" Reserve2="医师签名："/></DocObjContent>' AS BLOB)
  FROM (SELECT 2001 AS Sqdid0, 1 AS Sqdh00, '超声检查申请单' AS Sqdmc0, '腮腺B超' AS Zlxmjc, '腮腺' AS Bwmc00
    UNION ALL SELECT 1020, 2, 'X线检查申请单', '下颌骨X线', '下颌骨'
    UNION ALL SELECT 1021, 3, '腮腺造影申请单', '腮腺造影', '腮腺'
    UNION ALL SELECT 1039, 4, '检查申请单', '', ''
    UNION ALL SELECT 1080, 5, 'CT及全景片申请单', '颌面部CT', '颌面部');
INSERT INTO YS_SQXMZL VALUES (2001, '1', '左侧腮腺', 120), (2001, '2', '右侧腮腺', 120),
  (1020, '11', '左侧', 60), (1020, '12', '右侧', 60), (1020, '13', '双侧', 110),
  (1021, '11', '左侧平扫', 80), (1021, '12', '右侧平扫', 80), (1021, '13', '双侧平扫', 150),
  (1021, '14', '左侧造影', 200), (1021, '15', '右侧造影', 200), (1021, '16', '双侧造影', 380),
  (1080, '61', 'CT平扫', 380), (1080, '62', '全景片', 90);
INSERT INTO BM_YYSFXM VALUES (2001, '1', 'F1001', '腮腺B超', 100, '3001', '左侧腮腺'), (2001, '1', 'F1002', '彩色多普勒', 20, '3001', '左侧腮腺'),
  (2001, '2', 'F1001', '腮腺B超', 100, '3001', '右侧腮腺'), (2001, '2', 'F1002', '彩色多普勒', 20, '3001', '右侧腮腺'),
  (1080, '61', 'F2001', '颌面部CT平扫', 380, '3002', 'CT平扫'), (1080, '62', 'F2002', '曲面体层全景片', 90, '3003', '全景片');

-- the visit's saved request 1 (template 2001, left side checked)
INSERT INTO YS_XMSQD0 (Sqid00, Sqdid0, Sqdmc0, Sqrq00, Sqsj00, Ghid00, Ghh000, Yjdjh0, Bs0000, Zs0000, Mzzybz, Zyghid, Brid00,
  Kdys00, Kdksbh, Wdwid0_yy, Sqdnr0)
  SELECT 1, 2001, Sqdmc0, strftime('%Y%m%d', 'now', 'localtime'), '083000', 800001, 'MZ800001', 900003, '', '', '0', 800001, 500001,
  '1001', '101', '01', CAST(REPLACE(REPLACE(REPLACE(CAST(Sqdnr0 AS TEXT), '{姓名}', '王丽'), '{检查项目}', '腮腺B超'),
  '{临床诊断}', '涎腺炎') AS BLOB) FROM YS_SQDGS0 WHERE Sqdid0 = 2001;
INSERT INTO YS_SQZCNR (Sqzcid, Sqid00, Sqdid0, Zcxmbh, Zcxmmc, Zcxmnr, Zyhghh, Brid00, Brxm00, Ghid00, Zyghid, Kdys00, Kdysxm, Kdksbh,
  Ysszks, Mzzybz, Wdwid0_yy) SELECT 1, 1, 2001, '1', '左侧腮腺', NULL, 'MZ800001', 500001, '王丽', 800001, 800001, '1001', '张明', '101', 101, '0', '01';

INSERT INTO ZS_YSTPQM0 VALUES ('1001', X'89504E470D0A1A0A0000000D494844520000003000000010080000000075C5A36D0000004B4944415478DA95D2410A00200C03C1FDFFA71551AA2D42D29C33548200A393D56E9953F5CDED992695AA41816A1C900D16788C0DC2E0836D7AE0BB3572F662E8FE1DE2B546AC0B7A3791099132A4784120BAED0000000049454E44AE426082');

-- blood transfusion: the recipient record, pending test results of report XK01 (Sqdh00 '' until a request takes them),
-- an earlier request 1000 of today (submitted, approved by the senior doctor, 2 U = 200 ml), bags in stock, one issued to it
INSERT INTO XK_BRXX00 VALUES (500001, '王丽', '女', '19910315', '1', '1', 'A', '阳性');
INSERT INTO XK_SQDJG0 VALUES ('', 500001, 'XK01', 'HBSAG', '乙肝表面抗原', '阴性', '', 'JY01', ''),
  ('', 500001, 'XK01', 'HCV', '丙肝抗体', '阴性', '', 'JY02', ''), ('', 500001, 'XK01', 'HIV', '艾滋病抗体', '阴性', '', 'JY03', ''),
  ('', 500001, 'XK01', 'TP', '梅毒抗体', '阴性', '', 'JY04', ''), ('', 500001, 'XK01', 'HGB', '血红蛋白', '82', 'g/L', 'JY05', '');
INSERT INTO XK_SXSQ00 (Sqdh00, Brid00, Ghid00, Brxm00, Zyh000, Brxb00, Brnl00, Sqks00, Ksmc00, Mzzybz, Sqrq00, Sqsj00, Sqzt00, Sxsqyt,
  Sxcf00, Sxdw00, Sxsl00, Lczdmc, Sxs000, Hys000, Scs000, Aboxx0, Rhxx00, Sxmd00, Sxdd00, Sxxz00, Ydsxrq, Sqysxm, Spysbh, Shysxm,
  Yssprq, Ysspsj) VALUES ('1000', 500001, 800001, '王丽', 'MZ800001', '女', '35岁', 101, '口腔颌面外科', '门诊',
  strftime('%Y%m%d', 'now', 'localtime'), '08:30:00', '1', '常规用血', '悬浮红细胞', 'U', 2, '贫血', '无', '1', '1', 'A', '阳性',
  '纠正贫血', '病房', '常规', strftime('%Y%m%d', 'now', 'localtime'), '张明', 1001, '张明', strftime('%Y%m%d', 'now', 'localtime'), '08:40:00');
INSERT INTO XK_XYCK00 VALUES ('X0001', '1000', strftime('%Y%m%d', 'now', 'localtime'), '09:10:00', 'A', '阳性', '悬浮红细胞', 2),
  ('X0002', NULL, NULL, NULL, 'A', '阳性', '悬浮红细胞', 2), ('X0003', NULL, NULL, NULL, 'O', '阳性', '新鲜冰冻血浆', 200);

INSERT INTO XT_SEQ VALUES ('SQ_XK_SXSQ00_SQDH00', 1000), ('SQ_XK_SXBLFY_ID0000', 0), ('SQ_YS_SQDGS0_SQDID0', 2001),
  ('SQ_YS_XMSQD0_SQID00', 1), ('SQ_YS_SQZCNR_SQZCID', 1), ('SQ_YJ_YW0000_YJDJH0', 900003);
