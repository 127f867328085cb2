/*
 * Fetches the server's time text from the remote service. It reads the servlet path from wlpz.XML
 * under the startup folder and builds credentials from the state held in SafeVerify and
 * PublicInfo. It then posts the body built by TS_SB_Declare with the session id, decompresses the
 * XML reply and returns the text of its first time element. TS_NSRXX is only a bag of taxpayer
 * string properties.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    public class TS_Call_Interface
    {
        #region 时间校验
        /// <summary>
        /// Returns the time text, or "" when the reply is not normal or cannot be decompressed or
        /// parsed, or when it lacks a time element, so callers must treat "" as failure. Loading
        /// the config, building the URL and the Convert.ToInt32 of PicCode run outside any try, so
        /// failures there throw to the caller.
        /// </summary>
        public static string get_servertime()
        {
            string retServertime = "";
            string _servletUrl = string.Empty;
            // The same document first holds the config and is later overwritten by LoadXml with
            // the reply, so the servlet path must be read before the post.
            XmlDocument p_doc = new XmlDocument();
            p_doc.Load(System.IO.Path.Combine(Application.StartupPath , "TaxService\\wlpz.XML"));
            _servletUrl = "http://" + TS_SB_Method.NetworkIP + ":" + TS_SB_Method.NetworkPort + p_doc.GetElementsByTagName("servlet_checkdate").Item(0).InnerText;

            string nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString();
            string djxh = PublicInfo.Sys_Comp.G3_djxh.ToString();
            string jmyw = string.Empty;
            string mima = string.Empty;
            string jmklTxt = string.Empty;
            string strEncryptionType = string.Empty;

            // One draw of rnd feeds both jmyw and jmklTxt, so both values stay tied to the same
            // random number.
            int rnd = NumericalPassword.GetRandom(4);

            // When VeirifyType is 1, mima and jmklTxt come from DES of PicID and PicCode under a
            // fixed key. Any other value derives them from sums.
            if (TS_SB_Method.VeirifyType != 1)
            {
                //密码加密
                jmyw = (NumericalPassword.GetSum(rnd.ToString()) + Convert.ToInt32(SafeVerify.PicCode)).ToString().PadRight(8, '0');

                mima = DESService.DESEnCodeWithKey(PublicInfo.MID, jmyw);
                jmklTxt = (NumericalPassword.GetSum(rnd.ToString()) + NumericalPassword.GetSum(SafeVerify.GongYao)).ToString();
                strEncryptionType = SafeVerify.NumJMLX.ToString();
            }
            else
            {
                strEncryptionType = SafeVerify.NumJMLX.ToString();
                mima = DESService.DESEnCodeWithKey(SafeVerify.PicID, "KEY_HERE");
                jmklTxt = DESService.DESEnCodeWithKey(SafeVerify.PicCode, "KEY_HERE");
            }

            // The credentials built above are passed together with a fixed "2" argument.
            List<JDataBody> JDataBodys = new TS_SB_Declare().GetExtractSfzrdList(nsrsbh, djxh, "2", jmklTxt, mima, strEncryptionType);

            // The flag starts as a failure and is replaced by the result of PostDataWC.
            JResult oJResult = new JResult
            {
                Flag = EnumJFlag.返回失败
            };
            JTransmit oJTransmit = new JTransmit(_servletUrl);
            oJResult = oJTransmit.PostDataWC(JDataBodys, SafeVerify.VsessionId);
            if (oJResult.Flag == EnumJFlag.正常返回)
            {
                try
                {
                    try
                    {
                        // The reply arrives compressed and must be uncompressed before it can be
                        // parsed. A failure here logs and returns "".
                        oJResult.Value = SB_CompressStr.UnCompress(oJResult.Value);
                        p_doc.LoadXml(oJResult.Value);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("加载时间校验返回报文异常", ex);
                        return retServertime;
                    }

                    string _lockFlag = "";
                    // A missing lock element makes Item(0) null, and the exception is swallowed so
                    // the time can still be read.
                    try
                    {
                        _lockFlag = p_doc.GetElementsByTagName("lock").Item(0).InnerText.ToString();//锁定标志并未用到
                    }
                    catch{}

                    // A missing time element makes Item(0) null, and the outer catch turns that
                    // into "".
                    string servertime = p_doc.GetElementsByTagName("time").Item(0).InnerText.ToString();
                    retServertime = (servertime);
                    return retServertime;
                }
                catch (Exception ex)
                {
                    Log.Error("时间校验异常，基础数据提取失败！", ex);
                    return retServertime;
                }
            }
            else
            {
                // The reply value is logged with the message so the cause of the failed connection
                // can be seen.
                Log.Error("连接局端失败！" + oJResult.Value + "，基础数据提取失败！");
                return retServertime;
            }
        }
        #endregion
        
    }

    public class TS_NSRXX
    {
        /// <summary>
        /// 申报类型 对应申报类型表中的sfxz
        /// </summary>
        public string sfxz { get; set; }
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string nsrsbh { get; set; }
        /// <summary>
        /// 纳税人地区，这里等于登记序号
        /// </summary>
        public string djxh { get; set; }
        /// <summary>
        /// 生产经营地
        /// </summary>
        public string scjydz { get; set; }
        /// <summary>
        /// 登记日期
        /// </summary>
        public string djrq { get; set; }
        /// <summary>
        /// 法定代表人
        /// </summary>
        public string fddbrxm { get; set; }
        /// <summary>
        /// 主管税务机关代码
        /// </summary>
        public string zgswjdm { get; set; }
        /// <summary>
        /// 主管税务所(科、分局)代码
        /// </summary>
        public string zgswskfjdm { get; set; }
    }
}
