/*
 * Holds process-wide settings as public static string fields shared by every caller without
 * locking, so a value set by one caller is seen by all. Defaults are empty except the attachment
 * flag "1" and the purchase-code flag "N".
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 三方协议参数 ---国税
    /// </summary>
    static public class SxParm
    {
        static public string cs_sessionID = string.Empty;//sessionID 长连接密钥
        static public string cs_fh_dm = string.Empty;//复核代码
        /// <summary>
        /// The default "1" means attachments are submitted unless a caller sets "0".
        /// </summary>
        static public string fjsf_td = "1";//是否提交附件 无附件0 0:否 1:是
        static public string cs_bsr_zjlx = string.Empty;//办税人证件类型
        static public string cs_bsr_zjhm = string.Empty;//办税人证件号码
        static public string cs_sf_xgm = "N";//是否使用限购码 以下是使用客户端限购码的参数，已改为使用企业限购码
        /// <summary>
        /// First of the five client purchase-code fields grouped under cs_sf_xgm; each stays empty
        /// until assigned.
        /// </summary>
        static public string cs_xgm_qssj = string.Empty;
        static public string cs_xgm_zzsj = string.Empty;
        static public string cs_xgm_sfqr = string.Empty;
        static public string cs_xgm_yxqq = string.Empty;
        static public string cs_xgm_yxqz = string.Empty;
        static public string cs_nsrlx_dm = string.Empty;

    }
}
