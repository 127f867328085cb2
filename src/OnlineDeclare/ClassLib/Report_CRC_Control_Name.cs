// The TaxService forms read these names too; the alias makes the class reachable from their files.
global using Report_CRC_Control_Name = Pelbevio.eTax.OnlineDeclare.ClassLib.Report_CRC_Control_Name;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 申报文件名：各报表报文、所属期数据文件在申报目录和 SQSJ 目录下的文件名
    /// </summary>
    public static class Report_CRC_Control_Name
    {
        /// <summary>
        /// Each value below equals the constant's own name plus .xml, and every entry keeps that
        /// pattern. The values carry no folder, so passing one straight to a file API resolves it
        /// against the current directory, not the application folder.
        /// </summary>
        public const string OD_CW_BXY = "OD_CW_BXY.xml";
        public const string OD_CW_DBL = "OD_CW_DBL.xml";
        public const string OD_CW_SYL = "OD_CW_SYL.xml";
        public const string OD_CW_XQY = "OD_CW_XQY.xml";
        public const string OD_CW_XQYFZ = "OD_CW_XQYFZ.xml";
        public const string OD_CW_YBQY = "OD_CW_YBQY.xml";
        public const string OD_CW_YHL = "OD_CW_YHL.xml";
        public const string OD_CW_ZQL = "OD_CW_ZQL.xml";
        public const string OD_FQDQDZ = "OD_FQDQDZ.xml";
        /// <summary>
        /// Being const, these strings are copied into every assembly that reads them at compile
        /// time. Changing a value also requires rebuilding those assemblies, or they keep using the
        /// old name.
        /// </summary>
        public const string OD_SD_GLYWWLBGB = "OD_SD_GLYWWLBGB.xml";
        /// <summary>
        /// JD_A has FZJG, JZ and KJBG variants. YD_A has the same three plus GDZCJSZJ, ND_A has
        /// only JZ, and of the B names only ND_B has a JZ twin.
        /// </summary>
        public const string OD_SD_JD_A = "OD_SD_JD_A.xml";
        public const string OD_SD_JD_A_FZJG = "OD_SD_JD_A_FZJG.xml";
        public const string OD_SD_JD_A_JZ = "OD_SD_JD_A_JZ.xml";
        public const string OD_SD_JD_A_KJBG = "OD_SD_JD_A_KJBG.xml";
        public const string OD_SD_JD_B = "OD_SD_JD_B.xml";
        public const string OD_SD_ND_A = "OD_SD_ND_A.xml";
        public const string OD_SD_ND_A_JZ = "OD_SD_ND_A_JZ.xml";
        public const string OD_SD_ND_B = "OD_SD_ND_B.xml";
        public const string OD_SD_ND_B_JZ = "OD_SD_ND_B_JZ.xml";
        public const string OD_SD_YD_A = "OD_SD_YD_A.xml";
        public const string OD_SD_YD_A_FZJG = "OD_SD_YD_A_FZJG.xml";
        public const string OD_SD_YD_A_GDZCJSZJ = "OD_SD_YD_A_GDZCJSZJ.xml";
        public const string OD_SD_YD_A_JZ = "OD_SD_YD_A_JZ.xml";
        public const string OD_SD_YD_A_KJBG = "OD_SD_YD_A_KJBG.xml";
        public const string OD_SD_YD_B = "OD_SD_YD_B.xml";
        public const string OD_WHKJ = "OD_WHKJ.xml";
        public const string OD_WHSY = "OD_WHSY.xml";
        public const string OD_XF_CPY = "OD_XF_CPY.xml";
        public const string OD_XF_CPY_DSDJ = "OD_XF_CPY_DSDJ.xml";
        public const string OD_XF_DC = "OD_XF_DC.xml";
        public const string OD_XF_JL = "OD_XF_JL.xml";
        public const string OD_XF_JYPF = "OD_XF_JYPF.xml";
        public const string OD_XF_QT = "OD_XF_QT.xml";
        public const string OD_XF_TL = "OD_XF_TL.xml";
        public const string OD_XF_XQC = "OD_XF_XQC.xml";
        public const string OD_XF_YL = "OD_XF_YL.xml";
        /// <summary>
        /// Casing differs inside these names (CRCname, YSFPCRCName, YsfpName). Windows file lookups
        /// ignore case, but == and default dictionaries do not, so use the exact value.
        /// </summary>
        public const string OD_ZZ_CRCname = "OD_ZZ_CRCname.xml";
        public const string OD_ZZ_JBXXName = "OD_ZZ_JBXXName.xml";
        public const string OD_ZZ_ReportName = "OD_ZZ_ReportName.xml";
        public const string OD_ZZ_YJ = "OD_ZZ_YJ.xml";
        public const string OD_ZZ_YSFPCRCName = "OD_ZZ_YSFPCRCName.xml";
        public const string OD_ZZ_YsfpName = "OD_ZZ_YsfpName.xml";
        /// <summary>
        /// The TS_CW_ group repeats all eight OD_CW_ suffixes (BXY, DBL, SYL, XQY, XQYFZ, YBQY,
        /// YHL, ZQL) under its own prefix. The twins therefore name separate files, and swapping
        /// one for the other reads or writes a different file.
        /// </summary>
        public const string TS_CW_BXY = "TS_CW_BXY.xml";
        public const string TS_CW_DBL = "TS_CW_DBL.xml";
        public const string TS_CW_GDXX = "TS_CW_GDXX.xml";
        public const string TS_CW_GT = "TS_CW_GT.xml";
        public const string TS_CW_HYKJZD_YS = "TS_CW_HYKJZD_YS.xml";
        public const string TS_CW_JRQYKJ_KGJT = "TS_CW_JRQYKJ_KGJT.xml";
        public const string TS_CW_JRQYKJ_ZCGL = "TS_CW_JRQYKJ_ZCGL.xml";
        public const string TS_CW_KJZD_CPJG = "TS_CW_KJZD_CPJG.xml";
        public const string TS_CW_KJZD_NCJT = "TS_CW_KJZD_NCJT.xml";
        public const string TS_CW_KJZD_YY = "TS_CW_KJZD_YY.xml";
        public const string TS_CW_KJZZ_BX = "TS_CW_KJZZ_BX.xml";
        public const string TS_CW_KJZZ_DB = "TS_CW_KJZZ_DB.xml";
        public const string TS_CW_KJZZ_DD = "TS_CW_KJZZ_DD.xml";
        public const string TS_CW_KJZZ_SY = "TS_CW_KJZZ_SY.xml";
        public const string TS_CW_KJZZ_ZQ = "TS_CW_KJZZ_ZQ.xml";
        public const string TS_CW_MJFYL = "TS_CW_MJFYL.xml";
        public const string TS_CW_NMHZS = "TS_CW_NMHZS.xml";
        public const string TS_CW_QYKJZD = "TS_CW_QYKJZD.xml";
        public const string TS_CW_QYKJZD_BX = "TS_CW_QYKJZD_BX.xml";
        public const string TS_CW_QYKJZD_KC = "TS_CW_QYKJZD_KC.xml";
        public const string TS_CW_QYKJZD_MH = "TS_CW_QYKJZD_MH.xml";
        public const string TS_CW_SYDWKJZD_CH = "TS_CW_SYDWKJZD_CH.xml";
        public const string TS_CW_SYDWKJZD_GB = "TS_CW_SYDWKJZD_GB.xml";
        public const string TS_CW_SYDWKJZD_KX = "TS_CW_SYDWKJZD_KX.xml";
        public const string TS_CW_SYDWKJZD_RKJH = "TS_CW_SYDWKJZD_RKJH.xml";
        public const string TS_CW_SYDWKJZD_TY = "TS_CW_SYDWKJZD_TY.xml";
        public const string TS_CW_SYDWKJZD_WH = "TS_CW_SYDWKJZD_WH.xml";
        public const string TS_CW_SYDWKJZD_WW = "TS_CW_SYDWKJZD_WW.xml";
        public const string TS_CW_SYL = "TS_CW_SYL.xml";
        public const string TS_CW_XQY = "TS_CW_XQY.xml";
        public const string TS_CW_XQYFZ = "TS_CW_XQYFZ.xml";
        public const string TS_CW_YBQY = "TS_CW_YBQY.xml";
        public const string TS_CW_YHL = "TS_CW_YHL.xml";
        public const string TS_CW_ZQL = "TS_CW_ZQL.xml";
        public const string TS_CW_ZXXX = "TS_CW_ZXXX.xml";
        /// <summary>
        /// This is the only TS_ name outside the TS_CW_ group.
        /// </summary>
        public const string TS_WTDZ_ReportName = "TS_WTDZ_ReportName.xml";
        /// <summary>
        /// The list follows ordinal string order, with uppercase before lowercase, which is why
        /// these lowercase, unprefixed names come last.
        /// </summary>
        public const string sdslj = "sdslj.xml";
        public const string sdssqsj = "sdssqsj.xml";
        public const string xgmsqsj = "xgmsqsj.xml";
        public const string ybnsrsqsj = "ybnsrsqsj.xml";
        public const string ybnsrsqsjjh = "ybnsrsqsjjh.xml";
    }
}
