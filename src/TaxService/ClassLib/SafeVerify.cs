/*
 * Checks a taxpayer's communication credentials against a remote server and falls back to an
 * interactive dialog when that check fails. Verify loads the mode from TS_SB_Method.VeirifyType
 * into the static NumJMLX. Unless PicID is still empty, it then calls GetVerify. GetVerify joins
 * the identifier, SVPwd and either PicID/PicCode (mode 1) or the literal "Mcode" plus the machine
 * ID (mode 2) with "&&". It DES-encodes the result, posts it with VsessionId and maps the XML flag
 * in the reply to a SafeVerifyResult. If that fails, Show opens frmSafeVerify modally and its
 * DialogResult decides. All state is held in static fields shared across calls.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Public;


namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 安全验证类
    /// </summary>
    public static class SafeVerify
    {
        #region 静态变量属性
        /// <summary>
        /// 加密类型   1:图片验证码   2:服务器机器码
        /// </summary>
        public static int NumJMLX = 1;
        /// <summary>
        /// 图片验证码ID
        /// </summary>
        public static string PicID = string.Empty;
        /// <summary>
        /// 存储会话Id
        /// </summary>
        public static string VsessionId=string.Empty;
        /// <summary>
        /// 图片验证码Code
        /// </summary>
        public static string PicCode=string.Empty;
        /// <summary>
        /// 通信密码
        /// </summary>
        public static string SVPwd=string.Empty;
        
        public static string GongYao = "eszs";
        #endregion

        #region 显示窗口内容
        
        /// <summary>
        /// 显示安全验证窗口，返回验证状态
        /// </summary>
        /// <returns>DialogResult.OK成功，DialogResult.Cancel失败</returns>
        private static DialogResult Show(string strNSRSBH, bool inIsTop = true)
        {
            // The dialog's DialogResult is returned unchanged; Verify treats only OK as success.
            frmSafeVerify saveVerify = new frmSafeVerify();
            saveVerify.NSRSBH = strNSRSBH;
            saveVerify.TopMost = inIsTop;
            return saveVerify.ShowDialog();
        }
        #endregion
       


        internal static SafeVerifyResult GetVerify(string inNsrsbh)
        {
            // The mode is re-read on every call, so a change in TS_SB_Method.VeirifyType applies
            // to the next check.
            NumJMLX = TS_SB_Method.VeirifyType;
            SafeVerifyResult result = new SafeVerifyResult();
            try
            {
                if (NumJMLX == 1)
                {
                    // In mode 1, an empty identifier, picture ID or code fails at once with an
                    // empty message and makes no network call; mode 2 skips this check.
                    if (string.IsNullOrEmpty(inNsrsbh) || string.IsNullOrEmpty(PicID) || string.IsNullOrEmpty(PicCode))
                    {
                        result.Result = false;
                        result.Message = "";
                        return result;
                    }
                }

                string strData = string.Empty;
                // A mode other than 1 or 2 leaves strData empty, and the empty string is still
                // encoded and posted.
                if (NumJMLX == 1)
                {
                    // Example: identifier A, password P, ID 7 and code X give "A&&P&&7&&X".
                    strData = string.Format("{0}&&{1}&&{2}&&{3}", inNsrsbh, SVPwd, PicID, PicCode);
                }
                else if (NumJMLX == 2)
                {
                    strData = string.Format("{0}&&{1}&&{2}&&{3}", inNsrsbh, SVPwd, "Mcode", Pelbevio.eTax.Common.Model.PublicInfo.MID);
                }

                // Host and port are read from TS_SB_Method on each call, and the request goes over
                // plain HTTP.
                string url = string.Format("http://{0}:{1}/wssb/khdSb_tpyz.action", TS_SB_Method.NetworkIP, TS_SB_Method.NetworkPort);

                JTransmit trans = new JTransmit(url);
                List<JDataBody> body = new List<JDataBody>();

                // The joined string travels only in its DES-encoded form, as the single field
                // SfyzDesStr.
                string salt = DESService.DESEnCode(strData);
                body.Add(new JDataBody(EnumJDataType.Str, "SfyzDesStr", salt));
                // VsessionId is sent with the post even when it is empty.
                JResult response = trans.PostDataWC(body, VsessionId);
                if (response.Flag == EnumJFlag.Ok)
                {
                    System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
                    // The body is parsed as XML only when the transport flag is Ok. Malformed XML,
                    // or a missing response/flag node (which leaves noteState null), throws into
                    // the catch below and is reported as a failure.
                    xdoc.LoadXml(response.Value);

                    System.Xml.XmlNode noteState = xdoc.SelectSingleNode("response/flag");
                    // "0" is the only success value and returns at once; "1" to "5" map to
                    // specific failure messages, and any other value is reported with its raw
                    // text.
                    switch (noteState.InnerText.Trim())
                    {
                        case "0":
                            result.Result = true;
                            result.Message = "通信安全验证成功。";
                            return result;
                        case "1":
                            result.Result = false;
                            result.Message = "通信安全验证失败。该用户不存在。";
                            break;
                        case "2":
                            result.Result = false;
                            result.Message = "通信安全验证失败。\r\n如果需要重置通信密码，请联系软件运营商维护人员。";
                            break;
                        case "3":
                            result.Result = false;
                            result.Message = "通信安全验证失败。图文验证码错误。";
                            break;
                        case "4":
                            result.Result = false;
                            result.Message = "通信安全验证失败。交易验证已过有效期，请重新验证。";
                            break;
                        case "5":
                            result.Result = false;
                            result.Message = "通信安全验证失败。该用户为非正常户，无法操作。";
                            break;

                        default:
                            result.Result = false;
                            result.Message = "通信安全验证失败。未知返回状态:" + noteState.InnerText.Trim();
                            break;
                    }
                }
                else
                {
                    result.Result = false;
                    // On a transport failure, response.Value is appended so the caller sees the
                    // reason.
                    result.Message = "通信安全验证失败！\r\n" + response.Value;
                }
                return result;
            }
            catch (Exception ex)
            {
                // Any exception from encoding, posting or parsing produces a failed result with a
                // generic message; the details go only to the log.
                result.Result = false;
                result.Message = "通信安全验证失败！\r\n";
                Log.Error("通信安全验证失败", ex);
                return result;
            }
        }
        /// <summary>
        /// 通信安全验证，返回验证状态。
        /// </summary>
        /// <param name="strNsrsbh">纳税人识别码，长度不为15~20的请判断后再调用此函数。</param>
        /// <returns>验证成功返回true，失败返回false。</returns>
        public static bool Verify(string strNsrsbh)
        {
            //加载验证的类型
            NumJMLX = TS_SB_Method.VeirifyType;

            try{
                // A null or empty identifier returns false without showing the dialog.
                if (string.IsNullOrEmpty(strNsrsbh))
                {
                    return false;
                }
                // While PicID is empty, the server call is skipped and the dialog is shown
                // directly. Otherwise a failed server check falls back to the dialog, and
                // GetVerify's message is discarded.
                if (PicID == string.Empty || !GetVerify(strNsrsbh).Result)
                {
                    if (Show(strNsrsbh, true) == System.Windows.Forms.DialogResult.OK)
                    {
                        return true;
                    }
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions raised here, such as from opening the dialog, become a warning box
                // and a false result.
                MessageEx.ShowWarnMsg("通信安全验证失败！\r\n" + ex.Message);
                return false;
            }
        }
    }
}
