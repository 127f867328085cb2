/*
 * Shows one company record (a Sys_Comp) in a single-sheet spreadsheet grid and writes the editable
 * rows back to it. On Load, the record falls back to the global PublicInfo.Sys_Comp and the sheet
 * is protected. On Shown, LoadData fills column 1 by fixed row index and hides rows by giving them
 * zero height, depending on province code, taxpayer category and income-tax flags. It then replays
 * the row-14 combo handler to set the lock on row 15. On OK, ConstructData reads rows 11–26 back,
 * ExecuteEdit persists the record, and province-specific flags go to the OD_SB_Config store.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_CompEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sheet 0 holds one field per row, with the value in column 1. LoadData, ConstructData and
        /// the combo handler all address cells by the same hard-coded row numbers, so inserting or
        /// moving a designer row means renumbering all three.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.ComponentModel.IContainer components = null;

        public frmOD_CompEdit()
        {
            InitializeComponent();
        }

        #region 成员

        /// <summary>
        /// Backing field for the record being edited. If it is still null when the form loads, the
        /// Load handler fills it from the global PublicInfo record.
        /// </summary>
        private Sys_Comp ou;

        public Sys_Comp Sys_Comp
        {
            get { return ou; }
            set { ou = value; }
        }

        /// <summary>
        /// Initialised to Modify and never reassigned in this form. Shown therefore takes the
        /// Modify branch, and ConstructData, which accepts only Modify, proceeds to read the sheet.
        /// </summary>
        private EnumEditState EnumEditState = EnumEditState.Modify;

        #endregion

        #region 方法

        /// <summary>
        /// Copies the editable rows (11–26, plus row 69 for one province) into the current Sys_Comp
        /// and returns that same instance for ExecuteEdit. Before returning, it may write
        /// OD_SB_Config entries for the logged-in company. Those writes happen before ExecuteEdit
        /// runs, so they remain even if the later save reports failure.
        /// </summary>
        public Sys_Comp ConstructData(EnumEditState op)
        {
            Sys_Comp comp = Sys_Comp;
            SheetView sheet = fpSpread1.Sheets[0];
            if (op == EnumEditState.Modify) //修改
            {
                comp = Sys_Comp;
            }
            else
            {
                // Any state other than Modify stops here, before the sheet or the config store is
                // touched; btnOk_Click catches this and shows it as a save failure.
                throw new Exception("不允许的操作");
            }

            //吉林：增值税小规模资格加入
            if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYDM == (int)EnumSys_CompQYDM.JiLin)
            {
                // The lookup is keyed by the logged-in company's NSRSBH from the global PublicInfo
                // record, not by the record being edited. Once the entry exists, this whole block
                // is skipped, so the entry is only ever added once.
                OD_SB_Confg odCfg = BLLInstance.CreateOD_SB_Config().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.禁止修改小规模资格.ToString());
                if (odCfg == null)
                {
                    //当企业增值税资质为一般纳税人时，小规模资格异常为0。
                    FarPoint.Win.Spread.CellType.ComboBoxCellType cbct = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                    // The comparison only happens when row 11 really is a combo cell. Otherwise
                    // the freshly created cbct is discarded and no entry is written.
                    if (sheet.Cells[11, 1].CellType is FarPoint.Win.Spread.CellType.ComboBoxCellType)
                    {
                        cbct = (FarPoint.Win.Spread.CellType.ComboBoxCellType)sheet.Cells[11, 1].CellType;

                        // The stored value from the global record is used as an index into the
                        // combo items. For example, a stored 1 compares the cell's displayed text
                        // with Items[1]. A stored value outside the item list throws here and
                        // aborts the save.
                        int value = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.SD_SFFZJG;
                        if (sheet.Cells[11, 1].Text.ToString() != cbct.Items[value].ToString())
                        {
                            // The entry is added only when the displayed choice differs from the
                            // previously saved one. Reopening the form and saving without touching
                            // row 11 therefore adds nothing.
                            OD_SB_Confg addmode = new OD_SB_Confg { NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, Name = EnumOD_SB_Config.禁止修改小规模资格.ToString(), Value = "1" };
                            BLLInstance.CreateOD_SB_Config().Add(addmode);
                        }
                    }
                }
            }

            // Rows 11 and 14 are read through Value and cast to int, so their cells must hold an
            // integer. A null or non-integer value throws, and btnOk_Click reports the save as
            // failed.
            comp.SD_SFFZJG = (int)sheet.Cells[11, 1].Value;
            comp.YB = sheet.Cells[12, 1].Text;
            comp.DHHM = sheet.Cells[13, 1].Text;

            comp.ZZ_SFGZLD = (int)sheet.Cells[14, 1].Value;
            // Row 15 is read as a boolean checkbox value and stored as 1 for checked and 0 for
            // unchecked. This mirrors how LoadData sets it from ZZ_SFXGZSY.
            if ((bool)sheet.Cells[15, 1].Value)
            {
                comp.ZZ_SFXGZSY = 1;
            }
            else
            {
                comp.ZZ_SFXGZSY = 0;
            }
            // Convert.ToDecimal turns a null cell value into 0, so an empty row 16 saves as zero
            // rather than failing. Row 16 is read even when LoadData hid it for Heilongjiang.
            comp.ZZ_YZLBL = Convert.ToDecimal(sheet.Cells[16, 1].Value);
            // Rows 17–26 are copied back as raw text with no validation. Rows 0–10 and 27 onward
            // are display-only and are never written back to the record.
            comp.OD_SB_KJZG = sheet.Cells[17, 1].Text;

            comp.OD_SB_DLRMC = sheet.Cells[18, 1].Text;
            comp.OD_SB_DLRDZ = sheet.Cells[19, 1].Text;
            comp.OD_SB_JBR = sheet.Cells[20, 1].Text;
            comp.OD_SB_SQR = sheet.Cells[21, 1].Text;
            comp.OD_SB_SMR = sheet.Cells[22, 1].Text;
            comp.OD_SB_DWFZR = sheet.Cells[23, 1].Text;
            comp.OD_SB_CKFZR = sheet.Cells[24, 1].Text;
            comp.OD_SB_FH = sheet.Cells[25, 1].Text;
            comp.OD_SB_DLSBZJJG = sheet.Cells[26, 1].Text;

            //配置项：是否总分机构优惠
            if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYDM == (int)EnumSys_CompQYDM.HeiLongJiang)
            {
                // The existing entry is deleted first so that the add below does not sit beside an
                // older value for the same company and name.
                BLLInstance.CreateOD_SB_Config().Delete(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.是否总分机构优惠.ToString());

                // Row 69's checkbox is judged by its text: exactly "True" saves "1", and anything
                // else, including an empty cell, saves "0".
                OD_SB_Confg addmode = new OD_SB_Confg { NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, Name = EnumOD_SB_Config.是否总分机构优惠.ToString(), Value = sheet.Cells[69, 1].Text == "True" ? "1" : "0" };
                BLLInstance.CreateOD_SB_Config().Add(addmode);
            }

            return comp;
        }

        /// <summary>
        /// Fills column 1 of rows 0–91 from the current record, plus some rows from the global
        /// PublicInfo record, then hides rows by setting their height to 0. The op argument is not
        /// used. Any exception is caught, shown and logged, which can leave the sheet partly
        /// filled.
        /// </summary>
        public void LoadData(EnumEditState op)
        {
            try
            {
                Sys_Comp comp = Sys_Comp;
                SheetView sheet = fpSpread1.Sheets[0];
                sheet.Cells[0, 1].Text = comp.NSRSBH; //纳税人识别号
                sheet.Cells[1, 1].Text = comp.NSRMC;//纳税人名称
                sheet.Cells[2, 1].Text = comp.FRXM;//法定代表人
                sheet.Cells[3, 1].Text = comp.ZCDZ;//注册地址
                sheet.Cells[4, 1].Text = comp.DJLX;//登记注册类型
                // Codes 1–4 map to fixed category names; any other value, including 0, shows the
                // catch-all text.
                if (comp.NSRLB == 1)
                {
                    sheet.Cells[5, 1].Text = "一般纳税人";
                }
                else if (comp.NSRLB == 2)
                {
                    sheet.Cells[5, 1].Text = "小规模纳税人";
                }
                else if (comp.NSRLB == 3)
                {
                    sheet.Cells[5, 1].Text = "小规模定期定额户";
                }
                else if (comp.NSRLB == 4)
                {
                    sheet.Cells[5, 1].Text = "无增值税";
                }
                else
                {
                    sheet.Cells[5, 1].Text = "其他类别";
                }
                sheet.Cells[6, 1].Text = comp.YYDZ;//营业地址
                sheet.Cells[7, 1].Text = comp.KHYH;//开户银行
                
                /*****Start 账号加密第二版 逻辑：保留开始四位  加密同类字符串  保留最后四位*****/
                if (!string.IsNullOrEmpty(comp.KHZH) && comp.KHZH.Length>8)
                {
                    sheet.Cells[8, 1].Text = comp.KHZH.Substring(0, 4) + string.Empty.PadRight(comp.KHZH.Length-8, '*') + comp.KHZH.Substring(comp.KHZH.Length - 4, 4);
                }
                else
                {
                    sheet.Cells[8, 1].Text = comp.KHZH;//银行账户
                }
                /*****End*****/

                sheet.Cells[9, 1].Text = comp.SSYH;//所属银行
                sheet.Cells[10, 1].Text = comp.ZGSWJG;//主管税务机关
                // Rows 11 and 14 are set through Value rather than Text so that the combo shows
                // the matching item and ConstructData can cast the value back to int.
                sheet.Cells[11, 1].Value = comp.SD_SFFZJG;
                sheet.Cells[12, 1].Text = comp.YB;//邮编
                sheet.Cells[13, 1].Text = comp.DHHM;//电话号码
                sheet.Cells[14, 1].Value = comp.ZZ_SFGZLD;
                // Row 15 becomes editable only when the flag is 1. Shown later reapplies the lock
                // from row 14's value through the combo handler, which can override this.
                if (comp.ZZ_SFXGZSY == 1)
                {
                    sheet.Cells[15, 1].Value = true;
                    sheet.Cells[15, 1].Locked = false;
                }
                else
                {
                    sheet.Cells[15, 1].Value = false;
                    sheet.Cells[15, 1].Locked = true;
                }
                sheet.Cells[16, 1].Value = comp.ZZ_YZLBL;
                //产品需求：根据省份不同显示，对税务人员屏蔽。
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYDM == (int)EnumSys_CompQYDM.HeiLongJiang)
                {
                    // Hiding row 16 only changes its height. The cell still holds ZZ_YZLBL, and
                    // ConstructData still saves it.
                    fpSpread1.ActiveSheet.SetRowHeight(16, 0);
                }

                sheet.Cells[17, 1].Text = comp.OD_SB_KJZG;//会计主管
                sheet.Cells[18, 1].Text = comp.OD_SB_DLRMC;//代理人姓名
                sheet.Cells[19, 1].Text = comp.OD_SB_DLRDZ;//代理人地址
                sheet.Cells[20, 1].Text = comp.OD_SB_JBR;//经办人
                sheet.Cells[21, 1].Text = comp.OD_SB_SQR; //授权人
                sheet.Cells[22, 1].Text = comp.OD_SB_SMR;
                sheet.Cells[23, 1].Text = comp.OD_SB_DWFZR; //单位负责人
                sheet.Cells[24, 1].Text = comp.OD_SB_CKFZR;//财会负责人
                sheet.Cells[25, 1].Text = comp.OD_SB_FH;
                sheet.Cells[26, 1].Text = comp.OD_SB_DLSBZJJG;
                sheet.Cells[27, 1].Text = comp.ZGSWRY_DM;

                // This chain and several below have no final else. A code outside the listed ones
                // leaves whatever text the designer put in the cell.
                if (comp.ZZ_YBYWFW == 0)
                    sheet.Cells[28, 1].Text = "一般货物";
                else if (comp.ZZ_YBYWFW == 1)
                    sheet.Cells[28, 1].Text = "即征即退";
                else if (comp.ZZ_YBYWFW == 2)
                    sheet.Cells[28, 1].Text = "两者同时";
                if (comp.ZZ_SFCPYQY == 0)
                    sheet.Cells[29, 1].Text = "否";
                else
                    sheet.Cells[29, 1].Text = "是";
                if (comp.ZZ_QXSQLD == 0)
                    sheet.Cells[30, 1].Text = "否";
                else
                    sheet.Cells[30, 1].Text = "是";
                if (comp.SFXFS == 1)
                {
                    if (comp.XF_LB == 0)
                        sheet.Cells[31, 1].Text = "成品油";
                    else if (comp.XF_LB == 1)
                        sheet.Cells[31, 1].Text = "小汽车";
                    else if (comp.XF_LB == 2)
                        sheet.Cells[31, 1].Text = "酒类";
                    else if (comp.XF_LB == 3)
                        sheet.Cells[31, 1].Text = "烟类";
                    else if (comp.XF_LB == 4)
                        sheet.Cells[31, 1].Text = "其他";
                    else if (comp.XF_LB == 5)
                        sheet.Cells[31, 1].Text = "卷烟批发";
                    else if(comp.XF_LB == 7)
                        sheet.Cells[31, 1].Text = "电池";
                    else if (comp.XF_LB == 8)
                        sheet.Cells[31, 1].Text = "涂料";
                }
                else
                    sheet.Cells[31, 1].Text = "无";
                if (comp.CW_LB == 0)
                    sheet.Cells[32, 1].Text = "一般企业";
                else if (comp.CW_LB == 1)
                    sheet.Cells[32, 1].Text = "小企业";
                else if (comp.CW_LB == 3)
                    sheet.Cells[32, 1].Text = "银行类";
                else if (comp.CW_LB == 4)
                    sheet.Cells[32, 1].Text = "保险类";
                else if (comp.CW_LB == 5)
                    sheet.Cells[32, 1].Text = "证券类";
                else if (comp.CW_LB == 6)
                    sheet.Cells[32, 1].Text = "担保类";
                else if (comp.CW_LB == 7)
                    sheet.Cells[32, 1].Text = "小企业、附注";
                // These are separate ifs on one field, so at most one matches; a value outside 1–3
                // leaves row 33 as designed.
                if (comp.CW_YJNBZ == 1)
                    sheet.Cells[33, 1].Text = "月度";
                if (comp.CW_YJNBZ == 2)
                    sheet.Cells[33, 1].Text = "季度";
                if (comp.CW_YJNBZ == 3)
                    sheet.Cells[33, 1].Text = "年度";
                if (comp.CW_SB_FS == 0)
                    sheet.Cells[34, 1].Text = "独立申报";
                else if (comp.CW_SB_FS == 2)
                    sheet.Cells[34, 1].Text = "与增值税申报表一起提交申报";
                if (comp.SFXFS == 0)
                    sheet.Cells[35, 1].Text = "否";
                else
                    sheet.Cells[35, 1].Text = "是";
                if (comp.SFSDS == 0)
                    sheet.Cells[36, 1].Text = "否";
                else
                    sheet.Cells[36, 1].Text = "是";
                if (comp.QYSDSYJLB == "A")
                    sheet.Cells[37, 1].Text = "A类报表";
                else if (comp.QYSDSYJLB == "B")
                    sheet.Cells[37, 1].Text = "B类报表";
                if (comp.QYSDSYJBZ == 1)
                    sheet.Cells[38, 1].Text = "月报";
                else if (comp.QYSDSYJBZ == 2)
                    sheet.Cells[38, 1].Text = "季报";
                if (comp.QYSDSYJ_A_YJFS == 1)
                    sheet.Cells[39, 1].Text = "按照据实预缴";
                else if (comp.QYSDSYJ_A_YJFS == 2)
                    sheet.Cells[39, 1].Text = "按照平均额预缴";
                else if (comp.QYSDSYJ_A_YJFS == 3)
                    sheet.Cells[39, 1].Text = "按照其他方法预缴";
                if (comp.QYSDSYJ_B_YJFS == 1)
                    sheet.Cells[40, 1].Text = "按收入总额核定";
                else if (comp.QYSDSYJ_B_YJFS == 2)
                    sheet.Cells[40, 1].Text = "按成本费用核定";
                else if (comp.QYSDSYJ_B_YJFS == 3)
                    sheet.Cells[40, 1].Text = "按税务机关核定";
                if (comp.QYSDSNLB == "A")
                    sheet.Cells[41, 1].Text = "A类报表";
                else if (comp.QYSDSNLB == "B")
                    sheet.Cells[41, 1].Text = "B类报表";
                if (comp.QYSDSN_A_KJLX == 1)
                    sheet.Cells[42, 1].Text = "一般";
                else if (comp.QYSDSN_A_KJLX == 2)
                    sheet.Cells[42, 1].Text = "金融";
                else if (comp.QYSDSN_A_KJLX == 3)
                    sheet.Cells[42, 1].Text = "事业";
                if (comp.QYSDSYJ_B_YJFS == 1)
                    sheet.Cells[43, 1].Text = "按收入总额核定";
                else if (comp.QYSDSYJ_B_YJFS == 2)
                    sheet.Cells[43, 1].Text = "按成本费用核定";
                else if (comp.QYSDSYJ_B_YJFS == 3)
                    sheet.Cells[43, 1].Text = "按税务机关核定";
                sheet.Cells[44, 1].Text = comp.QYSDS_B_SL.ToString();
                if (comp.SFFJMSDS == 0)
                    sheet.Cells[45, 1].Text = "否";
                else
                    sheet.Cells[45, 1].Text = "是";
                if (comp.SD_SFFGBFX == 0)
                    sheet.Cells[46, 1].Text = "否";
                else
                    sheet.Cells[46, 1].Text = "是";
                if (comp.SD_SFFSDKDJYW == 0)
                    sheet.Cells[47, 1].Text = "否";
                else
                    sheet.Cells[47, 1].Text = "是";        
                if (comp.FWSK_BZ == 0)
                    sheet.Cells[48, 1].Text = "否";
                else
                    sheet.Cells[48, 1].Text = "是";
                if (comp.SFFDQ_BZ == 0)
                    sheet.Cells[49, 1].Text = "否";
                else
                    sheet.Cells[49, 1].Text = "是";
                // The date's Value is read only when the flag is 1. If the flag is 1 but the date
                // is null, an exception jumps to the catch, and rows 51–91 are left unfilled.
                sheet.Cells[50, 1].Text = (comp.SFFDQ_BZ == 1) ? comp.FDQQ.Value.ToShortDateString() : "无";
                sheet.Cells[51, 1].Text = (comp.SFFDQ_BZ == 1) ? comp.FDQZ.Value.ToShortDateString() : "无";
                sheet.Cells[52, 1].Text = comp.XY.ToString();
                sheet.Cells[53, 1].Text = comp.XF_YLLX.ToString();
                if (comp.XF_SFPTJSCQY == 0)
                    sheet.Cells[54, 1].Text = "否";
                else
                    sheet.Cells[54, 1].Text = "是";
                if (comp.SFHLWNSR == 0)
                    sheet.Cells[55, 1].Text = "否";
                else
                    sheet.Cells[55, 1].Text = "是";
                if (comp.PB_QXBD == 0)
                    sheet.Cells[56, 1].Text = "否";
                else
                    sheet.Cells[56, 1].Text = "是";
                if (comp.PB_TSQKQXBD == 0)
                    sheet.Cells[57, 1].Text = "否";
                else
                    sheet.Cells[57, 1].Text = "是";
                if (comp.PB_XXLBD == 0)
                    sheet.Cells[58, 1].Text = "否";
                else
                    sheet.Cells[58, 1].Text = "是";
                sheet.Cells[59, 1].Text = comp.PB_ZJSBBZ;
                if (comp.SFMS == 0)
                    sheet.Cells[60, 1].Text = "否";
                else
                    sheet.Cells[60, 1].Text = "是";
                sheet.Cells[61, 1].Text = comp.YHZCLX;
                if (comp.SFDKNCP == 0)
                    sheet.Cells[62, 1].Text = "否";
                else
                    sheet.Cells[62, 1].Text = "是";
                if (comp.SFFZCH == 0)
                    sheet.Cells[63, 1].Text = "否";
                else
                    sheet.Cells[63, 1].Text = "是";
                if (comp.SFZZSFP == 0)
                    sheet.Cells[64, 1].Text = "否";
                else
                    sheet.Cells[64, 1].Text = "是";
                if (comp.SFJDCFP == 0)
                    sheet.Cells[65, 1].Text = "否";
                else
                    sheet.Cells[65, 1].Text = "是";
                sheet.Cells[66, 1].Text = comp.LSQYLX.ToString();
                if (comp.YYBR_SFJY_YSFW == 0)
                    sheet.Cells[67, 1].Text = "否";
                else
                    sheet.Cells[67, 1].Text = "是";
                if (comp.ZZ_XGMLX == (int)EnumZZ_XGMLX.月度)
                    sheet.Cells[68, 1].Text = "月度";
                else if (comp.ZZ_XGMLX == (int)EnumZZ_XGMLX.季度)
                    sheet.Cells[68, 1].Text = "季度";

                // Row 70 is filled from the global PublicInfo record rather than from the record
                // being edited.
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.OD_SB_SDSXWBZ == (int)EnumOD_SB_SDSXWBZ.不优惠)
                {
                    sheet.Cells[70, 1].Text = "不优惠";
                }
                else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.OD_SB_SDSXWBZ == (int)EnumOD_SB_SDSXWBZ.小于10万)
                {
                    sheet.Cells[70, 1].Text = "小于10万";
                }
                else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.OD_SB_SDSXWBZ == (int)EnumOD_SB_SDSXWBZ.大于等于10小于30万)
                {
                    sheet.Cells[70, 1].Text = "10至30万";
                }

                //产品需求：根据省份不同显示，对税务人员屏蔽。
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYDM == (int)EnumSys_CompQYDM.HeiLongJiang)
                {
                    fpSpread1.ActiveSheet.SetRowHeight(70, 0);
                }

                // Province is matched here by the literal codes 22 and 23; any other code shows
                // the catch-all text.
                if (comp.QYDM == 22)
                {
                    sheet.Cells[71, 1].Text = "吉林省";
                }
                else if (comp.QYDM == 23)
                {
                    sheet.Cells[71, 1].Text = "黑龙江省";
                }
                else
                {
                    sheet.Cells[71, 1].Text = "不确定";
                }

                // Row visibility follows the global record's category, not the edited record's. A
                // general taxpayer hides row 68. A small-scale taxpayer hides rows 56–67, 28, 14
                // and 15, which removes the row-14 combo and row-15 checkbox from view, although
                // ConstructData still reads both.
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRLB == (int)EnumSys_CompNSRLB.一般纳税人)
                {
                    fpSpread1.ActiveSheet.SetRowHeight(68, 0);
                }
                else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRLB == (int)EnumSys_CompNSRLB.小规模纳税人)
                {
                    for (int i = 56; i <= 67; i++)
                    {
                        fpSpread1.ActiveSheet.SetRowHeight(i, 0);
                    }
                    fpSpread1.ActiveSheet.SetRowHeight(28, 0);
                    fpSpread1.ActiveSheet.SetRowHeight(14, 0);
                    fpSpread1.ActiveSheet.SetRowHeight(15, 0);
                }
                // A company without income tax loses the whole block of rows 37–46. Otherwise,
                // individual rows are hidden by report class. For example, prepayment class A with
                // annual class A hides rows 40, 43 and 44 (44 twice), while B with B hides rows 39
                // and 42.
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.SFSDS == (int)EnumSys_CompSFSDS.否)
                {
                    for (int i = 37; i <= 46; i++)
                    {
                        fpSpread1.ActiveSheet.SetRowHeight(i, 0);
                    }
                }
                else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.SFSDS == (int)EnumSys_CompSFSDS.是)
                {
                    if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                    {
                        fpSpread1.ActiveSheet.SetRowHeight(40, 0);
                        fpSpread1.ActiveSheet.SetRowHeight(44, 0);
                    }
                    else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSYJLB == "B")
                    {
                        fpSpread1.ActiveSheet.SetRowHeight(39, 0);
                    }

                    if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSNLB == "A")
                    {
                        fpSpread1.ActiveSheet.SetRowHeight(43, 0);
                        fpSpread1.ActiveSheet.SetRowHeight(44, 0);
                    }
                    else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSNLB == "B")
                    {
                        fpSpread1.ActiveSheet.SetRowHeight(42, 0);
                    }
                }
                
                //配置项：是否总分机构优惠
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYDM == (int)EnumSys_CompQYDM.HeiLongJiang)
                {
                    // For Heilongjiang, row 69 is cleared only when a stored entry exists and
                    // converts to 0. With no entry, or any other value, the checkbox keeps its
                    // designer default.
                    OD_SB_Confg Config_71 = BLLInstance.CreateOD_SB_Config().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.是否总分机构优惠.ToString());
                    if (Config_71 != null)
                    {
                        int value = OD_DataConvert.GetInt32FromCellText(Config_71.Value);
                        if (value == 0)
                        {
                            fpSpread1.ActiveSheet.Cells[69, 1].Value = false;
                        }
                    }
                }
                else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYDM == (int)EnumSys_CompQYDM.JiLin)
                {
                    // For Jilin, row 69 is hidden; ConstructData reads it only for Heilongjiang,
                    // so its value is ignored there.
                    fpSpread1.ActiveSheet.SetRowHeight(69, 0);
                }

                // Rows 72 and 73 come from the global record. Unknown codes fall to the defaults
                // "否" and "--".
                switch (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.SFYGZ1)
                {
                    case 1: sheet.Cells[72, 1].Text = "交通运输业服务"; break;
                    case 2: sheet.Cells[72, 1].Text = "研发和技术服务"; break;
                    case 3: sheet.Cells[72, 1].Text = "信息技术服务"; break;
                    case 4: sheet.Cells[72, 1].Text = "文化创意服务"; break;
                    case 5: sheet.Cells[72, 1].Text = "物流辅助服务"; break;
                    case 6: sheet.Cells[72, 1].Text = "有形动产租赁服务"; break;
                    case 7: sheet.Cells[72, 1].Text = "鉴证咨询服务"; break;
                    case 8: sheet.Cells[72, 1].Text = "广播影视服务"; break;
                    case 9: sheet.Cells[72, 1].Text = "邮政服务业"; break;
                    case 10: sheet.Cells[72, 1].Text = "电信业"; break;
                    default: sheet.Cells[72, 1].Text = "否"; break;
                }
                switch (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.SFYGZ_KXXM1)
                {
                    case 1: sheet.Cells[73, 1].Text = "有形动产租赁服务-其中：广告业务收入"; break;
                    case 2: sheet.Cells[73, 1].Text = "有形动产租赁服务-其中：有形动产融资租赁差额征税"; break;
                    case 3: sheet.Cells[73, 1].Text = "有形动产租赁服务-其中：铁路运输"; break;
                    default: sheet.Cells[73, 1].Text = "--"; break;
                }


                // Rows 74–91 are straight copies for display. Row 76 shows ZCDZ again, which row 3
                // also shows, and FxDjrq goes through ToString with the current culture.
                sheet.Cells[74, 1].Text = comp.FxDjxh;
                sheet.Cells[75, 1].Text = comp.FxScjydz;
                sheet.Cells[76, 1].Text = comp.ZCDZ;
                sheet.Cells[77, 1].Text = comp.FxZgswjMc;
                sheet.Cells[78, 1].Text = comp.FxLrrDm;
                sheet.Cells[79, 1].Text = comp.FxDjrq.ToString();
                sheet.Cells[80, 1].Text = comp.FxZzsqylxDm;
                sheet.Cells[81, 1].Text = comp.FxCyrs;
                sheet.Cells[82, 1].Text = comp.FxZczb;
                sheet.Cells[83, 1].Text = comp.HYDM;
                sheet.Cells[84, 1].Text = comp.FxSsdabh;
                sheet.Cells[85, 1].Text = comp.FxFddbrhfzrhyzsfzjhm;
                sheet.Cells[86, 1].Text = comp.FxNsrztDm;
                sheet.Cells[87, 1].Text = comp.FxZcdzxzqhszDm;
                sheet.Cells[88, 1].Text = comp.FxDwlsgxDm;
                sheet.Cells[89, 1].Text = comp.FxGdghlxDm;
                sheet.Cells[90, 1].Text = comp.FxZgswskfjDm;
                sheet.Cells[91, 1].Text = comp.FxSsglyDm;
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("加载信息出错。\r\n" + ex.Message);
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Returns true for every state, so btnOk_Click always continues to ConstructData and
        /// ExecuteEdit.
        /// </summary>
        public bool CheckInput(EnumEditState op)
        {
            return true;
        }

        /// <summary>
        /// Add inserts the record. Modify updates it, writes an operation log entry and, when the
        /// NSRSBH matches the logged-in company, replaces the global PublicInfo record so that
        /// later reads (including LoadData's visibility rules) see the saved values. Any other
        /// state does nothing but still returns true. Exceptions are shown and turned into false
        /// without being logged.
        /// </summary>
        public bool ExecuteEdit(EnumEditState op, Sys_Comp obj)
        {
            try
            {
                if (op == EnumEditState.Add)
                {
                    Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Add(obj);
                }
                else if (op == EnumEditState.Modify)
                {
                    Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Update(obj);
                    Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
                    publicInfo.AddOprLog(string.Format("修改辅助信息“{0}”", obj.NSRSBH));

                    //若是修改本身,更新PublicInfo对象
                    if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH == obj.NSRSBH)
                    {
                        Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp = obj;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageEx.ShowInfoMsg(ex.Message);
                return false;
            }
        }

        #endregion

        #region 事件

        private void frmOD_CompEdit_Load(object sender, EventArgs e)
        {
            if (Sys_Comp == null)
            {
                // A caller can preset Sys_Comp to edit another record; otherwise the logged-in
                // company is edited.
                Sys_Comp = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;
            }

            if (Sys_Comp == null)
            {
                MessageEx.ShowErrorMsg("当前企业信息为空。");
                // Close only requests closing. The lines below still run, and Shown calls
                // LoadData, which would hit the null record inside its own catch.
                Close();
            }

            this.Text = "企业信息修改";

            // With protection on, only cells whose Locked flag is false accept edits. This is what
            // the Locked toggles on rows 14 and 15 rely on.
            fpSpread1.Sheets[0].Protect = true;

            fpSpread1.Sheets[0].SetActiveCell(11, 1);

        }

        /// <summary>
        /// Loads the sheet once the form is visible, then applies the row-15 lock rule. Finally,
        /// for Jilin, it locks row 14; this runs after the handler, so row 15's state is already
        /// fixed from the loaded value.
        /// </summary>
        private void frmOD_CompEdit_Shown(object sender, EventArgs e)
        {
            if (EnumEditState == EnumEditState.Add)
            {
                this.Text = "添加 辅助信息";
                this.LoadData(EnumEditState);
            }
            else if (EnumEditState == EnumEditState.Modify)
            {
                this.Text = "修改 辅助信息";
                this.LoadData(EnumEditState);
            }
            else
            {
                MessageEx.ShowInfoMsg("EnumEditState 没有赋值！");
            }

            SpreadView view = new SpreadView(fpSpread1);
            // A synthetic event for row 14, column 1 reuses the combo handler so that row 15's
            // lock matches the loaded row-14 value. The placeholder control is only needed to
            // build the arguments.
            EditorNotifyEventArgs eventargs = new EditorNotifyEventArgs(view, new Control(), 14, 1);
            fpSpread1_ComboSelChange(null, eventargs);

            //产品需求：根据省份不同设置不同的属性，吉林省税务人员可以修改小规模资格。
            if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYDM == (int)EnumSys_CompQYDM.JiLin)
            {
                fpSpread1.ActiveSheet.Cells[14, 1].Locked = true;
            }
        }

        /// <summary>
        /// Validates, builds and saves the record. On success it reports the result, sets
        /// DialogResult to OK and hides the form, so the caller can still read the edited Sys_Comp.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits any value still in an open cell editor, so ConstructData reads what the
                // user last typed.
                fpSpread1.StopCellEditing();
                if (!CheckInput(EnumEditState))
                {
                    return;
                }
                if (this.ExecuteEdit(EnumEditState, ConstructData(EnumEditState)))
                {
                    string msgtxt = "保存成功！";
                    // This runs after ConstructData may have added the lock entry. The sync
                    // reminder therefore appears both when this save created the entry and when it
                    // already existed.
                    var odCfg = BLLInstance.CreateOD_SB_Config().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.禁止修改小规模资格.ToString());
                    if (odCfg != null)
                    {
                        msgtxt += "\r\n友情提示：请等待同步参数。在同步参数之前请不要进行提取基础数据操作。";
                    }
                    MessageEx.ShowInfoMsg(msgtxt);
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Hide();
                }
            }
            catch (Exception ex)
            {
                MessageEx.ShowInfoMsg("保存失败！\r\n" + ex.Message);
                Log.Error(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Pressing Enter in the grid is turned into Tab, which moves to the next cell instead of
        /// triggering the form's default action.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Enter)
            {
                // SendWait blocks until the Tab keystroke has been processed, so focus has moved
                // before the handler returns.
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// Reacts only to the row-14, column-1 combo: row 15 is unlocked when the selected value is
        /// 1 and locked for any other value. The value is cast to int, so a null value in row 14
        /// throws here.
        /// </summary>
        private void fpSpread1_ComboSelChange(object sender, EditorNotifyEventArgs e)
        {
            Sys_Comp comp = Sys_Comp;
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.Sheets[0];
            if (e.Row == 14 && e.Column == 1)
            {
                if ((int)sheet.Cells[14, 1].Value == 1)
                {
                    sheet.Cells[15, 1].Locked = false;
                }
                else
                {
                    sheet.Cells[15, 1].Locked = true;
                }
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {

        }

        #endregion
    }
}
