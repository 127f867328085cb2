/*
 * Fills the spreadsheet sheets of the G110000 to G114020 report forms from stored records. Every
 * loader follows the same path: it reads the year from TS_SB_Date and fetches one TS_BB_BSY header
 * record by the company's G3_djxh, a per-form numeric code and that year. If the header exists,
 * its SFGSJY flag sets the tsbFormula toggle, and the detail rows are fetched with a "BXH = "
 * filter built from the header's BXH and written into fixed cells. If it is missing, tsbFormula is
 * switched on and the detail cells are left as they are. The variable-length tables call their
 * AddLine helpers so that the sheet has enough rows before or while rows are written. Stored dates
 * of 1900-01-01 are shown blank, and code fields keep only the text before their first space.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread.CellType;
using System.Windows.Forms.VisualStyles;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_GL : Form
    {
        /// <summary>
        /// 数据填充 G110000商务活动信息报告表
        /// </summary>
        private void LoadG110000(SheetView sv)//数据填充 G110000商务活动信息报告表
        {
            // The year string is used for the header lookup; when a header exists, it picks which
            // year's detail rows are loaded.
            string year = TS_SB_Date.YearString;
            string yearSpan = TS_SB_Date.YearSpanString;
            // The header record links this form to its detail tables: the BXH it carries is the
            // key for all three detail queries below, so nothing else is loaded when this lookup
            // returns null.
            TS_BB_BSY tbb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8013, year);
            // Without a header, the else branch at the end only turns tsbFormula on and writes no
            // cells, so the sheet keeps whatever its template or an earlier load left in it.
            if (tbb != null)
            {
                // SFGSJY equal to 1 checks tsbFormula, and any other value unchecks it. The toggle
                // therefore mirrors the stored flag of this form's header.
                if(tbb.SFGSJY==1)
                {
                    tsbFormula.Checked = true;
                    // The CheckedChanged handler is called directly with null sender and arguments
                    // right after Checked is set, so whatever it does follows the new state at
                    // once. The handler must accept null arguments for these calls to work.
                    tsbFormula_CheckedChanged(null,null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The three detail tables are filtered by the same BXH value, which is
                // concatenated into the filter text. Each list is checked for null or empty before
                // it is used.
                IList<TS_GL_G110000_1> list1 = BLLInstance.CreateTS_GL_G110000_1().GetModelList("BXH = " + tbb.BXH);
                IList<TS_GL_G110000_2> list2 = BLLInstance.CreateTS_GL_G110000_2().GetModelList("BXH = " + tbb.BXH);
                IList<TS_GL_G110000_3> list3 = BLLInstance.CreateTS_GL_G110000_3().GetModelList("BXH = " + tbb.BXH);
                //list1对应国际统一标准的第一行表格
                if (list1 != null && list1.Count != 0)
                {
                    // The sheet is assumed to start with one data row for this table, so Count - 1
                    // extra lines are added before filling. For example, with 3 records
                    // AddLineG110000Jbxx runs twice, and the records then land in rows 5, 6 and 7.
                    if (list1.Count > 1)
                    {
                        for (int i = 0; i < list1.Count - 1; i++)
                        {
                            AddLineG110000Jbxx();
                        }
                    }
                    // Row index is i + 5, so the first record always goes to sheet row 5. Columns
                    // 1 to 13 are written except 8 and 11, which this loop leaves untouched.
                    for (int i = 0; i < list1.Count; i++ )
                    {
                        sv.Cells[i + 5, 1].Text = list1[i].CBFTXYMC;  //承包方乙方名称
                        sv.Cells[i + 5, 2].Text = list1[i].XYSJNR; //协议价格
                        // A stored date equal to 1900-01-01 00:00:00 is shown as an empty cell.
                        // Any other value, including null, is assigned to the cell as it is. The
                        // same rule is repeated for the start and end dates in columns 4 and 5.
                        if (list1[i].QDRQ != null && list1[i].QDRQ == DateTime.Parse("1900-01-01 00:00:00"))
                        {
                            sv.Cells[i + 5, 3].Value = ""; //签订 日期
                        }
                        else
                        {
                            sv.Cells[i + 5, 3].Value = list1[i].QDRQ; //签订 日期
                        }
                        if (list1[i].XYQXQSRQ != null && list1[i].XYQXQSRQ == DateTime.Parse("1900-01-01 00:00:00"))
                        {
                            sv.Cells[i + 5, 4].Value = ""; //协议期限起始日期
                        }
                        else
                        {
                            sv.Cells[i + 5, 4].Value = list1[i].XYQXQSRQ; //协议期限起始日期
                        }
                        if (list1[i].XYQXJZRQ != null && list1[i].XYQXJZRQ == DateTime.Parse("1900-01-01 00:00:00"))
                        {
                            sv.Cells[i + 5, 5].Value = ""; //协议期限截止日期
                        }
                        else
                        {
                            sv.Cells[i + 5, 5].Value = list1[i].XYQXJZRQ; //协议期限截止日期
                        }
                        // Only the part before the first space is kept, so a stored value of the
                        // form "A B" shows as "A", and a value with no space shows whole. An empty
                        // value writes empty text. The same pattern fills columns 9 and 12.
                        if (list1[i].BNDYQSYZEBZ.ToString() != "")  //应确认的收入总额所用的币种
                        {
                            string[] strArray = list1[i].BNDYQSYZEBZ.Split(' ');
                            sv.Cells[i + 5, 6].Text = strArray[0];
                        }
                        else
                        {
                            sv.Cells[i + 5, 6].Text = "";
                        }
                        // Amounts are assigned through Value, not Text, so the cell receives the
                        // stored object itself. The other two amounts in this loop, in columns 10
                        // and 13, are written the same way.
                        sv.Cells[i + 5, 7].Value = list1[i].BNDYQSYZEJE; //本年应确认收入总额金额
                        if (list1[i].BNDSJFSCBZEBZ.ToString() != "")  //实际发生成本总额所用的币种
                        {
                            string[] strArray = list1[i].BNDSJFSCBZEBZ.Split(' ');
                            sv.Cells[i + 5, 9].Text = strArray[0];
                        }
                        else
                        {
                            sv.Cells[i + 5, 9].Text = "";
                        }
                        sv.Cells[i + 5, 10].Value = list1[i].BNDSJFSCBZEJE; //本年实际发生成本总额金额
                        if (list1[i].BNDSJSYZEBZ.ToString() != "")  //实际收款总额所用的币种
                        {
                            string[] strArray = list1[i].BNDSJSYZEBZ.Split(' ');
                            sv.Cells[i + 5, 12].Text = strArray[0];
                        }
                        else
                        {
                            sv.Cells[i + 5, 12].Text = "";
                        }
                        sv.Cells[i + 5, 13].Value = list1[i].BNDSJSYZEJE; //本年实际收款 总额金额
                    }
                }
                else
                {

                }
                //list2对应国际统一标准的第二行表格
                int rowStartLJ = GetG110000rowStartLJ();
                int rowEndLJ = GetG110000_300rowStartLJ();
                // This second table sits below the first, so its rows are placed relative to
                // GetG110000rowStartLJ(). That offset has to be read after the first table's lines
                // are added, because those added lines move it down.
                if (list2 != null && list2.Count != 0)
                {
                    // Two records are taken up by the first row and the totals row, and one middle
                    // row is assumed to exist already, so Count - 3 lines are added. With 5
                    // records, 2 lines are added. With 2 or 3 records, none are added.
                    if (list2.Count > 2)
                    {
                        for (int i = 0; i < list2.Count - 3; i++)
                        {
                            AddLineG110000Cyfxx();
                        }
                    }
                    for (int i = 0; i < list2.Count; i++)
                    {
                        // Records other than the first and last go to row i + rowStartLJ + 4. For
                        // 5 records, i = 1 to 3 fill rows rowStartLJ + 5 to rowStartLJ + 7, and i
                        // = 4 is handled as the totals record further down.
                        if (i != 0 && i != list2.Count - 1)
                        {
                            sv.Cells[i + rowStartLJ + 4, 1].Text = list2[i].CBFTXYMC;  //承包方名称
                            sv.Cells[i + rowStartLJ + 4, 2].Text = list2[i].XYGFCYMC; //协议雇佣员工数量
                            if (list2[i].GJ.ToString() != "")  //国籍（或地区）
                            {
                                string[] strArray = list2[i].GJ.Split(' ');
                                sv.Cells[i + rowStartLJ + 4, 3].Text = strArray[0];
                            }
                            else
                            {
                                sv.Cells[i + rowStartLJ + 4, 3].Text = "";
                            }
                            sv.Cells[i + rowStartLJ + 4, 4].Text = list2[i].GLGXLX; //关联关系类型
                            // Unlike the first table, dates here are written as Text through
                            // ToString(), so the cell shows the DateTime's default string form
                            // rather than a typed date value. The 1900-01-01 sentinel still gives
                            // an empty cell.
                            if (list2[i].CYXYQSRQ != null && list2[i].CYXYQSRQ == DateTime.Parse("1900-01-01 00:00:00"))  //从事协议期限起始日期
                            {
                                sv.Cells[i + rowStartLJ + 4, 5].Text = "";
                            }
                            else
                            {
                                sv.Cells[i + rowStartLJ + 4, 5].Text = list2[i].CYXYQSRQ.ToString();
                            }
                            if (list2[i].CYXYJZRQ != null && list2[i].CYXYJZRQ == DateTime.Parse("1900-01-01 00:00:00")) //从事协议期限截止日期
                            {
                                sv.Cells[i + rowStartLJ + 4, 6].Text = "";
                            }
                            else
                            {
                                sv.Cells[i + rowStartLJ + 4, 6].Text = list2[i].CYXYJZRQ.ToString();
                            }
                            if (list2[i].BNDSJFTCBJEBZ.ToString() != "")  //本年实际分摊成本金额A所用的币种
                            {
                                string[] strArray = list2[i].BNDSJFTCBJEBZ.Split(' ');
                                sv.Cells[i + rowStartLJ + 4, 7].Text = strArray[0];
                            }
                            else
                            {
                                sv.Cells[i + rowStartLJ + 4, 7].Text = "";
                            }
                            // Each amount group writes three cells: the currency code trimmed at
                            // its first space, the amount, and the RMB-converted amount. The
                            // groups fill columns 7 to 9, 10 to 12 and 13 to 15 in that order.
                            sv.Cells[i + rowStartLJ + 4, 8].Text = list2[i].BNDSJFTCBJEJE.ToString();  //本年实际分摊成本金额A金额
                            sv.Cells[i + rowStartLJ + 4, 9].Text = list2[i].BNDSJFTCBJERMBJE.ToString();  //本年实际分摊成本金额A按照年平均汇率折合人民币金额
                            if (list2[i].BNDJRZFJEBZ.ToString() != "")   //本年缴费金额B所用的币种
                            {
                                string[] strArray = list2[i].BNDJRZFJEBZ.Split(' ');
                                sv.Cells[i + rowStartLJ + 4, 10].Text = strArray[0];
                            }
                            else
                            {
                                sv.Cells[i + rowStartLJ + 4, 10].Text = "";
                            }
                            sv.Cells[i + rowStartLJ + 4, 11].Text = list2[i].BNDJRZFJEJE.ToString();  //本年缴费金额B金额
                            sv.Cells[i + rowStartLJ + 4, 12].Text = list2[i].BNDJRZFJEEMBJE.ToString(); //本年缴费金额B按照年平均汇率折合人民币金额
                            if (list2[i].BNDTCBCJEBZ.ToString() != "")  //本年补偿金额A所用的币种
                            {
                                string[] strArray = list2[i].BNDTCBCJEBZ.Split(' ');
                                sv.Cells[i + rowStartLJ + 4, 13].Text = strArray[0];
                            }
                            else
                            {
                                sv.Cells[i + rowStartLJ + 4, 13].Text = "";
                            }
                            sv.Cells[i + rowStartLJ + 4, 14].Text = list2[i].BNDTCBCJEJE.ToString();  //本年补偿金额A金额
                            sv.Cells[i + rowStartLJ + 4, 15].Text = list2[i].BNDTCBCJERMBJE.ToString(); //本年补偿金额A按照年平均汇率折合人民币金额
                        }
                        else if (i == 0)
                        {
                            // The first record goes to row rowStartLJ + 4 and fills the same
                            // columns as a middle row, except that column 4 always gets "--"
                            // instead of GLGXLX. With a single record, i = 0 is also the last
                            // index, but this branch comes first, so that record is written here
                            // and never as totals.
                            sv.Cells[i + rowStartLJ + 4, 1].Text = list2[i].CBFTXYMC;  //承包方名称
                            sv.Cells[i + rowStartLJ + 4, 2].Text = list2[i].XYGFCYMC; //协议雇佣员工数量
                            if (list2[i].GJ.ToString() != "")  //国籍（或地区）
                            {
                                string[] strArray = list2[i].GJ.Split(' ');
                                sv.Cells[i + rowStartLJ + 4, 3].Text = strArray[0];
                            }
                            else
                            {
                                sv.Cells[i + rowStartLJ + 4, 3].Text = "";
                            }
                            // The literal "--" replaces the stored GLGXLX value for the first
                            // record only.
                            sv.Cells[i + rowStartLJ + 4, 4].Text = "--"; //关联关系类型
                            if (list2[i].CYXYQSRQ != null && list2[i].CYXYQSRQ == DateTime.Parse("1900-01-01 00:00:00"))  //从事协议期限起始日期
                            {
                                sv.Cells[i + rowStartLJ + 4, 5].Text = "";
                            }
                            else
                            {
                                sv.Cells[i + rowStartLJ + 4, 5].Text = list2[i].CYXYQSRQ.ToString();
                            }
                            if (list2[i].CYXYJZRQ != null && list2[i].CYXYJZRQ == DateTime.Parse("1900-01-01 00:00:00")) //从事协议期限截止日期
                            {
                                sv.Cells[i + rowStartLJ + 4, 6].Text = "";
                            }
                            else
                            {
                                sv.Cells[i + rowStartLJ + 4, 6].Text = list2[i].CYXYJZRQ.ToString();
                            }
                            if (list2[i].BNDSJFTCBJEBZ.ToString() != "")  //本年实际分摊成本金额A所用的币种
                            {
                                string[] strArray = list2[i].BNDSJFTCBJEBZ.Split(' ');
                                sv.Cells[i + rowStartLJ + 4, 7].Text = strArray[0];
                            }
                            else
                            {
                                sv.Cells[i + rowStartLJ + 4, 7].Text = "";
                            }
                            sv.Cells[i + rowStartLJ + 4, 8].Text = list2[i].BNDSJFTCBJEJE.ToString();  //本年实际分摊成本金额A金额
                            sv.Cells[i + rowStartLJ + 4, 9].Text = list2[i].BNDSJFTCBJERMBJE.ToString();  //本年实际分摊成本金额A按照年平均汇率折合人民币金额
                            if (list2[i].BNDJRZFJEBZ.ToString() != "")   //本年缴费金额B所用的币种
                            {
                                string[] strArray = list2[i].BNDJRZFJEBZ.Split(' ');
                                sv.Cells[i + rowStartLJ + 4, 10].Text = strArray[0];
                            }
                            else
                            {
                                sv.Cells[i + rowStartLJ + 4, 10].Text = "";
                            }
                            sv.Cells[i + rowStartLJ + 4, 11].Text = list2[i].BNDJRZFJEJE.ToString();  //本年缴费金额B金额
                            sv.Cells[i + rowStartLJ + 4, 12].Text = list2[i].BNDJRZFJEEMBJE.ToString(); //本年缴费金额B按照年平均汇率折合人民币金额
                            if (list2[i].BNDTCBCJEBZ.ToString() != "")  //本年补偿金额A所用的币种
                            {
                                string[] strArray = list2[i].BNDTCBCJEBZ.Split(' ');
                                sv.Cells[i + rowStartLJ + 4, 13].Text = strArray[0];
                            }
                            else
                            {
                                sv.Cells[i + rowStartLJ + 4, 13].Text = "";
                            }
                            sv.Cells[i + rowStartLJ + 4, 14].Text = list2[i].BNDTCBCJEJE.ToString();  //本年补偿金额A金额
                            sv.Cells[i + rowStartLJ + 4, 15].Text = list2[i].BNDTCBCJERMBJE.ToString(); //本年补偿金额A按照年平均汇率折合人民币金额
                        }
                        else
                        {
                            // The last record only supplies the three RMB totals, in columns 9, 12
                            // and 15. They go to the row just above the start returned by
                            // GetG110000_300rowStartLJ(), which is fetched again on each line
                            // here.
                            sv.Cells[GetG110000_300rowStartLJ() - 1, 9].Text = list2[i].BNDSJFTCBJERMBJE.ToString();
                            sv.Cells[GetG110000_300rowStartLJ() - 1, 12].Text = list2[i].BNDJRZFJEEMBJE.ToString();
                            sv.Cells[GetG110000_300rowStartLJ() - 1, 15].Text = list2[i].BNDTCBCJERMBJE.ToString();
                        }
                    
                    }
                }
                else
                {

                }
                //list3对应国际统一标准的第三行表格
                if (list3 != null && list3.Count != 0)
                {
                    // Every iteration writes the same four cells in the sheet's last row, at
                    // columns 0, 4, 7 and 12. When several records exist, the values of the final
                    // record are the ones that remain.
                    for (int i = 0; i < list3.Count; i++)
                    {
                        sv.Cells[sv.RowCount-1, 0].Value = list3[i].BNDCZFXYCYFSYXYCG300; //成果使用协议承担费用金额 三 300
                        sv.Cells[sv.RowCount-1, 4].Text = list3[i].FJSM300; //附加说明 三 300
                        sv.Cells[sv.RowCount-1, 7].Value = list3[i].CBFTXYBGZZQK400; //承包方协议变更或终止情况 四 400
                        sv.Cells[sv.RowCount-1, 12].Text = list3[i].FJSM400; //附加说明 四 400
                    }

                }
                else
                {

                }
            }
            else
            {
                // With no header record, the toggle defaults to checked and the handler is run so
                // the sheet follows it. Every loader below ends the same way.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 数据填充 G111000企业不足抵补年度亏损情况表
        /// </summary>
        private void LoadG111000(SheetView sv)//数据填充 G111000企业不足抵补年度亏损情况表
        {
            string year = TS_SB_Date.YearString;
            string yearSpan = TS_SB_Date.YearSpanString;
            // The same lookup as the other loaders, with this form's own code. The header's BXH
            // keys the single detail table below.
            TS_BB_BSY tbb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,8014, year);
            if (tbb != null)
            {
                // As in LoadG110000, SFGSJY equal to 1 checks tsbFormula and any other value
                // unchecks it, and the handler is then called directly.
                if (tbb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // There is no AddLine call for this form, so every record must fit in the rows the
                // sheet already has.
                IList<TS_GL_G111000> list = BLLInstance.CreateTS_GL_G111000().GetModelList("BXH = " + tbb.BXH);
                

                if (list != null && list.Count != 0)
                {
                    // Record i goes to row i + 4, so the first record fills row 4. Each row
                    // receives two values as text, in columns 2 and 3.
                    for (int i = 0; i < list.Count; i++)
                    {
                        sv.Cells[i + 4, 2].Text = list[i].BNDXJWZFKXJE.ToString(); //本年心计为正 负 10 10(第2列)
                        sv.Cells[i + 4, 3].Text = list[i].QZBNDXJWGLFZFKXJE.ToString(); //其中 本年心计 为关联方 (2-3)
                    }
                }
                else
                {

                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 数据填充 G112000非居民企业间接转让中国居民企业股权等财产信息报告表
        /// </summary>
        private void LoadG112000(SheetView sv)//数据填充 G112000非居民企业间接转让中国居民企业股权等财产信息报告表
        {
            string year = TS_SB_Date.YearString;
            string yearSpan = TS_SB_Date.YearSpanString;
            // The header lookup uses this form's own code together with the same company and year.
            TS_BB_BSY tbb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,8015, year);
            if (tbb != null)
            {
                if (tbb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // This is a one-record form: every record writes the same fixed cells, so when
                // several are returned, the last one's values stay on the sheet.
                IList<TS_GL_G112000> list = BLLInstance.CreateTS_GL_G112000().GetModelList("BXH = " + tbb.BXH);
                
                if (list != null && list.Count != 0)
                {
                    for (int i = 0; i <list.Count; i++)
                    {
                        // Rows 2 to 9 hold labelled fields at fixed columns rather than a table.
                        // For example, the name goes to (2,1) and its country code to (2,7).
                        sv.Cells[2, 1].Text = list[i].NSRMC.ToString();          //居民企业名称
                        // The two country codes keep only the text before their first space, and
                        // an empty value writes empty text.
                        if (list[i].ZCDZGJ.ToString() != "")          //注册地国籍
                        {
                            string[] strArray = list[i].ZCDZGJ.ToString().Split(' ');
                            sv.Cells[2, 7].Text = strArray[0];
                        }
                        else
                        {
                            sv.Cells[2, 7].Text = "";
                        }
                        sv.Cells[3, 1].Text = list[i].NSRSBH.ToString();         //居民企业纳税人识别号
                        if (list[i].JYDZGJ.ToString() != "")         //经营地国籍
                        {
                            string[] strArray = list[i].JYDZGJ.ToString().Split(' ');
                            sv.Cells[3, 7].Text = strArray[0];
                        }
                        else
                        {
                            sv.Cells[3, 7].Text = "";
                        }
                        sv.Cells[4, 1].Text = list[i].JYFW;                      //经营范围
                        sv.Cells[5, 1].Text = list[i].SYSDSXZDSZMC;           //所有税所属税种名称
                        // SJSF and the amounts at (5,8) and (5,13) are assigned as values, while
                        // names and codes go in as text.
                        sv.Cells[5, 3].Value = list[i].SJSF;                  //实际税费 一)


                        // The currency codes at (5,6) and (5,11) are trimmed at their first space
                        // in the same way as the country codes.
                        if (list[i].ZCZBBZ.ToString() != "")                   //转让资本所用的币种 二)
                        {
                            string[] strArray = list[i].ZCZBBZ.ToString().Split(' ');
                            sv.Cells[5, 6].Text = strArray[0];
                        }
                        else
                        {
                            sv.Cells[5, 6].Text = "";
                        }

                        sv.Cells[5, 8].Value = list[i].ZCZBJE;                //转让资本金额 二)
                        if (list[i].TZZEBZ.ToString() != "")                    //投资总额所用的币种 二)
                        {
                            string[] strArray = list[i].TZZEBZ.ToString().Split(' ');
                            sv.Cells[5, 11].Text = strArray[0];
                        }
                        else
                        {
                            sv.Cells[5, 11].Text = "";
                        }

                        sv.Cells[5, 13].Value = list[i].TZZEJE;              //投资金额 二)

                        sv.Cells[6, 3].Text = list[i].XSSDSXZDSZDSSYH;//享受所得税优惠

                        sv.Cells[7, 1].Text = list[i].SSHY;//所属行业 依照税收协定规则重新界定所得的转让方应纳税额 七)
                        // The 1900-01-01 sentinel clears the cell through Text, while any other
                        // date is assigned through Value. The start date goes to (7,6) and the end
                        // date to (7,11).
                        if (list[i].SZGNSNDQSRQ != null && list[i].SZGNSNDQSRQ == DateTime.Parse("1900-01-01 00:00:00"))//三)
                        {
                            sv.Cells[7, 6].Text = "";
                        }
                        else
                        {
                            sv.Cells[7, 6].Value = list[i].SZGNSNDQSRQ;  //三)
                        }
                        if (list[i].SZGNSNDJZRQ != null && list[i].SZGNSNDJZRQ == DateTime.Parse("1900-01-01 00:00:00"))//三)
                        {
                            sv.Cells[7, 11].Text = "";
                        }
                        else
                        {
                            sv.Cells[7, 11].Value = list[i].SZGNSNDJZRQ; //三)
                        }
                        // Row 8 holds four fields at columns 1, 5, 8 and 12, and row 9 follows the
                        // same column layout for the investment fields.
                        sv.Cells[8, 1].Value = list[i].DLFR;   //四) 代理人
                        sv.Cells[8, 8].Value = list[i].DLHS;    //五) 代理合同
                        sv.Cells[8, 5].Text =  list[i].FDDBRHFZR; //四) 法定代表人或负责人
                        sv.Cells[8, 12].Value = list[i].BZGBCWBB; //六) 被转让股比 财务报表（国际财务报告准则）金额
                        sv.Cells[9, 1].Value = list[i].SSGS;  //投资资产 七)  所投资的公司
                        sv.Cells[9, 8].Text = list[i].SSJYS; //投资资产 七)  所属交易所
                        sv.Cells[9, 5].Text = list[i].SSGPDM;  //投资资产 七) 所属股票代码
                        // The code at (9,12) is trimmed at its first space, like the other code
                        // fields.
                        if (list[i].JZBWB.ToString() != "")       //投资资产 七) 净值 币种
                        {
                            string[] strArray = list[i].JZBWB.ToString().Split(' ');
                            sv.Cells[9, 12].Text = strArray[0];
                        }
                        else
                        {
                            sv.Cells[9, 12].Text = "";
                        }
                    }
                }
                else
                {

                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 数据填充 G113010企业向境外关联方支付费用报告表（适用于境内企业）
        /// </summary>
        private void LoadG113010(SheetView sv)//数据填充 G113010企业向境外关联方支付费用报告表（适用于境内企业）
        {
            string year = TS_SB_Date.YearString;
            string yearSpan = TS_SB_Date.YearSpanString;
            // The period text is built from the year alone, always from January 1 to December 31.
            // With year "2023" it reads "2023年01月01日至2023年12月31日", and it is written to (2,2)
            // before the header lookup, so it appears even when no header exists.
            string BeginDate = year + "年" + "01" + "月" + "01" + "日";
            string EndDate = year + "年" + "12" + "月" + "31" + "日";
            sv.Cells[2, 2].Text = BeginDate + "至" + EndDate;
            // The same lookup as the other loaders, with this form's own code.
            TS_BB_BSY tbb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,8016, year);
            if (tbb != null)
            {
                if (tbb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The records are read in two parts: all but the last fill table rows, and the
                // last one carries only the note text.
                IList<TS_GL_G113010> list = BLLInstance.CreateTS_GL_G113010().GetModelList("BXH = " + tbb.BXH);
                if (list != null && list.Count != 0)
                {
                    // Records 0 to Count - 2 go to rows 5 onward, and each fills columns 2 to 6 as
                    // text. For example, with 4 records, rows 5, 6 and 7 are filled. No lines are
                    // added, so the sheet must already have those rows.
                    for (int i = 0; i < list.Count-1; i++)
                    {
                        sv.Cells[i + 5, 2].Text = list[i].JWGNJY.ToString();
                        sv.Cells[i + 5, 3].Text = list[i].JWFGNJY.ToString();
                        sv.Cells[i + 5, 4].Text = list[i].JNGNJY.ToString();
                        sv.Cells[i + 5, 5].Text = list[i].JNFGNJY.ToString();
                        sv.Cells[i + 5, 6].Text = list[i].HJ.ToString();
                    }
                    // The last record's HFBZSM fills the note cell at (25,1). When only one record
                    // exists, the loop above does nothing and this note is the only cell written.
                    sv.Cells[25, 1].Text = list[list.Count - 1].HFBZSM;
                }
                else
                {

                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 数据填充 G113020企业向境外关联方支付费用报告表（适用于境外企业）
        /// </summary>
        private void LoadG113020(SheetView sv)//数据填充 G113020企业向境外关联方支付费用报告表（适用于境外企业）
        {
            string year = TS_SB_Date.YearString;
            string yearSpan = TS_SB_Date.YearSpanString;
            // This form repeats the LoadG113010 layout exactly: the period text at (2,2), table
            // rows from 5 and the note at (25,1). Only the header code and the record type differ.
            string BeginDate = year + "年" + "01" + "月" + "01" + "日";
            string EndDate = year + "年" + "12" + "月" + "31" + "日";
            sv.Cells[2, 2].Text = BeginDate + "至" + EndDate;
            // The header lookup uses this form's own code together with the same company and year.
            TS_BB_BSY tbb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,8017, year);
            if (tbb != null)
            {
                if (tbb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // As in LoadG113010, all records but the last fill table rows, and the last one
                // supplies the note.
                IList<TS_GL_G113020> list = BLLInstance.CreateTS_GL_G113020().GetModelList("BXH = " + tbb.BXH);
                if (list != null && list.Count != 0)
                {
                    // The loop stops before the last record, so rows 5 onward hold Count - 1
                    // records.
                    for (int i = 0; i < list.Count-1; i++)
                    {
                        sv.Cells[i + 5, 2].Text = list[i].JWGNJY.ToString();
                        sv.Cells[i + 5, 3].Text = list[i].JWFGNJY.ToString();
                        sv.Cells[i + 5, 4].Text = list[i].JNGNJY.ToString();
                        sv.Cells[i + 5, 5].Text = list[i].JNFGNJY.ToString();
                        sv.Cells[i + 5, 6].Text = list[i].HJ.ToString();
                    }
                    // The note at (25,1) always comes from the last record, whether or not any
                    // table rows were written.
                    sv.Cells[25, 1].Text = list[list.Count - 1].HFBZSM;
                }
                else
                {

                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 数据填充 G114010跨国企业集团基本运营架构信息报告表
        /// </summary>
        private void LoadG114010(SheetView sv)//数据填充 G114010跨国企业集团基本运营架构信息报告表
        {
            string year = TS_SB_Date.YearString;
            string yearSpan = TS_SB_Date.YearSpanString;
            //添加跨国企业集团名称、会计年度
            Sys_Comp comp = PublicInfo.Sys_Comp;
            // The group name comes from the company information already loaded in
            // PublicInfo.Sys_Comp. It is written before the header lookup, so it shows even when
            // no header exists.
            sv.Cells[2, 0].Text = "跨国企业集团名称:" + comp.NSRMC;
            // The two dates are joined with no text between them. With year "2023" the cell reads
            // "会计年度:2023年01月01日2023年12月31日".
            sv.Cells[3, 0].Text = "会计年度:" + year + "年" + "01" + "月" + "01" + "日" + year + "年" + "12" + "月" + "31" + "日";

            // The header lookup uses this form's own code together with the same company and year.
            TS_BB_BSY tbb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,8018, year);
            if (tbb != null)
            {
                if (tbb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_GL_G114010> list = BLLInstance.CreateTS_GL_G114010().GetModelList("BXH = " + tbb.BXH);
                  if (list != null && list.Count != 0)
                {
                      // All extra lines are added before any row is written, assuming one data row
                      // exists already. With 4 records, AddLineG114010 runs three times, and rows
                      // 7 to 10 are filled.
                      if (list.Count > 1)
                      {
                          for (int i = 0; i < list.Count -1; i++)
                          {
                              AddLineG114010();
                          }
                      }
                    // Record i goes to row i + 7. Column 0 holds the country code trimmed at its
                    // first space, and columns 1 to 10 hold the remaining fields as text.
                    for (int i = 0; i < list.Count;i++)
                    {
                        if (list[i].GJ.ToString() != "")          //注册地国籍
                        {
                            string[] strArray = list[i].GJ.ToString().Split(' ');
                            sv.Cells[i + 7, 0].Text = strArray[0];
                        }
                        else
                        {
                            sv.Cells[i + 7, 0].Text = "";
                        }
                        sv.Cells[i + 7, 1].Text = list[i].SRFGLF.ToString();
                        sv.Cells[i + 7, 2].Text = list[i].SRGLF.ToString();
                        sv.Cells[i + 7, 3].Text = list[i].SRZJ.ToString();
                        sv.Cells[i + 7, 4].Text = list[i].SQLR.ToString();
                        sv.Cells[i + 7, 5].Text = list[i].YJNQYSDS.ToString();
                        sv.Cells[i + 7, 6].Text = list[i].BNDJTDQYSDS.ToString();
                        sv.Cells[i + 7, 7].Text = list[i].ZCZB.ToString();
                        sv.Cells[i + 7, 8].Text = list[i].LCSY.ToString();
                        sv.Cells[i + 7, 9].Text = list[i].GYRS.ToString();
                        sv.Cells[i + 7, 10].Text = list[i].YXZC.ToString();
                    }
                }
                else
                {

                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 数据填充 G114020跨国企业集团基本运营架构信息报告表
        /// </summary>
        private void LoadG114020(SheetView sv)//数据填充 G114020跨国企业集团基本运营架构信息报告表
        {
            string year = TS_SB_Date.YearString;
            string yearSpan = TS_SB_Date.YearSpanString;
            //添加跨国企业集团名称、会计年度
            Sys_Comp comp = PublicInfo.Sys_Comp;
            // The name and the accounting-year line are built the same way as in LoadG114010, and
            // they are also written before the header lookup.
            sv.Cells[2, 0].Text = "跨国企业集团名称:" + comp.NSRMC;
            sv.Cells[3, 0].Text = "会计年度:" + year + "年" + "01" + "月" + "01" + "日" + year + "年" + "12" + "月" + "31" + "日";

            // The header lookup uses this form's own code together with the same company and year.
            TS_BB_BSY tbb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,8019, year);
            if (tbb != null)
            {
                if (tbb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_GL_G114020> list = BLLInstance.CreateTS_GL_G114020().GetModelList("BXH = " + tbb.BXH);
                  if (list != null && list.Count != 0)
                {
                    // Rows start at 7, like LoadG114010. Here, though, lines are added one at a
                    // time inside the loop instead of all up front.
                    for (int i = 0; i < list.Count; i++)
                    {
                        // The country code in column 0 is trimmed at its first space, and columns
                        // 1 and 2 hold two text fields.
                        if (list[i].GJ.ToString() != "")          //注册地国籍
                        {
                            string[] strArray = list[i].GJ.ToString().Split(' ');
                            sv.Cells[i + 7, 0].Text = strArray[0];
                        }
                        else
                        {
                            sv.Cells[i + 7, 0].Text = "";
                        }
                        sv.Cells[i + 7, 1].Text = list[i].GGJDCYSTMC;
                        sv.Cells[i + 7, 2].Text = list[i].CYSTZCCLD;
                        // Each flag field is converted to an int, and the cell's Value is set to
                        // true only when it equals 1. Any other number gives false. The same test
                        // runs for every flag in columns 3 to 15.
                        if (Convert.ToInt32(list[i].YF) == 1)
                        {
                            sv.Cells[i + 7, 3].Value = true;
                        }
                        else
                            sv.Cells[i + 7, 3].Value = false;

                        if (Convert.ToInt32(list[i].CYHGLWXZC) == 1)
                        {
                            sv.Cells[i + 7, 4].Value = true;
                        }
                        else
                            sv.Cells[i + 7, 4].Value =false;

                        if (Convert.ToInt32(list[i].CG) == 1)
                        {
                            sv.Cells[i + 7, 5].Value = true;
                        }
                        else
                            sv.Cells[i + 7, 5].Value = false;


                        if (Convert.ToInt32(list[i].SCZZ) == 1)
                        {
                            sv.Cells[i + 7, 6].Value = true;
                        }
                        else
                            sv.Cells[i + 7, 6].Value = false;


                        if (Convert.ToInt32(list[i].XSSCYXHFX) == 1)
                        {
                            sv.Cells[i + 7, 7].Value = true;
                        }
                        else
                            sv.Cells[i + 7, 7].Value = false;


                        if (Convert.ToInt32(list[i].XZGLHZCFW) == 1)
                        {
                            sv.Cells[i + 7, 8].Value = true;
                        }
                        else
                            sv.Cells[i + 7, 8].Value = false;


                        if (Convert.ToInt32(list[i].XFGLFTGLW) == 1)
                        {
                            sv.Cells[i + 7, 9].Value = true;
                        }
                        else
                            sv.Cells[i + 7, 9].Value = false;


                        if (Convert.ToInt32(list[i].JTNBRZ) == 1)
                        {
                            sv.Cells[i + 7, 10].Value = true;
                        }
                        else
                            sv.Cells[i + 7, 10].Value = false;


                        if (Convert.ToInt32(list[i].JRFW) == 1)
                        {
                            sv.Cells[i + 7, 11].Value = true;
                        }
                        else
                            sv.Cells[i + 7, 11].Value = false;


                        if (Convert.ToInt32(list[i].BX) == 1)
                        {
                            sv.Cells[i + 7, 12].Value = true;
                        }
                        else
                            sv.Cells[i + 7, 12].Value = false;


                        if (Convert.ToInt32(list[i].CYGFHQTQYGJ) == 1)
                        {
                            sv.Cells[i + 7, 13].Value = true;
                        }
                        else
                            sv.Cells[i + 7, 13].Value = false;


                        if (Convert.ToInt32(list[i].FYYQY) == 1)
                        {
                            sv.Cells[i + 7, 14].Value = true;
                        }
                        else
                            sv.Cells[i + 7, 14].Value = false;


                        if (Convert.ToInt32(list[i].QT) == 1)
                        {
                            sv.Cells[i + 7, 15].Value = true;
                        }
                        else
                            sv.Cells[i + 7, 15].Value = false;

                        // A new line is added after every row except the last, so the row for the
                        // next record exists before it is written. With 3 records, AddLineG114020
                        // runs twice.
                        if (i != list.Count - 1)
                        {
                            AddLineG114020();
                        }
                    }
                }
                else
                {

                }
            }
            else
            {
                // With no header record, tsbFormula is turned on and the handler runs. The name
                // and year cells written earlier stay on the sheet.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
    }
}
