namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    // Local codes of the VAT return forms (frmOD_ZZS_*); the sheet codes are the BDH the sheets'
    // Tag carries (the same numbers EnumOD_SB_BDH and frmOD_ZZS_YB write as literals).

    /// <summary>
    /// 增值税一般纳税人申报表（逾期）各表的表单号
    /// </summary>
    public enum EnumZZSBDH
    {
        ZZS_1ZB = 100,
        ZZS_2FLZL1 = 101,
        ZZS_3FLZL2 = 102,
        ZZS_4FLZL3 = 103,
        ZZS_5FLZL4 = 104,
        ZZS_8SYB = 106,
        ZZS_7ZCFZB = 107,
        ZZS_9CPYGXCMX = 108,
        ZZS_10YSFP = 109,
        ZZS_FLZL5 = 110,
        ZZS_FCYY = 112,
        ZZS_Cpxstj = 113,
        ZZS_Jmxmb = 114,
        ZZS_FLZL5Ygz = 115,
        ZZS_YgzSffx = 117,
        ZZ_Hznsqyfpb = 118,
        ZZS_FLZL6 = 124,
        ZZS_Hdkcsbbfj1 = 125,
        ZZS_Hdkcsbbfj2 = 126,
        ZZS_Hdkcsbbfj3 = 127,
        ZZS_Hdkcsbbfj4 = 128,
        ZZS_Hdkcsbbfj5 = 129,
        ZZS_DL = 7003,
        ZZS_DX = 7004,
        ZZS_HK = 7005,
        ZZS_HZ = 7006,
        ZZS_TL = 7007,
        ZZS_YZ = 7008
    }

    /// <summary>
    /// 增值税一般纳税人申报表（逾期）增行、合计所针对的表
    /// </summary>
    public enum ZzsFormEnum
    {
        表_ZZSJZ_67 = 108,
        表_OD_ZZ_Com_CJWHJSSb_67 = 109,
        表_Ygzsffx_67 = 117,
        表_Hznsqyfpb_67 = 118,
        表_OD_ZZ_Com_Fjsfb_67 = 119,
        表_HDKCSBBFJ_67_DL_YFGZHJ_2 = 126,
        表_HDKCSBBFJ_67_DL_SLNTZ_3 = 127,
        表_HDKCSBBFJ_67_DL_HC_4 = 128,
        表_HDKCSBBFJ_67_DL_ACD_5 = 129,
        表_DczsChcszjgssbgb2_67 = 7004,
        表_ZMRYHKMXB_67 = 7005,
        表_TLDKQKMXB_67 = 7007,
        表_YZPZSYJSJMXNB_67 = 7008
    }

    /// <summary>
    /// 增值税一般纳税人申报表中按表单号读写的附表
    /// </summary>
    public enum SB_ID
    {
        SB_9CPYGXCMX = 108,
        SB_10YSFP = 109,
        SB_11DKSEJSB = 112,
        SB_Cpxstj = 113,
        SB_JMMXB = 114,
        SB_FLZL5_YGZ = 115
    }

    /// <summary>
    /// PublicInfo.RunAsMode 的取值：1 为设计（调试）模式
    /// </summary>
    public enum RunAsModeEnum
    {
        运行模式 = 0,
        设计模式 = 1
    }

    /// <summary>
    /// PublicInfo.RunAsMode 的调试模式取值
    /// </summary>
    public static class Motion
    {
        public const int Debug = (int)RunAsModeEnum.设计模式;
    }

    /// <summary>
    /// 增值税小规模纳税人申报表的附加税（费）表、定期定额表表单号
    /// </summary>
    public enum AppTypeEnum
    {
        Sb119 = 119,
        Sb132 = 132
    }

    public enum EnumOD_SB_BBDM
    {
        ZZS_XGM_Com_Fjsfb = 130,
        ZZS_XGM_DQDE = 132
    }

    /// <summary>
    /// 增值税小规模纳税人申报表（旧版）各表的表单号
    /// </summary>
    public enum EnumXMLClass
    {
        xgmlsbMain = 110120,
        xgmlsbZsjs = 110121,
        xgmlsbZsjrs = 110122,
        xgmlsbJmxx = 110123,
        xgmlsbDwsy = 110124
    }

    /// <summary>
    /// 增值税小规模纳税人申报期限类型（Sys_Comp.ZZ_XGMLX）
    /// </summary>
    public enum EnumOD_ZZS_XGMLX
    {
        Month = 20,
        Season = 30
    }

    /// <summary>
    /// 申报税种代码（TS_SB_SBXX.SZ）
    /// </summary>
    public enum EnumOD_SBLX
    {
        nbbb = 1
    }

    /// <summary>
    /// 单元格 Tag 的类型：录入值的单元格
    /// </summary>
    public enum EnumOD_FpSType
    {
        EnumFpSTypeValue = 1
    }

    /// <summary>
    /// OD_SB_Declare.FxIfCanEditMsg 的税种：增值税
    /// </summary>
    public enum EnumOD_SB_Prc
    {
        FxIfCanEditMsg_Edit = 1
    }

    /// <summary>
    /// OD_SB_Declare.FxIfCanEditMsg 的税种：增值税（保存前检查）
    /// </summary>
    public enum Enum_BB_Status
    {
        保存 = 1
    }
}
