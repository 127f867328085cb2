/*
 * Moves data between the registration's model lists and the cells of the spread sheet, and asks a
 * remote service whether a pending item already exists. Data_Loading fills the sheet from the
 * first application record, the first taxpayer registration record and every goods record.
 * Data_Transfer copies the user-edited cells back into the first application record and passes the
 * shared lists to a detail form shown modally. Daiban_Check sends an SQL query to a SOAP service
 * and reads the XML reply. Data_Transfer and Daiban_Check can both disable the save button.
 */
namespace Pelbevio.eTax.TaxManagement.Forms
{
    using FarPoint.Win.Spread;
    using Pelbevio.eTax.TaxManagement.BLL;
    using Pelbevio.eTax.TaxManagement.ClassLib;
    using Pelbevio.eTax.TaxManagement.Model;
    using System;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    public partial class ExternalFilingRegistrationForm : Form
    {
        /// <summary>
        /// Reads only index 0 of ApplicationInfoList and TaxpayerRegistrationInfos, so both lists
        /// need at least one item before this runs.
        /// </summary>
        private void Data_Loading()
        {
            // Cell [4,3] shows the name that the BLL class looks up from the record's wcjyzhydm
            // code.
            this.fpSpread1.ActiveSheet.Cells[4, 3].Text = new BLL.TS_BB_DM_HYDMMX().GetModel(this.ApplicationInfoList[0].wcjyzhydm.ToString()).MC.ToString();
            string modeNames = "";
            int charIndex = 0;
            if ((this.ApplicationInfoList[0].jyfsdmjh != "") || (this.ApplicationInfoList[0].jyfsdmjh != string.Empty))
            {
                string modeCodes = this.ApplicationInfoList[0].jyfsdmjh;
                // The code list holds comma-separated two-character codes, and a string of exactly
                // two characters is one code that is translated directly.
                if (modeCodes.Length == 2)
                {
                    modeNames = TS_SX_CodeToText.TS_DM_JYFS(modeCodes.Substring(0, 2));
                }
                else
                {
                    // For longer strings the first code is read at index 0, and each comma at
                    // index i starts a code at i+1. For "01,03,05" that reads "01", then "03" at
                    // index 3 and "05" at index 6, and the translated names are joined with
                    // commas.
                    foreach (char ch in modeCodes)
                    {
                        if (charIndex == 0)
                        {
                            modeNames = TS_SX_CodeToText.TS_DM_JYFS(modeCodes.Substring(0, 2));
                        }
                        else if (ch.ToString() == ",")
                        {
                            modeNames = modeNames + "," + TS_SX_CodeToText.TS_DM_JYFS(modeCodes.Substring(charIndex + 1, 2));
                        }
                        charIndex++;
                    }
                }
                // The joined names are stored on the record and shown later in cell [4,5].
                this.ApplicationInfoList[0].jyfsdmjhmc = modeNames;
            }
            this.fpSpread1.ActiveSheet.Cells[5, 1].Text = this.ApplicationInfoList[0].swdjd.ToString();
            this.fpSpread1.ActiveSheet.Cells[5, 5].Text = this.ApplicationInfoList[0].wcjyd.ToString();
            this.fpSpread1.ActiveSheet.Cells[6, 1].Text = this.ApplicationInfoList[0].htdfnsrsbh.ToString();
            this.fpSpread1.ActiveSheet.Cells[6, 5].Text = this.ApplicationInfoList[0].htdfnsrmc.ToString();
            this.fpSpread1.ActiveSheet.Cells[6, 5].Text = this.ApplicationInfoList[0].htdfnsrmc.ToString();
            // Footer cells are addressed from RowCount rather than fixed row numbers, so their
            // positions follow the sheet's current length.
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 5, 1].Text = this.ApplicationInfoList[0].wcjyhtzje.ToString();
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 4, 1].Text = this.ApplicationInfoList[0].swdjdswjgyj.ToString();
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 3, 1].Text = this.ApplicationInfoList[0].zmyxqxq.ToString();
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 3, 3].Text = this.ApplicationInfoList[0].zmyxqxz.ToString();
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 5].Text = this.ApplicationInfoList[0].wszzrq.ToString();
            this.fpSpread1.ActiveSheet.Cells[3, 1].Text = this.TaxpayerRegistrationInfos[0].fddbrxm.ToString();
            this.fpSpread1.ActiveSheet.Cells[3, 3].Text = TS_SX_CodeToText.TS_DM_SFZJLX(this.TaxpayerRegistrationInfos[0].fddbrsfzjlxDm.ToString());
            this.fpSpread1.ActiveSheet.Cells[3, 5].Text = this.TaxpayerRegistrationInfos[0].fddbrsfzjhm.ToString();
            this.fpSpread1.ActiveSheet.Cells[4, 1].Text = TS_SX_CodeToText.TS_DM_DJZCLX(this.TaxpayerRegistrationInfos[0].djzclxdm.ToString());
            this.fpSpread1.ActiveSheet.Cells[4, 5].Text = this.ApplicationInfoList[0].jyfsdmjhmc.ToString();
            // Goods rows start at sheet row 11. Add_line is called for each item after the first,
            // so the first item is written without adding a line. For three goods, rows 11, 12 and
            // 13 are filled after two Add_line calls.
            if (this.GoodsInfoList.Count > 0)
            {
                int goodsIndex = 0;
                while (goodsIndex <= (this.GoodsInfoList.Count - 1))
                {
                    if (goodsIndex > 0)
                    {
                        this.Add_line();
                    }
                    this.fpSpread1.ActiveSheet.Cells[goodsIndex + 11, 0].Text = this.GoodsInfoList[goodsIndex].wcjyhwmc.ToString();
                    this.fpSpread1.ActiveSheet.Cells[goodsIndex + 11, 1].Text = this.GoodsInfoList[goodsIndex].wcjyhwxsdd.ToString();
                    this.fpSpread1.ActiveSheet.Cells[goodsIndex + 11, 2].Text = this.GoodsInfoList[goodsIndex].wcjyhwyxqxq.ToString();
                    this.fpSpread1.ActiveSheet.Cells[goodsIndex + 11, 4].Text = this.GoodsInfoList[goodsIndex].wcjyhwyxqxz.ToString();
                    this.fpSpread1.ActiveSheet.Cells[goodsIndex + 11, 6].Text = this.GoodsInfoList[goodsIndex].wcjyhwzz.ToString();
                    goodsIndex++;
                }
            }
        }

        /// <summary>
        /// Copies the editable cells back into the first application record before the detail form
        /// reads it. The two office code fields are set to empty strings and only the office names
        /// are kept.
        /// </summary>
        private void Data_Transfer()
        {
            this.ApplicationInfoList[0].dszgswj = this.fpSpread1.ActiveSheet.Cells[8, 1].Text;
            this.ApplicationInfoList[0].dszgswj_dm = "";
            this.ApplicationInfoList[0].dszgsws = this.fpSpread1.ActiveSheet.Cells[7, 5].Text;
            this.ApplicationInfoList[0].dszgsws_dm = "";
            this.ApplicationInfoList[0].wcjydswjg = this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 3, 5].Text;
            this.ApplicationInfoList[0].bsrxm = this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 2, 1].Text;
            this.ApplicationInfoList[0].ls_lxdh = this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 2, 3].Text;
            this.ApplicationInfoList[0].sqrq = this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 2, 5].Text;
            this.ApplicationInfoList[0].wcjydswjgyj = this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 1].Text;
            this.ApplicationInfoList[0].swdjd = this.fpSpread1.ActiveSheet.Cells[5, 1].Text;
            this.ApplicationInfoList[0].lsgx = this.fpSpread1.ActiveSheet.Cells[7, 1].Text.Trim();
            // The relationship text is trimmed and converted with TS_SX_TextToCode, so the record
            // keeps both the name and the code.
            this.ApplicationInfoList[0].lsgx_dm = TS_SX_TextToCode.TS_DM_LSGX(this.fpSpread1.ActiveSheet.Cells[7, 1].Text.Trim());
            // The detail form receives the same list objects as this form rather than copies, so
            // any changes it makes to them are visible here.
            OutboundBusinessDetailForm frm = new OutboundBusinessDetailForm { 
                ApplicationInfoList = this.ApplicationInfoList, GoodsInfoList = this.GoodsInfoList, ServiceInfoList = this.ServiceInfoList, AcceptanceResultList = this.AcceptanceInfos, TaxpayerRegistrationList = this.TaxpayerRegistrationInfos, RegistrationExpenseList = this.TaxpayerRegistrationAttachmentList
             };
            // ShowDialog blocks until the detail form closes, so Receipt is read only after the
            // user has finished there.
            frm.ShowDialog();
            // 报送成功后本表不再保存
            if (frm.Receipt)
            {
                this.tsbSave.Enabled = false;
            }
        }

        /// <summary>
        /// Returns true when the service call fails or returns no rows, which lets the caller
        /// continue. When a row is found, it returns false after warning the user and disabling
        /// save.
        /// </summary>
        public bool Daiban_Check()
        {
            Pelbevio.eTax.Common.Model.Sys_Comp sys_Comp = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;
            StringBuilder builder = new StringBuilder();
            // The query joins the pending-item table with item names, status names and this
            // registration table. It filters by the company's FxDjxh and this form's certificate
            // UUID and excludes four status codes. Both values go through EscapeSqlLiteral before
            // being placed inside quotes.
            builder.Append("select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a ,dm_dzswj_zt b,sw_sx_wbnsrjydbydj v ");
            builder.Append("where t.swsxdm = a.swsxdm and t.clzt = b.ztdm and t.bxh = v.bxh ");
            builder.Append("and t.djxh=' " + EscapeSqlLiteral(sys_Comp.FxDjxh) + "' and v.wcjyzmuuid = '" + EscapeSqlLiteral(this.certificateUuid) + "' and t.clzt not in('08','09','10','11') and t.swsxdm = '0010' order by tjsj desc ");
            // The SQL text is compressed with SB_CompressStr and sent under a service name. When
            // Flag is true, result.Value holds the XML reply.
            SxResult result = new SxSoapClient().Submit_Request("SJJZ.TY.SDSXWCQKCX.Commom", SB_CompressStr.Compress(builder.ToString()));
            if (!result.Flag)
            {
                return true;
            }
            XmlDocument document = new XmlDocument();
            // With XmlResolver set to null, loading the reply does not fetch any external
            // resources it references.
            document.XmlResolver = null;
            document.LoadXml(result.Value);
            XmlElement documentElement = document.DocumentElement;
            XmlNodeList elementsByTagName = documentElement.GetElementsByTagName("sxwcqkGridlb");
            if (elementsByTagName.Count <= 0)
            {
                return true;
            }
            string submitTime = "";
            string itemName = "";
            string statusName = "";
            // Each row overwrites the three values, so the warning reports the last row in the
            // reply. If a row lacks one of the elements, indexing the empty node list throws, and
            // the catch sets that value to an empty string.
            foreach (XmlNode node2 in elementsByTagName)
            {
                XmlNodeList submitTimeNodes = ((XmlElement) node2).GetElementsByTagName("tjsj");
                XmlNodeList itemNameNodes = ((XmlElement) node2).GetElementsByTagName("swsxmc");
                XmlNodeList statusNameNodes = ((XmlElement) node2).GetElementsByTagName("ztmc");
                try
                {
                    submitTime = submitTimeNodes[0].InnerText;
                }
                catch
                {
                    submitTime = "";
                }
                try
                {
                    itemName = itemNameNodes[0].InnerText;
                }
                catch
                {
                    itemName = "";
                }
                try
                {
                    statusName = statusNameNodes[0].InnerText;
                }
                catch
                {
                    statusName = "";
                }
            }
            // The warning shows the certificate number together with the submit time, item name
            // and status taken from that last row.
            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n\r\n您所选择的【" + this.certificateNumber + "】在" + submitTime + "已存在【" + itemName + "】待办信息,当前状态【" + statusName + "】");
            WaitFormService.CloseWaitForm();
            this.tsbSave.Enabled = false;
            return false;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal. For example,
        /// O'Neil becomes O''Neil, and null is returned unchanged.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Releases the designer component container only when disposing explicitly, then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
