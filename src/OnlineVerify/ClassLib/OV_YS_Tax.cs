/*
 * Saves one invoice record through BLLInstance.CreateOV_TaxDataYS().Add and extracts a bare file
 * name from a path. SaveData runs TransInvoiceCheckData.CheckFpData first. It then copies and
 * converts the strings of TransInvoiceData into an OV_TaxDataYS model. Nothing is added unless
 * that check passes.
 */
using System;
using System.Linq;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineVerify.Model;
using Pelbevio.eTax.OnlineVerify.BLLFactory;

using System.Security.Cryptography;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.Win32;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public class OV_YS_Tax
    {
        /// <summary>
        /// Returns true only after Add returns without throwing. If the check fails, message is
        /// left as the check set it. Any exception is logged and turns into false without touching
        /// message. This includes a null string field whose Length is read, or text that does not
        /// convert.
        /// </summary>
        public static bool SaveData(TransInvoiceData data, int PC, ref string message)
        {
            try
            {
                TransInvoiceCheckData checkOne = new TransInvoiceCheckData();
                if (checkOne.CheckFpData(data,ref message,0))
                {
                    Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS invoice = new Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS();
                    invoice.CZY = data.StrCZY;
                    invoice.DM = data.strDM;
                    invoice.SHRNSR = data.strGF;
                    invoice.HM = data.strHM;
                    // Numeric columns follow one rule: empty text becomes 0, and anything else
                    // must convert or the whole save fails.
                    if (data.strJE.Length != 0)
                        invoice.JE = Convert.ToDecimal(data.strJE);
                    else
                        invoice.JE = 0;
                    invoice.KPRQ = data.strKR;
                    // LRRQ is assigned only for non-empty text, so an empty entry date leaves the
                    // model's own default.
                    if (data.strLRRQ.Length != 0)
                        invoice.LRRQ = Convert.ToDateTime(data.strLRRQ);
                    invoice.MW = data.strMW;
                    invoice.NSR = data.StrNSR;

                    //记录批次号
                    invoice.PC = PC;
                    if (data.StrLSH.Length != 0)
                        invoice.LSH = Convert.ToInt32(data.StrLSH);
                    else
                        invoice.LSH = 0;
                    invoice.SY = data.strSY;
                    invoice.PZH = data.StrPZH;
                    if (data.strSE.Length != 0)
                        invoice.SE = Convert.ToDecimal(data.strSE);
                    else
                        invoice.SE = 0;
                    invoice.TXWJ = data.strTXWJ;
                    invoice.FHRNSR = data.strXF;
                    if (data.StrSL.Length != 0)
                        invoice.SL = Convert.ToDecimal(data.StrSL);
                    else
                        invoice.SL = 0;
                    invoice.MCode = data.strMachineNo;
                    invoice.CURNSR = data.strCarrierID;
                    invoice.SWJGDM = data.strTaxDepCode;
                    invoice.DKDWDM = data.strAgentCode;
                    invoice.FpKind = data.strGD;
                    invoice.Accept = data.strTicketCollectorNo;
                    invoice.CarCode = data.CarCode;
                    invoice.CJFS = data.strCJ;
                    invoice.JG = data.strJG;
                    invoice.Flag = 0;
                    if (data.strRQ.Length != 0)
                        invoice.RZRQ = data.strRQ;
                    else
                        invoice.RZRQ = "";
                    // These columns are set to empty strings instead of being copied from data.
                    invoice.FN = "";
                    invoice.GD = "";
                    invoice.FLDM = "";
                    invoice.YH = "";
                    invoice.Web = "";
                    invoice.RZSM = "";
                    invoice.GN = "";
                    invoice.JMH = data.JMH;

                    BLLInstance.CreateOV_TaxDataYS().Add(invoice);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// Returns the text before the first dot, with any leading folders removed. The backward
        /// scan overwrites newName at every dot, so the earliest dot wins: C:\in\a.b.jpg gives
        /// C:\in\a and then a. A name with no dot returns an empty string.
        /// </summary>
        public static string FindDotBeforeName(string name)
        {
             int nameLength = name.Length;
             string newName = string.Empty;
             for (int i = nameLength - 1; i >= 0; i--)
             {
                 if (name[i] == '.')
                 {
                     newName = name.Substring(0, i);
                 }
             }
             // Cuts at the last backslash once and breaks. For a prefix of one character or fewer
             // the loop body never runs, so that prefix is returned unchanged.
             for (int i = 0; i < newName.Length - 1; i++)
             {
                 if (newName.Contains("\\"))
                 {
                     int index = newName.LastIndexOf("\\");
                     newName = newName.Substring(index + 1);
                     break;
                 }
             }
             return newName;
         }
    }
}
