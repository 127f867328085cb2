/*
 * Fetches a taxpayer's earlier loss-carryforward ledger rows from a remote service and shows them
 * in a read-only grid. The query button builds a SQL string in GetG3SqlByBDH, compresses it and
 * submits it through FxSoap. It then parses the returned taxML XML into records, sorts them by
 * year, binds them to the grid and writes any year that appears more than once into a red label.
 * The cancel button closes the form. The spreadsheet, row and column passed to the second
 * constructor, and the three string properties, are only stored here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.Xml;
using Pelbevio.eTax.Common.Utility;
using SB_CompressStr = Pelbevio.eTax.Dalneren.ClassLib.SB_CompressStr;
using LossCarryforwardRecord = Pelbevio.eTax.OnlineDeclare.Forms.CXWQTZ_SDSA_YJB;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class LossCarryforwardQueryForm : Form
    {
        /// <summary>
        /// 当前行
        /// </summary>
        private int rowIndex;
        /// <summary>
        /// 当前列
        /// </summary>
        private int colIndex;
        /// <summary>
        /// 当前ExcelSpread
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fp;

        /// <summary>
        /// Backing fields for Type, FormSerialNo and ContinueFlag, which only hold whatever the
        /// caller assigns.
        /// </summary>
        private string type;
        private string bdh;
        private string xlbz;

        /// <summary>
        /// 上个页面传递
        /// </summary>
        public string Type
        {
            get 
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        public string FormSerialNo
        {
            get
            {
                return this.bdh;
            }
            set
            {
                this.bdh = value;
            }
        }

        public string ContinueFlag
        {
            get
            {
                return this.xlbz;
            }
            set
            {
                this.xlbz = value;
            }
        }

        public int RowIndex
        {
            get
            {
                return this.rowIndex;
            }
            set
            {
                this.rowIndex = value;
            }
        }

        public int ColIndex
        {
            get
            {
                return this.colIndex;
            }
            set
            {
                this.colIndex = value;
            }
        }

        public FarPoint.Win.Spread.FpSpread Fp
        {
            get
            {
                return this.fp;
            }
            set
            {
                this.fp = value;
            }
        }

        public LossCarryforwardQueryForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// ControlBox is turned off, so the title bar has no close button and the form is normally
        /// closed through the cancel button.
        /// </summary>
        public LossCarryforwardQueryForm(FarPoint.Win.Spread.FpSpread fs,int row,int col)
        {
            InitializeComponent();
            this.ControlBox = false;
            this.Fp = fs;
            this.RowIndex = row;
            this.ColIndex = col;
        }

        /// <summary>
        ///         登记序号
        /// </summary>
        public string DJXH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh;
        /// <summary>
        /// Set to true by a query or a double-click, and back to false on load and cancel.
        /// </summary>
        private bool biaozhi = false;

        #region Init@Act

        private void LossCarryforwardQueryForm_Load(object sender, EventArgs e)
        {
            // With auto-generation off, only the five designer columns appear, each bound through
            // its DataPropertyName; the record's Djxh value is never shown.
            dgvCom.AutoGenerateColumns = false;

            biaozhi = false;
        }

        private void LossCarryforwardQueryForm_Shown(object sender, EventArgs e)
        {
        }

        private void LossCarryforwardQueryForm_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        #region 数据检查
        /// <summary>
        /// Always returns true, so the early returns that depend on it in the query and
        /// double-click handlers never run.
        /// </summary>
        private bool CheckData()
        {
            return true;
        }
        #endregion

        #endregion

        #region Act

        /// <summary>
        /// 查询按钮事件
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // The wait form is closed after the catch block, so it also closes when an exception
            // is logged.
            Common.Utility.frmInitWaitCon.CreateWaitForm("正在查询，请稍等......");
            try
            {
                if (CheckData() == false)
                {
                    return;
                }

                biaozhi = true;

                //获取查询参数
                string querySql = GetG3SqlByBDH(40106000);
                FxResult busResult = new FxResult();
                FxSoap eTaxInterface = new FxSoap();
                // The SQL is compressed before it is submitted. When Flag is false, Value holds
                // the message that the else branch shows to the user.
                busResult = eTaxInterface.Submit_Request("C00.TY.SQL.columnname", SB_CompressStr.Compress(querySql.ToString()));
                if (busResult.Flag == true)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(busResult.Value);
                    List<LossCarryforwardRecord> lst = new List<LossCarryforwardRecord>();
                    // Each child of the taxML root that has child nodes of its own becomes one
                    // record; childless entries are skipped.
                    XmlNode StatementNode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");
                    if (StatementNode != null)
                    {
                        for (int i = 0; i < StatementNode.ChildNodes.Count; i++)
                        {
                            if (StatementNode.ChildNodes[i].ChildNodes.Count > 0)
                            {
                                LossCarryforwardRecord model = new LossCarryforwardRecord();
                                // Each field is read from the first element with the given tag;
                                // KMBDSDE is stored as Kmbdkse. If a tag is missing, Item(0)
                                // returns null, and the resulting exception sends the whole query
                                // to the catch block, so no rows are bound.
                                model.Djxh = OD_DataConvert.GetStringFromCellText(((XmlElement)StatementNode.ChildNodes[i]).GetElementsByTagName("DJXH").Item(0).InnerText.ToString());
                                model.Nd = OD_DataConvert.GetStringFromCellText(((XmlElement)StatementNode.ChildNodes[i]).GetElementsByTagName("ND").Item(0).InnerText.ToString());
                                model.Kmbdkse = OD_DataConvert.GetStringFromCellText(((XmlElement)StatementNode.ChildNodes[i]).GetElementsByTagName("KMBDSDE").Item(0).InnerText.ToString());
                                model.Kshylje = OD_DataConvert.GetStringFromCellText(((XmlElement)StatementNode.ChildNodes[i]).GetElementsByTagName("KSHYLJE").Item(0).InnerText.ToString());
                                model.Kjzwmbwdksje = OD_DataConvert.GetStringFromCellText(((XmlElement)StatementNode.ChildNodes[i]).GetElementsByTagName("KJZWMBWDKSJE").Item(0).InnerText.ToString());
                                model.Hbflqyzrkmbkse = OD_DataConvert.GetStringFromCellText(((XmlElement)StatementNode.ChildNodes[i]).GetElementsByTagName("HBFLQYZRKMBKSE").Item(0).InnerText.ToString());
                                lst.Add(model);
                            }
                            else
                            {
                                continue;
                            }
                        }
                        if (lst != null && lst.Count > 0)
                        {
                            // Nd is compared as a string, which orders four-digit years the same
                            // way as numbers.
                            lst = lst.OrderBy(o => o.Nd).ToList();
                            dgvCom.DataSource = lst;

                            //检查重复年度的台账
                            StringBuilder ndStr = new StringBuilder();
                            StringBuilder msg = new StringBuilder();
                            List<LossCarryforwardRecord> repeatList = new List<LossCarryforwardRecord>();
                            // For each record, every later record with the same year is collected.
                            // For example, three rows for 2019 give i=0 adding k=2 and k=1, then
                            // i=1 adding k=2, so the label reads "2019,2019,2019".
                            for (int i = 0; i < lst.Count; i++)
                            {
                                for (int k = lst.Count - 1; k > i; k--)
                                {
                                    if (lst[i].Nd == lst[k].Nd)
                                    {
                                        repeatList.Add(lst[k]);
                                    }
                                }
                            }
                            if (repeatList.Count > 0)
                            {
                                for (int i = 0; i < repeatList.Count; i++)
                                {
                                    // A comma goes only between entries, so the list has no
                                    // trailing comma.
                                    ndStr.Append(repeatList[i].Nd);
                                    if (i < repeatList.Count - 1)
                                    {
                                        ndStr.Append(",");
                                    }
                                }
                                msg.Append("您在");
                                msg.Append(ndStr.ToString() + "年有重复台账，请您去大厅删除多余台账");
                                // The duplicate years are shown in the red label on the group box.
                                label1.Text = msg.ToString();
                            }
                            else
                            {
                                // With no duplicates, only the disabled text box is cleared.
                                txtComdm.Text = "";
                            }
                        }
                        else
                        {
                            // An empty result unbinds the grid so that rows from an earlier query
                            // are no longer shown.
                            dgvCom.DataSource = null;
                            MessageEx.ShowWarnMsg("没有查询到相关数据");
                        }
                    }
                    else 
                    {
                        MessageEx.ShowWarnMsg("没有查询到相关数据");
                    }
                }
                else 
                {
                    dgvCom.DataSource = null;
                    MessageEx.ShowWarnMsg(busResult.Value);
                }
            }
            catch (Exception eX)
            {
                // Exceptions are only logged; the user gets no message.
                Common.Utility.Log.Error(eX);
            }
            Common.Utility.frmInitWaitCon.CloseWaitForm();
        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            biaozhi = false;

            // Closing raises FormClosed, whose handler does nothing.
            this.Close();
        }

        /// <summary>
        /// 双击事件
        /// </summary>
        private void dgvCom_DoubleClick(object sender, EventArgs e)
        {
            if (CheckData() == false)
            {
                return;
            }

            biaozhi = true;
        }

        private void txtComdm_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// G3-往期调整历史
        /// </summary>
        /// <returns></returns>
        public string GetG3SqlByBDH(int inBDH)
        {
            string qry = "";
            StringBuilder strSql = new StringBuilder();
            if (inBDH == 40106000)//企业所得税弥补亏损台账
            {
                string djxh = Common.Model.PublicInfo.Sys_Comp.G3_djxh;
                // Selects years from "2008" inclusive up to, but not including,
                // OD_SB_Date.YearString. These are string comparisons, which order four-digit
                // years correctly.
                string sbnd = "2008";
                string nowytnd = OD_SB_Date.YearString;

                strSql.Append("select t.DJXH,t.ND,t.KMBDSDE,t.KSHYLJE,t.KJZWMBWDKSJE,t.HBFLQYZRKMBKSE from HX_SB.SB_SDS_MBKSTZ t where ");
                // Only rows with ZFBZ_1='N' are returned. Caller-derived values go through
                // EscapeSqlValue; the constant start year is inserted as it is.
                strSql.Append(" t.DJXH='" + EscapeSqlValue(djxh) + "' and " + "  t.ND >= '" + sbnd + "' and t.ND <'" + EscapeSqlValue(nowytnd) + "' and ZFBZ_1='N'");
                qry = strSql.ToString();
            }
            // ---- 替换ZF
            qry = this.ReplaceZF(qry);

            return qry;
        }

        private static string EscapeSqlValue(string value)
        {
            // Doubling each single quote keeps the value inside its SQL literal. A null passes
            // through and is concatenated as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }

        private string ReplaceZF(string sqlG3)
        {
            string rtnStr = "";
            if (!string.IsNullOrEmpty(sqlG3))
            {
                // Replaces each CRLF pair with a space; null or empty input yields "".
                rtnStr = sqlG3.ToString().Replace("\r\n", " ");
            }
            return rtnStr.ToString();
        }

        #endregion
    }
}
