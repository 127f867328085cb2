/*
 * Shows tax-control invoice verification summaries from a remote service in a spreadsheet, and
 * submits verification for one row or for all rows. Search reloads the XML template and fetches a
 * list of taxpayer identifiers, then the summary list. It writes one sheet row per item starting
 * at row 2 and remembers the filters it used. Each verify handler fetches the identifier list
 * again, fetches detail records, passes them to the BLL FP_FPYJGDLSB class, pairs the two lists it
 * reads back into FP_YJInfo entries and submits them. Every remote call reports success through a
 * ref flag; when the flag is false the returned text is shown and the handler stops.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Fpyy.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Fpyy.Model;
using Pelbevio.eTax.Fpyy.BLL;
using FP_FPYJGDLSB = Pelbevio.eTax.Fpyy.Model.FP_FPYJGDLSB;

namespace Pelbevio.eTax.Fpyy.Forms
{
    /// <summary>
    /// 税控发票验旧
    /// </summary>
    public partial class frmFP_SKYJ : Form
    {
        public frmFP_SKYJ()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sheet row index from the last cell click, or -1 before any click. Data rows start at row
        /// 2, so row r maps to lstFP_SKYJ_Info[r - 2].
        /// </summary>
        private int SelectedRow= -1;
        /// <summary>
        /// Summary items from the last successful Search, in sheet order. Search empties it at its
        /// start, and tsbAllYJ empties it after a successful submit.
        /// </summary>
        List<FP_SKYJ_Info> lstFP_SKYJ_Info = new List<FP_SKYJ_Info>();
        /// <summary>
        /// Detail records fetched by whichever verify handler ran last; each handler clears it
        /// first.
        /// </summary>
        List<FP_FPYJGDLSB> lstgd = new List<FP_FPYJGDLSB>();

        private void frmFP_SKYJ_Load(object sender, EventArgs e)
        {
            string TempPath = System.IO.Path.Combine(Application.StartupPath + @"\Fpyy\FpyyBiaoYang", "FPYJ_SK.xml");
            this.fpSpread1.Open(TempPath);
            this.fpSpread1.ActiveSheet.ColumnHeader.Visible = false;

            this.cmbFPZL.SelectedIndex = 0;
            // Moving the index from -1 to 1 raises cmbFPYL_SelectedIndexChanged, which switches
            // dtStart to month format first. Only then does the next line set the text to the
            // current month with day 01.
            this.cmbFPYL.SelectedIndex = 1;
            this.dtStart.Text = System.DateTime.Now.ToString("yyyy-MM") + "-01"; 
        }

        private void tsbSearch_Click(object sender, EventArgs e)
        {
            Search(); 
        }
        //索引值
        int nCmbIsBig = -1;
        /// <summary>
        /// Hold the usage index, type index and date of the last successful Search. tsbAllYJ builds
        /// its query from these rather than from the controls, and tsbSureYJ reads nCmbSelected.
        /// Both indexes stay -1 until a search succeeds.
        /// </summary>
        int nCmbSelected = -1;
        DateTime[] DateTimeValue = new DateTime[2];
        /// <summary>
        /// Reloads the template each time, so rows from an earlier search are discarded before the
        /// new ones are added.
        /// </summary>
        private void Search()
        {
            string TempPath = System.IO.Path.Combine(Application.StartupPath + @"\Fpyy\FpyyBiaoYang", "FPYJ_SK.xml");
            this.fpSpread1.Open(TempPath);

            lstFP_SKYJ_Info.Clear();
            try
            {
                // The wait form is closed on each exit path: both early returns, the end of the
                // try block and the catch.
                frmWaitingBox.CreateWaitForm();
                List<string> lstRetSKFPNSRSBH = new List<string>();
                // The first request fetches identifiers for the company's FxDjxh, and the summary
                // query below carries that list.
                string req1 = PutTogetherString.GetNsrSBHSQL(PublicInfo.Sys_Comp.FxDjxh);
                bool IsTrue1 = false;
                string str = SoapRequestAndResponseNew.GetJ3Return(req1, "SJJZ.TY.SDGZZGJYCX.Commom", ref IsTrue1, "");
                if (!IsTrue1)
                {
                    MessageEx.ShowInfoMsg(str);
                    frmWaitingBox.CloseWaitForm();
                    return;
                }
                lstRetSKFPNSRSBH = DealWithResponse.RetSKFPNSRSBH_CX(str);
                DateTime[] time = new DateTime[1];
                if (cmbFPYL.SelectedIndex == 0)
                {
                    time[0] = this.dtStart.Value;
                }
                else
                {
                    time[0] = this.dtStart.Value;
                }
                // The query combines the one-element date array, the usage index, the identifier
                // list and the invoice type index.
                string req = PutTogetherString.SKFPYJCX(time, cmbFPYL.SelectedIndex, lstRetSKFPNSRSBH, cmbFPZL.SelectedIndex);
                bool IsTrue = false;
                string ret = SoapRequestAndResponseNew.GetJ3Return(req, "SJJZ.FP.SDSKFPYJCX.Commom", ref IsTrue, "");
                if (!IsTrue)
                {
                    MessageEx.ShowInfoMsg(ret);
                    frmWaitingBox.CloseWaitForm();
                    return;
                }
                this.lstFP_SKYJ_Info = DealWithResponse.RetSKFPYJ_CX(ret);

                // Sums Fpfs over all items and counts an empty string as zero. A non-numeric Fpfs
                // makes Convert.ToInt32 throw, and the catch reports it.
                int count = 0;
                foreach (FP_SKYJ_Info item in this.lstFP_SKYJ_Info)
                {
                    if (item.Fpfs == string.Empty)
                    {
                        count += 0;
                    }
                    else
                    {
                        count += Convert.ToInt32(item.Fpfs);
                    }
                }
                FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;

                // AddLine grows the sheet before item i is written to row 2 + i. Column 6 shows
                // Fpzlmc and keeps Fpzldm in its Tag; column 7 is left untouched.
                for (int i = 0; i < lstFP_SKYJ_Info.Count; i++)
                {
                    AddLine();
                    sheet.Cells[2 + i, 1].Text = this.lstFP_SKYJ_Info[i].Bsyf;
                    sheet.Cells[2 + i, 2].Text = this.lstFP_SKYJ_Info[i].Bssj;
                    sheet.Cells[2 + i, 3].Text = this.lstFP_SKYJ_Info[i].Je;
                    sheet.Cells[2 + i, 4].Text = this.lstFP_SKYJ_Info[i].Se;
                    sheet.Cells[2 + i, 5].Text = this.lstFP_SKYJ_Info[i].Fpfs;
                    sheet.Cells[2 + i, 6].Text = this.lstFP_SKYJ_Info[i].Fpzlmc;
                    sheet.Cells[2 + i, 6].Tag = this.lstFP_SKYJ_Info[i].Fpzldm;
                    sheet.Cells[2 + i, 8].Text = "已成功验旧" + this.lstFP_SKYJ_Info[i].Yjfs + "份";
                }
                // Drops the trailing template row that AddLine keeps pushing down. With a
                // three-row template and two items, RowCount goes 3 → 4 → 5, data fills rows 2 and
                // 3, and removing row 4 leaves 4 rows. With no items it removes row 2 and leaves
                // 2.
                sheet.RemoveRows(sheet.RowCount - 1, 1);


                // The filters are saved only here, after the whole search succeeded, so a failed
                // search keeps the previous values.
                nCmbIsBig = this.cmbFPYL.SelectedIndex;
                nCmbSelected = this.cmbFPZL.SelectedIndex;
                DateTimeValue[0] = this.dtStart.Value;
                frmWaitingBox.CloseWaitForm();


            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("电子税务局提示:" + ex.ToString());
                frmWaitingBox.CloseWaitForm();
            }
        }

        /// <summary>
        /// Inserts a row just above the last row, then copies the last row across all columns into
        /// it. The new row therefore takes the template row's content and formatting, while the
        /// template stays at the bottom.
        /// </summary>
        private void AddLine()
        {
            FarPoint.Win.Spread.SheetView sheet = this.fpSpread1.Sheets[0];
            sheet.AddRows(sheet.RowCount - 1, 1);
            sheet.CopyRange(sheet.RowCount - 1, 0, sheet.RowCount - 2, 0, 1, sheet.ColumnCount, false); 
        }

        private void frmFP_SKYJ_Shown(object sender, EventArgs e)
        {
            // The worker's three handlers below have empty bodies, so starting it does not change
            // the form.
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Verifies the invoices behind the selected summary row. This button starts hidden in the
        /// designer layout.
        /// </summary>
        private void tsbSureYJ_Click(object sender, EventArgs e)
        {
            try
            {
                lstgd.Clear();
                // Rejects no selection (-1), a click on header rows 0 or 1, or a row beyond the
                // sheet.
                if (SelectedRow < 2 || SelectedRow > this.fpSpread1.ActiveSheet.Rows.Count - 1)
                {
                    MessageEx.ShowInfoMsg("电子税务局提示:请先选中一行再验旧!");
                    return;
                }
                // Checked after the row test, so a leftover selection with an empty list still
                // stops here before the list is indexed.
                if (this.lstFP_SKYJ_Info.Count == 0)
                {
                    MessageEx.ShowInfoMsg("电子税务局提示:当前没有需要验旧的信息!");
                    return;
                }
                List<string> lstRetSKFPNSRSBH = new List<string>();
                string req1 = PutTogetherString.GetNsrSBHSQL(PublicInfo.Sys_Comp.FxDjxh);
                bool IsTrue1 = false;
                string str = SoapRequestAndResponseNew.GetJ3Return(req1, "SJJZ.TY.SDGZZGJYCX.Commom", ref IsTrue1, "");
                if (!IsTrue1)
                {
                    MessageEx.ShowInfoMsg(str);
                    return;
                }
                lstRetSKFPNSRSBH = DealWithResponse.RetSKFPNSRSBH_CX(str);
                // The detail query uses the remembered type index and the selected item's Bssj and
                // Fpzldm; SelectedRow - 2 turns the sheet row into the list index.
                string req = PutTogetherString.SKFPYJMXCX(this.nCmbSelected, this.lstFP_SKYJ_Info[SelectedRow - 2].Bssj, this.lstFP_SKYJ_Info[SelectedRow - 2].Fpzldm, lstRetSKFPNSRSBH);
                bool IsTrue = false;
                string ret = SoapRequestAndResponseNew.GetJ3Return(req, "SJJZ.FP.SDSKFPYJMX.Commom", ref IsTrue, "");
                if (!IsTrue)
                {
                    MessageEx.ShowInfoMsg(ret);
                    return;
                }
                lstgd = DealWithResponse.RetSKFPYJ_MXCX(ret);
                foreach (FP_FPYJGDLSB item in lstgd)
                {
                    // Every detail gets the same ID and FPKJQK_DM. tsbAllYJ sets only the ID and
                    // keeps FPKJQK_DM from the response.
                    item.ID = "000000000202";
                    item.FPKJQK_DM = "10";

                }

                Sys_Comp comp = PublicInfo.Sys_Comp;
                List<FP_YJInfo> lst = new List<FP_YJInfo>();
                BLL.FP_FPYJGDLSB DELFP = new BLL.FP_FPYJGDLSB();
                // After DeleteAddTrans receives the details, two lists are read back and paired by
                // index. lst2 needs at least lst1.Count entries, or the indexer throws into the
                // catch.
                DELFP.DeleteAddTrans(lstgd);
                List<FP_FPYJGDLSB> lst1 = new BLL.FP_FPYJGDLSB().GetGDDataList1();
                List<FP_FPYJGDLSB> lst2 = new BLL.FP_FPYJGDLSB().GetGDDataList2();

                for (int i = 0; i < lst1.Count; i++)
                {
                    FP_YJInfo entity = new FP_YJInfo();
                    // Fs counts both ends of the range: FP_HM "120" in lst1 and "101" in lst2 give
                    // 120 - 101 + 1 = 20. Both values must parse as Int32.
                    entity.Fs = Convert.ToInt32(lst1[i].FP_HM) - Convert.ToInt32(lst2[i].FP_HM) + 1;
                    // Calculate takes the type and code from lst1 and the range from lst2 to lst1.
                    // Its tax, amount and date strings are converted here, and an unparseable one
                    // throws into the catch.
                    GDCalculate gd = new BLL.FP_FPYJGDLSB().Calculate(lst1[i].FPZL_DM, lst1[i].FP_DM, lst2[i].FP_HM, lst1[i].FP_HM);
                    entity.Kpse = Convert.ToDouble(gd.Fpse);
                    entity.Kpje = Convert.ToDouble(gd.Fpje);
                    entity.KpQsRq = Convert.ToDateTime(gd.Kprqq);
                    entity.KpZzRq = Convert.ToDateTime(gd.Kprqz);
                    entity.StrDjxh = comp.FxDjxh;
                    entity.StrFpdm = lst1[i].FP_DM;
                    entity.StrFpkjqkdm = lst1[i].FPKJQK_DM;
                    entity.StrFpQshm = lst2[i].FP_HM;
                    entity.StrFpzzhm = lst1[i].FP_HM;
                    entity.StrSh = comp.NSRSBH;
                    entity.Zgswjgdm = comp.FxZgswjDm;
                    entity.StrFpzldm = lst1[i].FPZL_DM;
                    entity.StrFpyjjgdm = "1"; //验旧机构代码
                    lst.Add(entity);

                }

                string FPYJReq = PutTogetherString.PutTogetherFPYJ(lst);
                IsTrue = false;
                string FPYJRet = SoapRequestAndResponseNew.GetJ3Return(FPYJReq, "SJJZ.FP.FPYJ.Submit", ref IsTrue, "00232");
                if (!IsTrue)
                {
                    MessageEx.ShowInfoMsg(FPYJRet);
                    return;
                }
                // On success the parsed submit response is shown as a confirmation message.
                MessageEx.ShowOkMsg(DealWithResponse.DealWithFpYJResponse(FPYJRet));
            }
            catch (Exception ex)
            {
                MessageEx.ShowInfoMsg("电子税务局提示：\r\n" + ex.ToString());
            }
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

        }

        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {

        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

        }

        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Records the row of any clicked cell, header rows included; tsbSureYJ validates it
            // before use.
            SelectedRow = e.Row;
        }

        private void fpSpread1_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // A double click records the row the same way as a single click.
            SelectedRow = e.Row;
        }

        /// <summary>
        /// Empty body; this button starts hidden in the designer layout.
        /// </summary>
        private void tsbReYJ_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Verifies every invoice matching the filters saved by the last successful Search,
        /// whatever row is selected.
        /// </summary>
        private void tsbAllYJ_Click(object sender, EventArgs e)
        {
            try
            { 
                frmWaitingBox.CreateWaitForm();
                lstgd.Clear();
                // Stops when the last search returned nothing or an earlier run here already
                // cleared the list.
                if (this.lstFP_SKYJ_Info.Count == 0)
                {
                    MessageEx.ShowInfoMsg("电子税务局提示:当前没有需要验旧的信息!");
                    frmWaitingBox.CloseWaitForm();
                    return;
                }
                // After a successful "verify all" the template is reloaded, which leaves three
                // rows with an empty first data cell. This check treats that state as having
                // nothing to verify.
                if (this.fpSpread1.ActiveSheet.RowCount <= 2  || (this.fpSpread1.ActiveSheet.RowCount == 3 && this.fpSpread1.ActiveSheet.Cells[2, 1].Text.Trim().Length == 0))
                {
                    MessageEx.ShowInfoMsg("电子税务局提示:当前没有需要验旧的信息!" );
                    frmWaitingBox.CloseWaitForm();
                    return;
                }
                List<string> lstRetSKFPNSRSBH = new List<string>();
                string req1 = PutTogetherString.GetNsrSBHSQL(PublicInfo.Sys_Comp.FxDjxh);
                bool IsTrue1 = false;
                string str = SoapRequestAndResponseNew.GetJ3Return(req1, "SJJZ.TY.SDGZZGJYCX.Commom", ref IsTrue1, "");
                if (!IsTrue1)
                {
                    MessageEx.ShowInfoMsg(str);
                    frmWaitingBox.CloseWaitForm();
                    return;
                }
                lstRetSKFPNSRSBH = DealWithResponse.RetSKFPNSRSBH_CX(str);
                // Uses the saved type index, usage index and DateTimeValue, so filters changed
                // after a search take effect only after Search runs again.
                string req = PutTogetherString.SKFPYJMXCX_All(this.nCmbSelected, this.nCmbIsBig, DateTimeValue, lstRetSKFPNSRSBH);
                bool IsTrue = false;
                string ret = SoapRequestAndResponseNew.GetJ3Return(req, "SJJZ.FP.SDSKFPYJMX.Commom", ref IsTrue, "");
                if (!IsTrue)
                {
                    MessageEx.ShowInfoMsg(ret);
                    frmWaitingBox.CloseWaitForm();
                    return;
                }
                lstgd = DealWithResponse.RetSKFPYJ_MXCX(ret);
                foreach (FP_FPYJGDLSB item in lstgd)
                {
                    item.ID = "000000000202";
                }

                Sys_Comp comp = PublicInfo.Sys_Comp;
                List<FP_YJInfo> lst = new List<FP_YJInfo>();
                BLL.FP_FPYJGDLSB DELFP=  new BLL.FP_FPYJGDLSB();
                // Same pairing as tsbSureYJ: lst1 and lst2 are matched by index, and lst2 must be
                // at least as long as lst1.
                DELFP.DeleteAddTrans(lstgd);
                List<FP_FPYJGDLSB> lst1 = new BLL.FP_FPYJGDLSB().GetGDDataList1();
                List<FP_FPYJGDLSB> lst2 = new BLL.FP_FPYJGDLSB().GetGDDataList2();
                
                for (int i = 0; i < lst1.Count; i++)
				{
				  FP_YJInfo entity =new FP_YJInfo();
                  entity.Fs = Convert.ToInt32(lst1[i].FP_HM) - Convert.ToInt32(lst2[i].FP_HM) + 1;                
                  GDCalculate gd = new BLL.FP_FPYJGDLSB().Calculate(lst1[i].FPZL_DM, lst1[i].FP_DM, lst2[i].FP_HM, lst1[i].FP_HM);   
                  entity.Kpse = Convert.ToDouble(gd.Fpse);
                  entity.Kpje = Convert.ToDouble(gd.Fpje);
                  entity.KpQsRq = Convert.ToDateTime(gd.Kprqq);
                  entity.KpZzRq = Convert.ToDateTime(gd.Kprqz);
                  entity.StrDjxh = comp.FxDjxh;
                  entity.StrFpdm = lst1[i].FP_DM;
                  entity.StrFpkjqkdm = lst1[i].FPKJQK_DM;
                  entity.StrFpQshm = lst2[i].FP_HM;
                  entity.StrFpzzhm = lst1[i].FP_HM;
                  entity.StrSh = comp.NSRSBH;
                  entity.Zgswjgdm = comp.FxZgswjDm;
                  entity.StrFpzldm = lst1[i].FPZL_DM;
                  entity.StrFpyjjgdm = lst1[i].FPYJJG_DM; //验旧机构代码
                  // Zfbz is "N" only when FPYJJG_DM is exactly "1", and "Y" for any other value,
                  // including null or empty.
                  entity.Zfbz = lst1[i].FPYJJG_DM == "1" ? "N": "Y" ;
                  lst.Add(entity);
                  
				}

                string FPYJReq = PutTogetherString.PutTogetherFPYJ(lst);
                IsTrue = false;
                string FPYJRet = SoapRequestAndResponseNew.GetJ3Return(FPYJReq, "SJJZ.FP.FPYJ.Submit", ref IsTrue, "00232");                
                if (!IsTrue)
                {
                    MessageEx.ShowInfoMsg(FPYJRet);
                    frmWaitingBox.CloseWaitForm();
                    return;
                }
                MessageEx.ShowOkMsg(DealWithResponse.DealWithFpYJResponse(FPYJRet));

                // Reloading the template and clearing the list and selection resets the form, so a
                // repeated click stops at the checks above instead of submitting again.
                string TempPath = System.IO.Path.Combine(Application.StartupPath + @"\Fpyy\FpyyBiaoYang", "FPYJ_SK.xml");
                this.fpSpread1.Open(TempPath);
                this.lstFP_SKYJ_Info.Clear();
                SelectedRow = -1;
                frmWaitingBox.CloseWaitForm();
            }
            catch (Exception ex)
            {
                MessageEx.ShowInfoMsg("电子税务局提示：\r\n" + ex.ToString());
                frmWaitingBox.CloseWaitForm();
            }
        }

        /// <summary>
        /// Index 0 switches dtStart to full dates and relabels lblStart. Any other index, including
        /// -1, switches it to month-only, sets the current month and relabels lblStart.
        /// </summary>
        private void cmbFPYL_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbFPYL.SelectedIndex == 0)
            {
                this.dtStart.Format = DateTimePickerFormat.Custom;
                this.dtStart.CustomFormat = "yyyy-MM-dd";

                this.lblStart.Text = "开票日期";
            }
            else
            {
                this.dtStart.Format = DateTimePickerFormat.Custom;
                this.dtStart.CustomFormat = "yyyy-MM";
                this.dtStart.Text = System.DateTime.Now.ToString("yyyy-MM");

                this.lblStart.Text = "开票月份";
            }
        }


    }
}
