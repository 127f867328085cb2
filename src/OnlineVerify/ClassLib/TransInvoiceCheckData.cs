/*
 * Validates an invoice record entered for upload and reports every problem it finds, not just the
 * first. CheckFpData runs a fixed series of checks on the date, code, number, cipher text, IDs and
 * amounts. Each failure appends its text to message and sets the result to false, and the later
 * checks still run. The invoice type parsed from strGD selects the type-specific rules. The Tag
 * argument selects how duplicates are looked up among stored records and whether a success text is
 * added. EscapeSql doubles quotes in values before they go into the lookup conditions.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineVerify.BLLFactory;
using Pelbevio.eTax.OnlineVerify.IBLL;
using Pelbevio.eTax.OnlineVerify.Model;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    /// <summary>
    /// 检查录入的发票数据
    /// </summary>
    public class TransInvoiceCheckData
    {
        public TransInvoiceCheckData() { }

        /// <summary>
        /// 检查上传的发票数据是否合乎要求
        /// </summary>
        /// <param name="data">数据封装类</param>
        /// <param name="message">返回的信息</param>
        public bool CheckFpData(TransInvoiceData data, ref string message, int Tag)
        {
            #region 日期：检查开票日期距今判断大于180天
            int intDataDate;
            int intCurrentDate;
            int intCheckDate;
            int intPreCheckDate;
            // Date drops the time of day, so the 180-day window is counted in whole days from
            // today.
            DateTime CurrentDate = System.DateTime.Now.Date;
            StringBuilder strTime = new StringBuilder();
            double dblValue;
            Boolean IsCheck = true;
            CCommon com = new CCommon();
            // Only text that JugeDateFormat accepts is sliced; characters 0-3, 5-6 and 8-9 are
            // joined into a YYYYMMDD number, so plain integer comparison orders the dates.
            if (com.JugeDateFormat(data.strKR))
            {
                strTime.Append(data.strKR.Substring(0, 4));
                strTime.Append(data.strKR.Substring(5, 2));
                strTime.Append(data.strKR.Substring(8, 2));
                intDataDate = Convert.ToInt32(strTime.ToString());

                DateTime PreCheckDate = CurrentDate - TimeSpan.FromDays(180);
                string PreCheck = PreCheckDate.ToString("yyyyMMdd");
                intPreCheckDate = Convert.ToInt32(PreCheck);

                string CheckDate = CurrentDate.ToString("yyyyMMdd");
                intCheckDate = Convert.ToInt32(CheckDate);

                // Both comparisons are strict: an issue date exactly 180 days back, or equal to
                // today, passes.
                if (intDataDate < intPreCheckDate)
                {
                    message += "发票开票日期距今超过了180天!";
                    IsCheck = false;
                }

                if (intDataDate > intCheckDate)
                {
                    message += "发票开票日期超过了当前日期!";
                    IsCheck = false;
                }
            }
            else
            {
                message += "开票日期格式不正确，格式为YYYY-MM-DD,\r\n或者年月日不符合各自的周期";
                IsCheck = false;
            }
            #endregion

            #region 发票代码：发票代码是10位或者12位长度
            // strDM, strHM, strGF, strXF and strJE are measured without Trim, so spaces count
            // toward their lengths.
            if (data.strDM.Length != 10 && data.strDM.Length != 12)
            {
                message += "发票代码长度必须为10位或12位!";
                IsCheck = false;
            }
            #endregion

            #region 发票号码：发票号码必须要求有8位长度，且全部为数字
            // IsNum1 is reached only when the length is already 8, because || stops at the first
            // true test.
            if (data.strHM.Length != 8 || !com.IsNum1(data.strHM))
            {
                message += "发票号码长度必须为8位,且为数字!";
                IsCheck = false;
            }
            #endregion

            #region 公共部分
            string strGD = data.strGD;
            // strGD must hold an integer that maps to OV_Enum_YSType; the tax check further down
            // compares the raw text with "01" instead of using this parsed value.
            int IntYSType = Convert.ToInt32(strGD);
            OV_Enum_YSType E_YSType = (OV_Enum_YSType)IntYSType;
            
            #region 判断是否已经保存过
            // With any Tag other than 1, every stored record with the same HM and DM counts as a
            // duplicate.
            if (Tag != 1)
            {
                // 数据已经保存了，这里不允许重复保存
                try
                {
                    string strWhere = string.Format("HM = '{0}' and DM = '{1}'", EscapeSql(data.strHM), EscapeSql(data.strDM));
                    int nCount = BLLInstance.CreateOV_TaxDataYS().GetRecordCount(strWhere);
                    if (nCount > 0)
                    {
                        message += "该发票已保存过！";
                        IsCheck = false;
                    }
                }
                catch (Exception err)
                {
                    Log.Error(err);
                    message += "操作错误！";
                    IsCheck = false;
                }
            }
            else // 已经保存的数据修改后重新保存
            {
                //除了待认证货物不允许修改
                try
                {
                    // For a re-save, records whose SY equals data.strSY are left out of the count,
                    // so only a matching code and number stored under a different SY blocks the
                    // save.
                    string strWhere = string.Format("HM = '{0}' and DM = '{1}' and SY not in('{2}')", EscapeSql(data.strHM), EscapeSql(data.strDM), EscapeSql(data.strSY));
                    int nCount = BLLInstance.CreateOV_TaxDataYS().GetRecordCount(strWhere);
                    if (nCount > 0)
                    {
                        message += "该发票代码和号码的发票已保存过，如果您确认无误，\r\n请将以前发票删除，重新修改保存！";
                        IsCheck = false;
                    }
                }
                catch (Exception err)
                {
                    Log.Error(err);
                    message += "操作错误！";
                    IsCheck = false;
                }
            }
            #endregion

            #region 票面内容与票文内容
            switch (E_YSType)
            {
                case OV_Enum_YSType.JDCTRANSINVOICE: //机动车发票
                    // Cipher text length is measured after Trim: 190 characters for the
                    // JDCTRANSINVOICE type, otherwise 144 or 180.
                    if (data.strMW.Trim().Length != 190)
                    {
                        message += "机动车发票密文长度非法，目前支持190位!";
                        IsCheck = false;
                    }
                    break;
                default:
                    if (data.strMW.Trim().Length != 180 && data.strMW.Trim().Length != 144)
                    {
                        message += "发票密文长度非法！目前支持144位、180位!";
                        IsCheck = false;
                    }
                    break;
            }
            #endregion
            #region 机器编号
            if (data.strMachineNo.Trim().Length != 12 && data.strMachineNo.Trim().Length != 10)
            {
                message += "机器编号长度应该为12位或10位!\n";
                IsCheck = false;
            }
            #endregion

            #region 主管税务机关代码 2009年1月1日起更改为11位
            if (data.strTaxDepCode.Trim().Length != 9 && data.strTaxDepCode.Trim().Length != 11)
            {
                message += "主管税务机关代码长度应该为9位或11位！";
                IsCheck = false;
            }
            #endregion

            #region 收货人识别号 及发货人识别号(机动车发票特例)
            if (data.strGF.Length != 15 && data.strGF.Length != 18 && data.strGF.Length != 20 && data.strGF.Length != 19)// 增值税防伪控报税18位 长度
            {
                message += "收货人识别号只能为15、18、20位!";
                IsCheck = false;
            }

            #region 开票人纳税号
            // The collector number, trimmed, must equal the taxpayer ID in
            // PublicInfo.Sys_Comp.NSRSBH.
            if (!data.strTicketCollectorNo.Trim().Equals(PublicInfo.Sys_Comp.NSRSBH))
            {
                message += "发票的纳税人识别号与系统的纳税人识别号不一致!";
                IsCheck = false;
            }
            #endregion

            // The JDCTRANSINVOICE type skips the XF length check.
            switch (E_YSType) // 发货人纳税号 可以为空
            {
                case OV_Enum_YSType.JDCTRANSINVOICE: //机动车发票
                    break;
                default:
                    if (data.strXF.Length != 15 && data.strXF.Length != 18 && data.strXF.Length != 20 && data.strXF.Length != 19) // 增值税防伪控报税18位 长度
                    {
                        message += "发货人识别号只能为15、18、19、20位!";
                        IsCheck = false;
                    }
                    break;
            }
            #endregion

            #region 金额，税额(机动车发票特例)
            if (data.strJE.Length == 0)
            {
                message += "金额合计不能为空！";
                IsCheck = false;
            }
            else
            {
                // The amount is passed through FindDotBeforeName and FindFileNameExt, and both
                // results must pass IsOnlyNum before it is converted.
                if (com.IsOnlyNum(com.FindDotBeforeName(data.strJE)))
                {
                    if (com.IsOnlyNum(com.FindFileNameExt(data.strJE)))
                    {
                        dblValue = Convert.ToDouble(data.strJE);
                        //判断小数位数必须为两位 
                        int dotValue = data.strJE.IndexOf('.');
                        // Length minus the dot index must be 3: "12.50" has length 5 with the dot
                        // at 2, giving 3, and passes; "12.5" gives 2 and fails.
                        if ((data.strJE.Length - dotValue) != 3)
                        {
                            message += "金额应该为两位小数!";
                            IsCheck = false;
                        }

                    }
                    else
                    {
                        message += "金额的格式不正确!";
                        IsCheck = false;
                    }

                }
                else
                {
                    message += "金额的格式不正确!";
                    IsCheck = false;
                }
            }
            // A null strSE skips the tax check entirely, while an empty one fails.
            if (strGD != "01") //机动车没有税额，但是有金额一项
            {
                if (data.strSE != null)
                {
                    if (data.strSE.Length == 0)
                    {
                        message += "税额合计不能为空!";
                        IsCheck = false;
                    }
                    else
                    {
                        // Unlike the amount, the tax text is not split at the dot; it only has to
                        // parse as a number, and text that does not is reported as a bad format.
                        //判断小数位数必须为两位 
                        int dotValue = data.strSE.IndexOf('.');
                        if (!double.TryParse(data.strSE, out dblValue))
                        {
                            message += "税额的格式不正确!";
                            IsCheck = false;
                        }
                        else if ((data.strSE.Length - dotValue) != 3)
                        {
                            message += "税额应该为两位小数!";
                            IsCheck = false;
                        }
                    }
                }
            }
            #endregion

            // Only the JDCTRANSINVOICE and DKTRANSINVOICE types have an extra ID rule here; other
            // types pass through the switch with no check.
            switch (E_YSType)
            {
                case OV_Enum_YSType.JDCTRANSINVOICE: //机动车发票
                    if (data.strCarrierID.Trim().Length != 15 && data.strCarrierID.Trim().Length != 20 && data.strCarrierID.Trim().Length != 18)//增值税防伪控报税18位 
                    {
                        message += "纳税人识别号长度应该为15位、18位或20位！\n";
                        IsCheck = false;
                    }
                    break;
                case OV_Enum_YSType.DKTRANSINVOICE: //代开企业发票
                    if (data.strAgentCode.Trim().Length != 9 && data.strAgentCode.Trim().Length != 15)
                    {
                        message += "代开单位代码长度应该为9位或15位!\n";
                        IsCheck = false;
                    }
                    break;
            }

            #region  实际受票人纳税号
            // For these two types the collector number, which must already match the system
            // taxpayer ID, must also be 15, 18, 19 or 20 characters long.
            if (E_YSType == OV_Enum_YSType.HYZZSFPZKTRANSINVOICE || E_YSType == OV_Enum_YSType.HYZZSFPDKTRANSINVOICE) // 行业增值税防伪控报税发票
            {
                if (data.strTicketCollectorNo.Trim().Length != 15 && data.strTicketCollectorNo.Trim().Length != 20 && data.strTicketCollectorNo.Trim().Length != 18 && data.strTicketCollectorNo.Trim().Length != 19)
                {
                    message += "实际受票人纳税号的长度应该为15位,18位或20位!\n";
                    IsCheck = false;
                }
            }
            #endregion

            #region 机动车发票的一些特例
            if (E_YSType == OV_Enum_YSType.JDCTRANSINVOICE)
            {
                // For the JDCTRANSINVOICE type, strAgentCode holds what the message calls the
                // vehicle identification number and must be exactly 17 characters, untrimmed.
                if (data.strAgentCode.Length != 17)
                {
                    message += "机动车车辆识别号的长度非法，应该为17位!";
                    IsCheck = false;
                }
            }
            #endregion
            #endregion
            // The success text is added only while message is still empty, which needs an empty
            // message on entry and no failed check; Tag 0 never adds it.
            if (Tag != 0)  // 入库不显示该内容
            {
                if (message == "")
                {
                    message += "数据符合要求!";
                    IsCheck = true;
                }
            }
            return IsCheck;
        }

        /// <summary>
        /// 转义查询条件中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // A null value stays null, and string.Format renders it as empty text in the
            // condition.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
