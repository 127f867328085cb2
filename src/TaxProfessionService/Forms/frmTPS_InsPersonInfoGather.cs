/*
 * Loads a spreadsheet template for a tax-service institution's basic information, fills it from a
 * remote taxpayer lookup, then checks and submits the edited cells and opens the personnel form
 * for the institution. Each remote exchange makes two posts through SoapRequestAndResponseNew: a
 * submit, whose returned Value is passed to a result query on C00.TY.JGCX.fkjgcx. An Err flag at
 * either step stops the flow. Load opens the template and fills it, and Shown then checks the
 * taxpayer status and looks up JGXH. A successful save repeats that lookup, and the personnel
 * button passes JGXH on.
 */
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Fpyy.ClassLib;
using Pelbevio.eTax.TaxProfessionService.ClassLib;
using Pelbevio.eTax.TaxProfessionService.Forms.PackData;
using Pelbevio.eTax.TaxProfessionService.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.TaxProfessionService.Forms
{
    public partial class frmTPS_InsPersonInfoGather : Form
    {
        /// <summary>
        /// Set only by GetJGXH from the aa node of its query result, and passed to
        /// frmTPS_PersonInfoGather; it stays null until a lookup succeeds.
        /// </summary>
        string JGXH;
        /// <summary>
        /// Code/name pairs for identity document types, read from XML under the startup folder when
        /// the form is built; InitCombo turns them into the dropdown for cell (3,3).
        /// </summary>
        private List<SelectEntity> lstIdentity = GetSelectEntity.GetSelectEntityAccoudingType(Path.Combine(Application.StartupPath, @"Fpyy\FpyyXml\Identity.xml"), "Identity");
        /// <summary>
        /// Code/name pairs for registration types, used by InitCombo for the dropdown in cell
        /// (2,5).
        /// </summary>
        private List<SelectEntity> lstDjzcLx = GetSelectEntity.GetSelectEntityAccoudingType(Path.Combine(Application.StartupPath, @"TaxProfessionService\XMLDB\DM_DJ_DJZCLX.xml"), "DM_DJ_DJZCLX");
        

        public frmTPS_InsPersonInfoGather()
        {
            InitializeComponent();
        }

        private void frmTPS_InsPersonInfoGather_Load(object sender, System.EventArgs e)
        {
            // The form layout comes from this spreadsheet file, so every cell address used below
            // refers to its rows and columns.
            string strPath = Path.Combine(Application.StartupPath + @"\TaxProfessionService\BBBY", "InsInfoGather.xml");
            this.fpSpread1.Open(strPath);
            // Runs after Open so that the remote values land in the loaded template rather than in
            // the designer's empty sheet.
            InitBasicInfobyNet();
        }

        private void InitBasicInfobyNet()
        {
            // PublicInfo.Sys_Comp.FxDjxh is sent with the taxpayer number to build the request
            // XML.
            string strFxDjzclxDm = PublicInfo.Sys_Comp.FxDjxh;
            string strYwXml = YWXMLGather.GetNsrXXInfo(PublicInfo.Sys_Comp.NSRSBH, strFxDjzclxDm);
            // First step: submit the lookup; on Err the form stays as the template left it,
            // unlocked.
            JResult jr1 = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(strYwXml, "SJJZ.DJ.DJXXCX.Submit", "GetApply", "", "", "1"));
            if (jr1.Flag == EnumJFlag.Err)
            {
                MessageEx.ShowInfoMsg(jr1.Value);
                return;
            }
            else
            {
                // Second step: the first response's Value goes into this result query; only here
                // does an error lock the spreadsheet against editing.
                JResult jr2 = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(strYwXml, "C00.TY.JGCX.fkjgcx", "GetSlJG", jr1.Value, "", "1"));
                if (jr2.Flag == EnumJFlag.Err)
                {
                    MessageEx.ShowInfoMsg(jr2.Value);
                    ComMethod.LockSpread(fpSpread1);
                    return;
                }
                ShowNsrxx(jr2.Value);
            }
        }
        /// <summary>
        /// Expects the lookup result XML. Each field is read from a fixed
        /// taxML/nsrxxGrid/nsrxxGridlb path and then written into a fixed cell.
        /// </summary>
        private void ShowNsrxx(string p)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(p);
            string nsrsbh=Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/nsrsbh").InnerText;
            string  nsrmc= Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/nsrmc").InnerText;
            string zcdz= Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/zcdz").InnerText;
            string djzclxDm = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/djzclxDm").InnerText;
            
            string zcdlxdh = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/zcdlxdh").InnerText;          
            string kyslrq = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/kyslrq").InnerText;
            string zczb = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/zczb").InnerText;
            string fddbrsfzjlxDm = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/fddbrsfzjlxDm").InnerText;

            string fddbrxm = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/fddbrxm").InnerText;

            string fddbrsfzjhm = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/fddbrsfzjhm").InnerText;
            string jyfw = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/jyfw").InnerText;
            string zgswskfjmc = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/zgswskfjmc").InnerText;
            string nsrztDm = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/nsrztDm").InnerText;
            // Cell types are assigned before any values are written, so that the code values set
            // into (2,5) and (3,3) are matched against the dropdown items.
            SheetView sv = this.fpSpread1.ActiveSheet;
            sv.Cells[2, 5].CellType = InitCombo(lstDjzcLx);
            sv.Cells[3, 3].CellType = InitCombo(lstIdentity);
            //	纳税人识别号	纳税人名称	联系电话
            sv.Cells[1, 1].Text = nsrsbh;
            sv.Cells[1, 3].Text = nsrmc;
            sv.Cells[1, 5].Text = zcdlxdh;

            //机构地址	登记注册类型
            sv.Cells[2, 1].Value = zcdz;
            // The combo cell stores item data, so this code shows as the matching name from
            // lstDjzcLx.
            sv.Cells[2, 5].Value = djzclxDm;

            //法定代表人（负责人、业主）姓名	证件类型	证件号码
            sv.Cells[3, 1].Text = fddbrxm;
            // Same for the identity type code against lstIdentity.
            sv.Cells[3, 3].Value = fddbrsfzjlxDm;
            sv.Cells[3, 5].Value = fddbrsfzjhm;

            //联系人姓名	证件类型	证件号码
            sv.Cells[3, 5].Value = fddbrsfzjhm;

            //开业/设立日期	企业注册资金
            sv.Cells[4, 1].Value = kyslrq;
            sv.Cells[4, 3].Value = zczb;

            //执业人数
            sv.Cells[5, 1].Value = jyfw;

            //机构类别	
            sv.Cells[7, 5].Value = nsrztDm;

            //采集日期	经办人员
            sv.Cells[8, 1].Text = System.DateTime.Now.ToString("yyyy-MM-dd");
            // Cell (8,3) and cell (9,5) both receive zgswskfjmc.
            sv.Cells[8, 3].Text = zgswskfjmc;
            //报送机构名称
            sv.Cells[9, 5].Text = zgswskfjmc;
        }

        /// <summary>
        /// Fills the same cells from the local file OnlineDeclare\csh_qyjcxxModel.xml. A missing
        /// file returns with nothing filled, and any other exception is rethrown unchanged.
        /// </summary>
        private void InitBasicInfo()
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                string strXmlPath = Application.StartupPath + @"\OnlineDeclare\csh_qyjcxxModel.xml";
                if (!File.Exists(strXmlPath))
                    return;
                xmldoc.Load(strXmlPath);
                SheetView sv = this.fpSpread1.ActiveSheet;
                //	纳税人识别号	纳税人名称	联系电话
                sv.Cells[1, 1].Text = Pelbevio.eTax.TaxProfessionService.ClassLib.XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrjbxx/nsrxxlb/nsrsbh").InnerText;
                sv.Cells[1, 3].Text = Pelbevio.eTax.TaxProfessionService.ClassLib.XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrjbxx/nsrxxlb/nsrmc").InnerText;
                sv.Cells[1, 5].Text = Pelbevio.eTax.TaxProfessionService.ClassLib.XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrjbxx/nsrxxlb/nsrxxkz/fddbrhfzrhyzyddh").InnerText;

                //机构地址	登记注册类型
                sv.Cells[2, 1].Text = Pelbevio.eTax.TaxProfessionService.ClassLib.XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrjbxx/nsrxxlb/scjydz").InnerText;
                // The combo type is set just before its code value, as in ShowNsrxx.
                sv.Cells[2, 5].CellType = InitCombo(lstDjzcLx);
                sv.Cells[2, 5].Value = Pelbevio.eTax.TaxProfessionService.ClassLib.XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrjbxx/nsrxxlb/djzclxDm").InnerText;

                //法定代表人（负责人、业主）姓名	证件类型	证件号码
                sv.Cells[3, 1].Text = Pelbevio.eTax.TaxProfessionService.ClassLib.XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrjbxx/nsrxxlb/fddbrhfzrhyzxm").InnerText;
                sv.Cells[3, 3].CellType = InitCombo(lstIdentity);
                sv.Cells[3, 3].Value = Pelbevio.eTax.TaxProfessionService.ClassLib.XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrjbxx/nsrxxlb/fddbrhfzrhyzsfzjzlDm").InnerText;
                sv.Cells[3, 5].Value = Pelbevio.eTax.TaxProfessionService.ClassLib.XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrjbxx/nsrxxlb/fddbrhfzrhyzsfzjhm").InnerText;

                //开业/设立日期	企业注册资金
                sv.Cells[4, 3].Text = Pelbevio.eTax.TaxProfessionService.ClassLib.XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrjbxx/nsrxxlb/nsrxxkz/zczb").InnerText;

                //执业人数
                sv.Cells[5, 1].Text = Pelbevio.eTax.TaxProfessionService.ClassLib.XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrjbxx/nsrxxlb/jyfw").InnerText;

                //采集日期
                sv.Cells[8, 1].Text = System.DateTime.Now.ToString("yyyy-MM-dd");

                //报送机构名称
                sv.Cells[9, 5].Text = PublicInfo.Sys_Comp.FxZgswjMc;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds parallel arrays in list order: strCode[i] becomes item data and strName[i] the
        /// shown text. With EditorValue.ItemData the cell's Value is the code, and the user picks
        /// by name. An empty list gives an empty dropdown.
        /// </summary>
        private ComboBoxCellType InitCombo(List<SelectEntity> lst)
        {
            string[] strCode = new string[lst.Count];
            string[] strName = new string[lst.Count];
            for (int i = 0; i < lst.Count; i++)
            {
                strCode[i] = lst[i].StrCode;
                strName[i] = lst[i].StrName;
            }
            ComboBoxCellType GJH = new ComboBoxCellType();
            GJH.ItemData = strCode;
            GJH.Items = strName;
            GJH.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
            // Typing a single character jumps to the first item that starts with it.
            GJH.AutoSearch = FarPoint.Win.AutoSearch.SingleCharacter;
            GJH.Editable = true;
            return GJH;
        }

        private void tsbPersonInfoGather_Click(object sender, System.EventArgs e)
        {
            // Opens the personnel form modally and maximized, keyed by the JGXH found by the last
            // successful GetJGXH.
            frmTPS_PersonInfoGather frm = new frmTPS_PersonInfoGather(JGXH);
            frm.WindowState = FormWindowState.Maximized;
            frm.ShowDialog();
        }

        private void tsbSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Validation runs first, so no request is built while a required cell is empty.
                if (!CheckData()) return;
                InsInfo i = GetIns();
                string yw = YWXMLGather.SetInsInfo1(i);
                // The institution record is submitted under SJJZ.SF.BCSSZYFWJGXX, and the response
                // Value is needed by the result query that follows.
                JResult jr1 = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(yw, "SJJZ.SF.BCSSZYFWJGXX", "GetApply", "", "", "1"));
                if (jr1.Flag == EnumJFlag.Err)
                {
                    MessageEx.ShowInfoMsg(jr1.Value);
                    return;
                }
                JResult jr2 = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(yw, "C00.TY.JGCX.fkjgcx", "GetSlJG", jr1.Value, "", "1"));
                if (jr2.Flag == EnumJFlag.Err)
                {
                    MessageEx.ShowInfoMsg(jr2.Value);
                    return;
                }
                MessageEx.ShowOkMsg("提交成功");
                // Enables the personnel button once the submit succeeds; Shown may have disabled
                // it.
                tsbPersonInfoGather.Enabled = true;
                // Refreshes JGXH so the personnel form gets the newly registered institution; the
                // return value is ignored here.
                GetJGXH();
            }
            catch (System.Exception ex)
            {
                // Any exception from reading cells or from the requests ends up here as a message,
                // and nothing is submitted.
                MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex.ToString());
            }
        }

        private InsInfo GetIns()
        {
            // Commits an edit still in progress, so text being typed in a cell is included in what
            // is read below.
            fpSpread1.StopCellEditing();
            SheetView sv = this.fpSpread1.ActiveSheet;
            InsInfo i=new InsInfo(); 
            //纳税人识别号(社会信用代码)
            i.shxydm = sv.Cells[1, 1].Text.Trim();
            //机构名称
            i.ssjgmc = sv.Cells[1, 3].Text.Trim();
            //联系电话
            i.lxdh = sv.Cells[1, 5].Text.Trim();
            //证件类型
            i.sfzjzlDm = sv.Cells[3, 3].Value.ToString();
            //证件号码
            i.sfzjhm = sv.Cells[3, 5].Value.ToString();
            //人员行业序号
            i.hyxhhybh = sv.Cells[7, 3].Text;
            //执业范围
            i.ywfw=sv.Cells[5,1].Text;
            //执业注册编码
            i.zyzgzsbh = sv.Cells[6, 5].Text;
            // Always sent as "N"; no cell supplies it.
            i.sfyzszrd = "N";
            //机构地址
            i.jycs = sv.Cells[2, 1].Text;
            // Cell (6,1) feeds both ssfwjgzzxsDm and sszyfwjglbDm, just as (3,1), (5,1) and (6,5)
            // each feed two fields.
            i.ssfwjgzzxsDm = sv.Cells[6, 1].Value.ToString();
            //        机构部分
            //执行事务合伙人（法定代表人）姓名
            i.zxswhhrhfddbrxm = sv.Cells[3, 1].Text;            
            //联系人姓名
            i.lxrxm = sv.Cells[3, 1].Text;
            //人员现状态
            i.xzdjztDm = sv.Cells[7, 5].Value.ToString();
            //机构执业编码
            i.jgzsbm = sv.Cells[6, 5].Text.ToString();
            //是否设立党组织
            i.sfsldzb = sv.Cells[4, 5].Value.ToString();
            //涉税业务机构类别
            i.sszyfwjglbDm = sv.Cells[6, 1].Value.ToString();
            //组织类型
            i.zzlxdm = System.Convert.ToString(sv.Cells[6, 3].Value);
            //机构服务范围
            i.jyfw = sv.Cells[5, 1].Text.ToString();
            //经办人员
            i.jbry = sv.Cells[8, 5].Text.ToString();
            // Most Value fields call ToString directly and so need the cell to hold a value;
            // zzlxdm uses Convert.ToString, which turns a null Value into an empty string.
            return i;
        }

        /// <summary>
        /// Checks the cells in order using the three parallel arrays, where index i gives row,
        /// column and label. For example i=3 checks cell (2,1) and, if it is blank after trimming,
        /// shows the 机构地址 message. The first empty cell stops the check with false.
        /// </summary>
        private bool CheckData()
        {
            int[] rows = new int[] { 1, 1, 1, 2, 3, 2, 4, 6, 8, 8 };
            int[] cols = new int[] { 1, 3, 5, 1, 1, 5, 5, 1, 1, 5 };
            string[] strs = new string[] {"社会信用代码","机构名称"
    , "联系电话","机构地址","法定代表人（负责人、业主）姓名","登记注册类型","是否设立党组织"
            ,"机构类别","采集日期","经办人员"};
            SheetView sv = this.fpSpread1.ActiveSheet;
            for (int i = 0; i < rows.Length; i++)
            {
                if (sv.Cells[rows[i], cols[i]].Text.Trim().Length == 0)
                {
                    MessageEx.ShowInfoMsg(ModelInfo.SoftName+strs[i] + @"不能为空");
                    return false;
                }
            }
            return true;
        }

        private void frmTPS_InsPersonInfoGather_Shown(object sender, System.EventArgs e)
        {
            try
            {
                // Any status code other than "03" disables both the toolbar and the spreadsheet,
                // so nothing can be saved or opened from this form.
                if (PublicInfo.Sys_Comp.FxNsrztDm != "03")
                {
                    
                    MessageEx.ShowInfoMsg(ModelInfo.SoftName + "纳税人当前状态为非正常服务状态，如需采集服务协议信息，先恢复服务状态为正常！");
                    toolStrip1.Enabled = false;
                    this.fpSpread1.Enabled = false;
                    return;
                }
                // If no institution record is found, only the personnel button is disabled and
                // saving stays available. That is how the record can first be created.
                if (!GetJGXH())
                {
                    MessageEx.ShowInfoMsg(ModelInfo.SoftName + "纳税人未进行涉税专业机构实名信息采集");
                    this.tsbPersonInfoGather.Enabled = false;
                    return;
                }
            }
            catch (System.Exception)
            {                
                MessageEx.ShowInfoMsg(ModelInfo.SoftName + "纳税人未进行涉税专业机构实名信息采集");
                this.tsbPersonInfoGather.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// Returns true only when both request steps succeed and the result parses. JGXH is
        /// assigned only on that path, so a failure leaves the earlier value in place.
        /// </summary>
        private bool GetJGXH()
        {
            try
            {
                string shxydm = PublicInfo.Sys_Comp.NSRSBH;
                // Single quotes in the taxpayer number are doubled so the value stays inside the
                // SQL string literal, and a null number becomes an empty string.
                string sql = string.Format(@"SELECT t.sszyfwjgxh,t.SSZYFWJGLB_DM,'','','','','','','','','','','','','','','','','','','','','','','','' FROM HX_SF.SF_SSFWJGXX@zhpt_75 t where  t.shxydm='{0}'", (shxydm ?? "").Replace("'", "''"));
                JResult jr1 = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(sql, "SJJZ.TY.CXJK26_BD.Commom", "GetApply", "", "", "1"));
                if (jr1.Flag == EnumJFlag.Err)
                {
                    return false;
                }
                JResult jr2 = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(sql, "C00.TY.JGCX.fkjgcx", "GetSlJG", jr1.Value, "", "1"));
                if (jr2.Flag == EnumJFlag.Err)
                {
                    return false;
                }
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(jr2.Value);
                // The reply places the first selected column under the node aa, so JGXH receives
                // sszyfwjgxh.
                JGXH = Pelbevio.eTax.TaxProfessionService.ClassLib.XmlOpr.GetNodeByPath(doc, "tyCx26Grid/tyCx26Gridlb/aa").InnerText;
                return true;
            }
            catch (System.Exception)
            {
                // A malformed reply or a missing node is reported as false rather than raised.
                return false;
            }
        }

    }
}
