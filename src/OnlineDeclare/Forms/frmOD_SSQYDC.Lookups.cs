/*
 * Part of the declaration form: checks with the tax service whether declaring is allowed and maps
 * product codes to measurement units. sfzdsy loads an XML request template from the application
 * folder, puts the current company's registration value into it, and sends it through FxSoap. If
 * the reply's taxML/bz node is "N", it disables the declare toolbar button. Any exception in that
 * path is logged and closes the form. setJldw is a pure lookup from a product code to the unit
 * text for that product.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SSQYDC : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// 查询是否允许申报，不允许时禁用申报按钮
        /// </summary>
        private void sfzdsy()
        {
            try
            {
                Sys_Comp LocalComp = PublicInfo.Sys_Comp;
                XmlDocument doc = new XmlDocument();
                // The template path is relative to the startup folder. If the file is missing,
                // Load throws, and the catch block below closes the form.
                string path = Path.Combine(System.Windows.Forms.Application.StartupPath, @"OnlineDeclare\SBMBG3\sfzdsy.xml");
                doc.Load(path);
                string str = doc.InnerXml.ToString();
                // Replace swaps every occurrence of the placeholder for the company's FxDjxh. A
                // template without the placeholder is sent unchanged.
                str = str.Replace("---djxh---", LocalComp.FxDjxh);
                // The request is sent synchronously under the PD_Zdsy service ID with a monthly
                // period. The returned FxResult carries either the reply XML or an error text in
                // Value.
                FxResult sendResult = new FxSoap().RunSbNew(FxServiceID.PD_Zdsy, str, EnumMonthSeasonYear.Month);
                // When Flag is false, Value holds a message for the user rather than XML, so it is
                // shown as an error instead of being parsed.
                if (sendResult.Flag)
                {
                    XmlDocument doc1 = new XmlDocument();
                    doc1.InnerXml = sendResult.Value;

                    XmlNode messageNode = XmlOpr.GetNodeByPath(doc1, "taxML/bz");
                    // Only the exact text "N" disables the button. Any other value leaves
                    // tsbDeclare in whatever state it already had.
                    if (messageNode.InnerXml == "N")
                    {
                        tsbDeclare.Enabled = false;
                    }

                }
                else
                {
                    MessageEx.ShowErrorMsg(sendResult.Value);
                }

            }
            catch (System.Exception ex)
            {
                // Failures while loading, sending or parsing all end here. The user is told the
                // form will close, and then it is closed.
                Log.Error(ex);
                MessageEx.ShowErrorMsg("加载发生了异常，窗体将自动关闭");
                this.Close();
            }
        }
        /// <summary>
        /// 根据产品代码设置计量单位
        /// </summary>
        /// <param name="cpdm">产品代码</param>
        /// <returns></returns>
        private string setJldw(string cpdm)
        {
            string strReturn = "";
            // Codes are matched as exact strings. For example, "3522" returns "台(套)" and "0705"
            // returns "立方米". Several codes share the same unit.
            switch (cpdm)
            {
                case "0601": strReturn = "吨"; break;
                case "0602": strReturn = "吨"; break;
                case "0603": strReturn = "吨"; break;
                case "0604": strReturn = "吨"; break;
                case "0705": strReturn = "立方米"; break;
                case "0706": strReturn = "立方米"; break;
                case "1607": strReturn = "箱"; break;
                case "1608": strReturn = "箱"; break;
                case "1609": strReturn = "箱"; break;
                case "1649": strReturn = "吨"; break;
                case "2510": strReturn = "吨"; break;
                case "2511": strReturn = "吨"; break;
                case "2512": strReturn = "吨"; break;
                case "2513": strReturn = "吨"; break;
                case "3114": strReturn = "吨"; break;
                case "3115": strReturn = "吨"; break;
                case "3216": strReturn = "吨"; break;
                case "3217": strReturn = "吨"; break;
                case "3218": strReturn = "吨"; break;
                case "3219": strReturn = "吨"; break;
                case "3420": strReturn = "台"; break;
                case "3421": strReturn = "台"; break;
                case "3522": strReturn = "台(套)"; break;
                case "3523": strReturn = "台(套)"; break;
                case "3524": strReturn = "台(套)"; break;
                case "3525": strReturn = "台(套)"; break;
                case "3526": strReturn = "台"; break;
                case "3527": strReturn = "台"; break;
                case "3628": strReturn = "辆"; break;
                case "3629": strReturn = "辆"; break;
                case "3630": strReturn = "辆"; break;
                case "3631": strReturn = "辆"; break;
                case "3732": strReturn = "辆"; break;
                case "3733": strReturn = "辆"; break;
                case "3734": strReturn = "辆"; break;
                case "3835": strReturn = "千伏安时"; break;
                case "3836": strReturn = "千伏安时"; break;
                case "3937": strReturn = "台"; break;
                case "3938": strReturn = "台"; break;
                case "3939": strReturn = "台"; break;
                case "3940": strReturn = "万块"; break;
                case "3941": strReturn = "万部"; break;
                case "4442": strReturn = "万千瓦时"; break;
                case "4443": strReturn = "万千瓦时"; break;
                case "4444": strReturn = "万千瓦时"; break;
                case "4445": strReturn = "万千瓦时"; break;
                case "4446": strReturn = "万千瓦时"; break;
                case "7047": strReturn = "平方米"; break;
                case "7048": strReturn = "平方米"; break;
                // An unlisted code, including one with different padding or extra whitespace,
                // yields an empty string rather than an error. Callers receive "" and must handle
                // it.
                default: strReturn = ""; break;
            }
            return strReturn;
        }
        private void tsbExtrSvr_Click(object sender, EventArgs e)
        {

        }
    }
}
