/*
 * Collects a construction project registration in two FarPoint grids and hands the result to a
 * detail form. fpSpread1 has fixed cells for the project header and a certificate list from row 19
 * down; fpSpread2 has a subcontract list from row 2 down. The Shown handler loads both grid
 * layouts from XML files. Cell and button handlers fill the tax bureau, the address and an
 * uploaded attachment. The confirm handler then checks required cells, writes attachment data into
 * SxParm and asks for a related project. Only after that does it call Data_Transfer, because that
 * method reads the bureau and project fields those steps set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Security.Cryptography;
using System.IO;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Dalneren.Model;
using FarPoint.Win.Spread.CellTypes;
using FarPoint.Win.Spread;
using System.Drawing;
using Pelbevio.eTax.Dalneren.ClassLib;
using SxParm = Pelbevio.eTax.TaxManagement.ClassLib.SxParm;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
namespace Pelbevio.eTax.Dalneren.Forms
{
    public partial class ConstructionProjectRegistrationForm : Form
    {
        public ConstructionProjectRegistrationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null until Data_Transfer runs; after that it holds exactly one header record built from
        /// the fixed cells of fpSpread1.
        /// </summary>
        public List<SW_SX_JAQYXMDJ> ProjectRecords = null;
        /// <summary>
        /// Certificate rows read from fpSpread1 row 19 onward; replaced by a new list each time
        /// Data_Transfer runs.
        /// </summary>
        public List<PaymentProjectDetail> ProjectSubItems = null;
        /// <summary>
        /// Subcontract rows read from fpSpread2 row 2 onward; replaced by a new list each time
        /// Data_Transfer runs.
        /// </summary>
        public List<SW_SX_JAQYXMFBDJ> ProjectSubcontractRecords = null;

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

        /// <summary>
        /// Name and code are set together when the user picks a bureau in row 14, column 1;
        /// Data_Transfer copies them into xmswjgmc and xmswjg.
        /// </summary>
        public string TaxBureauName = "";
        public string TaxBureauCode = "";
        /// <summary>
        /// These three are set by the confirm handler from a selection dialog, or to "X" when no
        /// dialog applies, before Data_Transfer reads them.
        /// </summary>
        public string PrepaymentProjectName = "";
        public string ProjectNatureType = "";
        public string PrepaymentProjectCode = "";

        private System.ComponentModel.IContainer components = null;


        private void frmDALNEREN_JZQYXMDJ_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads both grids by fixed row and column positions into three new lists and stores them
        /// in the public fields. The positions must match the layout files opened in the Shown
        /// handler.
        /// </summary>
        private void Data_Transfer()
        {
            Sys_Comp sysInfo = PublicInfo.Sys_Comp;

            List<SW_SX_JAQYXMDJ> lst_jaqyxmdj = new List<SW_SX_JAQYXMDJ>();

            // Combo cells are read through Value, which holds the code, while free-text cells use
            // Text. Amounts pass through TS_NULLToF0 and dates through TS_DATE. bxh, zt and yxbz
            // are fixed, lrrq is today's date as yyyy-MM-dd, and jgswjg and zgkg both take
            // G3_zgswskfjDm.
            SW_SX_JAQYXMDJ jaxmdj = new SW_SX_JAQYXMDJ()
            {
                bxh = "0",
                nsrsbh = sysInfo.NSRSBH,
                djxh = sysInfo.G3_djxh,
                nsrmc = sysInfo.NSRMC,
                xmdm = fpSpread1.ActiveSheet.Cells[1, 4].Text,
                xmmc = fpSpread1.ActiveSheet.Cells[1, 1].Text,
                xmdz = fpSpread1.ActiveSheet.Cells[3, 1].Text,
                jsfs = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[3, 4].Value),
                jsdwmc = fpSpread1.ActiveSheet.Cells[4, 1].Text,
                jsdwnsrsbh = fpSpread1.ActiveSheet.Cells[4, 4].Text,
                xmxz = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[5, 1].Value),
                xmlb = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[5, 4].Value),
                gcl = fpSpread1.ActiveSheet.Cells[6, 1].Text,
                xmys = TS_SX_TextToCode.TS_NULLToF0(fpSpread1.ActiveSheet.Cells[7, 1].Text),
                htje = TS_SX_TextToCode.TS_NULLToF0(fpSpread1.ActiveSheet.Cells[7, 4].Text),
                wgzmbh = fpSpread1.ActiveSheet.Cells[8, 1].Text,
                wgzyxqz = TS_SX_TextToCode.TS_DATE(fpSpread1.ActiveSheet.Cells[8, 4].Text),
                cbfs = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[9, 1].Value),
                kgrq = TS_SX_TextToCode.TS_DATE(fpSpread1.ActiveSheet.Cells[9, 4].Text),
                yjjgrq = TS_SX_TextToCode.TS_DATE(fpSpread1.ActiveSheet.Cells[10, 1].Text),
                sjjgrq = TS_SX_TextToCode.TS_DATE(fpSpread1.ActiveSheet.Cells[10, 4].Text),
                skfs = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[11, 1].Value),
                zqjszq = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[12, 1].Value),
                zqjsje = TS_SX_TextToCode.TS_NULLToF0(fpSpread1.ActiveSheet.Cells[12, 4].Text),
                qtskfssm = fpSpread1.ActiveSheet.Cells[11, 4].Text,
                htydgdskrq = TS_SX_TextToCode.TS_DATE(fpSpread1.ActiveSheet.Cells[13, 1].Text),
                htydgdskje = TS_SX_TextToCode.TS_NULLToF0(fpSpread1.ActiveSheet.Cells[13, 4].Text),
                jgswjg = sysInfo.G3_zgswskfjDm.ToString(),
                xmswjg = TaxBureauCode,
                zgkg = sysInfo.G3_zgswskfjDm.ToString(),
                lrrq = System.DateTime.Now.ToString("yyyy-MM-dd"),
                zt = "xf",
                yxbz = "Y",
                xmswjgmc = TaxBureauName,
                fkxmdm = PrepaymentProjectCode,
                fkxmmc = PrepaymentProjectName,
                xmxzlx = ProjectNatureType
            };
            lst_jaqyxmdj.Add(jaxmdj);

            List<PaymentProjectDetail> lst_zzmx = new List<PaymentProjectDetail>();
            FarPoint.Win.Spread.SheetView Obj_Sheet = fpSpread1.ActiveSheet;
            // j numbers only the rows that are kept, so lc stays continuous.
            int j = 1;
            // Scans from the first certificate row to the last row, however many rows the add
            // button has inserted.
            for (int i = 19; i <= fpSpread1.ActiveSheet.RowCount - 1; i++)
            {
                // A row is kept only when columns 0, 2 and 3 are all non-empty. For example, with
                // rows 19, 20 and 21 where row 20 is blank, rows 19 and 21 get lc "1" and "2".
                if (Obj_Sheet.Cells[i, 0].Text != ""
                    && Obj_Sheet.Cells[i, 2].Text != ""
                        && Obj_Sheet.Cells[i, 3].Text != "")
                {
                    PaymentProjectDetail zzmxb = new PaymentProjectDetail();
                    // Column 0 supplies both the type code (Value) and its shown name (Text).
                    // Column 1 is not read because the add and delete handlers write row numbers
                    // there.
                    zzmxb = new PaymentProjectDetail()
                    {
                        zzlx = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[i, 0].Value),
                        zzmc = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[i, 0].Text),
                        fzdw = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[i, 2].Text).Trim(),
                        zzbh = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[i, 3].Text).Trim(),
                        sgdwmc = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[i, 4].Text).Trim(),
                        sgdwnsrsbh = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[i, 5].Text).Trim(),
                        lc = j.ToString(),
                        lrrq = System.DateTime.Now.ToString("yyyy-MM-dd"),
                        xgrq = System.DateTime.Now.ToString("yyyy-MM-dd")
                    };
                    lst_zzmx.Add(zzmxb);

                    j++;
                }
            }

            List<SW_SX_JAQYXMFBDJ> lst_jafbdj = new List<SW_SX_JAQYXMFBDJ>();

            // k numbers the kept subcontract rows the same way j numbers certificate rows.
            int k = 1;

            FarPoint.Win.Spread.SheetView Obj_Sheet2 = fpSpread2.ActiveSheet;
            // Subcontract data starts at row 2. Column 0 is skipped because Ts_Addline and
            // Ts_Deleteline fill it with row numbers.
            for (int i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                // A row counts only when taxpayer id, unit name and project name (columns 1 to 3)
                // are all filled; partly filled rows are dropped without a message.
                if (Obj_Sheet2.Cells[i, 1].Text != "" && Obj_Sheet2.Cells[i, 2].Text != "" && Obj_Sheet2.Cells[i, 3].Text != string.Empty)
                {
                    SW_SX_JAQYXMFBDJ jafbdj = new SW_SX_JAQYXMFBDJ()
                    {
                        fbnsrsbh = TS_SX_TextToCode.TS_ObjectToString(fpSpread2.ActiveSheet.Cells[i, 1].Text).Trim(),
                        fbdwmc = TS_SX_TextToCode.TS_ObjectToString(fpSpread2.ActiveSheet.Cells[i, 2].Text).Trim(),
                        fbxmmc = TS_SX_TextToCode.TS_ObjectToString(fpSpread2.ActiveSheet.Cells[i, 3].Text).Trim(),
                        fbzzj = TS_SX_TextToCode.TS_ObjectToString(fpSpread2.ActiveSheet.Cells[i, 4].Text).Trim(),
                        skfs = TS_SX_TextToCode.TS_ObjectToString(fpSpread2.ActiveSheet.Cells[i, 5].Value),
                        zqjszq = TS_SX_TextToCode.TS_ObjectToString(fpSpread2.ActiveSheet.Cells[i, 6].Value),
                        zqjsje = TS_SX_TextToCode.TS_NULLToF0(fpSpread2.ActiveSheet.Cells[i, 7].Text),
                        htydgdskrq = TS_SX_TextToCode.TS_DATE(fpSpread2.ActiveSheet.Cells[i, 8].Text),
                        htydgdskje = TS_SX_TextToCode.TS_NULLToF0(fpSpread2.ActiveSheet.Cells[i, 9].Text),
                        qtskfssm = fpSpread2.ActiveSheet.Cells[i, 10].Text,
                        lc = k.ToString(),
                        lrrq = System.DateTime.Now.ToString("yyyy-MM-dd"),
                        xgrq = System.DateTime.Now.ToString("yyyy-MM-dd")
                    };
                    lst_jafbdj.Add(jafbdj);

                    k++;
                }

            }
            // These assignments replace any lists from an earlier confirm, so each press rebuilds
            // all three from the current grid contents.
            this.ProjectRecords = lst_jaqyxmdj;
            this.ProjectSubcontractRecords = lst_jafbdj;
            this.ProjectSubItems = lst_zzmx;
        }

        /// <summary>
        /// Opens both grid layouts and fills the taxpayer cells; the certificate type cell of the
        /// first list row gets "05", the same default the add button writes into new rows.
        /// </summary>
        private void frmDALNEREN_JZQYXMDJ_Shown(object sender, EventArgs e)
        {
            Sys_Comp sys = PublicInfo.Sys_Comp;
            // The folder is appended to the startup path by string concatenation, and Path.Combine
            // then adds the file name.
            string path_basic = System.IO.Path.Combine(Application.StartupPath + "\\DALNEREN\\BBBY\\XMDJGL\\JZQYXMDJ", "DALNEREN_JAXMDJB.xml");

            fpSpread1.Open(path_basic);
            string path_dikuai = System.IO.Path.Combine(Application.StartupPath + "\\DALNEREN\\BBBY\\XMDJGL\\JZQYXMDJ", "DALNEREN_JAXMFBXX.xml");

            fpSpread2.Open(path_dikuai);

            // These cells are for display only: Data_Transfer takes nsrsbh and nsrmc straight from
            // PublicInfo.Sys_Comp rather than reading them back.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = sys.NSRSBH;
            fpSpread1.ActiveSheet.Cells[2, 4].Text = sys.NSRMC;
            this.fpSpread1.ActiveSheet.Cells[19, 0].Value = "05";

        }

        /// <summary>
        /// Checks required cells in a fixed order and warns about only the first empty one. It then
        /// records attachment data, asks for a related project, builds the lists and opens the
        /// detail form. Each return path leaves the form open so the user can fix input and press
        /// again.
        /// </summary>
        private void toolStrip_confirm_Click(object sender, EventArgs e)
        {
            FarPoint.Win.Spread.SheetView Sheet_main = fpSpread1.ActiveSheet;
            // Each check treats a cell as empty when its Text is "", null or string.Empty.
            if (Sheet_main.Cells[1, 1].Text == "" || Sheet_main.Cells[1, 1].Text == null || Sheet_main.Cells[1, 1].Text == string.Empty)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n“项目名称”不能为空！");
            }
            else if (Sheet_main.Cells[3, 1].Text == "" || Sheet_main.Cells[3, 1].Text == null || Sheet_main.Cells[3, 1].Text == string.Empty)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n“项目地址”不能为空！");
            }
            else if (Sheet_main.Cells[3, 4].Text == "" || Sheet_main.Cells[3, 4].Text == null || Sheet_main.Cells[3, 4].Text == string.Empty)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n“计税方法”不能为空！");
            }
            else if (Sheet_main.Cells[4, 1].Text == "" || Sheet_main.Cells[4, 1].Text == null || Sheet_main.Cells[4, 1].Text == string.Empty)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n“建设单位名称”不能为空！");
            }
            else if (Sheet_main.Cells[4, 4].Text == "" || Sheet_main.Cells[4, 4].Text == null || Sheet_main.Cells[4, 4].Text == string.Empty)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n“建设单位纳税识别号”不能为空！");
            }
            else if (Sheet_main.Cells[5, 1].Text == "" || Sheet_main.Cells[5, 1].Text == null || Sheet_main.Cells[5, 1].Text == string.Empty)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n“项目性质”不能为空！");
            }
            else if (Sheet_main.Cells[5, 4].Text == "" || Sheet_main.Cells[5, 4].Text == null || Sheet_main.Cells[5, 4].Text == string.Empty)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n“项目类别”不能为空！");
            }
            else if (Sheet_main.Cells[7, 4].Text == "" || Sheet_main.Cells[7, 4].Text == null || Sheet_main.Cells[7, 4].Text == string.Empty)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n“合同金额”不能为空！");
            
            }
            else if (Sheet_main.Cells[11, 1].Text == "" || Sheet_main.Cells[11, 1].Text == null || Sheet_main.Cells[11, 1].Text == string.Empty)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n“收款方式”不能为空！");
            }
            else if (Sheet_main.Cells[14, 1].Text == "" || Sheet_main.Cells[14, 1].Text == null || Sheet_main.Cells[14, 1].Text == string.Empty)
            {
                // This cell is only filled by the tax bureau picker in the cell click handler, so
                // this check makes sure a bureau has been picked.
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n“选择项目所在地税务机关”不能为空！");
            }
            else
            {
                // Only the first certificate row is checked. An empty number asks the user to
                // confirm, and Cancel ends the handler before any state changes.
                if (Sheet_main.Cells[19, 3].Text == "" || Sheet_main.Cells[19, 3].Text == null || Sheet_main.Cells[19, 3].Text == string.Empty)
                {
                    if (MessageEx.ShowAskMsg("施工许可证编号没有填写，是否继续确认提交？") == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // wjbh gathers uploaded file names with a trailing comma; with only one attachment
                // cell it holds at most one name.
                string wjbh = "";
                XmlDocument wjxx = new XmlDocument(); //定义一个XmlDocument对象
                // The attachment XML is reloaded from disk on every confirm, so values written on
                // an earlier press do not carry over.
                wjxx.Load(Path.Combine(Application.StartupPath, "DALNEREN\\SBMB\\FLZL.xml"));
                XmlNode nd_wjxx = SBBW_XmlOpr.GetNodeByPath(wjxx, "taxML/wjmxxxGrid");

                // The ButtonClicked handler sets this status after a successful upload and keeps
                // the generated file name in the same cell's Tag.
                if (Sheet_main.Cells[17, 2].Text == "已上传")
                {
                    string wjm = Sheet_main.Cells[17, 2].Tag.ToString();

                    //添加文件附件
                    nd_wjxx.ChildNodes[0].ChildNodes.Item(0).InnerText = "00300001";
                    // The first three child elements of the grid's first row are filled by
                    // position, so the element order in FLZL.xml has to stay as it is.
                    nd_wjxx.ChildNodes[0].ChildNodes.Item(1).InnerText = "1";
                    nd_wjxx.ChildNodes[0].ChildNodes.Item(2).InnerText = wjm;

                    wjbh += wjm + ",";
                }
                //项目基本信息提交请求体
                SxParm.wjmx = nd_wjxx.InnerXml;//文件附件明细信息
                // Drops the trailing comma; for example "a1b2.jpg," becomes "a1b2.jpg", and ""
                // stays "".
                SxParm.wjbh = wjbh.EndsWith(",") ? wjbh.Substring(0, wjbh.Length - 1) : wjbh;

                // Project nature code "03" with contract code "01" opens the prepayment project
                // picker. Contract code "02" opens the bidding picker whatever the nature code is;
                // for example nature "01" with contract "02" goes to the bidding branch. Any other
                // combination sets all three fields to "X".
                if (TS_SX_TextToCode.TS_ObjectToString(Sheet_main.Cells[5, 1].Value) == "03" &&
                          TS_SX_TextToCode.TS_ObjectToString(Sheet_main.Cells[9, 1].Value) == "01")
                {
                    PrepaymentProjectSelectForm frm_xzfkxm = new PrepaymentProjectSelectForm();
                    frm_xzfkxm.ShowDialog();

                    // Closing the picker without Receipt ends the handler, so no lists are built
                    // and the detail form does not open.
                    if (frm_xzfkxm.Receipt == true)
                    {
                        PrepaymentProjectCode = frm_xzfkxm.ls_fkxmdm;
                        PrepaymentProjectName = frm_xzfkxm.ls_fkxmmc;
                        ProjectNatureType = frm_xzfkxm.ls_xmxzlx;
                    }
                    else
                    {
                        return;
                    }
                }
                else if (TS_SX_TextToCode.TS_ObjectToString(Sheet_main.Cells[9, 1].Value) == "02")
                {
                    BiddingProjectSelectForm frm_xzzbxm = new BiddingProjectSelectForm();
                    frm_xzzbxm.ShowDialog();
                    if (frm_xzzbxm.Receipt == true)
                    {
                        PrepaymentProjectCode = frm_xzzbxm.ls_fkxmdm;
                        PrepaymentProjectName = frm_xzzbxm.ls_fkxmmc;
                        ProjectNatureType = frm_xzzbxm.ls_xmxzlx;
                    }
                    else
                    {
                        return;
                    }
                    
                }
                else
                {
                    PrepaymentProjectCode = "X";
                    PrepaymentProjectName = "X";
                    ProjectNatureType = "X";
                }
                //---------------------进行数据的转换-----------------------------//
                Data_Transfer();
                // A false result from Obtain_JACFLR ends the handler after Data_Transfer has
                // already replaced the three public lists.
                if (!Obtain_JACFLR()) {
                    return;
                }

                //首次进入确认界面
                frmDALNEREN_JZQYXMXX_Detailed frm_jzqyxmdj = new frmDALNEREN_JZQYXMXX_Detailed();

                // The detail form gets the same List instances held in this form's fields.
                frm_jzqyxmdj.lst_jaqyxmdj = ProjectRecords;
                frm_jzqyxmdj.lst_jafbxmxx = ProjectSubcontractRecords;
                frm_jzqyxmdj.lst_xmzzmx = ProjectSubItems;
                frm_jzqyxmdj.ShowDialog();
            }
        }

        /// <summary>
        /// Clicking specific cells opens lookup dialogs: row 14, column 1 for the tax bureau and
        /// row 3, column 1 for the project address region.
        /// </summary>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            FarPoint.Win.Spread.SheetView Sheet_main = fpSpread1.ActiveSheet;
            if (e.Row == 14 && e.Column == 1)
            {
                //弹出税务机关窗口
                TaxBureauSelectForm frm_swjg = new TaxBureauSelectForm();
                frm_swjg.ShowDialog();
                // Without Receipt the earlier bureau name, code and cell contents stay as they
                // were.
                if (frm_swjg.Receipt != true)
                {
                    return;
                }
                this.TaxBureauName = frm_swjg.ls_swjg_mc;
                this.TaxBureauCode = frm_swjg.ls_swjg_dm;
                // The cell shows the name and keeps the code in its Tag; Data_Transfer reads the
                // code from TaxBureauCode, not from the Tag.
                fpSpread1.ActiveSheet.Cells[14, 1].Text = frm_swjg.ls_swjg_mc;
                fpSpread1.ActiveSheet.Cells[14, 1].Tag = frm_swjg.ls_swjg_dm;
            }


            if (e.Row == 3 && e.Column == 1)
            {
                //弹出行政区划窗口
                RegionSelectForm FrmFKQY_xzqh = new RegionSelectForm();
                FrmFKQY_xzqh.ShowDialog();
                // The region name from the dialog becomes the project address, which the confirm
                // handler requires to be non-empty.
                Sheet_main.Cells[3, 1].Text = FrmFKQY_xzqh.ls_xzqhmc;
            }

        }

        /// <summary>
        /// The button in row 17, column 3 uploads one attachment. Column 2 of that row holds the
        /// status text, with the stored name in its Tag, and column 4 shows the local path.
        /// </summary>
        private void fpSpread1_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            if (e.Column == 3 && e.Row == 17)
            {
                //生成32位文件名称
                string newFileName = System.Guid.NewGuid().ToString("N");

                OpenFileDialog openUploadFile = new OpenFileDialog();
                string localFilePath = "";//文件路径

                openUploadFile.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";

                int lastindex = 0;
                string fileMC = string.Empty;
                string extension = string.Empty;
                if (openUploadFile.ShowDialog() == DialogResult.OK)//显示“打开”对话框，并判断是否选择了文件
                {
                    localFilePath = openUploadFile.FileName;//获取完整路径
                }
                else
                {
                    // On cancel the status goes back to "未上传". The Tag keeps any earlier name, but
                    // confirm ignores it because it only reads the Tag when the status is "已上传".
                    fpSpread1.ActiveSheet.Cells[e.Row, 2].Text = "未上传";
                    fpSpread1.ActiveSheet.Cells[e.Row, 2].ForeColor = Color.FromArgb(0, 0, 0);
                    fpSpread1.ActiveSheet.Cells[e.Row, 4].Text = "";
                    return;
                }
                // The extension runs from the last dot and keeps the dot; for example
                // "plan.v2.jpg" gives ".jpg" and a stored name of the 32-digit GUID followed by
                // ".jpg".
                lastindex = openUploadFile.FileName.LastIndexOf('.');
                extension = openUploadFile.FileName.Substring(lastindex);

                string newFileNameAndType = newFileName + extension;

                FileInfo upFile = new FileInfo(localFilePath);

                // The cells are updated only when the upload returns true, so the Tag that confirm
                // reads always names a file that was reported as uploaded.
                if (FtpUpload.UploadFileByBW(openUploadFile.FileName, newFileNameAndType))
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, 2].Text = "已上传";
                    fpSpread1.ActiveSheet.Cells[e.Row, 2].ForeColor = Color.FromArgb(255, 0, 0);
                    fpSpread1.ActiveSheet.Cells[e.Row, 2].Tag = newFileNameAndType;
                    fpSpread1.ActiveSheet.Cells[e.Row, 4].Text = localFilePath;

                    // A local copy is kept under flzl_temp in the startup folder, and the folder
                    // is created on first use.
                    if (!Directory.Exists(Application.StartupPath + "\\\\flzl_temp"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\\\flzl_temp");
                    }
                    string str_old = openUploadFile.FileName;
                    string str_new = Application.StartupPath + "\\\\flzl_temp" + "\\\\" + newFileNameAndType;
                    bool over = true;
                    // Passing true to File.Copy overwrites an existing file of the same name
                    // instead of throwing.
                    File.Copy(str_old, str_new, over);
                    MessageEx.ShowOkMsg("系统提示：\r\n\r\n上传成功");
                }
                else
                {
                    // On failure the status goes back to "未上传" while the Tag and path cell keep
                    // their earlier values; confirm skips them because of the status check.
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n上传失败");
                    fpSpread1.ActiveSheet.Cells[e.Row, 2].Text = "未上传";
                    fpSpread1.ActiveSheet.Cells[e.Row, 2].ForeColor = Color.FromArgb(0, 0, 0);
                }

            }
        }

        /// <summary>
        /// Adds a certificate row. A row is inserted before the last row, the last row is copied
        /// into it, and the last row is then cleared with type "05". For example, with 20 rows the
        /// new row 19 receives the old row's content and row 20 becomes the blank one.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            FarPoint.Win.Spread.SheetView Sheet1 = fpSpread1.ActiveSheet;
            Sheet1.AddRows(Sheet1.RowCount - 1, 1);
            Sheet1.CopyRange(Sheet1.RowCount - 1, 0, Sheet1.RowCount - 2, 0, 1, Sheet1.ColumnCount, false);
            Sheet1.Cells[Sheet1.RowCount - 1, 0].Value = "05";

            // Clearing starts at column 1 so the "05" just written to column 0 stays.
            for (int i = 1; i < Sheet1.ColumnCount; i++)
            {
                Sheet1.Cells[Sheet1.RowCount - 1, i].Text = "";
                Sheet1.Cells[Sheet1.RowCount - 1, i].Tag = "";
            }

            // Renumbers column 1 so that row 19 shows "1", row 20 shows "2", and so on; these
            // numbers are never read back by Data_Transfer.
            for (int i = 19; i <= Sheet1.RowCount - 1; i++)
            {
                Sheet1.Cells[i, 1].Row.Height = 25;
                Sheet1.Cells[i, 1].Text = Convert.ToString(i - 18);
            }
        }

        /// <summary>
        /// Deletes the active certificate row. RowCount above 20 means at least two list rows
        /// exist, so the last one can never be removed; the active row must also be 19 or later.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            FarPoint.Win.Spread.SheetView Sheet1 = fpSpread1.Sheets[0];

            if (Sheet1.RowCount > 20 && Sheet1.ActiveCell.Row.Index < Sheet1.RowCount && Sheet1.ActiveCell.Row.Index >= 19)
            {
                Sheet1.RemoveRows(Sheet1.ActiveCell.Row.Index, 1);
            }
            else
            {
                MessageEx.ShowInfoMsg("系统提示：\r\n\r\n非法操作,已超出删除范围！");
            }
            // Renumbering runs even when the delete was refused, which leaves the numbers
            // unchanged in that case.
            for (int i = 19; i <= Sheet1.RowCount - 1; i++)
            {
                Sheet1.Cells[i, 1].Text = Convert.ToString(i - 18);
            }
        }

        /// <summary>
        /// Adds a subcontract row with the same insert-and-copy steps used on fpSpread1. Here every
        /// column of the new last row is cleared, including column 0, which the renumber loop then
        /// fills again.
        /// </summary>
        private void Ts_Addline_Click(object sender, EventArgs e)
        {
            FarPoint.Win.Spread.SheetView Sheet2 = fpSpread2.ActiveSheet;
            Sheet2.AddRows(Sheet2.RowCount - 1, 1);
            Sheet2.CopyRange(Sheet2.RowCount - 1, 0, Sheet2.RowCount - 2, 0, 1, Sheet2.ColumnCount, false);

            for (int i = 0; i < Sheet2.ColumnCount; i++)
            {
                Sheet2.Cells[Sheet2.RowCount - 1, i].Text = "";
                Sheet2.Cells[Sheet2.RowCount - 1, i].Tag = "";
            }

            // Row 2 is numbered "1", so the number is the row index minus 1.
            for (int i = 2; i <= Sheet2.RowCount - 1; i++)
            {
                Sheet2.Cells[i, 0].Row.Height = 25;
                Sheet2.Cells[i, 0].Text = Convert.ToString(i - 1);
            }
        }

        /// <summary>
        /// RowCount above 3 means at least two subcontract rows from row 2 on, so one row always
        /// remains; the active row must be row 2 or later.
        /// </summary>
        private void Ts_Deleteline_Click(object sender, EventArgs e)
        {
            FarPoint.Win.Spread.SheetView Sheet2 = fpSpread2.Sheets[0];

            if (Sheet2.RowCount > 3 && Sheet2.ActiveCell.Row.Index < Sheet2.RowCount && Sheet2.ActiveCell.Row.Index >= 2)
            {
                Sheet2.RemoveRows(Sheet2.ActiveCell.Row.Index, 1);
            }
            else
            {
                MessageEx.ShowInfoMsg("系统提示：\r\n\r\n非法操作,已超出删除范围！");
            }
            for (int i = 2; i <= Sheet2.RowCount - 1; i++)
            {
                Sheet2.Cells[i, 0].Text = Convert.ToString(i - 1);
            }
        }

        /// <summary>
        /// Changing the payment method in row 11, column 1 decides which dependent cells can be
        /// edited. Cells that get locked are also cleared and shaded grey (238, 238, 238), and
        /// cells that get unlocked turn white. Codes other than "01", "04" and "03" change nothing,
        /// and Data_Transfer reads every one of these cells either way.
        /// </summary>
        private void fpSpread1_ComboSelChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            FarPoint.Win.Spread.SheetView Sheet_main = fpSpread1.ActiveSheet;
            if (e.Row == 11 && e.Column == 1)
            {
                // Code "01" opens the settlement period and amount in row 12 and closes the
                // other-method note and the contract date and amount cells.
                if (Sheet_main.Cells[11, 1].Value.ToString() == "01")
                {
                    Sheet_main.Cells[12, 1].Locked = false;
                    Sheet_main.Cells[12, 1].BackColor = Color.White;

                    Sheet_main.Cells[12, 4].Locked = false;
                    Sheet_main.Cells[12, 4].BackColor = Color.White;

                    Sheet_main.Cells[11, 4].Text = "";
                    Sheet_main.Cells[11, 4].Locked = true;
                    Sheet_main.Cells[11, 4].BackColor = Color.FromArgb(238, 238, 238);

                    Sheet_main.Cells[13, 1].Text = "";
                    Sheet_main.Cells[13, 1].Locked = true;
                    Sheet_main.Cells[13, 1].BackColor = Color.FromArgb(238, 238, 238);

                    Sheet_main.Cells[13, 4].Text = "";
                    Sheet_main.Cells[13, 4].Locked = true;
                    Sheet_main.Cells[13, 4].BackColor = Color.FromArgb(238, 238, 238);

                }
                else if (Sheet_main.Cells[11, 1].Value.ToString() == "04")
                {
                    Sheet_main.Cells[13, 1].Locked = false;
                    Sheet_main.Cells[13, 1].BackColor = Color.White;

                    Sheet_main.Cells[13, 4].Locked = false;
                    Sheet_main.Cells[13, 4].BackColor = Color.White;

                    Sheet_main.Cells[12, 1].Text = "";
                    Sheet_main.Cells[12, 1].Locked = true;
                    Sheet_main.Cells[12, 1].BackColor = Color.FromArgb(238, 238, 238);

                    Sheet_main.Cells[12, 4].Text = "";
                    Sheet_main.Cells[12, 4].Locked = true;
                    Sheet_main.Cells[12, 4].BackColor = Color.FromArgb(238, 238, 238);

                    Sheet_main.Cells[11, 4].Text = "";
                    Sheet_main.Cells[11, 4].Locked = true;
                    Sheet_main.Cells[11, 4].BackColor = Color.FromArgb(238, 238, 238);
                }
                else if (Sheet_main.Cells[11, 1].Value.ToString() == "03")
                {

                    Sheet_main.Cells[13, 1].Text = "";
                    Sheet_main.Cells[13, 1].Locked = true;
                    Sheet_main.Cells[13, 1].BackColor = Color.FromArgb(238, 238, 238);

                    Sheet_main.Cells[13, 4].Text = "";
                    Sheet_main.Cells[13, 4].Locked = true;
                    Sheet_main.Cells[13, 4].BackColor = Color.FromArgb(238, 238, 238);

                    Sheet_main.Cells[12, 1].Text = "";
                    Sheet_main.Cells[12, 1].Locked = true;
                    Sheet_main.Cells[12, 1].BackColor = Color.FromArgb(238, 238, 238);

                    Sheet_main.Cells[12, 4].Text = "";
                    Sheet_main.Cells[12, 4].Locked = true;
                    Sheet_main.Cells[12, 4].BackColor = Color.FromArgb(238, 238, 238);

                    Sheet_main.Cells[11, 4].Locked = false;
                    Sheet_main.Cells[11, 4].BackColor = Color.White;
                }
            }
        }
    }
}
