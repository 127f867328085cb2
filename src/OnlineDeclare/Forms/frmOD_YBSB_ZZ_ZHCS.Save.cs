/*
 * Saves one filled-in declaration sheet to storage and sets up and re-selects the form's
 * spreadsheet sheets. The save method finds or creates a header record keyed by taxpayer number,
 * sheet number (taken from the sheet's Tag) and period, then refreshes it. It reads fixed row and
 * column ranges plus three variable-length sections into four detail lists, and writes each list
 * under the header's BXH. The Load and Shown handlers configure the form, load the file list into
 * pubXMLFileLst, build the spreadsheet from it and fire the sheet handlers directly. The
 * sheet-selection button rebuilds the spreadsheet from a dialog's list, or restores the old list
 * on cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using System.Collections;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_YBSB_ZZ_ZHCS : System.Windows.Forms.Form
    {
        /// <summary>
        /// Cell positions are hard-coded, so any change to the sheet layout must be mirrored in the
        /// row ranges and column indexes below. Every detail record stores its spreadsheet row
        /// index in LC, which ties stored values back to the cells they came from.
        /// </summary>
        private void Save_SB_ZZ_YBSB(FarPoint.Win.Spread.SheetView sv)
        {
            // Unboxing cast: this throws if Tag is null or holds anything other than a boxed int.
            int iBDH = (int)sv.Tag;
            string strSSSQ = GetSq();

            //主表
            OD_BB_BSY objOD_BB_Bsy = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, iBDH, strSSSQ);
            // With no header for this taxpayer, sheet and period yet, one is inserted and then
            // read back, so the object used below, including its BXH, comes from storage rather
            // than from the local initializer.
            if (objOD_BB_Bsy == null)
            {
                objOD_BB_Bsy = new OD_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = iBDH,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(objOD_BB_Bsy);
                objOD_BB_Bsy = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, iBDH, strSSSQ);
            }
            // Still null after the insert means nothing below runs: no detail rows are written and
            // no log entry is made.
            if (objOD_BB_Bsy != null)
            {
                // An existing header also gets its entry time and SFGSJY value refreshed on every
                // save, not only when first created.
                objOD_BB_Bsy.LRSJ = DateTime.Now;
                objOD_BB_Bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);
                BLLInstance.CreateOD_BB_BSY().Update(objOD_BB_Bsy);

                // ZBCOLUMNn means the nth column picked for that section, not spreadsheet column
                // n. For example, in row 5, cell columns 1, 4 and 7 land in ZBCOLUMN1, ZBCOLUMN2
                // and ZBCOLUMN3.
                List<OD_ZZ_YBSB_ZB> ls = new List<OD_ZZ_YBSB_ZB>();

                // Rows 5 to 22 inclusive give 18 records, tagged A100.
                for (int i = 5; i <= 22; i++)
                {
                    OD_ZZ_YBSB_ZB yy = new OD_ZZ_YBSB_ZB();
                    yy.BXH = objOD_BB_Bsy.BXH;
                    yy.LC = i;
                    yy.ZBCOLUMN1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 1].Text);
                    yy.ZBCOLUMN2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                    yy.ZBCOLUMN3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                    yy.DYZZSBBDH = EnumOD_SB_BDH.A100.ToString();
                    ls.Add(yy);
                }
                // Rows 27 to 45 give 19 records, tagged A101. Columns 3 to 12 map in order, so
                // column 3 is ZBCOLUMN1 and column 12 is ZBCOLUMN10.
                for (int i = 27; i <= 45; i++)
                {
                    OD_ZZ_YBSB_ZB yy = new OD_ZZ_YBSB_ZB();
                    yy.BXH = objOD_BB_Bsy.BXH;
                    yy.LC = i;
                    yy.ZBCOLUMN1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                    yy.ZBCOLUMN2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                    yy.ZBCOLUMN3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                    yy.ZBCOLUMN4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                    yy.ZBCOLUMN5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                    yy.ZBCOLUMN6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                    yy.ZBCOLUMN7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                    yy.ZBCOLUMN8 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);
                    yy.ZBCOLUMN9 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);
                    yy.ZBCOLUMN10 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);
                    yy.DYZZSBBDH = EnumOD_SB_BDH.A101.ToString();
                    ls.Add(yy);
                }
                // Rows 48 and 49 are also tagged A101, but column 7 is skipped, so ZBCOLUMN5 comes
                // from column 8 and ZBCOLUMN8 from column 11.
                for (int i = 48; i <= 49; i++)
                {
                    OD_ZZ_YBSB_ZB yy = new OD_ZZ_YBSB_ZB();
                    yy.BXH = objOD_BB_Bsy.BXH;
                    yy.LC = i;
                    yy.ZBCOLUMN1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                    yy.ZBCOLUMN2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                    yy.ZBCOLUMN3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                    yy.ZBCOLUMN4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                    yy.ZBCOLUMN5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                    yy.ZBCOLUMN6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                    yy.ZBCOLUMN7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);
                    yy.ZBCOLUMN8 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);
                    yy.DYZZSBBDH = EnumOD_SB_BDH.A101.ToString();
                    ls.Add(yy);
                }
                // Rows 53 to 63 are tagged A102 and read only columns 2, 3, 5 and 10.
                for (int i = 53; i <= 63; i++)
                {
                    OD_ZZ_YBSB_ZB yy = new OD_ZZ_YBSB_ZB();
                    yy.BXH = objOD_BB_Bsy.BXH;
                    yy.LC = i;
                    yy.ZBCOLUMN1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                    yy.ZBCOLUMN2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                    yy.ZBCOLUMN3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                    yy.ZBCOLUMN4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);
                    yy.DYZZSBBDH = EnumOD_SB_BDH.A102.ToString();
                    ls.Add(yy);
                }
                // Rows 66 to 69 use the same first four columns as the previous block and add
                // columns 11 and 12 as ZBCOLUMN5 and ZBCOLUMN6.
                for (int i = 66; i <= 69; i++)
                {
                    OD_ZZ_YBSB_ZB yy = new OD_ZZ_YBSB_ZB();
                    yy.BXH = objOD_BB_Bsy.BXH;
                    yy.LC = i;
                    yy.ZBCOLUMN1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                    yy.ZBCOLUMN2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                    yy.ZBCOLUMN3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                    yy.ZBCOLUMN4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);
                    yy.ZBCOLUMN5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);
                    yy.ZBCOLUMN6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);
                    yy.DYZZSBBDH = EnumOD_SB_BDH.A102.ToString();
                    ls.Add(yy);
                }
                // Single row 72: ZBCOLUMN4 and ZBCOLUMN5 are left unset, while ZBCOLUMN6 still
                // comes from column 12.
                for (int i = 72; i <= 72; i++)
                {
                    OD_ZZ_YBSB_ZB yy = new OD_ZZ_YBSB_ZB();
                    yy.BXH = objOD_BB_Bsy.BXH;
                    yy.LC = i;
                    yy.ZBCOLUMN1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                    yy.ZBCOLUMN2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                    yy.ZBCOLUMN3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                    yy.ZBCOLUMN6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);
                    yy.DYZZSBBDH = EnumOD_SB_BDH.A102.ToString();
                    ls.Add(yy);
                }
                // Rows 76 to 79 give 4 records, tagged A103.
                for (int i = 76; i <= 79; i++)
                {
                    OD_ZZ_YBSB_ZB yy = new OD_ZZ_YBSB_ZB();
                    yy.BXH = objOD_BB_Bsy.BXH;
                    yy.LC = i;
                    yy.ZBCOLUMN1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 1].Text);
                    yy.ZBCOLUMN2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                    yy.ZBCOLUMN3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                    yy.ZBCOLUMN4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                    yy.ZBCOLUMN5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                    yy.ZBCOLUMN6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);
                    yy.DYZZSBBDH = EnumOD_SB_BDH.A103.ToString();
                    ls.Add(yy);
                }
                // Rows 82 to 84 give 3 records, tagged A104.
                for (int i = 82; i <= 84; i++)
                {
                    OD_ZZ_YBSB_ZB yy = new OD_ZZ_YBSB_ZB();
                    yy.BXH = objOD_BB_Bsy.BXH;
                    yy.LC = i;
                    yy.ZBCOLUMN1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 1].Text);
                    yy.ZBCOLUMN2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                    yy.ZBCOLUMN3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                    yy.ZBCOLUMN4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);
                    yy.DYZZSBBDH = EnumOD_SB_BDH.A104.ToString();
                    ls.Add(yy);
                }
                // Row 87 is tagged A115 and is the only fixed row here that reads column 0.
                for (int i = 87; i <= 87; i++)
                {
                    OD_ZZ_YBSB_ZB yy = new OD_ZZ_YBSB_ZB();
                    yy.BXH = objOD_BB_Bsy.BXH;
                    yy.LC = i;
                    yy.ZBCOLUMN1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 0].Text);
                    yy.ZBCOLUMN2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                    yy.DYZZSBBDH = EnumOD_SB_BDH.A115.ToString();
                    ls.Add(yy);
                }
                // Row 90 is tagged A105 and reads columns 1 and 7.
                for (int i = 90; i <= 90; i++)
                {
                    OD_ZZ_YBSB_ZB yy = new OD_ZZ_YBSB_ZB();
                    yy.BXH = objOD_BB_Bsy.BXH;
                    yy.LC = i;
                    yy.ZBCOLUMN1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 1].Text);
                    yy.ZBCOLUMN2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                    yy.DYZZSBBDH = EnumOD_SB_BDH.A105.ToString();
                    ls.Add(yy);
                }
                // Rows 94 to 107, and row 110 in the next loop, share one column layout and the
                // A116 tag. Rows 108 and 109 are not read.
                for (int i = 94; i <= 107; i++)
                {
                    OD_ZZ_YBSB_ZB yy = new OD_ZZ_YBSB_ZB();
                    yy.BXH = objOD_BB_Bsy.BXH;
                    yy.LC = i;
                    yy.ZBCOLUMN1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 1].Text);
                    yy.ZBCOLUMN2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                    yy.ZBCOLUMN3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                    yy.ZBCOLUMN4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);
                    yy.DYZZSBBDH = EnumOD_SB_BDH.A116.ToString();
                    ls.Add(yy);
                }
                for (int i = 110; i <= 110; i++)
                {
                    OD_ZZ_YBSB_ZB yy = new OD_ZZ_YBSB_ZB();
                    yy.BXH = objOD_BB_Bsy.BXH;
                    yy.LC = i;
                    yy.ZBCOLUMN1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 1].Text);
                    yy.ZBCOLUMN2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                    yy.ZBCOLUMN3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                    yy.ZBCOLUMN4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);
                    yy.DYZZSBBDH = EnumOD_SB_BDH.A116.ToString();
                    ls.Add(yy);
                }
                // me and yg are row positions that bound the variable-length sections below. They
                // are looked up at save time because the sections can hold a varying number of
                // rows.
                int ys = GetYBSBJmmxbJsxmNo();
                int me = GetYBSBJmmxbMsxmNo();
                int yg = GetYBSBYgzsffxcsmxbNo();
                List<OD_ZZ_YBSB_Jmmxb1> lsJmmxb1 = new List<OD_ZZ_YBSB_Jmmxb1>();
                // The first section runs from row 115 up to but not including row me. If me is 115
                // or less, the list stays empty. Column 0 is kept as raw text, not converted to a
                // decimal.
                for (int i = 115; i < me; i++)
                {
                    OD_ZZ_YBSB_Jmmxb1 yy = new OD_ZZ_YBSB_Jmmxb1();
                    yy.BXH = objOD_BB_Bsy.BXH;
                    yy.LC = i;
                    yy.JMXZDMJMC = sv.Cells[i, 0].Text;
                    yy.BQFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 1].Text);
                    yy.BQSJDJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                    yy.DYZZSBBDH = EnumOD_SB_BDH.A114.ToString();
                    lsJmmxb1.Add(yy);
                }

                List<OD_ZZ_YBSB_Jmmxb2> lsJmmxb2 = new List<OD_ZZ_YBSB_Jmmxb2>();
                // The three rows starting at me are not read. For example, me = 120 and yg = 130
                // give rows 123 to 129, which is 7 records.
                for (int i = me + 3; i < yg; i++)
                {
                    OD_ZZ_YBSB_Jmmxb2 yy = new OD_ZZ_YBSB_Jmmxb2();
                    yy.BXH = objOD_BB_Bsy.BXH;
                    yy.LC = i;
                    yy.MSXZDMJMC = sv.Cells[i, 0].Text;
                    yy.MZZSXMXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 1].Text);
                    yy.MSXSEKCXMBQSJKCJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                    yy.KCHMSXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                    yy.MSXSEDYDJXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);
                    yy.MSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);
                    yy.DYZZSBBDH = EnumOD_SB_BDH.A114.ToString();
                    lsJmmxb2.Add(yy);
                }

                List<OD_ZZ_YBSB_Ygzsffxcsmxb> lsYgzsffxcsmxb = new List<OD_ZZ_YBSB_Ygzsffxcsmxb>();
                // The last section runs to the end of the sheet, starting four rows after yg. For
                // example, yg = 130 and RowCount = 140 give rows 134 to 139.
                for (int i = yg + 4; i < sv.RowCount; i++)
                {
                    OD_ZZ_YBSB_Ygzsffxcsmxb yy = new OD_ZZ_YBSB_Ygzsffxcsmxb();
                    yy.BXH = objOD_BB_Bsy.BXH;
                    yy.LC = i;
                    yy.YSXMDMJMC = sv.Cells[i, 0].Text;
                    yy.ZZSSLHZSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 1].Text);
                    yy.YYSSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                    yy.BHSXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                    yy.XXYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                    yy.FWBDCHWXZCKCXMBQSJKCJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                    yy.QCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);
                    yy.BQFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);
                    yy.DYZZSBBDH = EnumOD_SB_BDH.A117.ToString();
                    lsYgzsffxcsmxb.Add(yy);
                }

                // The four tables are written in this order by separate calls, each given the
                // header BXH and that table's complete list. A failure in a later call therefore
                // happens after the earlier calls have already run. The operation log entry is
                // added only after all four calls return.
                BLLFactory.BLLInstance.CreateOD_ZZ_YBSB_ZB().DeleteAddTran(objOD_BB_Bsy.BXH, ls);
                BLLFactory.BLLInstance.CreateOD_ZZ_YBSB_Jmmxb1().DeleteAddTran(objOD_BB_Bsy.BXH, lsJmmxb1);
                BLLFactory.BLLInstance.CreateOD_ZZ_YBSB_Jmmxb2().DeleteAddTran(objOD_BB_Bsy.BXH, lsJmmxb2);
                BLLFactory.BLLInstance.CreateOD_ZZ_YBSB_Ygzsffxcsmxb().DeleteAddTran(objOD_BB_Bsy.BXH, lsYgzsffxcsmxb);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一表申报-主表-保存数据");
            }
        }

        private void frmOD_YBSB_ZZ_ZHCS_Load(object sender, System.EventArgs e)
        {
            this.Text = "智慧财税增值税一般一表辅助申报";
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false; //意见反馈
            IsCloseflag = 1;
            this.scTBSM.Panel2Collapsed = true;  //控制提示区不显示
            // Division happens before multiplication in integer arithmetic. For example, a Height
            // of 500 gives 166 * 2 = 332, not 333.
            this.scTBSM.SplitterDistance = scTBSM.Height / 3 * 2; //设置提示栏的高度

            tsbGetData.Visible = false; //取期初
        }
        /// <summary>
        /// The order matters here. The file info must be loaded into pubXMLFileLst before
        /// LoadSpreadSheetEx builds the sheets from it. bIsClickSheet must be set before the
        /// sheet-changed handler runs.
        /// </summary>
        private void frmOD_YBSB_ZZ_ZHCS_Shown(object sender, System.EventArgs e)
        {
            LoadOD_XMLFileInfo();

            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            // Both handlers are called directly with null sender and args, so they must not read
            // either argument.
            fpSpread1_ActiveSheetChanged(null, null);
            fpSpread1_Change(null, null);

            // This notice appears after the sheets are built, each time the Shown event fires.
            MessageEx.ShowInfoMsg("一表辅助申报系统是用来辅助企业填写数据，请您在保存前确认填写数据的准确性，请您务必对各个数据项进行核对，以免发生数据的错误与丢失（刚进行认证的发票会有延时，请您仔细核对）！！！！！");
        }

        /// <summary>
        /// The form's file list is reloaded before the dialog opens, and the dialog edits that
        /// fresh list. On OK, the dialog's list replaces the form's list and the spreadsheet is
        /// rebuilt. On cancel, the earlier list object is put back.
        /// </summary>
        private void tsbSelectSheet_Click(object sender, EventArgs e)
        {
            string ssSq = GetSq();
            IList<OD_XMLFileInfoEx> pubAddSheet =new List<OD_XMLFileInfoEx>();
            frmOD_BB_SelEx frm = new frmOD_BB_SelEx(GetSq());
            // The current list is kept aside because pubXMLFileLst is replaced and reloaded on the
            // next two lines.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();

            // The dialog receives the freshly loaded list together with the unit code for this
            // declaration type.
            frm.pubXMLFileInfoLst = this.pubXMLFileLst;
            frm.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.A_ZZS_YBNSR_YB_XXXX;//单位代码
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> P_LST = frm.pubXMLFileInfoLst;

                // Walks the returned entries, skipping hidden ones, and matches each against the
                // form's list by the BJC of its OD_BB_BXX.
                for (int i = 0; i < P_LST.Count; i++)
                {
                    if (!P_LST[i].IsVisible)
                        continue;
                    for (int j = 0; j < this.pubXMLFileLst.Count; j++)
                    {
                        if (this.pubXMLFileLst[j].OD_BB_BXX.BJC == P_LST[i].OD_BB_BXX.BJC)
                        {
                            if (!pubXMLFileLst[i].IsVisible)
                            {
                                pubAddSheet.Add(P_LST[i]);
                                break;
                            }
                        }
                    }
                }

                //把选择的数据传到自己窗体的变量中
                this.pubXMLFileLst = P_LST;
                // Rebuilds the sheets from the selected list, this time passing false instead of
                // the true used in Shown. Only the sheet-changed handler is re-run here; the
                // change handler is not.
                FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, this.pubXMLFileLst, false);
                this.bIsClickSheet = true;
                this.fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                // On cancel the spreadsheet is not rebuilt, so the restored list keeps matching
                // the sheets still on screen.
                pubXMLFileLst = oldPubFileLst;
            }
        }
    }
}
