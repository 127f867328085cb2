/*
 * Handles the toolbar and cell-change events of a spreadsheet form with numbered report sheets,
 * identified by the integer stored in each sheet's Tag. The formula toggle stores its state for
 * the active sheet and locks cells to match. On sheets 1501 and 1502 it also turns formulas and
 * per-line formulas back on. Extraction works only while sheet 1501 is active. It loads the detail
 * rows saved under the sheet-1502 header for the current period and groups them by a five-field
 * key. It sums each group's amounts into one summary line and writes those lines into sheet 1501,
 * then re-runs the formula handler. On sheet 1502, editing column 7, 8 or 9 fetches an XML reply
 * for a taxpayer ID and fills the sibling columns from matching grid rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using FarPoint.Win.Spread;
using System.Drawing;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using System.Xml;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_WTDZSK
    {
        #region 控件事件

        /// <summary>
        /// Reads tsbFormula.Checked and the active sheet's Tag rather than its arguments, so
        /// callers can invoke it with null sender and args to re-apply the current toggle state to
        /// whichever sheet is active.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // The cast assumes the active sheet's Tag holds a boxed int; a sheet without a numeric
            // Tag throws here before anything else runs.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)(sv.Tag), tsbFormula.Checked);
            // Sheets 1501 and 1502 get the same extra treatment: their formula definitions are
            // re-enabled and the per-line formulas are re-added, so lines added since the last
            // call also receive formulas.
            if ((int)(sv.Tag) == 1501)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)(sv.Tag));
                AddLineFormula(true);
            }
            if ((int)(sv.Tag) == 1502)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)(sv.Tag));

                AddLineFormula(true);
            }
            // Cell locking follows the toggle, so the lock state always matches the checked state
            // after this handler runs.
            FpSOperater.Changelockstate(sv, tsbFormula.Checked);
            // The button colour is the only visible sign of the state: red while checked, black
            // otherwise.
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// 提取文本格式报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // The period string is kept for the header lookup below; the edit check calls the same
            // period method again instead of reusing it.
            string skssq = TS_SB_Date.TS_SB_WTDZSKMonth();// 取得税款属期
            // Nothing at all happens when editing is refused for the period, not even the formula
            // refresh below.
            if (!TS_SB_Declare.FxIfCanEditMsg(fpSpread1, TS_SB_Date.TS_SB_WTDZSKMonth()))
                return;
            // This shared field is only set here, never cleared, so it stays true for the rest of
            // the form's life after the first extraction.
            tq_tag = true; //打开提取开关
            // Re-applies the formula and lock state before any rows are touched.
            this.tsbFormula_CheckedChanged(null,null);
            //（一）先提取再生成报文
            SheetView sheet = fpSpread1.ActiveSheet;
            // Extraction fills sheet 1501, but its source rows hang off the header saved for sheet
            // 1502 in the same period; on any other active sheet the click does nothing beyond the
            // steps above.
            if ((int)(sheet.Tag) == 1501)
            {
                // Looks up the sheet-1502 header by company registration number, sheet number and
                // period; with no saved header there is nothing to extract and the method ends
                // quietly.
                Pelbevio.eTax.TaxService.Model.TS_BB_BSY model_t = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 1502, skssq);
                if (model_t != null)
                {
                    TS_WTDZSK_MXBGB mntbtnbm;
                    List<TS_WTDZSK_MXBGB> resultlist;
                    // The same query is run twice on purpose: zjmx_sblist stays complete so
                    // amounts can be summed from it, while listModel_Mxbgb_old is thinned below to
                    // one representative per group.
                    List<TS_WTDZSK_MXBGB> zjmx_sblist = BLLInstance.CreateTS_WTDZSK_MXBGB().GetModelList("BXH=" + model_t.BXH);
                    List<TS_WTDZSK_MXBGB> zjmxlist = new List<TS_WTDZSK_MXBGB>();
                    List<TS_WTDZSK_MXBGB> listModel_Mxbgb_old = BLLInstance.CreateTS_WTDZSK_MXBGB().GetModelList("BXH=" + model_t.BXH);

                    #region 修改软件和报文中重复记录

                    // Keeps the first record of each group whose tax item, period start, period
                    // end, rate and industry are all equal. For each i, j runs from the end down
                    // to i+1, so a removal only shifts elements that were already checked. Example
                    // with keys A, B, A, A: at i=0, index 3 and then index 2 are dropped, leaving
                    // A, B.
                    for (int i = 0; i < listModel_Mxbgb_old.Count; i++)
                    {
                        for (int j = listModel_Mxbgb_old.Count - 1; j > i; j--)
                        {
                            if (listModel_Mxbgb_old[i].ZSXM == listModel_Mxbgb_old[j].ZSXM
                                                && listModel_Mxbgb_old[i].SKSSQQ == listModel_Mxbgb_old[j].SKSSQQ
                                                && listModel_Mxbgb_old[i].SKSSQZ == listModel_Mxbgb_old[j].SKSSQZ
                                                && listModel_Mxbgb_old[i].SL == listModel_Mxbgb_old[j].SL
                                                && listModel_Mxbgb_old[i].SSHY == listModel_Mxbgb_old[j].SSHY)
                            { listModel_Mxbgb_old.Remove(listModel_Mxbgb_old[j]); }

                        }
                    }

                    #endregion

                    // Builds one summary record per surviving representative; the descriptive
                    // fields are copied from it and the amounts are rebuilt from the full list.
                    for (int y = 0; y < listModel_Mxbgb_old.Count; y++)
                    {
                        mntbtnbm = new TS_WTDZSK_MXBGB();
                        mntbtnbm.BXH = listModel_Mxbgb_old[y].BXH;//报文序号
                        mntbtnbm.LC = listModel_Mxbgb_old[y].LC;//层级
                        mntbtnbm.BDZNSRSBH = listModel_Mxbgb_old[y].BDZNSRSBH;//被代征纳税人识别号19
                        mntbtnbm.BDZNSRMC = listModel_Mxbgb_old[y].BDZNSRMC;//被代征纳税人名称
                        // BDZCBMC, BDZCBSBH and SSHY are trimmed when copied, unlike the other
                        // text fields.
                        mntbtnbm.BDZCBMC = listModel_Mxbgb_old[y].BDZCBMC.Trim();//被代征单位编码
                        mntbtnbm.BDZCBSBH = listModel_Mxbgb_old[y].BDZCBSBH.Trim();//被代征单位代码
                        mntbtnbm.Flag1 = listModel_Mxbgb_old[y].Flag1;//区别已知的或者未知的两条LIst1  已知报文0，未知报文1
                        mntbtnbm.Flag2 = listModel_Mxbgb_old[y].Flag2;//从somTbnbm插入时，用此判断哪个地方插入商会   1插入，0不插入
                        mntbtnbm.Flag3 = listModel_Mxbgb_old[y].Flag3;//区别代征单位所属行业单元格是哪种情况   特殊字段：0由主管税务所  
                        mntbtnbm.SSHY = listModel_Mxbgb_old[y].SSHY.Trim();//所属行业
                        mntbtnbm.ZSXM = listModel_Mxbgb_old[y].ZSXM;//税种名称
                        mntbtnbm.ZSPM = listModel_Mxbgb_old[y].ZSPM;// 品目名称
                        mntbtnbm.ZSZM = listModel_Mxbgb_old[y].ZSZM;//征税子目名称
                        mntbtnbm.SKSSQQ = listModel_Mxbgb_old[y].SKSSQQ;//税款所属期起
                        mntbtnbm.SKSSQZ = listModel_Mxbgb_old[y].SKSSQZ;//税款所属期止
                        // Every amount starts at zero so the loop below yields the group total
                        // rather than the representative's own value plus the group.
                        mntbtnbm.JSYJ = "0";//计税依据 当前月份计税依据（元）
                        mntbtnbm.SL = listModel_Mxbgb_old[y].SL;//税率
                        mntbtnbm.DWSE = Convert.ToDecimal(0);//单位税额
                        mntbtnbm.YNSE = Convert.ToDecimal(0);//应纳税额
                        mntbtnbm.JMXZDM = listModel_Mxbgb_old[y].JMXZDM;// 减免性质代码
                        mntbtnbm.JMSXMC = listModel_Mxbgb_old[y].JMSXMC;// 减免事项
                        mntbtnbm.JMSE = Convert.ToDecimal(0);//减免税额
                        mntbtnbm.YJSK = Convert.ToDecimal(0);// 已缴税款
                        mntbtnbm.YDZSE = Convert.ToDecimal(0);//本期应代征税额
                        mntbtnbm.YJDZSE = Convert.ToDecimal(0);// 已缴代征税额
                        mntbtnbm.SYBZ = listModel_Mxbgb_old[y].SYBZ;//摩托车使用标志（1燃油、2电动）
                        mntbtnbm.SYBH = listModel_Mxbgb_old[y].SYBH;//摩托车使用标志（1燃油、2电动）
                        mntbtnbm.SYZL = listModel_Mxbgb_old[y].SYZL;
                        //整理后得到的文件控制类List1中，通过验证的数据
                        // the raw rows of the kept record's group: the key the loop above merged them by
                        resultlist = zjmx_sblist.FindAll(delegate(TS_WTDZSK_MXBGB p)//zjmx_sblist 提取后生成的报文
                        {
                            // The predicate uses exactly the five fields of the de-duplication
                            // key. Because each dropped record had the same key as a kept one,
                            // every raw row falls into exactly one kept record's group.
                            return p.ZSXM == listModel_Mxbgb_old[y].ZSXM
                                            && p.SKSSQQ == listModel_Mxbgb_old[y].SKSSQQ
                                            && p.SKSSQZ == listModel_Mxbgb_old[y].SKSSQZ
                                             && p.SL == listModel_Mxbgb_old[y].SL
                                            && p.SSHY == listModel_Mxbgb_old[y].SSHY;
                        });

                        // Example: three raw rows in one group with JSYJ of 100, 200 and 50 give
                        // JSYJ "350". JSYJ is stored as text, so it is parsed, added and written
                        // back as a string each time. The decimal amounts are added directly.
                        foreach (TS_WTDZSK_MXBGB resultmxbgb in resultlist)
                        {
                            mntbtnbm.JSYJ = (Convert.ToDecimal(mntbtnbm.JSYJ) + Convert.ToDecimal(resultmxbgb.JSYJ)).ToString();//数据明细文件中筛选的该行被代征纳税人的计税依据
                            mntbtnbm.DWSE = (decimal)(Convert.ToDecimal(mntbtnbm.DWSE) + resultmxbgb.DWSE);
                            mntbtnbm.YNSE = (decimal)(Convert.ToDecimal(mntbtnbm.YNSE) + resultmxbgb.YNSE);
                            mntbtnbm.JMSE = (decimal)(Convert.ToDecimal(mntbtnbm.JMSE) + resultmxbgb.JMSE);
                            mntbtnbm.YJSK = (decimal)(Convert.ToDecimal(mntbtnbm.YJSK) + resultmxbgb.YJSK);
                            mntbtnbm.YDZSE = (decimal)(Convert.ToDecimal(mntbtnbm.YDZSE) + resultmxbgb.YDZSE);
                            mntbtnbm.YJDZSE = (decimal)(Convert.ToDecimal(mntbtnbm.YJDZSE) + resultmxbgb.YJDZSE);
                            // DZHS is the group size, assigned inside the loop, so it is set only
                            // when the group has at least one raw row.
                            mntbtnbm.DZHS = Convert.ToDecimal(resultlist.Count);
                        }
                        // zjmxlist ends up in the order of the first occurrence of each key in the
                        // loaded list.
                        zjmxlist.Add(mntbtnbm);//zjmxlist 就是页面汇总的结果
                    }
                    //目标SheetView      
                    int KDR = this.GetWtdzBgbIndex()-5;
                    //判断SHEETVIEW中原有多余的行数,可以删除保留13行
                    if (sheet.RowCount > 13)
                    {
                        // The row count is captured first because RemoveRows shrinks RowCount on
                        // every pass. Each pass removes the row eight from the bottom, so the last
                        // seven rows survive. Example: 16 rows means 3 removals, at indexes 8, 7
                        // and 6, leaving 13.
                        int rowTotal = sheet.RowCount;
                        for (int ql = 0; ql < rowTotal - 13; ql++)
                        {
                            sheet.RemoveRows(sheet.RowCount - 8, 1);
                        }
                    }
                    
                    #region 根据提取出来的行数增加对应的行数
                    // An empty summary skips the row adjustment, the cell filling and the closing
                    // formula refresh.
                    if (zjmxlist != null && zjmxlist.Count > 0)
                    {
                        int rowcoun = zjmxlist.Count;
                        // The trimmed sheet is treated as already holding two detail lines, so
                        // only the surplus is added. Example: 5 summary lines call the add-line
                        // routine 3 times.
                        if (rowcoun > 2)
                        {
                            for (int ol = 0; ol < rowcoun - 2; ol++)
                            {
                                tsbAddLine_TS_WTDZSK_BGB();
                            }
                        }
                        // Summary entry idx goes to sheet row idx + 5; the rows above it are
                        // header rows.
                        for (int idx = 0; idx < rowcoun - 1; idx++)
                        {
                            // Industry, tax item and item name may hold several parts joined by
                            // '|', and only the first part is shown. Example: "X|Y" displays "X";
                            // text without '|' is shown whole.
                            if (zjmxlist[idx].SSHY.ToString() != "")
                            {
                                string[] ca = zjmxlist[idx].SSHY.ToString().Split('|');
                                sheet.Cells[idx + 5, 0].Text = ca[0];
                            }
                            if (zjmxlist[idx].ZSXM.ToString() != "")
                            {
                                string[] zs = zjmxlist[idx].ZSXM.ToString().Split('|');
                                sheet.Cells[idx + 5, 1].Text = zs[0];
                            }
                            if (zjmxlist[idx].ZSPM.ToString() != "")
                            {
                                string[] zp = zjmxlist[idx].ZSPM.ToString().Split('|');
                                sheet.Cells[idx + 5, 2].Text = zp[0];
                            }
                            // A cell whose text contains "--" is treated as not fillable and keeps
                            // its existing text; this check repeats for every column from 3
                            // onwards.
                            if (!(sheet.Cells[idx + 5, 3].Text.Contains("--")))
                            {
                                // 1900-01-01 serves as the "no date" value, so such a period date,
                                // like a null one, leaves the cell unchanged.
                                if (zjmxlist[idx].SKSSQQ != null && zjmxlist[idx].SKSSQQ != DateTime.Parse("1900-01-01"))
                                {
                                    sheet.Cells[idx + 5, 3].Text = zjmxlist[idx].SKSSQQ.ToString();
                                }
                            }
                            if (!(sheet.Cells[idx + 5, 4].Text.Contains("--")))
                            {
                                if (zjmxlist[idx].SKSSQZ != null && zjmxlist[idx].SKSSQZ != DateTime.Parse("1900-01-01"))
                                {
                                    sheet.Cells[idx + 5, 4].Text = zjmxlist[idx].SKSSQZ.ToString();
                                }
                            }
                            if (!(sheet.Cells[idx + 5, 5].Text.Contains("--")))
                            {
                                // Columns 5 to 13 take the summed amounts, the rate and the group
                                // size, and column 15 takes the sub-item name; column 14 is not
                                // written.
                                sheet.Cells[idx + 5, 5].Text = zjmxlist[idx].JSYJ.ToString();
                            }
                            if (!(sheet.Cells[idx + 5, 6].Text.Contains("--")))
                            {
                                sheet.Cells[idx + 5, 6].Text = zjmxlist[idx].SL.ToString();
                            }
                            if (!(sheet.Cells[idx + 5, 7].Text.Contains("--")))
                            {
                                sheet.Cells[idx + 5, 7].Text = zjmxlist[idx].DWSE.ToString();
                            }
                            if (!(sheet.Cells[idx + 5, 8].Text.Contains("--")))
                            {
                                sheet.Cells[idx + 5, 8].Text = zjmxlist[idx].YNSE.ToString();
                            }
                            if (!(sheet.Cells[idx + 5, 9].Text.Contains("--")))
                            {
                                sheet.Cells[idx + 5, 9].Text = zjmxlist[idx].YJSK.ToString();
                            }
                            if (!(sheet.Cells[idx + 5, 10].Text.Contains("--")))
                            {
                                sheet.Cells[idx + 5, 10].Text = zjmxlist[idx].JMSE.ToString();
                            }
                            if (!(sheet.Cells[idx + 5, 11].Text.Contains("--")))
                            {
                                sheet.Cells[idx + 5, 11].Text = zjmxlist[idx].YDZSE.ToString();
                            }
                            if (!(sheet.Cells[idx + 5, 12].Text.Contains("--")))
                            {
                                sheet.Cells[idx + 5, 12].Text = zjmxlist[idx].YJDZSE.ToString();
                            }
                            if (!(sheet.Cells[idx + 5, 13].Text.Contains("--")))
                            {
                                sheet.Cells[idx + 5, 13].Text = zjmxlist[idx].DZHS.ToString();
                            }
                            if (!(sheet.Cells[idx + 5, 15].Text.Contains("--")))
                            {
                                sheet.Cells[idx + 5, 15].Text = zjmxlist[idx].ZSZM.ToString();
                            }
                        }
                        // Runs the formula handler again so the newly added lines get their
                        // formulas and the correct lock state.
                        tsbFormula_CheckedChanged(null, null);
                    }
                    #endregion
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // The same call enters or leaves full screen depending on the current state, with the
            // button passed along.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }
        /// <summary>
        /// Responds to a cell change on sheet 1502. Editing column 7, 8 or 9 of row 4 or below
        /// looks up the entered code in an XML reply and overwrites the other two of those columns
        /// plus column 14 of the same row. An edit to any other column changes nothing.
        /// </summary>
        private void frmODKeyDown(object sender, ChangeEventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == 1502)
            {
                // Every failure in the lookup is swallowed by the empty catch. This covers a code
                // shorter than the substring length, a missing grid node, too few child elements
                // and a reply that is not valid XML. In such cases the row keeps whatever was
                // written before the failure.
                try
                {
                    // The taxpayer ID is read from column 0 of the edited row. A blank ID skips
                    // the lookup altogether.
                    string nsrfh = sv.Cells[e.Row, 0].Text.Trim();//地税纳税人识别号6
                    if (nsrfh != "" && nsrfh != null)
                    {
                        // IDs beginning with "91" query the service with that ID. Every other ID
                        // is replaced by the company's own NSRSBH before querying; apart from
                        // that, the two branches are identical.
                        if (nsrfh.Substring(0, 2).ToString() == "91")//如果是摩托车
                        {
                            if (e.Column == 7 && (e.Row >= 4 && e.Row <= sv.RowCount - 1))//收款国库
                            {
                                string sk_tax = sv.Cells[e.Row, 7].Text.Trim();//税款国库
                                // The service is called on every qualifying edit, and its returned
                                // string is parsed directly as XML.
                                string btmp_filename = this.QueryWtdzDeclareResult(nsrfh);//写入返回的报文名 
                                DsResult objRes = new DsResult() { Flag = true, Value = btmp_filename };
                                // The DsResult wrapper only carries the string through, since
                                // Value is assigned and read straight back.
                                XmlDocument xmlDocCallBack = new XmlDocument() { InnerXml = objRes.Value };

                                //报文
                                XmlNode xn_zspmGrid = XmlOpr.GetNodeByPath(xmlDocCallBack, "taxML/zspmGrid");
                                XmlNode xn_zsxmGrid = XmlOpr.GetNodeByPath(xmlDocCallBack, "taxML/zsxmGrid");

                                // Column 7 codes are compared by their first 4 characters with
                                // child 2 of each zspmGrid entry. Example: "1234 text" is matched
                                // on "1234". Every matching entry writes the cells, so the last
                                // match wins.
                                for (int b = 0; b < xn_zspmGrid.ChildNodes.Count; b++)
                                {
                                    if (sk_tax.Substring(0, 4).ToString() == xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(2).InnerText)
                                    {
                                        // zsxmGrid is read at the same index b as zspmGrid, so the
                                        // two grids are paired by position. Each cell gets "code
                                        // name" joined by one space.
                                        fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = xn_zsxmGrid.ChildNodes.Item(b).ChildNodes.Item(0).InnerText + " " + xn_zsxmGrid.ChildNodes.Item(b).ChildNodes.Item(1).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 9].Value = xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(1).InnerText + " " + xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(3).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(4).InnerText;
                                    }
                                }
                            }
                            // Column 8 codes are compared by their first 5 characters with child 0
                            // of each zspmGrid entry.
                            if (e.Column == 8 && (e.Row >= 4 && e.Row <= sv.RowCount - 1))//税款所属科目
                            {
                                string sk_tax = sv.Cells[e.Row, 8].Text.Trim();//税款国库
                                string btmp_filename = this.QueryWtdzDeclareResult(nsrfh);//写入返回的报文名 
                                DsResult objRes = new DsResult() { Flag = true, Value = btmp_filename };
                                XmlDocument xmlDocCallBack = new XmlDocument() { InnerXml = objRes.Value };

                                //报文
                                XmlNode xn_zspmGrid = XmlOpr.GetNodeByPath(xmlDocCallBack, "taxML/zspmGrid");
                                XmlNode xn_hyGrid = XmlOpr.GetNodeByPath(xmlDocCallBack, "taxML/hyGrid");

                                for (int b = 0; b < xn_zspmGrid.ChildNodes.Count; b++)
                                {
                                    // zgsws is reset for each entry so a name found for an earlier
                                    // entry never carries over.
                                    string zgsws = "";
                                    if (sk_tax.Substring(0, 5).ToString() == xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(0).InnerText)
                                    {
                                        //往国库里面装行业数据
                                        for (int j = 0; j < xn_hyGrid.ChildNodes.Count; j++)
                                        {
                                            // The hyGrid row whose child 0 equals the entry's
                                            // child 2 supplies the name shown after the code in
                                            // column 7. With several matches the last one is used,
                                            // and with none the cell gets the code followed by a
                                            // single space.
                                            if (xn_hyGrid.ChildNodes.Item(j).ChildNodes.Item(0).InnerText == xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(2).InnerText)
                                            {
                                                zgsws = xn_hyGrid.ChildNodes.Item(j).ChildNodes.Item(1).InnerText;
                                            }
                                        }
                                        fpSpread1.ActiveSheet.Cells[e.Row,7].Value = xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(2).InnerText +" "+ zgsws;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 9].Value = xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(1).InnerText + " " + xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(3).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(4).InnerText;
                                    }
                                }
                            }
                            // Column 9 codes are compared by their first 9 characters with child 1
                            // of each zspmGrid entry. A match rewrites columns 7, 8 and 14, and
                            // column 8 comes from zsxmGrid at the same index.
                            if (e.Column == 9 && (e.Row >= 4 && e.Row <= sv.RowCount - 1))//税款所属科目
                            {
                                string sk_tax = sv.Cells[e.Row, 9].Text.Trim();//税款国库
                                string btmp_filename = this.QueryWtdzDeclareResult(nsrfh);//写入返回的报文名 
                                DsResult objRes = new DsResult() { Flag = true, Value = btmp_filename };
                                XmlDocument xmlDocCallBack = new XmlDocument() { InnerXml = objRes.Value };

                                //报文
                                XmlNode xn_zspmGrid = XmlOpr.GetNodeByPath(xmlDocCallBack, "taxML/zspmGrid");
                                XmlNode xn_hyGrid = XmlOpr.GetNodeByPath(xmlDocCallBack, "taxML/hyGrid");
                                XmlNode xn_zsxmGrid = XmlOpr.GetNodeByPath(xmlDocCallBack, "taxML/zsxmGrid");

                                for (int b = 0; b < xn_zspmGrid.ChildNodes.Count; b++)
                                {
                                    string zgsws = "";
                                    if (sk_tax.Substring(0, 9).ToString() == xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(1).InnerText)
                                    {
                                        for (int j = 0; j < xn_hyGrid.ChildNodes.Count; j++)
                                        {
                                            if (xn_hyGrid.ChildNodes.Item(j).ChildNodes.Item(0).InnerText == xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(2).InnerText)
                                            {
                                                zgsws = xn_hyGrid.ChildNodes.Item(j).ChildNodes.Item(1).InnerText;
                                            }
                                        }
                                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(2).InnerText + " " + zgsws;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = xn_zsxmGrid.ChildNodes.Item(b).ChildNodes.Item(0).InnerText + " " + xn_zsxmGrid.ChildNodes.Item(b).ChildNodes.Item(1).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(4).InnerText;
                                    }
                                }
                            }
                        }
                        else//非摩托车
                        {
                            // The ID typed in column 0 is used only to pick this branch; the
                            // service query goes out under the company's own NSRSBH.
                            nsrfh = PublicInfo.Sys_Comp.NSRSBH.ToString();
                            if (e.Column == 7 && (e.Row >= 4 && e.Row <= sv.RowCount - 1))//收款国库
                            {
                                string sk_tax = sv.Cells[e.Row, 7].Text.Trim();//税款国库
                                string btmp_filename = this.QueryWtdzDeclareResult(nsrfh);//写入返回的报文名 
                                DsResult objRes = new DsResult() { Flag = true, Value = btmp_filename };
                                XmlDocument xmlDocCallBack = new XmlDocument() { InnerXml = objRes.Value };

                                //报文
                                XmlNode xn_zspmGrid = XmlOpr.GetNodeByPath(xmlDocCallBack, "taxML/zspmGrid");
                                XmlNode xn_zsxmGrid = XmlOpr.GetNodeByPath(xmlDocCallBack, "taxML/zsxmGrid");

                                for (int b = 0; b < xn_zspmGrid.ChildNodes.Count; b++)
                                {
                                    if (sk_tax.Substring(0, 4).ToString() == xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(2).InnerText)
                                    {
                                        fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = xn_zsxmGrid.ChildNodes.Item(b).ChildNodes.Item(0).InnerText + " " + xn_zsxmGrid.ChildNodes.Item(b).ChildNodes.Item(1).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 9].Value = xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(1).InnerText + " " + xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(3).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(4).InnerText;
                                    }
                                }
                            }
                            if (e.Column == 8 && (e.Row >= 4 && e.Row <= sv.RowCount - 1))//税款所属科目
                            {
                                string sk_tax = sv.Cells[e.Row, 8].Text.Trim();//税款国库
                                string btmp_filename = this.QueryWtdzDeclareResult(nsrfh);//写入返回的报文名 
                                DsResult objRes = new DsResult() { Flag = true, Value = btmp_filename };
                                XmlDocument xmlDocCallBack = new XmlDocument() { InnerXml = objRes.Value };

                                //报文
                                XmlNode xn_zspmGrid = XmlOpr.GetNodeByPath(xmlDocCallBack, "taxML/zspmGrid");
                                XmlNode xn_hyGrid = XmlOpr.GetNodeByPath(xmlDocCallBack, "taxML/hyGrid");

                                for (int b = 0; b < xn_zspmGrid.ChildNodes.Count; b++)
                                {
                                    string zgsws = "";
                                    // As in the "91" branch, the first 5 characters are matched
                                    // with child 0, and column 7 takes the code plus the industry
                                    // name found in hyGrid.
                                    if (sk_tax.Substring(0, 5).ToString() == xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(0).InnerText)
                                    {
                                        //往国库里面装行业数据
                                        for (int j = 0; j < xn_hyGrid.ChildNodes.Count; j++)
                                        {
                                            if (xn_hyGrid.ChildNodes.Item(j).ChildNodes.Item(0).InnerText == xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(2).InnerText)
                                            {
                                                zgsws = xn_hyGrid.ChildNodes.Item(j).ChildNodes.Item(1).InnerText;
                                            }
                                        }
                                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(2).InnerText + " " + zgsws;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 9].Value = xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(1).InnerText + " " + xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(3).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(4).InnerText;
                                    }
                                }
                            }
                            if (e.Column == 9 && (e.Row >= 4 && e.Row <= sv.RowCount - 1))//税款所属科目
                            {
                                string sk_tax = sv.Cells[e.Row, 9].Text.Trim();//税款国库
                                string btmp_filename = this.QueryWtdzDeclareResult(nsrfh);//写入返回的报文名 
                                DsResult objRes = new DsResult() { Flag = true, Value = btmp_filename };
                                XmlDocument xmlDocCallBack = new XmlDocument() { InnerXml = objRes.Value };

                                //报文
                                XmlNode xn_zspmGrid = XmlOpr.GetNodeByPath(xmlDocCallBack, "taxML/zspmGrid");
                                XmlNode xn_hyGrid = XmlOpr.GetNodeByPath(xmlDocCallBack, "taxML/hyGrid");
                                XmlNode xn_zsxmGrid = XmlOpr.GetNodeByPath(xmlDocCallBack, "taxML/zsxmGrid");

                                for (int b = 0; b < xn_zspmGrid.ChildNodes.Count; b++)
                                {
                                    string zgsws = "";
                                    // As in the "91" branch, the first 9 characters are matched
                                    // with child 1, and the zspmGrid and zsxmGrid entries are
                                    // paired by index.
                                    if (sk_tax.Substring(0, 9).ToString() == xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(1).InnerText)
                                    {
                                        for (int j = 0; j < xn_hyGrid.ChildNodes.Count; j++)
                                        {
                                            if (xn_hyGrid.ChildNodes.Item(j).ChildNodes.Item(0).InnerText == xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(2).InnerText)
                                            {
                                                zgsws = xn_hyGrid.ChildNodes.Item(j).ChildNodes.Item(1).InnerText;
                                            }
                                        }
                                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(2).InnerText + " " + zgsws;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = xn_zsxmGrid.ChildNodes.Item(b).ChildNodes.Item(0).InnerText + " " + xn_zsxmGrid.ChildNodes.Item(b).ChildNodes.Item(1).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = xn_zspmGrid.ChildNodes.Item(b).ChildNodes.Item(4).InnerText;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion
    }
}
