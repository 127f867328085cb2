-- Part I (local taxes B: resource, vehicle, environment, withholding and income-tax returns): the report rows of the
-- categories 20701, 21401, 21402, 22001, 21801, 21901, 22601, 29901, 10121, 101211, 101212, 150, 421, 419, 420, 422, 423.
-- BMC is the table the form stores into, SZLB the tax kind (EnumTS_SB_SZLB), PZZLDM the voucher kind of the return.
-- 契税 (frmTS_QS)
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (21901001, 21901, '契税申报表', 'TS_QS_21901001', '契税纳税申报表', 1, 1, '', 10119, '21901\TS_QS_21901001.xml', 'BDA0610108');
-- 资源税 (frmTS_ZYS): the return and its three schedules are the sheets the form takes by place (Sheets[0] to Sheets[3]), so all four
-- are must-reports; the declare dialog asks only for the saved report of OrderNo 3. The two older returns (Sheets[0] and [1]) are optional.
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (20701001, 20701, '申报表（一）', 'TS_ZYS_20701001', '资源税纳税申报表（一）', 0, 1, '', 10107, '20701\TS_ZYS_20701001.xml', '');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (20702001, 20701, '申报表（二）', 'TS_ZYS_20702001', '资源税纳税申报表（二）', 0, 2, '', 10107, '20701\TS_ZYS_20702001.xml', '');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (20703001, 20701, '申报表', 'TS_ZYS_20703001', '资源税纳税申报表', 1, 3, '', 10107, '20701\TS_ZYS_20703001.xml', 'BDA0610887');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (20703002, 20701, '附表（一）', 'TS_ZYS_20703002', '资源税纳税申报表附表（一）', 1, 4, '', 10107, '20701\TS_ZYS_20703002.xml', '');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (20703003, 20701, '附表（二）', 'TS_ZYS_20703003', '资源税纳税申报表附表（二）', 1, 5, '', 10107, '20701\TS_ZYS_20703003.xml', '');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (20703004, 20701, '附表（三）', 'TS_ZYS_20703004', '资源税纳税申报表附表（三）', 1, 6, '', 10107, '20701\TS_ZYS_20703004.xml', '');
-- 烟叶税 (frmTS_YANYS): the form opens the first report only
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (22001001, 22001, '申报表', 'TS_YANYS_22001001', '烟叶税纳税申报表', 1, 1, '', 10120, '22001\TS_YANYS_22001001.xml', 'BDA0610088');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (22001002, 22001, '收购情况表', 'TS_YANYS_22001002', '烟叶收购情况表', 0, 2, '', 10120, '22001\TS_YANYS_22001002.xml', '');
-- 耕地占用税 (frmTS_GDZYS): one sheet; its lines go to TS_GDZYS_21801002 under the same report
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (21801001, 21801, '申报表', 'TS_GDZYS_21801001', '耕地占用税纳税申报表', 1, 1, '', 10118, '21801\TS_GDZYS_21801001.xml', 'BDA0610007');
-- 文化事业建设费 (frmTS_WHSYJSF)
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (22601001, 22601, '申报表', 'TS_WHSYJSF_22601001', '文化事业建设费申报表', 1, 1, '', 10126, '22601\TS_WHSYJSF_22601001.xml', 'BDA0610334');
-- 通用代扣代缴申报 (frmTS_DKDJ): the detail report is Sheets[1], whose lists the form sets by place, so both are must-reports
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (29901001, 29901, '报告表', 'TS_DKDJ_29901001', '代扣代缴、代收代缴税款报告表', 1, 1, '', 10127, '29901\TS_DKDJ_29901001.xml', 'BDA0610136');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (29901002, 29901, '明细报告表', 'TS_DKDJMX_29901002', '代扣代缴、代收代缴税款明细报告表', 1, 2, '', 10127, '29901\TS_DKDJMX_29901002.xml', '');
-- 车船税 (frmTS_CCS): the return and its vehicle and vessel schedules
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (21401001, 21401, '申报表', 'TS_CCS_21401001', '车船税纳税申报表', 1, 1, '', 10114, '21401\TS_CCS_21401001.xml', 'BDA0610750');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (21401002, 21401, '车辆明细', 'TS_CCS_21401002', '车辆明细', 0, 2, '', 10114, '21401\TS_CCS_21401002.xml', 'BDA0610750');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (21401003, 21401, '船舶明细', 'TS_CCS_21401003', '船舶明细', 0, 3, '', 10114, '21401\TS_CCS_21401003.xml', 'BDA0610750');
-- 车船税代扣代缴 (frmTS_CCSDKDJ)
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (21402001, 21402, '代收代缴报告表', 'TS_CCS_21402001', '车船税代收代缴报告表', 1, 1, '', 10115, '21402\TS_CCS_21402001.xml', 'BDA0610133');
-- 委托代征 (frmTS_WTDZSK)
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (1501, 150, '报告表', 'TS_WTDZSK_BGB', '委托代征税款报告表', 1, 1, '', 150, '150\TS_WTDZSK_BGB.xml', 'BDA0610130');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (1502, 150, '明细报告表', 'TS_WTDZSK_MXBGB', '委托代征税款明细报告表', 1, 2, '', 150, '150\TS_WTDZSK_MXBGB.xml', 'BDA0610130');
-- 环保税采集 (frmTS_HBS_CJB): the source data the returns draw on
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (10121021, 10121, '基础信息', 'TS_HBS_10121021', '环境保护税基础信息采集表', 1, 1, '', 10121, '10121\TS_HBS_10121021.xml', '');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (10121022, 10121, '大气水污染物', 'TS_HBS_10121022', '大气、水污染物基础信息采集表', 0, 2, '', 10121, '10121\TS_HBS_10121022.xml', '');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (10121023, 10121, '固体废物', 'TS_HBS_10121023', '固体废物基础信息采集表', 0, 3, '', 10121, '10121\TS_HBS_10121023.xml', '');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (10121024, 10121, '噪声', 'TS_HBS_10121024', '噪声基础信息采集表', 0, 4, '', 10121, '10121\TS_HBS_10121024.xml', '');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (10121025, 10121, '产排污系数', 'TS_HBS_10121025', '产排污系数基础信息采集表', 0, 5, '', 10121, '10121\TS_HBS_10121025.xml', '');
-- 环境保护税纳税申报表（A类） (frmTS_HBS_SBB) and its schedules
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (10121000, 101211, '申报表', 'TS_HBS_10121000', '环境保护税纳税申报表（A类）', 1, 1, '', 10121, '101211\TS_HBS_10121000.xml', 'BDA0610980');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (10121001, 101211, '大气污染物', 'TS_HBS_10121001', '大气污染物基础信息采集表', 0, 2, '', 10121, '101211\TS_HBS_10121001.xml', 'BDA0610980');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (10121002, 101211, '水污染物', 'TS_HBS_10121002', '水污染物基础信息采集表', 0, 3, '', 10121, '101211\TS_HBS_10121002.xml', 'BDA0610980');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (10121003, 101211, '固体废物', 'TS_HBS_10121003', '固体废物基础信息采集表', 0, 4, '', 10121, '101211\TS_HBS_10121003.xml', 'BDA0610980');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (10121004, 101211, '噪声', 'TS_HBS_10121004', '噪声基础信息采集表', 0, 5, '', 10121, '101211\TS_HBS_10121004.xml', 'BDA0610980');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (10121005, 101211, '抽样测算', 'TS_HBS_10121005', '抽样测算基础信息采集表', 0, 6, '', 10121, '101211\TS_HBS_10121005.xml', 'BDA0610980');
-- 环境保护税纳税申报表（B类） (frmTS_HBS_SBB_B)
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (10121006, 101212, '申报表', 'TS_HBS_10121006', '环境保护税纳税申报表（B类）', 1, 1, '', 101211, '101212\TS_HBS_10121006.xml', 'BDA0610986');
-- 企业所得税 (frmTS_SD_A_YJ, frmTS_SD_B_YJN, frmTS_SDS_NB_FZJG): the local forms read the cells of the national ones, so the layouts follow
-- them; the A form shows every report of 421 (and of 419 or 420 for a head office or branch), the B form only the must-reports and those chosen,
-- and the declare dialog asks for every must-report of the tax kind, so only the A return is one. 530 is the report the declare dialog takes
-- the kind of 所得税 from (the annual return, no local form of it),
-- 5312 the one it records a prepayment's kind from (an annual schedule, no local form of it either).
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (516, 421, 'A200000', 'TS_SD_YJA_ZB_YJNSSBB', '企业所得税月（季）度预缴纳税申报表（A类）', 1, 1, '', 2, '421\TS_SD_YJA_ZB_YJNSSBB.xml', 'BDA0611033');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (517, 421, 'A201010', 'TS_SD_YJA_MSJJSDJMYHMXB', '免税收入、减计收入、所得减免等优惠明细表', 0, 2, '', 2, '421\TS_SD_YJA_MSJJSDJMYHMXB.xml', 'BDA0611033');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (518, 421, 'A201020', 'TS_SD_YJA_GDZCJSZJYHMXB', '固定资产加速折旧（扣除）优惠明细表', 0, 3, '', 2, '421\TS_SD_YJA_GDZCJSZJYHMXB.xml', 'BDA0611033');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (519, 421, 'A201030', 'TS_SD_YJA_JMSDSYHMXB', '减免所得税优惠明细表', 0, 4, '', 2, '421\TS_SD_YJA_JMSDSYHMXB.xml', 'BDA0611033');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (520, 421, '分支机构分配表', 'TS_SD_YJA_FZJG_HZNSFZJGFPB1', '企业所得税汇总纳税分支机构所得税分配表', 0, 5, '', 2, '421\TS_SD_YJA_FZJG_HZNSFZJGFPB.xml', 'BDA0611033');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (511, 419, '总机构分配表', 'TS_SD_ZJG_YJ_FPB', '企业所得税汇总纳税分支机构所得税分配表（总机构）', 0, 6, '', 2, '419\TS_SD_ZJG_YJ_FPB.xml', 'BDA0611033');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (513, 420, '分支机构分配表（分支）', 'TS_SD_FZJG_YJ_FPB', '企业所得税汇总纳税分支机构所得税分配表（分支机构）', 0, 6, '', 2, '420\TS_SD_FZJG_YJ_FPB.xml', 'BDA0611033');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (580, 422, '申报表(2015)', 'TS_SD_HDZS', '企业所得税月（季）度预缴纳税申报表（B类，2015年版）', 0, 1, '', 2, '422\TS_SD_HDZS.xml', 'BDA0611038');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (581, 422, '申报表', 'TS_SD_YJNB_HDZS', '企业所得税月（季）度预缴和年度纳税申报表（B类）', 0, 2, '', 2, '422\TS_SD_YJNB_HDZS.xml', 'BDA0611038');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (582, 422, '申报表(2018)', 'TS_SD_YJNB_HDZS', '企业所得税月（季）度预缴和年度纳税申报表（B类，2018年版）', 0, 3, '', 2, '422\TS_SD_YJNB_HDZS2018.xml', 'BDA0611038');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (543, 423, '分支机构年报', 'TS_SD_ND_ZB_FZJG', '企业所得税汇总纳税分支机构年度纳税申报表', 1, 1, '', 10, '423\TS_SD_ND_ZB_FZJG.xml', 'BDA0611039');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (544, 423, '分支机构分配表', 'TS_SD_FZJG_ND_FPB', '企业所得税汇总纳税分支机构所得税分配表（年度）', 0, 2, '', 10, '423\TS_SD_FZJG_ND_FPB.xml', 'BDA0611039');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (530, 1440, '主表(2008)', 'TS_SD_ND_ZB_CZZS', '中华人民共和国企业所得税年度纳税申报表（A类，2008年版）', 0, 80, '', 2, '', '');
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (5312, 14402, '附表一(2)', 'TS_SD_FLZL_01JR', '金融企业收入明细表', 0, 81, '', 2, '14402\TS_SD_FLZL_01JR.xml', '');
-- the levy items of part I's registrations, whose names the base-data extraction looks up (TS_SFZRDXXB)
INSERT INTO TS_BB_ComLst(Code,Name,Type) VALUES('101071101','煤炭','zspm');
INSERT INTO TS_BB_ComLst(Code,Name,Type) VALUES('101140101','乘用车','zspm');
INSERT INTO TS_BB_ComLst(Code,Name,Type) VALUES('101180102','耕地（非基本农田）','zspm');
INSERT INTO TS_BB_ComLst(Code,Name,Type) VALUES('101200100','烟叶','zspm');
INSERT INTO TS_BB_ComLst(Code,Name,Type) VALUES('101211001','大气污染物','zspm');
