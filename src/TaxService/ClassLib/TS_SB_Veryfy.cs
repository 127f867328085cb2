/*
 * Runs the check before filing, either by password through SafeVerify or by a USB-key CA handshake
 * through the AxCryptCtl control. CAOrSafeVeryfy picks the path from OD_SB_SFCA. On the CA path it
 * checks that the key's certificate ID matches the current taxpayer, and only for QYDM 22 calls
 * CAVerify. CAVerify opens the device, runs ClientHello and then two HTTP round trips to
 * servlet_ca, CLIENT-HELLO followed by CLIENT-AUTHCODE, and closes the device. Each step reads
 * strResult left by the previous one, so the order is fixed. Every failure shows a warning and
 * returns false.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.Common.Utility;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using AxCryp_Ctl;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.BLLFactory;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 申报校验方法
    /// </summary>
    public static class TS_SB_Veryfy
    {
        /// <summary>
        /// The new control is added to the caller's controls so that it is hosted on a form before
        /// its methods run, which means the caller must pass the collection of a live form.
        /// </summary>
        public static bool CAVerify(System.Windows.Forms.Control.ControlCollection Controls)
        {
            AxCryptCtl axCryptCtl = new AxCryptCtl();
            if (!Controls.Contains(axCryptCtl))
            {
                Controls.Add(axCryptCtl);
            }

            XmlDocument doc = new XmlDocument();

            axCryptCtl.OpenDevice(); //打开设备
            // ErrCode is checked after each device call, and a non-zero value aborts with a
            // warning.
            if (axCryptCtl.ErrCode != 0)
            {
                MessageEx.ShowWarnMsg("打开设备失败,请插入usbKey!");
                return false;
            }
            
            axCryptCtl.ClientHello(0); //ClientHello
            if (axCryptCtl.ErrCode != 0)
            {
                MessageEx.ShowWarnMsg("ClientHello失败。错误代码：" + axCryptCtl.ErrCode);
                return false;
            }
            doc.Load(System.IO.Path.Combine(Application.StartupPath, "TaxService\\wlpz.xml"));
            #region-----------------------第一次与服务器连接
            // The first request carries the ClientHello output as the clientHello query value and
            // sends an empty body list.
            string url = "http://" + TS_SB_Method.NetworkIP + ":" + TS_SB_Method.NetworkPort + doc.GetElementsByTagName("servlet_ca")[0].InnerText + "?method=loginAuthentication&type=CLIENT-HELLO&clientHello=" + 
                axCryptCtl.strResult;
            JTransmit cjTransmit = new JTransmit(url);
            List<JDataBody> cjdatabody = new List<JDataBody>();
            JResult jresult = cjTransmit.PostData(cjdatabody);

            if (jresult.Flag == EnumJFlag.正常返回)
            {
                string s = jresult.Value.ToString();
                // The reply is split on "::" with empty pieces dropped. Piece 1 goes to ClientAuth
                // and piece 2 becomes serverRandom, e.g. "a::b::c" gives ClientAuth("b") and
                // serverRandom c. A reply with fewer than three pieces throws an exception that
                // nothing here catches.
                String[] s1 = s.Split(new string[] {"::"}, StringSplitOptions.RemoveEmptyEntries);
                axCryptCtl.ClientAuth(s1[1]);
                if (axCryptCtl.ErrCode != 0)
                {
                    MessageEx.ShowWarnMsg("连接CA服务器失败。错误代码："+ axCryptCtl.ErrCode);
                    return false;
                }
                // strResult now holds the ClientAuth output, which is sent as clientAuthCode.
                url = "http://" + TS_SB_Method.NetworkIP + ":" + TS_SB_Method.NetworkPort + doc.GetElementsByTagName("servlet_ca")[0].InnerText + "?method=loginAuthentication&type=CLIENT-AUTHCODE&clientAuthCode=" +
                axCryptCtl.strResult + "&serverRandom=" + s1[2];
                cjTransmit = new JTransmit(url);
                jresult = cjTransmit.PostData(null);
                if (jresult.Flag == EnumJFlag.正常返回)
                {
                    s = jresult.Value.ToString();
                    String[] s2 = s.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
                    // A first piece of "-1" means rejection, and piece 1 is shown as the error
                    // code. Any other value counts as success.
                    if (s2[0] == "-1")
                    {
                        MessageEx.ShowWarnMsg("CA认证失败。错误代码：" + s2[1]);
                        return false;
                    }
                    else
                    {
                        axCryptCtl.CloseDevice(); //关闭设备

                        if (axCryptCtl.ErrCode != 0)
                        {
                            MessageEx.ShowWarnMsg("关闭设备失败");
                            return false;
                        }
                    }
                }
                else
                {
                    MessageEx.ShowWarnMsg("CA认证失败");
                    return false;
                }
            }
            else
            {
                MessageEx.ShowWarnMsg("获取serverHello错误");
                return false;
            }

            // True is reached only after the device has closed without error.
            return true;
            #endregion
        }

        /// <summary>
        /// OD_SB_SFCA 0 uses the password check, and any other value takes the CA path.
        /// </summary>
        public static bool CAOrSafeVeryfy(System.Windows.Forms.Control.ControlCollection Controls)
        {
            //申报前验证方式（ 0密码验证 1CA认证）
            int qhx = PublicInfo.Sys_Comp.OD_SB_SFCA;

            if (qhx == 0)
            {
                #region---------------------------------(0:密码验证)
                return SafeVerify.Verify(PublicInfo.Sys_Comp.NSRSBH);

                #endregion
            }
            else
            {
                #region --------------------------------(1:CA验证)
                AxCryptCtl axCryptCtl = new AxCryptCtl();
                if (!Controls.Contains(axCryptCtl))
                {
                    Controls.Add(axCryptCtl);
                }

                XmlDocument doc = new XmlDocument();

                axCryptCtl.OpenDevice(); //打开设备
                if (axCryptCtl.ErrCode != 0)
                {
                    MessageEx.ShowWarnMsg("打开设备失败,请插入USBKey!");
                    return false;
                }
                // GetCertInfo receives the current strResult and 71. Its output replaces strResult
                // and is trimmed before an exact, case-sensitive comparison with NSRSBH.
                axCryptCtl.GetCertInfo(axCryptCtl.strResult, 71);
                string nsrsmbh = axCryptCtl.strResult.Trim();
                if (nsrsmbh != PublicInfo.Sys_Comp.NSRSBH)
                {
                    MessageEx.ShowWarnMsg("当前纳税人识别号与Key不一致!");
                    return false;
                }
                else
                {
                    // The device is closed here, before CAVerify opens it again through a new
                    // control instance.
                    axCryptCtl.CloseDevice(); //关闭设备
                    // Only QYDM 22 runs the CA handshake. Any other value returns false even when
                    // the key matches.
                    if (PublicInfo.Sys_Comp.QYDM == 22)
                    {
                        return CAVerify(Controls);
                    }
                    return false;
                }
                #endregion
            }
        }
    }
}
