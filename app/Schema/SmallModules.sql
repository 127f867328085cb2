-- SmallModules.sql: tables of the smaller modules' DALs in the main database (DB\eTaxDB.db), through Common.DBUtility.DbHelperSQL.
-- TA_DL_Info as UpdateTool (DBUpdate_1127) creates it; FP_Info (Dalneren/Fpyy 临时发票) has the same columns.

CREATE TABLE IF NOT EXISTS [TA_DL_Info] ([ID] CHAR(50) NOT NULL, [QYDM] INTEGER NOT NULL, [Type] INTEGER NOT NULL, [ZJMC] CHAR(50), [ZJHM] CHAR(50), [GSSL] INTEGER NOT NULL, [TelNo] CHAR(50), [Address] CHAR(200), [Ext1] CHAR(200), [Ext2] CHAR(200), [Ext3] CHAR(200), [Ext4] CHAR(200), [Ext5] CHAR(200), CONSTRAINT [PK_TA_DL_Info] PRIMARY KEY ([ID]));

CREATE TABLE IF NOT EXISTS [FP_Info] ([ID] CHAR(50) NOT NULL, [QYDM] INTEGER NOT NULL, [Type] INTEGER NOT NULL, [ZJMC] CHAR(50), [ZJHM] CHAR(50), [GSSL] INTEGER NOT NULL, [TelNo] CHAR(50), [Address] CHAR(200), [Ext1] CHAR(200), [Ext2] CHAR(200), [Ext3] CHAR(200), [Ext4] CHAR(200), [Ext5] CHAR(200), PRIMARY KEY ([ID]));
