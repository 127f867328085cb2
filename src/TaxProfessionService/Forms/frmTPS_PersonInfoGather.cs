/*
 * Collects one person's details and certificates in the upper grid and submits them, and lists the
 * people already on record in the lower grid. Load opens both grid layouts from XML templates,
 * fills the header cells and attaches code-list drop-downs built by InitCombo. Shown then runs
 * GetRYMXList, which queries the service and redraws the lower grid through Show. Certificate rows
 * start at row 8 of the upper grid; adding or deleting them keeps column 1 numbered 1..n. Submit
 * runs CheckData, builds a Person with GetPerson and posts it in two service calls, an apply call
 * followed by a result call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Fpyy.ClassLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxProfessionService.ClassLib;
using Pelbevio.eTax.TaxProfessionService.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxProfessionService.Forms.PackData;

namespace Pelbevio.eTax.TaxProfessionService.Forms
{
    /// <summary>
    /// 人员信息采集
    /// </summary>
    public partial class frmTPS_PersonInfoGather : Form
    {
        /// <summary>
        /// 人员明细
        /// </summary>
        private List<PersonInfo> lstPersonInfo = new List<PersonInfo>();
        /// <summary>
        /// 机构序号 框架
        /// </summary>
        public string JGXH = "";

        /// <summary>
        /// 执业证书类型
        /// </summary>
        private List<SelectEntity> lstZYZGZSLX = GetSelectEntity.GetSelectEntityAccoudingType(Path.Combine(Application.StartupPath, @"TaxProfessionService\XMLDB\DM_DJ_ZYZGZSLX.xml"), "DM_DJ_ZYZGZSLX");
        /// <summary>
        /// These code lists are read from XML files under the startup folder when the form object
        /// is created, before the constructor body runs. Each one feeds a drop-down through
        /// InitCombo.
        /// </summary>
        private List<SelectEntity> lstZZMM = GetSelectEntity.GetSelectEntityAccoudingType(Path.Combine(Application.StartupPath, @"TaxProfessionService\XMLDB\DM_XG_ZZMM.xml"), "DM_XG_ZZMM");
        private List<SelectEntity> lstRyLx = GetSelectEntity.GetSelectEntityAccoudingType(Path.Combine(Application.StartupPath, @"TaxProfessionService\XMLDB\DM_GY_XL.xml"), "DM_GY_XL");
        private List<SelectEntity> lstIdentity = GetSelectEntity.GetSelectEntityAccoudingType(Path.Combine(Application.StartupPath, @"Fpyy\FpyyXml\Identity.xml"), "Identity");
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="JGXH"></param>
        public frmTPS_PersonInfoGather(string JGXH)
        {
            // JGXH is stored before the controls are built. The person query in Shown and the
            // submit request both send it.
            this.JGXH = JGXH;
            InitializeComponent();
        }
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmTPS_PersonInfoGather_Load(object sender, EventArgs e)
        {
            // Both grids are replaced by template layouts here, so any cell formatting set earlier
            // is lost. The combos are attached after the templates are opened.
            string pathBgView = Path.Combine(Application.StartupPath + @"\TaxProfessionService\BBBY", "PersonInfoGather1.xml");
            fpSpread1.Open(pathBgView);
            string pathBgView2 = Path.Combine(Application.StartupPath + @"\TaxProfessionService\BBBY", "PersonInfoGather2.xml");
            fpSpread2.Open(pathBgView2);
            // Show reopens this template later, so it attaches the same identity combo again.
            fpSpread2.ActiveSheet.Cells[1, 2].CellType = InitCombo(lstIdentity);
            InitBasicInfo();
        }

        /// <summary>
        /// 初始化基本信息
        /// </summary>
        private void InitBasicInfo()
        {
            InitTitle();
        }
        /// <summary>
        /// 初始化标题
        /// </summary>
        private void InitTitle()
        {
            FarPoint.Win.Spread.SheetView ActSheet = this.fpSpread1.ActiveSheet;
            // Row 1 shows the taxpayer number and name from the global company info, and row 6
            // shows today's date.
            ActSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH;
            ActSheet.Cells[1, 5].Text = PublicInfo.Sys_Comp.NSRMC;
            ActSheet.Cells[6, 4].Text = DateTime.Now.ToString("yyyy-MM-dd");
            // Each combo cell stores the code as its Value and shows the name. GetPerson reads
            // these cells through Value for that reason.
            ActSheet.Cells[3, 2].CellType = InitCombo(lstIdentity);
            ActSheet.Cells[4, 2].CellType = InitCombo(lstRyLx);
            ActSheet.Cells[4, 4].CellType = InitCombo(lstZZMM);
            ActSheet.Cells[8, 2].CellType = InitCombo(lstZYZGZSLX);
            fpSpread2.ActiveSheet.Cells[1, 2].CellType = InitCombo(lstIdentity);
        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        private ComboBoxCellType InitCombo(List<SelectEntity> lst)
        {
            // The two arrays stay index-aligned: entry i holds the code and the name of the same
            // list item. An empty list gives a combo with no items.
            string[] codes = new string[lst.Count];
            string[] names = new string[lst.Count];
            for (int i = 0; i < lst.Count; i++)
            {
                codes[i] = lst[i].StrCode;
                names[i] = lst[i].StrName;
            }

            return new ComboBoxCellType
            {
                ItemData = codes,
                Items = names,
                EditorValue = EditorValue.ItemData,
                AutoSearch = FarPoint.Win.AutoSearch.SingleCharacter,
                Editable = true
            };

        }
        /// <summary>
        /// 增修证书
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbAddCert_Click(object sender, EventArgs e)
        {
            try
            {
                // Ending the edit first makes a value still being typed part of the sheet before
                // rows are copied.
                this.fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
                sheetView.AddRows(sheetView.Rows.Count, 1);
                // Copies the layout and cell types of the previous last row into the new row with
                // dataOnly false. The loop below then blanks the copied text.
                sheetView.CopyRange(sheetView.Rows.Count - 2, 0, sheetView.Rows.Count - 1, 0, 1, sheetView.ColumnCount, false);
                
                for (int i = 0; i < sheetView.ColumnCount; i++)
                {
                    sheetView.Cells[sheetView.Rows.Count - 1, i].Text = "";
                }
                // Certificates start at row 8, so RowCount − 8 is the new row's ordinal. For
                // example, with 10 rows after the add, the new row gets 2.
                sheetView.Cells[sheetView.Rows.Count - 1, 1].Text = (sheetView.RowCount -8).ToString();
            }
            catch (Exception ex)
            {
                MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex.ToString());
            }
        }
        /// <summary>
        /// 删除証书
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeleteCert_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows above 8 are header and person cells and are never removed. Row 8 is the
                // first certificate row.
                int rowindex = 8;
                FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
                if (sheetView.ActiveCell.Row.Index < rowindex)
                {
                    return;
                }
                else if (sheetView.ActiveCell.Row.Index == rowindex)
                {
                    // The first certificate row is cleared instead of removed, so one row remains
                    // to copy from. Clearing starts at column 2, which leaves the number in column
                    // 1.
                    for (int i = 2; i < sheetView.ColumnCount; i++)
                    {
                        sheetView.Cells[sheetView.ActiveCell.Row.Index, i].Text = string.Empty;
                    }
                }
                else
                {
                    sheetView.Rows.Remove(sheetView.ActiveCell.Row.Index, 1);
                }
                //重新排序
                for (int i = 8; i < sheetView.Rows.Count; i++)
                {
                    // After a removal, the rows below move up, so every certificate row is
                    // renumbered. For example, rows 8, 9 and 10 get 1, 2 and 3.
                    sheetView.Cells[i, 1].Text = (i - 8 + 1).ToString();
                }
            }
            catch (Exception ex)
            {
                MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex.ToString());
            }
        }
        /// <summary>
        /// 提交按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // CheckData shows its own message, so nothing more is shown here.
                if (!CheckData())
                    return;//验证失败
                Person person = GetPerson();
                string strXml = YWXMLGather.GetPersonInfo(person, JGXH);
                // First call of the two-step exchange. On success its Value is passed on as an
                // argument to the GetSlJG call below.
                JResult result = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(strXml, "SJJZ.SF.BCSSZYFWJGRYXX", "GetApply", "", "", "1"));
                if (result.Flag == EnumJFlag.Failed)
                {
                    MessageEx.ShowInfoMsg(result.Value);
                    return;
                }

                JResult re = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(strXml, "C00.TY.JGCX.fkjgcx", "GetSlJG", result.Value, "", "1"));
                if (re.Flag == EnumJFlag.Failed)
                {
                    MessageEx.ShowInfoMsg(re.Value);
                    // When the second step fails, the upper grid is locked after the message.
                    ComMethod.LockSpread(fpSpread1);
                    return;
                }
                MessageEx.ShowOkMsg(@"提交成功");
                this.Show();
            }
            catch (Exception ex)
            {
                MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex.ToString());
            }
        }
        /// <summary>
        /// 表格内容解析为实体Person
        /// </summary>
        /// <returns></returns>
        private Person GetPerson()
        {
            this.fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView ActSheet = this.fpSpread1.ActiveSheet;
            Person person = new Person();
            // Combo cells are read through Value, which holds the codes, and text cells through
            // Text. For example, choosing an identity name stores its StrCode in cell (3,2), and
            // that code becomes SfzjzlDm.
            person.objPersonInfo = new PersonInfo
            {
                XM = ActSheet.Cells[3, 6].Text.Trim(),
                SfzjzlDm = ActSheet.Cells[3, 2].Value.ToString(),
                Zjhm = ActSheet.Cells[3, 4].Text.Trim(),
                Cssszyfwsj = ActSheet.Cells[5, 2].Text.Trim(),
                Yddh = ActSheet.Cells[4, 6].Text.Trim(),
                XlDm = ActSheet.Cells[4, 2].Value.ToString(),
                ZzmmDm = ActSheet.Cells[4, 4].Value.ToString(),
                Gjdm="158",
                rzrq2=ActSheet.Cells[5,4].Value==null?"":ActSheet.Cells[5,4].Value.ToString(),
            };
            // Every row from 8 on becomes a certificate, including an empty first row. An empty
            // type cell gives an empty type code.
            for (int i = 8; i < ActSheet.Rows.Count; i++)
            {
                person.lstPersonCerts.Add(new PersonInfoCert
                {
                    Hyxhhybh = ActSheet.Cells[i, 3].Text.Trim(),
                    Zyzgzsbh = ActSheet.Cells[i, 4].Text.Trim(),
                    ZyzgzslxDm = ActSheet.Cells[i, 2].Value == null ? "" : ActSheet.Cells[i, 2].Value.ToString()
                });
            }
            return person;
        }
        /// <summary>
        /// 验证数据
        /// </summary>
        /// <returns></returns>
        private bool CheckData()
        {
            // The three arrays are read by the same index. Entry i checks cell (iRow[i], iCol[i])
            // and names it strName[i]. For example, i = 6 checks (5,2).
            int[] iRow = { 3, 3, 3, 4, 4, 4, 5, 6 };
            int[] iCol = { 2, 4, 6, 2, 4, 6, 2, 2 };
            string[] strName = { "证件类别", "证件号码", "姓名", "学历", "政治面貌", "移动电话", "从事涉税专业服务时间（年）", "采集人","","","","" };
            FarPoint.Win.Spread.SheetView ActSheet = this.fpSpread1.ActiveSheet;
            for (int i = 0; i < iRow.Length; i++)
            {
                // The check stops at the first cell whose trimmed text is empty. Only that one
                // field is reported.
                if (ActSheet.Cells[iRow[i], iCol[i]].Text.Trim().Length == 0)
                {
                    MessageEx.ShowInfoMsg(ModelInfo.SoftName + strName[i] + "不能为空");
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 重填
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbClear_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 添加人员导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {

        }
        //加载
        private void frmTPS_PersonInfoGather_Shown(object sender, EventArgs e)
        {
            // Runs after Load, so the templates are already open when Show fills the lower grid.
            GetRYMXList();
        }
        #region 获取人员信息
        /// <summary>
        /// 获取人员信息(05)
        /// </summary>
        private void GetRYMXList()
        {
            try
            {
                // Uses the same two-step apply-then-result pattern as submit. A failure at either
                // step shows the message and leaves the grid unchanged.
                string strXml = YWXMLGather.CX_Person(JGXH);
                JResult result = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(strXml, "SJJZ.SF.QUERYSSJGRYXXFORDZSWJ", "GetApply", "", "", "1"));
                if (result.Flag == EnumJFlag.Failed)
                {
                    MessageEx.ShowInfoMsg(result.Value);
                    return;
                }

                JResult re = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(strXml, "C00.TY.JGCX.fkjgcx", "GetSlJG", result.Value, "", "1"));
                if (re.Flag == EnumJFlag.Failed)
                {
                    MessageEx.ShowInfoMsg(re.Value);
                    ComMethod.LockSpread(fpSpread1);
                    return;
                }

                // The list is replaced by the parsed result of the first query. The detail query
                // below can only overwrite entries in it.
                lstPersonInfo.Clear();
                lstPersonInfo = DealWithResponse.RetRY_CX(re.Value);//获取通用信息
                // Doubling single quotes keeps JGXH inside the SQL string literal. The query
                // selects people whose ryxh appears in the linking table for this JGXH.
                string sqlStr = string.Format("select t.ryxh,t.xm,t.sfzjzl_dm,t.zjhm,t.xl_dm,t.cssszyfwsj,t.yddh,t.zzmm_dm,'','','','','','','','','','','','','','','','','','' from  HX_SF.SF_SSZYFWRYXXB@zhpt_75 t  where t.ryxh in(select ryxh from    HX_SF.SF_SSFWRYRZXXB@zhpt_75 t where t.sszyfwjgxh='{0}');", (JGXH ?? "").Replace("'", "''"));
                JResult res1 = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(sqlStr, "SJJZ.TY.CXJK26_BD.Commom", "GetApply", "", "", "1"));
                // If the detail query fails at either step, the person list from the first query
                // is shown as it is, with no message.
                if (res1.Flag != EnumJFlag.Failed)
                {
                    JResult re2 = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(sqlStr, "C00.TY.JGCX.fkjgcx", "GetSlJG", res1.Value, "", "1"));
                    if (re2.Flag != EnumJFlag.Failed)
                    {
                        List<PersonInfo> lstPersonexist = DealWithResponse.RetRY_CXMX(re2.Value);
                        for (int i = 0; i < lstPersonInfo.Count; i++)
                        {
                            // Each entry whose ryxh matches one in the detail list is swapped for
                            // that detail entry. For duplicate ryxh values, Find returns the first
                            // match.
                            if (lstPersonexist.FindIndex(o => o.ryxh == lstPersonInfo[i].ryxh) != -1)
                            {
                                lstPersonInfo[i] = lstPersonexist.Find(o => o.ryxh == lstPersonInfo[i].ryxh);
                            }
                        }
                    }
                }
                Show(lstPersonInfo);
            }
            catch (Exception ex)
            {
                MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 人员信息添加行
        /// </summary>
        private void RYAddLine()
        {
            try
            {
                // Used only by Show. It appends one row to the lower grid and copies the last
                // row's layout into it.
                FarPoint.Win.Spread.SheetView sheetView = this.fpSpread2.Sheets[0];
                this.fpSpread2.StopCellEditing();
                int row = sheetView.RowCount;
                sheetView.AddRows(row, 1);
                // row is the old RowCount, so row − 1 is the previous last row and row is the new
                // one.
                sheetView.CopyRange(row - 1, 0, row, 0, 1, sheetView.ColumnCount, false);
                for (int i = 0; i < sheetView.ColumnCount; i++)
                {
                    sheetView.Cells[row, i].Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex.ToString());
            }
        }

        /// <summary>
        /// 展示人员信息
        /// </summary>
        /// <param name="lstPersonInfo"></param>
        private void Show(List<PersonInfo> lstPersonInfo)
        {
            try
            {
                // Reopening the template clears rows from any earlier call, so data never piles up
                // across calls.
                string pathBgView = Path.Combine(Application.StartupPath + @"\TaxProfessionService\BBBY", "PersonInfoGather2.xml");
                fpSpread2.Open(pathBgView);
                FarPoint.Win.Spread.SheetView ActSheet = fpSpread2.ActiveSheet;
                ActSheet.Cells[1, 2].CellType = InitCombo(lstIdentity);
                // Row 0 is the header. Person k (0-based) goes to row k + 1.
                for (int i = 1; i < lstPersonInfo.Count + 1; i++)
                {
                    // A row is added only when row i does not exist yet. For example, with 2
                    // template rows, the second person (i = 2) gives 3 > 2 and a row is appended.
                    if (i + 1 > ActSheet.Rows.Count)
                    {
                        RYAddLine();
                    }
                    ActSheet.Cells[i, 1].Text = lstPersonInfo[i - 1].XM;
                    // Setting Value with the code lets the identity combo show the matching name.
                    // Education and political status are written as plain text codes instead.
                    ActSheet.Cells[i, 2].Value = lstPersonInfo[i - 1].SfzjzlDm;
                    ActSheet.Cells[i, 3].Text = lstPersonInfo[i - 1].Zjhm;
                    ActSheet.Cells[i, 4].Text = lstPersonInfo[i - 1].XlDm;
                    ActSheet.Cells[i, 5].Text = lstPersonInfo[i - 1].Cssszyfwsj;
                    ActSheet.Cells[i, 7].Text = lstPersonInfo[i - 1].Yddh;
                    ActSheet.Cells[i, 8].Text = lstPersonInfo[i - 1].ZzmmDm;
                }
            }
            catch (Exception ex)
            {
                MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex.ToString());
            }
        }
    }
}
