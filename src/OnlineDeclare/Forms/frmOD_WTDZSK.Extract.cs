/*
 * Fills and maintains the two spreadsheet tax report sheets of this form, choosing what to do from
 * the active sheet's Tag, which holds an EnumOD_BB_BXX table value. The formula toggle writes the
 * formula switch, re-applies formulas and line formulas, and sets the cell lock state. The extract
 * handler calls the toggle before and after it writes, so new rows get formulas. Extraction loads
 * the saved detail-sheet records for the current period, merges records that share item, rate,
 * period and industry into summed rows, and writes them into the report sheet. A cell-change
 * handler on the detail sheet reads code tables from the XML returned by Fh and fills the related
 * code columns of the edited row.
 */
#region 命名空间引用 ...
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Http4J = Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using NPOI.XWPF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using System.Xml.Linq;
using FarPoint.Win.Spread.Model;
using System.Linq;
#endregion

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    #region 外部接口 ...
    /// <summary>
    /// 外部接口
    /// </summary>
    public partial class frmOD_WTDZSK : System.Windows.Forms.Form, IFormState, IOD_SB_DeclareState
    {
        #region  窗体成员变量 ...
        /// <summary>
        /// Reads only tsbFormula.Checked and the active sheet and never touches sender or e, which
        /// is why tsbExtract_Click can call it with null arguments.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Each sheet's Tag must hold a boxed int table id, because every branch below unboxes
            // it with an (int) cast.
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;

            //公式开关
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)sheet.Tag, tsbFormula.Checked);

            // On the report sheet EnableFormula and AddLineFormula run for both toggle states; on
            // the detail sheet they run only while the toggle is checked.
            if ((int)sheet.Tag == (int)EnumOD_BB_BXX.委托代征税款报告表)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)sheet.Tag);

                // Runs after EnableFormula. tsbExtract_Click calls this handler again once it has
                // added rows, so the rows added there pass through this call too.
                AddLineFormula();
            }
            if ((int)sheet.Tag == (int)EnumOD_BB_BXX.委托代征税款明细报告表)
            {
                if (tsbFormula.Checked)
                {
                    FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)sheet.Tag);

                    AddLineFormula();
                }
            }

            // The lock state follows the toggle for whichever sheet is active, including a sheet
            // that matches neither table id above.
            FpSOperater.Changelockstate(sheet, tsbFormula.Checked);

            // The button text turns red while the toggle is on and black while it is off.
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Writes data only when the report sheet is active. On any other sheet it still runs the
        /// edit check, sets tq_tag and runs the formula toggle, then stops.
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // This period string is the third key passed to GetModel below, so only the
            // detail-sheet record saved for this period is extracted.
            string sksssq = OD_SB_Date.OD_SB_WTDZSKMonth();//201207

            // FxIfCanEditMsg(150) shows its own message. A false result returns before tq_tag or
            // any sheet is touched.
            if (!OD_SB_Declare.FxIfCanEditMsg(150))////提醒息框当前是否可编辑并提醒
                return;
            // Set to true as soon as the edit check passes, even when the active sheet turns out
            // not to be the report sheet.
            tq_tag = true;
            //闭合表单
            tsbFormula_CheckedChanged(null, null);
            //考虑到表单中自动带出的一行“附加信息”
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;
            // The data comes from the saved detail-sheet records in storage, not from the detail
            // grid currently on screen.
            if ((int)sheet.Tag == (int)EnumOD_BB_BXX.委托代征税款报告表)//委托地址开具单《代开发票特别提示》1501
            {
                // Commits any cell still being edited, so its text is in the sheet before rows are
                // removed and overwritten below.
                fpSpread1.StopCellEditing();
                // Looks up the saved detail-sheet header by company identifier, detail table id
                // and period. A null result means nothing is extracted and the sheet is left
                // unchanged.
                OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_BB_BXX.委托代征税款明细报告表, sksssq);
                if (model != null)
                {
                    // This list is the search source for summing, so it must keep every record,
                    // duplicates included.
                    List<OD_WTDZSK_MXBGB> lstMXBGB = BLLFactory.BLLInstance.CreateOD_WTDZSK_MXBGB().GetModelList("BXH=" + model.BXH);//开具单
                    // Receives one merged row per distinct key, in the order of the deduplicated
                    // list below.
                    List<OD_WTDZSK_MXBGB> lstfjxxzonghe = new List<OD_WTDZSK_MXBGB>();//提取后集合
                    // The same records are fetched again. The loop below shrinks this list to one
                    // record per key, and the records that remain become the group templates.
                    var Mxbgbbucongfu = BLLFactory.BLLInstance.CreateOD_WTDZSK_MXBGB().GetModelList("BXH=" + model.BXH);//提取集合

                    int tqajsl = Mxbgbbucongfu.Count;//提取后集合

                    // Pairwise deduplication. For each i, j walks down from the end and removes
                    // every later record whose seven key fields match record i. Walking downward
                    // means a removal never shifts an index still to be visited. Example: key
                    // sequence A, B, A, A ends as A, B.
                    for (int i = 0; i < Mxbgbbucongfu.Count; i++)
                    {
                        // The start value Count − 1 is read again for each i, so it already
                        // reflects the removals made for earlier i.
                        for (int j = Mxbgbbucongfu.Count - 1; j > i; j--)
                        {
                            // The dedup key here matches the FindAll below, including ZSPM and
                            // ZSZM, so every record is summed into exactly one kept row.
                            if (Mxbgbbucongfu[i].ZSXM == Mxbgbbucongfu[j].ZSXM && Mxbgbbucongfu[i].ZSPM == Mxbgbbucongfu[j].ZSPM && Mxbgbbucongfu[i].ZSZM == Mxbgbbucongfu[j].ZSZM && Mxbgbbucongfu[i].SKSSQQ == Mxbgbbucongfu[j].SKSSQQ && Mxbgbbucongfu[i].SKSSQZ == Mxbgbbucongfu[j].SKSSQZ && Mxbgbbucongfu[i].SL == Mxbgbbucongfu[j].SL && Mxbgbbucongfu[i].SSHY == Mxbgbbucongfu[j].SSHY)
                            {
                                Mxbgbbucongfu.Remove(Mxbgbbucongfu[j]);
                            }
                        }
                    }

                    // Reassigned for every group, so after the loop it holds only the matches of
                    // the last group.
                    List<OD_WTDZSK_MXBGB> xingxin = null;
                    //给提取后的集合赋值

                    for (int i = 0; i < Mxbgbbucongfu.Count; i++)
                    {
                        // Each merged row copies descriptive fields from its template and starts
                        // every summed amount at zero. JSYJ is a string, so it starts as "0" so
                        // that the first addition can parse it.
                        OD_WTDZSK_MXBGB jihefu = new OD_WTDZSK_MXBGB();
                        jihefu.BXH = Mxbgbbucongfu[i].BXH;   //添加报送号
                        jihefu.LC = Mxbgbbucongfu[i].LC;       //添加零长
                        jihefu.BDZNSRSBH = Mxbgbbucongfu[i].BDZNSRSBH;//被代征纳税人识别号
                        jihefu.BDZNSRMC = Mxbgbbucongfu[i].BDZNSRMC;//被代征纳税人名称
                        // Trim is applied to the contractor name, contractor id and industry (SSHY
                        // at 132). SSHY is later split on '|' for column 0.
                        jihefu.BDZCBMC = Mxbgbbucongfu[i].BDZCBMC.Trim();//被代征纳税人承包名称
                        jihefu.BDZCBSBH = Mxbgbbucongfu[i].BDZCBSBH.Trim();//被代征纳税人承包识别号
                        jihefu.Flag1 = Mxbgbbucongfu[i].Flag1;//杂费标识
                        jihefu.Flag2 = Mxbgbbucongfu[i].Flag2;//小微企业标识
                        jihefu.Flag3 = Mxbgbbucongfu[i].Flag3;//特定机构代开则为特殊标识
                        jihefu.SSHY = Mxbgbbucongfu[i].SSHY.Trim();//所属行业
                        jihefu.ZSXM = Mxbgbbucongfu[i].ZSXM;//征收项目名称
                        jihefu.ZSPM = Mxbgbbucongfu[i].ZSPM;//征收品目名称
                        jihefu.ZSZM = Mxbgbbucongfu[i].ZSZM;//征收子目名称
                        jihefu.SKSSQQ = Mxbgbbucongfu[i].SKSSQQ;//纳税期起
                        jihefu.SKSSQZ = Mxbgbbucongfu[i].SKSSQZ;//纳税期止
                        jihefu.JSYJ = "0";//计税依据
                        jihefu.SL = Mxbgbbucongfu[i].SL;//税率
                        jihefu.DWSE = 0;//代征税额
                        jihefu.YNSE = 0;//应纳税额
                        jihefu.JMXZDM = Mxbgbbucongfu[i].JMXZDM;//减免性质代码
                        jihefu.JMSXMC = Mxbgbbucongfu[i].JMSXMC;//减免性质名称
                        jihefu.JMSE = 0;//减免税额
                        jihefu.YJSK = 0;//预缴税款
                        jihefu.YDZSE = 0;//已代征税款
                        jihefu.YJDZSE = 0;//已经代征税额
                        jihefu.SYBZ = Mxbgbbucongfu[i].SYBZ;//税源标注
                        jihefu.SYBH = Mxbgbbucongfu[i].SYBH;//税源编号
                        jihefu.SYZL = Mxbgbbucongfu[i].SYZL;//税源种类

                        int dzhs = 0;
                        // Gathers every record from the full list with the same seven key fields
                        // as the template, which is the same key the deduplication used.
                        xingxin = lstMXBGB.FindAll(delegate(OD_WTDZSK_MXBGB model1)
                                {
                                    return model1.ZSXM == Mxbgbbucongfu[i].ZSXM && model1.ZSPM == Mxbgbbucongfu[i].ZSPM && model1.ZSZM == Mxbgbbucongfu[i].ZSZM
                                && model1.SKSSQQ == Mxbgbbucongfu[i].SKSSQQ && model1.SKSSQZ == Mxbgbbucongfu[i].SKSSQZ && model1.SL == Mxbgbbucongfu[i].SL && model1.SSHY == Mxbgbbucongfu[i].SSHY;
                                });

                        // Sums each amount over the group. JSYJ is parsed, added and turned back
                        // into text; the other amounts are added as decimals. Example: three
                        // records with JSYJ "100", "200", "50" and DWSE 10, 20, 5 give JSYJ 350,
                        // DWSE 35 and DZHS 3.
                        for (int j = 0; j < xingxin.Count; j++)
                        {
                            ///JSYJ,DWSE,SL,YNSE,YJSK,JMSE,YDZSE,YJDZSE,DZHS
                            jihefu.JSYJ = (Convert.ToDecimal(jihefu.JSYJ) + Convert.ToDecimal(xingxin[j].JSYJ)).ToString();
                            jihefu.DWSE = (decimal)(Convert.ToDecimal(jihefu.DWSE) + xingxin[j].DWSE);//代征税额
                            jihefu.YNSE = (decimal)(Convert.ToDecimal(jihefu.YNSE) + xingxin[j].YNSE);//应纳税额
                            jihefu.JMSE = (decimal)(Convert.ToDecimal(jihefu.JMSE) + xingxin[j].JMSE);//减免税额
                            jihefu.YJSK = (decimal)(Convert.ToDecimal(jihefu.YJSK) + xingxin[j].YJSK);//预缴税款
                            jihefu.YDZSE = (decimal)(Convert.ToDecimal(jihefu.YDZSE) + xingxin[j].YDZSE);//已代征税款
                            jihefu.YJDZSE = (decimal)(Convert.ToDecimal(jihefu.YJDZSE) + xingxin[j].YJDZSE);//已经代征税额
                            // DZHS is the group size, not a sum. It is assigned the same value on
                            // every pass.
                            jihefu.DZHS = xingxin.Count;//代征行数

                        }
                        lstfjxxzonghe.Add(jihefu);
                    }
                    ///至此，提取后的集合(Mx_BGB)已经获得
                    int InsertIndex = GetWtdzBgbIndex() - 5;
                    // Resets the report sheet to 13 rows before filling it. Each pass removes the
                    // row at RowCount − 8. Example: with 16 rows it removes the rows at 8, 7 and 6
                    // in turn, which leaves the first six and last seven rows.
                    if (sheet.RowCount > 13)//如果当前可编辑区域还存在多余的行，则先删除多余的行，同样先删除咯，再加
                    {
                        //先删除多余的行，然后添加需要的行
                        int jjjsl = sheet.RowCount;
                        // The pass count is taken from jjjsl, captured before the loop, because
                        // RowCount drops on every removal.
                        for (int i = 0; i < jjjsl - 13; i++)
                        {
                            sheet.RemoveRows(sheet.RowCount - 8, 1);
                        }
                    }

                    // When there are no merged rows, nothing is written and the formula toggle is
                    // not run again.
                    if (lstfjxxzonghe != null && lstfjxxzonghe.Count > 0)
                    {
                        // The 13-row layout has room for two records, so Count − 2 lines are
                        // added. Example: 5 merged records add 3 lines through
                        // tsbAddLine_OD_WTDZSK_BGB.
                        if (lstfjxxzonghe.Count > 2)//当提取出来的委托代征档案记录大于2时，我要将行增加到，（委托代征记录）+2，这样，汇总栏才会出现在正确的位置
                        {
                            for (int i = 0; i < lstfjxxzonghe.Count - 2; i++)
                            {
                                tsbAddLine_OD_WTDZSK_BGB();//这里的目的是，给现有的“委托代征”增加“n”行，以致足以纳取得的“委托代征档案”集合
                            }
                        }
                        // The last merged record is the 合计 line, which the detail sheet saves as
                        // its last row, so Count − 1 rows are written. Each record i goes to sheet
                        // row i + 5.
                        for (int i = 0; i < lstfjxxzonghe.Count - 1; i++)//这里减去1，是因为汇总行默认放在最后一行，提取出的委托代征开具的集合放在“行汇总”之上
                        {
                            // Code columns show only the text before the first '|'. Example: "X|Y"
                            // is written as "X".
                            string[] qtt;
                            // An empty SSHY, ZSXM or ZSPM leaves that column's existing text in
                            // place.
                            if (lstfjxxzonghe[i].SSHY.ToString() != "")
                            {
                                qtt = lstfjxxzonghe[i].SSHY.ToString().Split(new char[] { '|' });
                                sheet.Cells[i + 5, 0].Text = qtt[0];
                            }
                            if (lstfjxxzonghe[i].ZSXM.ToString() != "")
                            {
                                qtt = lstfjxxzonghe[i].ZSXM.ToString().Split(new char[] { '|' });
                                sheet.Cells[i + 5, 1].Text = qtt[0];
                            }
                            if (lstfjxxzonghe[i].ZSPM.ToString() != "")
                            {
                                qtt = lstfjxxzonghe[i].ZSPM.ToString().Split(new char[] { '|' });
                                sheet.Cells[i + 5, 2].Text = qtt[0];
                            }
                            // From column 3 on, a cell whose text contains "--" is never
                            // overwritten. Column 14 is not written here, and ZSZM goes to column
                            // 15.
                            if (!sheet.Cells[i + 5, 3].Text.Contains("--"))
                            {
                                // A period start equal to the fixed placeholder date compared here
                                // counts as unset, and the cell keeps its text. Otherwise the date
                                // is written with ToString, so its format follows the current
                                // culture.
                                if (lstfjxxzonghe[i].SKSSQQ != null && lstfjxxzonghe[i].SKSSQQ != DateTime.Parse("1900-01-01"))
                                {
                                    sheet.Cells[i + 5, 3].Text = lstfjxxzonghe[i].SKSSQQ.ToString();
                                }
                            }
                            if (!sheet.Cells[i + 5, 4].Text.Contains("--"))
                            {
                                // Same placeholder rule as for the period start, applied to the
                                // period end in column 4.
                                if (lstfjxxzonghe[i].SKSSQZ != null && lstfjxxzonghe[i].SKSSQZ != DateTime.Parse("1900-01-01"))
                                {
                                    sheet.Cells[i + 5, 4].Text = lstfjxxzonghe[i].SKSSQZ.ToString();
                                }
                            }
                            if (!sheet.Cells[i + 5, 5].Text.Contains("--"))
                            {
                                // Amounts are written as text. Formulas that depend on them are
                                // re-applied by the toggle call after the loop.
                                sheet.Cells[i + 5, 5].Text = lstfjxxzonghe[i].JSYJ.ToString();
                            }
                            if (!sheet.Cells[i + 5, 6].Text.Contains("--"))
                            {
                                sheet.Cells[i + 5, 6].Text = lstfjxxzonghe[i].SL.ToString();
                            }
                            if (!sheet.Cells[i + 5, 7].Text.Contains("--"))
                            {
                                sheet.Cells[i + 5, 7].Text = lstfjxxzonghe[i].DWSE.ToString();
                            }
                            if (!sheet.Cells[i + 5, 8].Text.Contains("--"))
                            {
                                sheet.Cells[i + 5, 8].Text = lstfjxxzonghe[i].YNSE.ToString();
                            }
                            if (!sheet.Cells[i + 5, 9].Text.Contains("--"))
                            {
                                sheet.Cells[i + 5, 9].Text = lstfjxxzonghe[i].YJSK.ToString();
                            }
                            if (!sheet.Cells[i + 5, 10].Text.Contains("--"))
                            {
                                sheet.Cells[i + 5, 10].Text = lstfjxxzonghe[i].JMSE.ToString();
                            }
                            if (!sheet.Cells[i + 5, 11].Text.Contains("--"))
                            {
                                sheet.Cells[i + 5, 11].Text = lstfjxxzonghe[i].YDZSE.ToString();
                            }
                            if (!sheet.Cells[i + 5, 12].Text.Contains("--"))
                            {
                                sheet.Cells[i + 5, 12].Text = lstfjxxzonghe[i].YJDZSE.ToString();
                            }
                            if (!sheet.Cells[i + 5, 13].Text.Contains("--"))
                            {
                                // Shows how many source records were merged into this line.
                                sheet.Cells[i + 5, 13].Text = lstfjxxzonghe[i].DZHS.ToString();
                            }
                            if (!sheet.Cells[i + 5, 15].Text.Contains("--"))
                            {
                                sheet.Cells[i + 5, 15].Text = lstfjxxzonghe[i].ZSZM.ToString();
                            }
                        }
                        // Runs the formula toggle again so formula and lock state cover the rows
                        // that were just added and filled.
                        tsbFormula_CheckedChanged(null, null);
                    }
                }

            }

        }
        /// <summary>
        /// FullScreenForm does all of the work, receiving the form and the button whose state it
        /// switches.
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, this.tsbFullScreen);
        }
        #endregion

        /// <summary>
        /// Takes ChangeEventArgs, so it runs when a cell changes. Only the detail sheet does
        /// anything; the report-sheet branch is empty.
        /// </summary>
        private void frmODKeyDown(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;
            if ((int)sheet.Tag == (int)EnumOD_BB_BXX.委托代征税款报告表)
            {

            }
            // Column 0 of the edited row supplies the identifier. An identifier starting with "91"
            // is used as is; any other one is replaced by the company's own identifier in the else
            // branch.
            if ((int)sheet.Tag == (int)EnumOD_BB_BXX.委托代征税款明细报告表)//根据纳税人识别号带出相关的税目信息//但似乎只能带出三个信息采+
            {
                // Any exception in the lookup, such as a code shorter than a Substring length or a
                // missing grid node, is caught and discarded. The edit stays, and any columns
                // already filled keep their new values.
                try
                {
                    string codeStr = sheet.Cells[e.Row, 0].Text.Trim();
                    if (codeStr != "" && codeStr != null)//代征纳税人识别号非空时
                    {
                        // Substring(0, 2) needs at least two characters. A one-character
                        // identifier throws and ends in the catch.
                        if (codeStr.Substring(0, 2).ToString() == "91")
                        {
                            // Editing column 7 (row 4 or lower): its first 4 characters are
                            // matched against field 2 of each zspmGrid entry. On a match, column 8
                            // gets fields 0 and 1 of the zsxmGrid entry at the same index, column
                            // 9 gets zspmGrid fields 1 and 3, and column 14 gets zspmGrid field 4.
                            if (e.Column == 7 && e.Row >= 4 && e.Row <= sheet.RowCount - 1)
                            {
                                string codeStr1 = sheet.Cells[e.Row, 7].Text.Trim();
                                // Fh is called again on every qualifying change, and its string is
                                // parsed as the XML. XmlResolver is null, so parsing resolves no
                                // external resources.
                                string xml = Fh(codeStr);//获得链接后的xml  
                                // FxResult only wraps the string here, with Flag always true.
                                FxResult fr = new FxResult
                                {
                                    Flag = true,
                                    Value = xml
                                };
                                XmlDocument doc = new XmlDocument
                                {
                                    XmlResolver = null,
                                    InnerXml = fr.Value
                                };
                                byte[] binarydata = System.Text.Encoding.UTF8.GetBytes(doc.InnerXml);

                                // Both grids are read at the same index i, so zsxmGrid entries
                                // must follow the same order as zspmGrid entries.
                                XmlNode ndGzswspmGrid = XmlOpr.GetNodeByPath(doc, "taxML/zspmGrid");
                                XmlNode ndGzswzsxmGrid = XmlOpr.GetNodeByPath(doc, "taxML/zsxmGrid");
                                List<string> list = new List<string>();
                                int pcount = 0;
                                if (ndGzswspmGrid.InnerXml != "" || ndGzswspmGrid != null)
                                {
                                    pcount = ndGzswspmGrid.ChildNodes.Count;
                                }

                                // Every matching entry is applied in turn, so when several match,
                                // the last one's values remain.
                                for (int i = 0; i < ndGzswspmGrid.ChildNodes.Count; i++)//查找对应征收项目名称
                                {
                                    if (codeStr1.Substring(0, 4) == ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)//找到对应的征收品目代码
                                    {
                                        fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = ndGzswzsxmGrid.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + ndGzswzsxmGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 9].Value = ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText + " " + ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                    }
                                }
                            }
                            // Editing column 8: its first 5 characters are matched against field 0
                            // of each zspmGrid entry. The industry name comes from the hyGrid
                            // entry whose field 0 equals that entry's field 2. Column 7 gets the
                            // code and the name, and columns 9 and 14 are filled as in the column
                            // 7 branch.
                            if (e.Column == 8 && e.Row >= 4 && e.Row <= sheet.RowCount - 1)
                            {
                                string codeStr2 = sheet.Cells[e.Row, 8].Text.Trim();
                                string xml2 = Fh(codeStr);//获得链接后的xml  
                                FxResult fr2 = new FxResult
                                {
                                    Flag = true,
                                    Value = xml2
                                };
                                XmlDocument doc = new XmlDocument
                                {
                                    XmlResolver = null,
                                    InnerXml = fr2.Value
                                };
                                byte[] binarydata = System.Text.Encoding.UTF8.GetBytes(doc.InnerXml);

                                XmlNode ndGzswspmGrid = XmlOpr.GetNodeByPath(doc, "taxML/zspmGrid");
                                XmlNode ndGzswhyGrid = XmlOpr.GetNodeByPath(doc, "taxML/hyGrid");
                                List<string> list = new List<string>();
                                int pcount = 0;
                                if (ndGzswspmGrid.InnerXml != "" || ndGzswspmGrid != null)
                                {
                                    pcount = ndGzswspmGrid.ChildNodes.Count;
                                }

                                for (int i = 0; i < ndGzswspmGrid.ChildNodes.Count; i++)//查找对应征收项目名称
                                {
                                    // Reset for each entry. An entry with no hyGrid match writes
                                    // its industry code followed by a space and no name.
                                    string ZSPMMC = "";
                                    if (codeStr2.Substring(0, 5) == ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(0).InnerText)//找到对应的征收品目代码
                                    {
                                        // Scans the whole hyGrid, so when several entries match,
                                        // the last one's name is used.
                                        for (int j = 0; j < ndGzswhyGrid.ChildNodes.Count; j++)
                                        {
                                            if (ndGzswhyGrid.ChildNodes.Item(j).ChildNodes.Item(0).InnerText == ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)//所属行业代码
                                            {
                                                ZSPMMC = ndGzswhyGrid.ChildNodes.Item(j).ChildNodes.Item(1).InnerText;//行业名称
                                            }
                                        }
                                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText + " " + ZSPMMC;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 9].Value = ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText + " " + ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                    }
                                }
                            }
                            // Editing column 9: its first 9 characters are matched against field 1
                            // of each zspmGrid entry. Column 7 gets the industry code and name,
                            // column 8 gets zsxmGrid fields 0 and 1 at the same index, and column
                            // 14 gets field 4.
                            if (e.Column == 9 && e.Row >= 4 && e.Row <= sheet.RowCount - 1)
                            {
                                string codeStr3 = sheet.Cells[e.Row, 9].Text.Trim();
                                string xml3 = Fh(codeStr);//获得链接后的xml  
                                FxResult fr3 = new FxResult
                                {
                                    Flag = true,
                                    Value = xml3
                                };
                                XmlDocument doc = new XmlDocument
                                {
                                    XmlResolver = null,
                                    InnerXml = fr3.Value
                                };
                                byte[] binarydata = System.Text.Encoding.UTF8.GetBytes(doc.InnerXml);

                                XmlNode ndGzswspmGrid = XmlOpr.GetNodeByPath(doc, "taxML/zspmGrid");
                                XmlNode ndGzswhyGrid = XmlOpr.GetNodeByPath(doc, "taxML/hyGrid");
                                XmlNode ndGzswzsxmGrid = XmlOpr.GetNodeByPath(doc, "taxML/zsxmGrid");
                                List<string> list = new List<string>();
                                int pcount = 0;
                                if (ndGzswspmGrid.InnerXml != "" || ndGzswspmGrid != null)
                                {
                                    pcount = ndGzswspmGrid.ChildNodes.Count;
                                }

                                for (int i = 0; i < ndGzswspmGrid.ChildNodes.Count; i++)//查找对应征收项目名称
                                {
                                    string ZSPMMC = "";
                                    if (codeStr3.Substring(0, 9) == ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText)//找到对应的征收品目代码
                                    {
                                        for (int j = 0; j < ndGzswhyGrid.ChildNodes.Count; j++)
                                        {
                                            if (ndGzswhyGrid.ChildNodes.Item(j).ChildNodes.Item(0).InnerText == ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)//所属行业代码
                                            {
                                                ZSPMMC = ndGzswhyGrid.ChildNodes.Item(j).ChildNodes.Item(1).InnerText;//行业名称
                                            }
                                        }
                                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText + " " + ZSPMMC;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = ndGzswzsxmGrid.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + ndGzswzsxmGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                    }
                                }
                            }
                            //////////////////上面是先判断代征纳税人识别号


                        }
                        else///判断是不是本纳税人识别号
                        {
                            #region 本单位首字母非91时 遍历

                            // Column 0 does not start with "91". The three column branches below
                            // repeat the ones above but look up with the company's identifier.
                            Sys_Comp Model = PublicInfo.Sys_Comp; //调用获得了一个Sys_Comp类型的模型值Model，那么你可以做任何操作间接赋值给公共特性中的这个类，就可以实现属性获取了
                            // Overwrites codeStr, so each Fh call below receives the company
                            // identifier rather than the text in column 0.
                            codeStr = Model.NSRSBH.ToString();
                            // Same matching as the column 7 branch above: 4 characters against
                            // zspmGrid field 2.
                            if (e.Column == 7 && e.Row >= 4 && e.Row <= sheet.RowCount - 1)
                            {
                                string codeStr1 = sheet.Cells[e.Row, 7].Text.Trim();
                                string xml = Fh(codeStr);//获得链接后的xml  
                                FxResult fr = new FxResult
                                {
                                    Flag = true,
                                    Value = xml
                                };
                                XmlDocument doc = new XmlDocument
                                {
                                    XmlResolver = null,
                                    InnerXml = fr.Value
                                };
                                byte[] binarydata = System.Text.Encoding.UTF8.GetBytes(doc.InnerXml);

                                XmlNode ndGzswspmGrid = XmlOpr.GetNodeByPath(doc, "taxML/zspmGrid");
                                XmlNode ndGzswzsxmGrid = XmlOpr.GetNodeByPath(doc, "taxML/zsxmGrid");
                                List<string> list = new List<string>();
                                int pcount = 0;
                                if (ndGzswspmGrid.InnerXml != "" || ndGzswspmGrid != null)
                                {
                                    pcount = ndGzswspmGrid.ChildNodes.Count;
                                }

                                for (int i = 0; i < ndGzswspmGrid.ChildNodes.Count; i++)//查找对应征收项目名称
                                {
                                    if (codeStr1.Substring(0, 4) == ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)//找到对应的征收品目代码
                                    {
                                        fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = ndGzswzsxmGrid.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + ndGzswzsxmGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 9].Value = ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText + " " + ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                    }
                                }
                            }
                            // Same matching as the column 8 branch above: 5 characters against
                            // zspmGrid field 0, with the industry name taken from hyGrid.
                            if (e.Column == 8 && e.Row >= 4 && e.Row <= sheet.RowCount - 1)
                            {
                                string codeStr2 = sheet.Cells[e.Row, 8].Text.Trim();
                                string xml2 = Fh(codeStr);//获得链接后的xml  
                                FxResult fr2 = new FxResult
                                {
                                    Flag = true,
                                    Value = xml2
                                };
                                XmlDocument doc = new XmlDocument
                                {
                                    XmlResolver = null,
                                    InnerXml = fr2.Value
                                };
                                byte[] binarydata = System.Text.Encoding.UTF8.GetBytes(doc.InnerXml);

                                XmlNode ndGzswspmGrid = XmlOpr.GetNodeByPath(doc, "taxML/zspmGrid");
                                XmlNode ndGzswhyGrid = XmlOpr.GetNodeByPath(doc, "taxML/hyGrid");
                                List<string> list = new List<string>();
                                int pcount = 0;
                                if (ndGzswspmGrid.InnerXml != "" || ndGzswspmGrid != null)
                                {
                                    pcount = ndGzswspmGrid.ChildNodes.Count;
                                }

                                for (int i = 0; i < ndGzswspmGrid.ChildNodes.Count; i++)//查找对应征收项目名称
                                {
                                    string ZSPMMC = "";
                                    if (codeStr2.Substring(0, 5) == ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(0).InnerText)//找到对应的征收品目代码
                                    {
                                        for (int j = 0; j < ndGzswhyGrid.ChildNodes.Count; j++)
                                        {
                                            if (ndGzswhyGrid.ChildNodes.Item(j).ChildNodes.Item(0).InnerText == ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)//所属行业代码
                                            {
                                                ZSPMMC = ndGzswhyGrid.ChildNodes.Item(j).ChildNodes.Item(1).InnerText;//行业名称
                                            }
                                        }
                                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText + " " + ZSPMMC;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 9].Value = ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText + " " + ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                    }
                                }
                            }
                            // Same matching as the column 9 branch above: 9 characters against
                            // zspmGrid field 1, filling columns 7, 8 and 14.
                            if (e.Column == 9 && e.Row >= 4 && e.Row <= sheet.RowCount - 1)
                            {
                                string codeStr3 = sheet.Cells[e.Row, 9].Text.Trim();
                                string xml3 = Fh(codeStr);//获得链接后的xml  
                                FxResult fr3 = new FxResult
                                {
                                    Flag = true,
                                    Value = xml3
                                };
                                XmlDocument doc = new XmlDocument
                                {
                                    XmlResolver = null,
                                    InnerXml = fr3.Value
                                };
                                byte[] binarydata = System.Text.Encoding.UTF8.GetBytes(doc.InnerXml);

                                XmlNode ndGzswspmGrid = XmlOpr.GetNodeByPath(doc, "taxML/zspmGrid");
                                XmlNode ndGzswhyGrid = XmlOpr.GetNodeByPath(doc, "taxML/hyGrid");
                                XmlNode ndGzswzsxmGrid = XmlOpr.GetNodeByPath(doc, "taxML/zsxmGrid");
                                List<string> list = new List<string>();
                                int pcount = 0;
                                if (ndGzswspmGrid.InnerXml != "" || ndGzswspmGrid != null)
                                {
                                    pcount = ndGzswspmGrid.ChildNodes.Count;
                                }

                                for (int i = 0; i < ndGzswspmGrid.ChildNodes.Count; i++)//查找对应征收项目名称
                                {
                                    string ZSPMMC = "";
                                    if (codeStr3.Substring(0, 9) == ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText)//找到对应的征收品目代码
                                    {
                                        for (int j = 0; j < ndGzswhyGrid.ChildNodes.Count; j++)
                                        {
                                            if (ndGzswhyGrid.ChildNodes.Item(j).ChildNodes.Item(0).InnerText == ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)//所属行业代码
                                            {
                                                ZSPMMC = ndGzswhyGrid.ChildNodes.Item(j).ChildNodes.Item(1).InnerText;//行业名称
                                            }
                                        }
                                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText + " " + ZSPMMC;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = ndGzswzsxmGrid.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + ndGzswzsxmGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = ndGzswspmGrid.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {

                }

            }
        }
    }
    #endregion
}
