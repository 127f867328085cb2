/*
 * Registers a project in a dialog with two spreadsheets: a main sheet (fpSpread1) and a
 * subcontractor sheet (fpSpread2). Both are loaded from template files in the application folder,
 * prefilled with taxpayer identity and, when editing, with values from lst_jaqyxmdj_mx. Cell
 * clicks and combo changes open pickers for the tax office and the region, upload a contract
 * attachment, and lock or unlock payment fields. On confirm, required cells are checked,
 * attachment details go into SxParm members, a related-project picker may run, and Data_Transfer
 * turns the sheets into the three public lists. Those lists go to a detail form, and Receipt
 * becomes true and the dialog closes only when that form reports success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Dalneren.ClassLib;
using SxParm = Pelbevio.eTax.TaxManagement.ClassLib.SxParm;
using Pelbevio.eTax.Dalneren.Model;

namespace Pelbevio.eTax.Dalneren.Forms
{
    /// <summary>
    /// 外地项目登记
    /// </summary>
    public partial class frmDALNEREN_DSFJAXMDJ : Form
    {
        /// <summary>
        /// Set to true only at the end of a confirm in which the detail form reported success;
        /// callers can read it after the dialog closes to know the registration went through.
        /// </summary>
        public bool Receipt = false;
        /// <summary>
        /// Name and code of the project-location tax office, filled by the picker opened from cell
        /// (14,1); Data_Transfer copies them into xmswjgmc and xmswjg.
        /// </summary>
        public string ls_swjg_mc = "";
        public string ls_swjg_dm = "";

        /// <summary>
        /// 减免企业信息
        /// </summary>
        public List<SW_SX_JAQYXMDJ> lst_jaqyxmdj;
        /// <summary>
        /// Input for edit mode: Data_Loading reads its first element, and it must be assigned,
        /// possibly as an empty list, before the form is shown, because its Count is read without a
        /// null check.
        /// </summary>
        public List<SW_SX_JAQYXMDJ> lst_jaqyxmdj_mx;
        /// <summary>
        /// 项目总分包信息
        /// </summary>
        public List<SW_SX_JAQYXMFBDJ> lst_jafbxmxx;
        /// <summary>
        /// 总分包明细
        /// </summary>
        public List<PaymentProjectDetail> lst_xmzzmx;

        /// <summary>
        /// Related-project code, name and type, set during confirm from one of the two pickers or
        /// to "X", and then copied into the record by Data_Transfer.
        /// </summary>
        public string ls_fkxmmc = "";
        public string ls_fkxmdm = "";
        public string ls_xmxzlx = "";

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStrip_confirm;
        private System.Windows.Forms.Panel panel2;
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        private FarPoint.Win.Spread.SheetView fpSpread2_Sheet1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripButton Ts_Addline;
        private System.Windows.Forms.ToolStripButton Ts_Deleteline;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.ComponentModel.IContainer components = null;

        public frmDALNEREN_DSFJAXMDJ()
        {
            InitializeComponent();
        }

        private void frmDALNEREN_DSFJAXMDJ_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// 页面数据转换
        /// </summary>
        private void Data_Transfer()
        {
            // Rebuilds all three output lists from scratch on each call, so a repeated confirm
            // replaces earlier results rather than adding to them. Taxpayer identity comes from
            // PublicInfo.Sys_Comp, not from the prefilled cells (2,1) and (2,4).
            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            #region 减免企业项目登记信息
            // The main list holds exactly one record. The cell coordinates below are the same ones
            // Data_Loading fills and toolStrip_confirm validates, so moving a field in the
            // template means changing all three places.
            List<SW_SX_JAQYXMDJ> itm = new List<SW_SX_JAQYXMDJ>();
            //建设企业减免项目登记信息
            SW_SX_JAQYXMDJ info = new SW_SX_JAQYXMDJ();
            // Cells read through Value, such as (3,4), (5,1) and (9,1), pass the cell's stored
            // value rather than its shown text; date and amount cells go through TS_DATE and
            // TS_NULLToF0. jgswjg and zgkg both take G3_zgswskfjDm, while xmswjg takes ls_swjg_dm,
            // which is filled only after the tax-office picker has been used.
            info = new SW_SX_JAQYXMDJ()
            {
                bxh = "0", //表序号

                nsrsbh = sys_Comp.NSRSBH,//纳税人识别号
                djxh = sys_Comp.G3_djxh,//登记序号
                nsrmc = sys_Comp.NSRMC,//纳税人名称

                xmdm = fpSpread1.ActiveSheet.Cells[1, 4].Text,//项目代码
                xmmc = fpSpread1.ActiveSheet.Cells[1, 1].Text,//项目名称
                xmdz = fpSpread1.ActiveSheet.Cells[3, 1].Text,//项目地址
                jsfs = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[3, 4].Value//计税方式
                  ),
                jsdwmc = fpSpread1.ActiveSheet.Cells[4, 1].Text,//建设单位名称
                jsdwnsrsbh = fpSpread1.ActiveSheet.Cells[4, 4].Text,//建设单位纳税人识别号
                xmxz = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[5, 1].Value//项目性质
                 ),
                xmlb = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[5, 4].Value//项目类别
                ),
                gcl = fpSpread1.ActiveSheet.Cells[6, 1].Text,//工程量
                xmys = TS_SX_TextToCode.TS_NULLToF0(fpSpread1.ActiveSheet.Cells[7, 1].Text),//项目预算
                htje = TS_SX_TextToCode.TS_NULLToF0(fpSpread1.ActiveSheet.Cells[7, 4].Text),//合同金额
                wgzmbh = fpSpread1.ActiveSheet.Cells[8, 1].Text,//外管证明编号
                wgzyxqz = TS_SX_TextToCode.TS_DATE(fpSpread1.ActiveSheet.Cells[8, 4].Text),//外管证明有效期止
                cbfs = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[9, 1].Value//承包方式
                 ),
                kgrq = TS_SX_TextToCode.TS_DATE(fpSpread1.ActiveSheet.Cells[9, 4].Text),//开工时间
                yjjgrq = TS_SX_TextToCode.TS_DATE(fpSpread1.ActiveSheet.Cells[10, 1].Text),//预计竣工时间
                sjjgrq = TS_SX_TextToCode.TS_DATE(fpSpread1.ActiveSheet.Cells[10, 4].Text),//实际竣工时间
                skfs = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[11, 1].Value//收款方式
                 ),
                zqjszq = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[12, 1].Value//支取进度比例
                 ),
                zqjsje = TS_SX_TextToCode.TS_NULLToF0(fpSpread1.ActiveSheet.Cells[12, 4].Text),//支取进度金额
                qtskfssm = fpSpread1.ActiveSheet.Cells[11, 4].Text,//其他收款方式说明
                htydgdskrq = TS_SX_TextToCode.TS_DATE(fpSpread1.ActiveSheet.Cells[13, 1].Text),//合同约定工程款付款日
                htydgdskje = TS_SX_TextToCode.TS_NULLToF0(fpSpread1.ActiveSheet.Cells[13, 4].Text),//合同约定工程款付款金额

                jgswjg = sys_Comp.G3_zgswskfjDm.ToString(),//机构税务机关
                xmswjg = this.ls_swjg_dm,//项目所在地税务机关
                zgkg = sys_Comp.G3_zgswskfjDm.ToString(),//主管科股
                lrrq = System.DateTime.Now.ToString("yyyy-MM-dd"),
                zt = "xf",
                yxbz = "Y",

                xmswjgmc = this.ls_swjg_mc,
                fkxmdm = this.ls_fkxmdm,
                fkxmmc = this.ls_fkxmmc,
                xmxzlx = this.ls_xmxzlx

            };
            itm.Add(info);
            #endregion

            #region 总分包项目登记明细
            List<PaymentProjectDetail> itm2 = new List<PaymentProjectDetail>();
            //建设企业
            //总分包项目登记
            int j = 1;
            FpSpread ShouKuanfs = this.fpSpread1;
            SheetView sheetView = ShouKuanfs.ActiveSheet;

            // Row 19 is the first licence detail row; the rows above it belong to the fixed form.
            // j counts only the rows kept, so blank rows leave no gaps: with rows 19 to 21 where
            // row 20 is empty, the kept rows get lc "1" and "2".
            for (int i = 19; i <= fpSpread1.ActiveSheet.RowCount - 1; i++)
            {
                // Column 0 of row 19, and of each row added by toolStripButton1, starts as "05",
                // so for those rows the test in practice depends on columns 2 and 3 being filled;
                // columns 4 and 5 may stay empty.
                if (sheetView.Cells[i, 0].Text != "" && sheetView.Cells[i, 2].Text != "" && sheetView.Cells[i, 3].Text != "")
                {
                    PaymentProjectDetail info2 = new PaymentProjectDetail();
                    // zzlx takes the Value and zzmc the Text of the same column-0 cell, giving the
                    // stored value and its display form; the other text fields are trimmed.
                    info2 = new PaymentProjectDetail()
                    {
                        zzlx = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[i, 0].Value),//证照类型
                        zzmc = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[i, 0].Text),//证照名称
                        fzdw = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[i, 2].Text).Trim(),//发证单位
                        zzbh = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[i, 3].Text).Trim(),//施工许可证编号
                        sgdwmc = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[i, 4].Text).Trim(),//施工单位名称
                        sgdwnsrsbh = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[i, 5].Text).Trim(),//施工单位纳税人识别号
                        lc = j.ToString(),//序号

                        lrrq = System.DateTime.Now.ToString("yyyy-MM-dd"),
                        xgrq = System.DateTime.Now.ToString("yyyy-MM-dd")
                    };
                    itm2.Add(info2);
                    j = j + 1;
                }
            }
            #endregion

            #region  征收地预征项目登记
            //预征单位信息
            List<SW_SX_JAQYXMFBDJ> itm3 = new List<SW_SX_JAQYXMFBDJ>();
            // Same scheme for fpSpread2, whose data rows start at row 2: a row is kept when
            // columns 1 to 3 are all non-empty, and k numbers only the kept rows.
            int k = 1;
            FpSpread ShouKuanfs2 = this.fpSpread2;
            SheetView sheetView2 = ShouKuanfs2.ActiveSheet;

            for (int i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                if (sheetView2.Cells[i, 1].Text != "" && sheetView2.Cells[i, 2].Text != "" && sheetView2.Cells[i, 3].Text != "")
                {
                    SW_SX_JAQYXMFBDJ info3 = new SW_SX_JAQYXMFBDJ();
                    info3 = new SW_SX_JAQYXMFBDJ()
                    {
                        fbnsrsbh = TS_SX_TextToCode.TS_ObjectToString(fpSpread2.ActiveSheet.Cells[i, 1].Text).Trim(),//纳税人识别号（1）
                        fbdwmc = TS_SX_TextToCode.TS_ObjectToString(fpSpread2.ActiveSheet.Cells[i, 2].Text).Trim(),//施工单位名称（2）
                        fbxmmc = TS_SX_TextToCode.TS_ObjectToString(fpSpread2.ActiveSheet.Cells[i, 3].Text).Trim(),//施工项目名称（3）
                        fbzzj = TS_SX_TextToCode.TS_ObjectToString(fpSpread2.ActiveSheet.Cells[i, 4].Text).Trim(),//施工项目总造价（4）
                        skfs = TS_SX_TextToCode.TS_ObjectToString(fpSpread2.ActiveSheet.Cells[i, 5].Value),//收款方式代码（5）
                        zqjszq = TS_SX_TextToCode.TS_ObjectToString(fpSpread2.ActiveSheet.Cells[i, 6].Value),//支取进度比例
                        zqjsje = TS_SX_TextToCode.TS_NULLToF0(fpSpread2.ActiveSheet.Cells[i, 7].Text),//支取进度金额
                        htydgdskrq = TS_SX_TextToCode.TS_DATE(fpSpread2.ActiveSheet.Cells[i, 8].Text),//合同约定工程款付款日
                        htydgdskje = TS_SX_TextToCode.TS_NULLToF0(fpSpread2.ActiveSheet.Cells[i, 9].Text),//合同约定工程款付款金额
                        qtskfssm = fpSpread2.ActiveSheet.Cells[i, 10].Text,//其他收款方式说明
                        lc = k.ToString(),//序号
                        lrrq = System.DateTime.Now.ToString("yyyy-MM-dd"),
                        xgrq = System.DateTime.Now.ToString("yyyy-MM-dd")
                    };
                    itm3.Add(info3);
                    k = k + 1;
                }
            }
            #endregion

            // The fields are assigned only after all three lists are built, so an exception while
            // reading cells leaves the previous lists in place.
            lst_jaqyxmdj = itm;
            lst_jafbxmxx = itm3;
            lst_xmzzmx = itm2;
        }

        private void frmDALNEREN_DSFJAXMDJ_Shown(object sender, EventArgs e)
        {
            // The templates are opened before any cell is written, because Open loads each sheet
            // from its file and would replace values written earlier.
            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            string xmwlj = System.Windows.Forms.Application.StartupPath
                + @"\DALNEREN\BBBY\XMDJGL\JZQYXMDJ\" + "DALNEREN_JAXMDJB.xml";
            fpSpread1.Open(xmwlj); 

            string xmwlj_fbxx = System.Windows.Forms.Application.StartupPath
                + @"\DALNEREN\BBBY\XMDJGL\JZQYXMDJ\" + "DALNEREN_JAXMFBXX.xml";
            fpSpread2.Open(xmwlj_fbxx);

            // Taxpayer id and name are shown for reference only; Data_Transfer takes them from
            // Sys_Comp again rather than reading these cells.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = sys_Comp.NSRSBH;
            fpSpread1.ActiveSheet.Cells[2, 4].Text = sys_Comp.NSRMC;
            // Seeds column 0 of the first detail row with "05", the same value toolStripButton1
            // writes into each new row.
            fpSpread1.ActiveSheet.Cells[19, 0].Value = "05";

            // Runs last so that values from an existing record overwrite the template defaults.
            Data_Loading();
        }

        /// <summary>
        /// 修改数据加载
        /// </summary>
        private void Data_Loading()
        {
            // Only the first element is used, and an empty list leaves the fresh template
            // untouched. The project name is locked and greyed so it cannot change while editing;
            // (238,238,238) is the grey used for every locked cell on this form.
            if (lst_jaqyxmdj_mx.Count > 0)
            {
                fpSpread1.ActiveSheet.Cells[1, 1].Text = lst_jaqyxmdj_mx[0].xmmc;//项目名称
                fpSpread1.ActiveSheet.Cells[1, 1].Locked = true;
                fpSpread1.ActiveSheet.Cells[1, 1].BackColor = Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[1, 4].Text = lst_jaqyxmdj_mx[0].xmdm;//项目代码

                fpSpread1.ActiveSheet.Cells[3, 1].Text = lst_jaqyxmdj_mx[0].xmdz;//项目地址
                fpSpread1.ActiveSheet.Cells[4, 1].Text = lst_jaqyxmdj_mx[0].jsdwmc;
                fpSpread1.ActiveSheet.Cells[4, 4].Text = lst_jaqyxmdj_mx[0].jsdwnsrsbh;
                fpSpread1.ActiveSheet.Cells[9, 4].Text = lst_jaqyxmdj_mx[0].kgrq;
                //总分包项目明细
                int i = 1;
                // The row is filled when either the permit number or the contractor name is
                // non-null and non-empty. Because i is fixed at 1, it always targets row 19, the
                // first detail row. Column 2 is left blank, so Data_Transfer keeps this row only
                // after the user fills column 2.
                if ((lst_jaqyxmdj_mx[0].sgxkzbh != "" && lst_jaqyxmdj_mx[0].sgxkzbh != null && lst_jaqyxmdj_mx[0].sgxkzbh != string.Empty)
                    || (lst_jaqyxmdj_mx[0].sgdwmc != "" && lst_jaqyxmdj_mx[0].sgdwmc != null && lst_jaqyxmdj_mx[0].sgdwmc != string.Empty))
                {
                    fpSpread1.ActiveSheet.Cells[i + 18, 0].Text = "施工许可证";
                    fpSpread1.ActiveSheet.Cells[i + 18, 1].Text = i + "";
                    fpSpread1.ActiveSheet.Cells[i + 18, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[i + 18, 3].Text = lst_jaqyxmdj_mx[0].sgxkzbh;
                    fpSpread1.ActiveSheet.Cells[i + 18, 4].Text = lst_jaqyxmdj_mx[0].sgdwmc;
                    fpSpread1.ActiveSheet.Cells[i + 18, 5].Text = lst_jaqyxmdj_mx[0].sgdwnsrsbh;
                }
            }
        }

        private void toolStrip_confirm_Click(object sender, EventArgs e)
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            // Checks run in this order and stop at the first empty required cell, showing a single
            // warning and saving nothing. The "" and string.Empty comparisons are equivalent, so
            // each test is a null-or-empty check. Cell (14,1) is filled only through the
            // tax-office picker in fpSpread1_CellClick.
            if (sheetView.Cells[1, 1].Text == "" || sheetView.Cells[1, 1].Text == null || sheetView.Cells[1, 1].Text == string.Empty)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n“项目名称”不能为空！");
            }
            else if (sheetView.Cells[3, 1].Text == "" || sheetView.Cells[3, 1].Text == null || sheetView.Cells[3, 1].Text == string.Empty)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n“项目地址”不能为空！");
            }
            else if (sheetView.Cells[3, 4].Text == "" || sheetView.Cells[3, 4].Text == null || sheetView.Cells[3, 4].Text == string.Empty)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n“计税方法”不能为空！");
            }
            else if (sheetView.Cells[4, 1].Text == "" || sheetView.Cells[4, 1].Text == null || sheetView.Cells[4, 1].Text == string.Empty)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n“建设单位名称”不能为空！");
            }
            else if (sheetView.Cells[4, 4].Text == "" || sheetView.Cells[4, 4].Text == null || sheetView.Cells[4, 4].Text == string.Empty)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n“建设单位纳税识别号”不能为空！");
            }
            else if (sheetView.Cells[5, 1].Text == "" || sheetView.Cells[5, 1].Text == null || sheetView.Cells[5, 1].Text == string.Empty)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n“项目性质”不能为空！");
            }
            else if (sheetView.Cells[5, 4].Text == "" || sheetView.Cells[5, 4].Text == null || sheetView.Cells[5, 4].Text == string.Empty)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n“项目类别”不能为空！");
            }
            else if (sheetView.Cells[7, 4].Text == "" || sheetView.Cells[7, 4].Text == null || sheetView.Cells[7, 4].Text == string.Empty)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n“合同金额”不能为空！");
            }
            else if (sheetView.Cells[11, 1].Text == "" || sheetView.Cells[11, 1].Text == null || sheetView.Cells[11, 1].Text == string.Empty)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n“收款方式”不能为空！");
            }
            else if (sheetView.Cells[14, 1].Text == "" || sheetView.Cells[14, 1].Text == null || sheetView.Cells[14, 1].Text == string.Empty)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n“选择项目所在地税务机关”不能为空！");
            }
            else
            {
                //施工许可证编号 预警
                if (sheetView.Cells[19, 3].Text == "" || sheetView.Cells[19, 3].Text == null || sheetView.Cells[19, 3].Text == string.Empty)
                {
                    if (Pelbevio.eTax.Common.Utility.MessageEx.ShowAskMsg("施工许可证编号没有填写，是否继续确认提交？") == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                /* 上传文件编号、附件明细 */
                string ls_wjbh = "";
                // FLZL.xml is loaded fresh on each confirm, and the in-memory changes are not
                // saved back to the file. Only the first child of wjmxxxGrid is filled, and only
                // when the contract cell shows the uploaded status set by fpSpread1_ButtonClicked;
                // its Tag then holds the uploaded file name.
                System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                xml.Load(System.IO.Path.Combine(Application.StartupPath, "DALNEREN\\SBMB\\FLZL.xml"));
                System.Xml.XmlNode wjmxxx_node = SBBW_XmlOpr.
                    GetNodeByPath(xml, "taxML/wjmxxxGrid");
                if (fpSpread1.ActiveSheet.Cells[17, 2].Text == "已上传" ) //合同资料
                {
                    string ls_wjlj = fpSpread1.ActiveSheet.Cells[17, 2].Tag.ToString();
                    wjmxxx_node.ChildNodes[0].ChildNodes.Item(0).InnerText = "00300001";
                    wjmxxx_node.ChildNodes[0].ChildNodes.Item(1).InnerText = "1";
                    wjmxxx_node.ChildNodes[0].ChildNodes.Item(2).InnerText = ls_wjlj;
                    ls_wjbh = ls_wjbh + ls_wjlj + ",";
                }

                // SxParm.wjmx gets the whole grid XML even when nothing was attached. wjbh drops
                // the trailing comma, so "abc.jpg," becomes "abc.jpg", and with no attachment it
                // stays empty.
                SxParm.wjmx = wjmxxx_node.InnerXml;
                SxParm.wjbh = ls_wjbh.EndsWith(",") ? ls_wjbh.Substring(0, ls_wjbh.Length - 1) : ls_wjbh;

                // Which picker opens depends on the Value codes of (5,1) and (9,1): "03" with "01"
                // opens one picker, and "02" in (9,1) opens the other whatever (5,1) holds.
                // Closing either picker without Receipt aborts the confirm before any list is
                // built.
                if (TS_SX_TextToCode.TS_ObjectToString(sheetView.Cells[5, 1].Value) == "03"
                    && TS_SX_TextToCode.TS_ObjectToString(sheetView.Cells[9, 1].Value) == "01")
                {
                    frmDALNEREN_JADJDYFKXM_XZ _QueryWF = new frmDALNEREN_JADJDYFKXM_XZ();
                    _QueryWF.ShowDialog();
                    if (_QueryWF.Receipt)
                    {
                        ls_fkxmdm = _QueryWF.ls_fkxmdm;
                        ls_fkxmmc = _QueryWF.ls_fkxmmc;
                        ls_xmxzlx = _QueryWF.ls_xmxzlx;
                    }
                    else
                    {
                        return;
                    }
                }
                else if (TS_SX_TextToCode.TS_ObjectToString(sheetView.Cells[9, 1].Value) == "02")
                {
                    frmDALNEREN_JADJDYZBXM_XZ _QueryWF = new frmDALNEREN_JADJDYZBXM_XZ();
                    _QueryWF.ShowDialog();
                    if (_QueryWF.Receipt)
                    {
                        ls_fkxmdm = _QueryWF.ls_fkxmdm;
                        ls_fkxmmc = _QueryWF.ls_fkxmmc;
                        ls_xmxzlx = _QueryWF.ls_xmxzlx;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // "X" is a placeholder stored when no related project is asked for; these
                    // fields are set here and Data_Transfer writes fkxmdm, fkxmmc and xmxzlx
                    // into the record.
                    ls_fkxmdm = "X";
                    ls_fkxmmc = "X";
                    ls_xmxzlx = "X";
                }

                // Must run after the related-project fields above are set, since it copies them;
                // it also uses ls_swjg_dm from the tax-office picker.
                Data_Transfer();
                // A false result from Obtain_JACFLR ends the confirm after the lists are built but
                // before the detail form opens, and this dialog stays open so the user can make
                // changes.
                if (!Obtain_JACFLR())//减按分类认定
                {
                    return;
                }
                else
                {

                    // The detail form receives references to this form's lists. A later
                    // Data_Transfer assigns new lists here and does not change the ones already
                    // handed over.
                    frmDALNEREN_DSFJAXMDJ_MX frm = new frmDALNEREN_DSFJAXMDJ_MX();
                    frm.lst_jaqyxmdj = lst_jaqyxmdj;
                    frm.lst_jafbxmxx = lst_jafbxmxx;
                    frm.lst_xmzzmx = lst_xmzzmx;
                    frm.ShowDialog();
                    if (!frm.Receipt)
                    {
                        return;
                    }
                    else
                    {
                        // The only place that sets Receipt; closing here lets the caller read the
                        // three lists.
                        this.Receipt = true;
                        Close();
                    }
                }
            }
        }

        /// <summary>
        /// Cell (14,1) opens the tax-office picker, and if it returns without Receipt the earlier
        /// choice stays. The name goes to the cell Text for display and validation; the code goes
        /// to its Tag and to ls_swjg_dm.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            if (e.Row == 14 && e.Column == 1)
            {
                frmDALNEREN_SWJG frm = new frmDALNEREN_SWJG();
                frm.ShowDialog();
                if (!frm.Receipt)
                {
                    return;
                }
                ls_swjg_mc = frm.ls_swjg_mc;
                ls_swjg_dm = frm.ls_swjg_dm;
                fpSpread1.ActiveSheet.Cells[14, 1].Text = frm.ls_swjg_mc;
                fpSpread1.ActiveSheet.Cells[14, 1].Tag = frm.ls_swjg_dm;
            }
            // Cell (3,1), the project address, gets the region picker's ls_xzqhmc once that dialog
            // closes.
            if (e.Row == 3 && e.Column == 1)
            {
                frmDALNEREN_FKQYXMDJ_XZQH frm = new frmDALNEREN_FKQYXMDJ_XZQH();
                frm.ShowDialog();
                sheetView.Cells[3, 1].Text = frm.ls_xzqhmc;
            }
        }

        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // Only the button at (17,3) is handled. The upload name is a GUID in "N" form (32 hex
            // digits, no hyphens) plus the picked file's extension, so "contract.v2.jpg" is
            // uploaded as 32 hex digits followed by ".jpg".
            if (e.Column == 3 && e.Row == 17)
            {
                //先建立一个随机字符串，做为上传到FTP上的文件名
                string _newStr = Guid.NewGuid().ToString("N");
                OpenFileDialog o = new OpenFileDialog();
                string _filePath = "";
                o.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";
                //定义下标
                int _pos = 0;
                //存储要修改文件的名称
                string _fileName = string.Empty;
                //存储切割字符
                string _leftStr = string.Empty;

                if (o.ShowDialog() == DialogResult.OK)
                {
                    _filePath = o.FileName;
                }
                else
                {
                    // Cancelling the file dialog resets the status cell (17,2) to not uploaded in
                    // black and clears the local path in column 4.
                    fpSpread1.ActiveSheet.Cells[e.Row, 2].Text = "未上传";
                    fpSpread1.ActiveSheet.Cells[e.Row, 2].ForeColor = Color.FromArgb(0, 0, 0);
                    fpSpread1.ActiveSheet.Cells[e.Row, 4].Text = "";
                    return;
                }

                //获取“.”在文件名称中的下标
                _pos = o.FileName.LastIndexOf('.');
                //获取文件扩展名
                _fileName = o.FileName.Substring(_pos);
                string upfilname = _newStr + _fileName;
                FileInfo fileInfo = new FileInfo(_filePath);
                //上传成功判断
                bool ls_sc = FtpUpload.UploadFileByBW(o.FileName, upfilname);
                // On success the status turns red and its Tag takes the upload name that
                // toolStrip_confirm later reads. Column 4 shows the local path, and a copy under
                // the same name is kept in flzl_temp under the application folder, overwriting any
                // file with that name.
                if (ls_sc)
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, 2].Text = "已上传";
                    fpSpread1.ActiveSheet.Cells[e.Row, 2].ForeColor = Color.FromArgb(255, 0, 0);
                    fpSpread1.ActiveSheet.Cells[e.Row, 2].Tag = upfilname;
                    fpSpread1.ActiveSheet.Cells[e.Row, 4].Text = _filePath;
                    //创建文件保存地址
                    if (Directory.Exists(Application.StartupPath + "\\\\" + "flzl_temp") == false)//如果不存在就创建file文件夹
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\\\" + "flzl_temp");
                    }
                    string sourceFilePath = o.FileName;
                    string saveFilePath = Application.StartupPath + "\\\\" + "flzl_temp" + "\\\\" + upfilname;
                    bool overwrite = true;
                    System.IO.File.Copy(sourceFilePath, saveFilePath, overwrite);

                    Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("系统提示：\r\n\r\n上传成功");
                }
                else
                {
                    // On failure only the status text and colour are reset.
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示：\r\n\r\n上传失败");
                    fpSpread1.ActiveSheet.Cells[e.Row, 2].Text = "未上传";
                    fpSpread1.ActiveSheet.Cells[e.Row, 2].ForeColor = Color.FromArgb(0, 0, 0);
                }
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            // AddRows inserts before the last row, CopyRange copies the last row with its
            // formatting into the inserted one, and the last row is then cleared except for column
            // 0, which is set to "05". With data rows 19 and 20 (RowCount 21), row 20's content
            // ends up at index 20 again and the new blank row is at 21.
            sheetView.AddRows(sheetView.RowCount - 1, 1);
            sheetView.CopyRange(sheetView.RowCount - 1, 0, sheetView.RowCount - 2, 0, 1, sheetView.ColumnCount, false);
            sheetView.Cells[sheetView.RowCount - 1, 0].Value = "05";
            for (int i = 1; i < sheetView.ColumnCount; i++)
            {
                sheetView.Cells[sheetView.RowCount - 1, i].Text = "";
                sheetView.Cells[sheetView.RowCount - 1, i].Tag = "";
            }
            // Renumbers column 1 of every detail row by its position, so row 19 shows "1", and
            // sets each row's height to 25.
            for (int i = 19; i <= sheetView.RowCount - 1; i++)
            {
                sheetView.Cells[i, 1].Row.Height = 25;
                sheetView.Cells[i, 1].Text = Convert.ToString(i - 18);
            }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            SheetView sheetview = fpSpread1.Sheets[0];
            // Deletes the active row only when it is a detail row (index 19 or later) and more
            // than one detail row exists (RowCount above 20), so row 19 always stays. The
            // numbering is redone even after a refused delete.
            if (sheetview.RowCount > 20 && sheetview.ActiveCell.Row.Index < sheetview.RowCount && sheetview.ActiveCell.Row.Index >= 19)
            {
                sheetview.RemoveRows(sheetview.ActiveCell.Row.Index, 1);
            }
            else
            {
                MessageEx.ShowInfoMsg("系统提示：\r\n\r\n非法操作,已超出删除范围！");
            }
            for (int i = 19; i <= sheetview.RowCount - 1; i++)
            {
                sheetview.Cells[i, 1].Text = Convert.ToString(i - 18);
            }
        }

        private void Ts_Addline_Click(object sender, EventArgs e)
        {
            SheetView sheetView = fpSpread2.ActiveSheet;
            // Same insert, copy and clear pattern on fpSpread2, except that every column is
            // cleared, including column 0, which the renumbering below then rewrites.
            sheetView.AddRows(sheetView.RowCount - 1, 1);
            sheetView.CopyRange(sheetView.RowCount - 1, 0, sheetView.RowCount - 2, 0, 1, sheetView.ColumnCount, false);
            for (int i = 0; i < sheetView.ColumnCount; i++)
            {
                sheetView.Cells[sheetView.RowCount - 1, i].Text = "";
                sheetView.Cells[sheetView.RowCount - 1, i].Tag = "";
            }
            // Data rows start at row 2, so row 2 shows "1".
            for (int i = 2; i <= sheetView.RowCount - 1; i++)
            {
                sheetView.Cells[i, 0].Row.Height = 25;
                sheetView.Cells[i, 0].Text = Convert.ToString(i - 1);
            }
        }

        private void Ts_Deleteline_Click(object sender, EventArgs e)
        {
            SheetView sheetview = fpSpread2.Sheets[0];
            // Keeps at least one data row: a delete needs RowCount above 3 and the active row at
            // index 2 or later.
            if (sheetview.RowCount > 3 && sheetview.ActiveCell.Row.Index < sheetview.RowCount && sheetview.ActiveCell.Row.Index >= 2)
            {
                sheetview.RemoveRows(sheetview.ActiveCell.Row.Index, 1);
            }
            else
            {
                MessageEx.ShowInfoMsg("系统提示：\r\n\r\n非法操作,已超出删除范围！");
            }
            for (int i = 2; i <= sheetview.RowCount - 1; i++)
            {
                sheetview.Cells[i, 0].Text = Convert.ToString(i - 1);
            }
        }

        private void fpSpread1_ComboSelChange(object sender, EditorNotifyEventArgs e)
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            // Only the collection-method combo at (11,1) is handled. Each code unlocks the cells
            // it needs (white) and clears and locks the rest (grey): "01" opens the two row-12
            // cells, "04" opens the two row-13 cells, and "03" opens the note cell (11,4). Any
            // other value changes nothing and leaves the earlier locks as they were.
            if (e.Row == 11 && e.Column == 1)
            {
                // Data_Transfer still reads the cleared cells, so after a switch the fields locked
                // here are sent as empty text or as whatever the converters make of empty text.
                if (sheetView.Cells[11, 1].Value.ToString() == "01")
                {
                    sheetView.Cells[12, 1].Locked = false;
                    sheetView.Cells[12, 1].BackColor = Color.White;
                    sheetView.Cells[12, 4].Locked = false;
                    sheetView.Cells[12, 4].BackColor = Color.White;
                    sheetView.Cells[11, 4].Text = "";
                    sheetView.Cells[11, 4].Locked = true;
                    sheetView.Cells[11, 4].BackColor = Color.FromArgb(238, 238, 238);
                    sheetView.Cells[13, 1].Text = "";
                    sheetView.Cells[13, 1].Locked = true;
                    sheetView.Cells[13, 1].BackColor = Color.FromArgb(238, 238, 238);
                    sheetView.Cells[13, 4].Text = "";
                    sheetView.Cells[13, 4].Locked = true;
                    sheetView.Cells[13, 4].BackColor = Color.FromArgb(238, 238, 238);
                }
                else if (sheetView.Cells[11, 1].Value.ToString() == "04")
                {
                    sheetView.Cells[13, 1].Locked = false;
                    sheetView.Cells[13, 1].BackColor = Color.White;
                    sheetView.Cells[13, 4].Locked = false;
                    sheetView.Cells[13, 4].BackColor = Color.White;
                    sheetView.Cells[12, 1].Text = "";
                    sheetView.Cells[12, 1].Locked = true;
                    sheetView.Cells[12, 1].BackColor = Color.FromArgb(238, 238, 238);
                    sheetView.Cells[12, 4].Text = "";
                    sheetView.Cells[12, 4].Locked = true;
                    sheetView.Cells[12, 4].BackColor = Color.FromArgb(238, 238, 238);
                    sheetView.Cells[11, 4].Text = "";
                    sheetView.Cells[11, 4].Locked = true;
                    sheetView.Cells[11, 4].BackColor = Color.FromArgb(238, 238, 238);
                }
                else if (sheetView.Cells[11, 1].Value.ToString() == "03")
                {
                    sheetView.Cells[13, 1].Text = "";
                    sheetView.Cells[13, 1].Locked = true;
                    sheetView.Cells[13, 1].BackColor = Color.FromArgb(238, 238, 238);
                    sheetView.Cells[13, 4].Text = "";
                    sheetView.Cells[13, 4].Locked = true;
                    sheetView.Cells[13, 4].BackColor = Color.FromArgb(238, 238, 238);
                    sheetView.Cells[12, 1].Text = "";
                    sheetView.Cells[12, 1].Locked = true;
                    sheetView.Cells[12, 1].BackColor = Color.FromArgb(238, 238, 238);
                    sheetView.Cells[12, 4].Text = "";
                    sheetView.Cells[12, 4].Locked = true;
                    sheetView.Cells[12, 4].BackColor = Color.FromArgb(238, 238, 238);
                    sheetView.Cells[11, 4].Locked = false;
                    sheetView.Cells[11, 4].BackColor = Color.White;
                }
            }
        }
    }
}
