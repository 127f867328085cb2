/*
 * Turns a TaxDataZZ into an OV_TaxDataZZ record and adds it through the BLL once
 * CCommon.CheckFpData accepts it. SaveData returns false with strMsg filled when the check fails,
 * when Add returns false, or on any exception, conversion errors included. The form itself only
 * sets its name and title and adds no controls.
 */
using System;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineVerify.BLLFactory;
using Pelbevio.eTax.OnlineVerify.ClassLib;
using Pelbevio.eTax.OnlineVerify.Model;

namespace Pelbevio.eTax.OnlineVerify.Forms
{
    /// <summary>
    /// 增值税专用发票录入：检查发票数据后存入认证数据表（手工录入窗口经它保存）
    /// </summary>
    public class frmOV_ZZ_ScannerInput : Form
    {
        public frmOV_ZZ_ScannerInput()
        {
            this.Name = "frmOV_ZZ_ScannerInput";
            this.Text = "发票录入";
        }

        /// <summary>
        /// Null, empty or whitespace-only text becomes 0; anything else must convert, so " 12.50 "
        /// gives 12.50 while "abc" throws and SaveData reports it through strMsg.
        /// </summary>
        private static decimal ToDecimal(string inValue)
        {
            return string.IsNullOrEmpty(inValue) || inValue.Trim() == string.Empty ? 0 : Convert.ToDecimal(inValue.Trim());
        }

        /// <summary>
        /// 检查并保存一张发票；不通过时 strMsg 带回原因
        /// </summary>
        public bool SaveData(TaxDataZZ data, int intPC, ref string strMsg)
        {
            try
            {
                // A failed check returns at once with strMsg as CheckFpData left it; nothing is
                // converted or saved.
                if (!new CCommon().CheckFpData(data, ref strMsg, 0))
                {
                    return false;
                }
                OV_TaxDataZZ invoice = new OV_TaxDataZZ();
                invoice.SY = data.strSY;
                invoice.DM = data.strDM;
                invoice.HM = data.strHM;
                invoice.GF = data.strGF;
                invoice.XF = data.strXF;
                // An unparseable strKR throws here and is reported through strMsg.
                invoice.KPRQ = Convert.ToDateTime(data.strKR);
                invoice.JE = ToDecimal(data.strJE);
                invoice.SE = ToDecimal(data.strSE);
                invoice.SL = ToDecimal(data.StrSL);
                // The four parts are joined in order with null read as empty, so "a", null, "c",
                // null gives "ac".
                invoice.MW = (data.strMW1 ?? string.Empty) + (data.strMW2 ?? string.Empty) + (data.strMW3 ?? string.Empty) + (data.strMW4 ?? string.Empty);
                invoice.BB = data.strBB;
                invoice.JG = data.strJG ?? string.Empty;
                invoice.Flag = data.StrFlag;
                invoice.RZRQ = data.strRQ ?? string.Empty;
                invoice.TXWJ = data.strTXWJ;
                // A null or empty strLRRQ stamps the current time; otherwise the text must parse.
                invoice.LRRQ = string.IsNullOrEmpty(data.strLRRQ) ? DateTime.Now : Convert.ToDateTime(data.strLRRQ);
                invoice.PZH = data.StrPZH;
                invoice.LSH = ToDecimal(data.StrLSH);
                invoice.PC = intPC;
                invoice.HZFW = data.StrHZFW;
                invoice.HZFWType = data.StrHZFWType ?? string.Empty;
                invoice.JQBH = data.StrJQBH;
                invoice.MYTX = data.StrMYTX;
                invoice.CZY = data.StrCZY;
                invoice.NSR = data.StrNSR;
                invoice.JMH = data.StrJMH;
                invoice.QDYH = data.StrQdyh ?? string.Empty;
                invoice.HZERR = data.StrHZerror ?? string.Empty;
                // FN through GFMC are stored as empty strings whatever data holds.
                invoice.FN = string.Empty;
                invoice.GD = string.Empty;
                invoice.FLDM = string.Empty;
                invoice.YH = string.Empty;
                invoice.Web = string.Empty;
                invoice.XFMC = string.Empty;
                invoice.GFMC = string.Empty;
                invoice.WPHS = data.strHS ?? string.Empty;
                if (!BLLInstance.CreateOV_TaxDataZZ().Add(invoice))
                {
                    strMsg = "保存发票数据失败。";
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                strMsg = ex.Message;
                return false;
            }
        }
    }
}
