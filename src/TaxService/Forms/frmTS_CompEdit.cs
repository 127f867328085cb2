/*
 * Shows one company record (a Sys_Comp) in a spreadsheet grid as rows of values in column col2,
 * lets the user change a few of them, and saves the result. When the form loads and no record was
 * supplied, it falls back to the shared company in PublicInfo. The grid is only filled once the
 * form is shown, by LoadData, which writes rows 0 to 22. On OK, btnOk_Click ends any open cell
 * edit, rebuilds the record through ConstructData, which reads back only rows 12, 15 to 18 and 21,
 * and hands it to ExecuteEdit. ExecuteEdit updates storage, writes an operation log and refreshes
 * the shared company when the tax number matches. The edit mode field starts as Update, and
 * ConstructData accepts only that mode.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.TaxService.ClassLib;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.Common.Model;
namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 企业信息设置
    /// </summary>
    public partial class frmTS_CompEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Mode passed to every load, check, build and save call; ConstructData throws for any
        /// value other than Update.
        /// </summary>
        EnumEditState EnumEditState = EnumEditState.Update;

        public frmTS_CompEdit()
        {
            InitializeComponent();

        }
        #region 属性
        /// <summary>
        /// Record being edited. ConstructData writes cell values straight into this object rather
        /// than into a copy, so if it came from PublicInfo.Sys_Comp the shared object changes as
        /// soon as the data is built.
        /// </summary>
        private Sys_Comp editedComp;
        public Sys_Comp Sys_Comp
        {
            get { return editedComp; }
            set { editedComp = value; }
        }
        #endregion

        #region 数据交换
        //数据交换
        public Sys_Comp ConstructData(EnumEditState op)
        {
            Sys_Comp entry = this.Sys_Comp;
            FarPoint.Win.Spread.SheetView sht = this.fpSpread1.Sheets[0];

            if (op == EnumEditState.Update)
            {
                entry = this.Sys_Comp;
            }
            else
            {
                throw new Exception("不允许的操作");
            }

            // Row indexes must match the layout LoadData writes: for example, row 12 is filled
            // from G3_scjydlxdh and read back into the same field. Rows that are not read here are
            // display only.
            entry.G3_scjydlxdh = sht.Cells[12, (int)EnumColumnIndex.col2].Text;

            entry.OD_SB_KJZG = sht.Cells[15, (int)EnumColumnIndex.col2].Text;
            entry.OD_SB_DLRMC = sht.Cells[16, (int)EnumColumnIndex.col2].Text;
            entry.OD_SB_DLRDZ = sht.Cells[17, (int)EnumColumnIndex.col2].Text;
            entry.OD_SB_DLSBZJJG = sht.Cells[18, (int)EnumColumnIndex.col2].Text;

            // Row 21 holds a boxed number because LoadData sets it through Value. A null or
            // non-integer value makes this cast throw, and btnOk_Click reports that as a failed
            // save.
            entry.SD_SFFZJG = (int)sht.Cells[21, (int)EnumColumnIndex.col2].Value;
            return entry;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public void LoadData(EnumEditState op)
        {
            try
            {
                Sys_Comp entry = this.Sys_Comp;
                FarPoint.Win.Spread.SheetView sht = this.fpSpread1.Sheets[0];


                // Each row index is bound to one field. Rows 5, 6 and 8 show names looked up from
                // stored codes rather than the codes themselves.
                sht.Cells[0, (int)EnumColumnIndex.col2].Text = entry.NSRSBH;//纳税人识别号
                sht.Cells[1, (int)EnumColumnIndex.col2].Text = entry.NSRMC;//纳税人名称
                sht.Cells[2, (int)EnumColumnIndex.col2].Text = entry.G3_djxh; ;//注册代码
                sht.Cells[3, (int)EnumColumnIndex.col2].Text = entry.G3_fddbrxm;//法定代表人
                sht.Cells[4, (int)EnumColumnIndex.col2].Text = entry.G3_Zcdz;
                sht.Cells[5, (int)EnumColumnIndex.col2].Text = TS_BB_CodeToText.TS_DM_DJZCLX(entry.G3_djzclxDm);
                // Any exception from this lookup stops the filling of all later rows, because the
                // outer catch only warns and logs.
                sht.Cells[6, (int)EnumColumnIndex.col2].Text = BLLFactory.BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(entry.HYDM).MC.ToString();
                sht.Cells[7, (int)EnumColumnIndex.col2].Text = entry.G3_scjydz;
                sht.Cells[8, (int)EnumColumnIndex.col2].Text = TS_BB_CodeToText.TS_DM_NSRZT(entry.G3_nsrztDm);
                sht.Cells[9, (int)EnumColumnIndex.col2].Text = entry.G3_zgswjDm;
                sht.Cells[10, (int)EnumColumnIndex.col2].Text = entry.G3_zgswskfjDm;
                sht.Cells[11, (int)EnumColumnIndex.col2].Text = entry.G3_ssglyDm;
                sht.Cells[12, (int)EnumColumnIndex.col2].Text = entry.G3_scjydlxdh;
                sht.Cells[13, (int)EnumColumnIndex.col2].Text = entry.G3_cwfzrxm;
                sht.Cells[14, (int)EnumColumnIndex.col2].Text = entry.G3_bsrxm;

                sht.Cells[15, (int)EnumColumnIndex.col2].Text = entry.OD_SB_KJZG;
                sht.Cells[16, (int)EnumColumnIndex.col2].Text = entry.OD_SB_DLRMC;
                sht.Cells[17, (int)EnumColumnIndex.col2].Text = entry.OD_SB_DLRDZ;
                sht.Cells[18, (int)EnumColumnIndex.col2].Text = entry.OD_SB_DLSBZJJG;


                sht.Cells[19, (int)EnumColumnIndex.col2].Text = entry.CW_LB.ToString();

                // Unlike the other rows, a failure while formatting G3_sdslx blanks row 20 and
                // loading continues.
                try
                {
                    sht.Cells[20, (int)EnumColumnIndex.col2].Text = entry.G3_sdslx.ToString();
                }
                catch
                {
                    sht.Cells[20, (int)EnumColumnIndex.col2].Text = "";
                }

                // Written through Value, not Text, so that ConstructData can cast it back to int.
                sht.Cells[21, (int)EnumColumnIndex.col2].Value = entry.SD_SFFZJG;
                sht.Cells[22, (int)EnumColumnIndex.col2].Text = entry.G3_jdxzDm.ToString();

            }
            catch (Exception ex)
            {
                // The form stays open with the grid only partly filled.
                MessageEx.ShowWarnMsg("加载信息出错。\r\n" + ex.Message);
                Log.Error(ex);
            }
        }
        #endregion

        #region 检查输入是否合法
        /// <summary>
        /// Returns true for every mode, so btnOk_Click never stops at this check.
        /// </summary>
        public bool CheckInput(Common.Model.EnumEditState op)
        {
            return true;
        }
        /// <summary>
        /// 执行修改动作
        /// </summary>
        /// <returns></returns>
        public bool ExecuteEdit(Common.Model.EnumEditState op, Sys_Comp obj)
        {
            try
            {
                // The Add path neither logs nor refreshes the shared company.
                if (op == EnumEditState.Add)
                {
                    Common.BLLFactory.BLLInstance.CreateSys_Comp().Add(obj);

                }
                else if (op == EnumEditState.Update)
                {
                    Common.BLLFactory.BLLInstance.CreateSys_Comp().Update(obj);
                    new PublicInfo().AddOprLog(string.Format("修改辅助信息“{0}”", obj.NSRSBH));

                    // Keeps PublicInfo.Sys_Comp in step only when the edited company is the
                    // current one.
                    if (Common.Model.PublicInfo.Sys_Comp.NSRSBH == obj.NSRSBH)
                    {
                        Common.Model.PublicInfo.Sys_Comp = obj;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Returning false means btnOk_Click shows no success message and leaves the form
                // open.
                MessageEx.ShowInfoMsg(ex.Message);
                return false;
            }
        }
        #endregion
 

        private void frmTS_CompEdit_Load(object sender, EventArgs e)
        {
            if (this.Sys_Comp == null)
            {
                this.Sys_Comp = Common.Model.PublicInfo.Sys_Comp;
            }

            if (this.Sys_Comp == null)
            {
                MessageEx.ShowWarnMsg("当前企业信息为空。");
                // Close does not end this method, so the lines below still run.
                this.Close();
            }

            this.Text = "企业信息设置";


            // Protection makes locked cells read-only. The cursor starts on row 12, the first row
            // that ConstructData reads back.
            this.fpSpread1.Sheets[0].Protect = true;
            this.fpSpread1.Sheets[0].SetActiveCell(12, 1);
        }
        private void frmTS_CompEdit_Shown(object sender, EventArgs e)
        {
            // Loading happens in Shown, after Load has resolved which record to use.
            this.LoadData(this.EnumEditState);
            this.fpSpread1.ActiveSheet.Cells[(int)EnumRowIndex.row1, (int)EnumColumnIndex.col1].Locked = true;

        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                //停止编辑
                this.fpSpread1.StopCellEditing();

                //输入校验
                if (!this.CheckInput(this.EnumEditState))
                {
                    return;
                }

                // ConstructData runs before ExecuteEdit. If it throws, the exception lands in the
                // catch below rather than in ExecuteEdit's own handler.
                if (this.ExecuteEdit(this.EnumEditState,this.ConstructData(this.EnumEditState)))
                {
                    string msg = "保存成功！";

                    // The config lookup is keyed by the current company's tax number and the
                    // config name. A hit adds a note asking the user to wait for parameter sync.
                    Model.TS_SB_Confg f = new BLL.TS_SB_Confg().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, EnumTS_SB_Config.企业信息.ToString());
                    if (f != null)
                    {
                        msg += "\r\n友情提示：请等待同步参数。在同步参数之前请不要进行提取基础数据操作。";
                    }
                    MessageEx.ShowOkMsg(msg);
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    // Hidden rather than closed, so the caller can read DialogResult.
                    this.Hide();//隐藏本窗口。
                   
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
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Return)
            {
                // Enter is turned into Tab, so that pressing Return moves to the next cell.
                SendKeys.SendWait("{Tab}");
            }
        }

        private void fpSpread1_ComboSelChange(object sender, EditorNotifyEventArgs e)
        {
        }

    }
}
