-- Part J (the declaring screens): the head row frmTS_SB_Declare and frmTS_SB_Result read for 财务报表 (GetModel(941).SZLB,
-- EnumTS_SB_SZLB.CWBB); in no category a form reads (each financial-statement form opens a layout path for every row of its
-- category, and category 94 is the insurance statements'), so no form opens a sheet for it.
INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (941, 0, '财务报表', '', '', 0, 1, '', 4, '', '');
