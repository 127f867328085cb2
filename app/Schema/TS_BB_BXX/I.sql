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
