/*
 * Shows a refund confirmation sheet filled from two caller-supplied lists and submits it as XML to
 * a SOAP service. When the form is shown, it loads a spreadsheet file from the startup folder into
 * the grid and writes the company identity and today's date. Get_Loading then copies the header
 * item and the detail items into cells, growing the detail block through AddLine, which also calls
 * Cumulative to reset the total formulas. Submitting builds the request from the same lists, not
 * from the sheet, so edits made in the grid are not sent. Both lists must be set before the form
 * is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using System.Xml;
using System.IO;
using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_RKJMTDS_MX : Form
    {
        public frmSX_RKJMTDS_MX()
        {
            InitializeComponent();
        }
        //加载服务器数据
        public List<SW_SX_RKJMTDS> lst_rkjmtds = new List<SW_SX_RKJMTDS>();
        /// <summary>
        /// Detail items; each becomes one sheet row from row 5 down and one YwsqkGrid entry, in
        /// list order. The header list above must hold at least one item, since only its first
        /// element is read and an empty list throws.
        /// </summary>
        public List<SW_SX_RKJMTDS_MX> lst_rkjmtds_mx = new List<SW_SX_RKJMTDS_MX>();

        private void frmSX_CKZHB_MX_Shown(object sender, EventArgs e)
        {
            string strFullPath = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\RKJMTDS", "SSSX_RKJMTDS_MX.xml");
            // Row positions below assume this file's layout: detail rows start at index 5 and four
            // rows follow the last one (total, refund amount, policy basis, handler and date), so
            // those rows are addressed from RowCount.
            this.fpSpread1.Open(strFullPath);
            FarPoint.Win.Spread.SheetView spdSheet = this.fpSpread1.Sheets[0];

            Sys_Comp sc = PublicInfo.Sys_Comp;

            this.fpSpread1.ActiveSheet.Cells[3, 4].Text = sc.NSRSBH;//纳税人识别号
            this.fpSpread1.ActiveSheet.Cells[3, 1].Text = sc.NSRMC;//纳税人名称
            // The entry date uses yyyy-MM-dd, the same format Get_Ywbw writes into the request.
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 5].Text = DateTime.Now.ToString("yyyy-MM-dd");
            //增加动态功能（伸缩行）
            Get_Loading();

        }

        private void frmSX_CKZHB_MX_Load(object sender, EventArgs e)
        {
           
        }

       

        //明细表行加号增加方法
        private void AddLine()
        {
            FarPoint.Win.Spread.SheetView spred_pub = this.fpSpread1.ActiveSheet;
            // The new row is inserted before the current last detail row, that row is copied up
            // into it (formats and data), and its old position is blanked, so the blank row ends
            // up last. Example: with RowCount 10 the row goes in at 5, the old detail row moves to
            // 6 and is copied to 5, then row 6 (RowCount - 5) is cleared.
            spred_pub.AddRows(spred_pub.RowCount - 5, 1);
            spred_pub.CopyRange(spred_pub.RowCount - 5, 0, spred_pub.RowCount - 6, 0, 1, spred_pub.ColumnCount, false);
            for (int col = 0; col < spred_pub.ColumnCount; col++)
            {
                spred_pub.Cells[spred_pub.RowCount - 5, col].Text = "";
                spred_pub.Cells[spred_pub.RowCount - 5, col].Tag = "";
            }
            spred_pub.Cells[spred_pub.RowCount - 5, 6].Text = "0.00";

            // Detail rows run from index 5 to RowCount - 5 inclusive.
            for (int i = 5; i <= spred_pub.RowCount - 5; i++)
            {
                spred_pub.Cells[i, 0].Row.Height = 30;
            }
            Cumulative();
        }
        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //提交申请
        private void button1_Click(object sender, EventArgs e)
        {
            FarPoint.Win.Spread.SheetView spdSheet = this.fpSpread1.ActiveSheet;
            string Result_SS = "";
            string cddm = "";
            string cdsm = "";
            string lsh = SxParm.GetTranSeq("0107");
            // The request is built from the lists and compressed before either service call.
            string cs = SB_CompressStr.Compress(Get_Ywbw());
            // This first call sends an empty payload; only its reply code decides whether the
            // formal submission runs.
            SxResult result = new SxSoapClient().Submit_Request("C00.TY.ZLBS.Upload", "");//传输资料压缩包
            if (result.Flag)
            {
                XmlDocument xmldoc = new XmlDocument();
                XmlDocument xd = new XmlDocument();
                xd.XmlResolver = null;
                xd.LoadXml(result.Value);
                XmlElement root = xd.DocumentElement;
                XmlNodeList xlist, stateNodes, codeNodes, messageNodes;
                try
                {
                    xlist = root.GetElementsByTagName("tiripPackage/returnState");
                    stateNodes = root.GetElementsByTagName("returnState");
                    // If several returnState elements each hold exactly one returnCode, the last
                    // one wins. A failure while reading them is swallowed and leaves cddm empty,
                    // which the check below treats as a refusal.
                    foreach (XmlNode xnode in stateNodes)
                    {
                        codeNodes = ((XmlElement)xnode).GetElementsByTagName("returnCode");
                        messageNodes = ((XmlElement)xnode).GetElementsByTagName("returnMessage");
                        if (codeNodes.Count == 1)
                        {
                            cddm = codeNodes[0].InnerText;
                            cdsm = messageNodes[0].InnerText;
                        }
                    }
                }
                catch
                {
                }
                // Only this exact code lets the compressed request go out; any other code shows
                // the raw reply.
                if (cddm == "00000000")
                {
                    try
                    {
                        SxResult result_SP = new SxSoapClient().Submit_Request("SJJZ.ZDY.RKJMTDS.SP", cs);//正式申报
                        Result_SS = result_SP.Value;
                        xmldoc = new XmlDocument();
                        // On success the summary dialog receives the same two lists. On failure
                        // the form closes after the warning, so a retry needs the form to be
                        // opened again.
                        if (result_SP.Flag)//申报成功
                        {
                            new frmSX_Public_HZ { ReductionHeaders = lst_rkjmtds, ReductionItems = lst_rkjmtds_mx, ls_lx = "RKJMTDS" }.ShowDialog();//入库减免退抵税汇总
                            this.Close();
                        }
                        else//回传不成功
                        {

                            MessageEx.ShowWarnMsg(result_SP.Value);
                            this.Close();

                        }
                    }
                    catch
                    {
                        // Result_SS is still empty if Submit_Request itself threw, since it is set
                        // only from a returned result.
                        MessageEx.ShowWarnMsg(Result_SS);
                    }
                }
                else
                {
                    MessageEx.ShowWarnMsg(result.Value);
                }
            }
            else
            {
                MessageEx.ShowWarnMsg(result.Value);
            }


        }

        //表格合计
        private void Cumulative()
        {
            FarPoint.Win.Spread.SheetView spred_pub = this.fpSpread1.ActiveSheet;
            // G is column index 6 and A1 rows are 1-based, so G6 is the first detail row (index 5)
            // and G{RowCount-4} is the last (index RowCount - 5). With RowCount 11 the formula is
            // SUM(G6:G7), covering rows 5 and 6.
            spred_pub.Cells[spred_pub.RowCount - 4, 6].Formula = "SUM(G6:G" + (spred_pub.RowCount - 4).ToString() + ")";//合计
            spred_pub.Cells[spred_pub.RowCount - 3, 2].Formula = "SUM(G6:G" + (spred_pub.RowCount - 4).ToString() + ")";//申请退税金额
        }
        //加载数据
        private void Get_Loading()
        {
            FarPoint.Win.Spread.SheetView spred_pub = this.fpSpread1.ActiveSheet;
            spred_pub.Cells[1, 1].Text = lst_rkjmtds[0].sqrmc;
            spred_pub.Cells[1, 4].Text = lst_rkjmtds[0].sqrlx;
            spred_pub.Cells[2, 1].Text = lst_rkjmtds[0].lxrxm;
            spred_pub.Cells[2, 4].Text = lst_rkjmtds[0].lxdh;
            // This form replaces this text with a formula only when AddLine runs, so with a single
            // detail item the loaded sqjehj text stays.
            spred_pub.Cells[spred_pub.RowCount - 3, 2].Text = lst_rkjmtds[0].sqjehj;
            spred_pub.Cells[spred_pub.RowCount - 1, 3].Text = lst_rkjmtds[0].jbr;
            spred_pub.Cells[spred_pub.RowCount - 2, 2].Text = lst_rkjmtds[0].bz;
            for (int i = 0; i < lst_rkjmtds_mx.Count; i++)
            {
                // The layout already has one detail row, so rows are added only from the second
                // item on. After AddLine, i + 5 equals RowCount - 5, the new blank row.
                if (i > 0)
                {
                    AddLine();
                }
                spred_pub.Cells[i + 5, 0].Text = lst_rkjmtds_mx[i].zsxm_mc;
                spred_pub.Cells[i + 5, 2].Text = lst_rkjmtds_mx[i].zspm_mc;
                spred_pub.Cells[i + 5, 3].Text = lst_rkjmtds_mx[i].sksssqq;
                spred_pub.Cells[i + 5, 4].Text = lst_rkjmtds_mx[i].sksssqz;
                spred_pub.Cells[i + 5, 5].Text = lst_rkjmtds_mx[i].sphm;
                spred_pub.Cells[i + 5, 6].Text = lst_rkjmtds_mx[i].sjje;
            }

        }

        public string Get_Ywbw()
        {
            XmlDocument XmlDoc = new XmlDocument();
            Sys_Comp sc = PublicInfo.Sys_Comp;
            // Children of Sqxx and of each grid entry are filled by position, so the template's
            // child order must match the indexes used here.
            XmlDoc.Load(Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\SSSX_RKJMTDS_Request.xml"));//先读出企业基本信息
            XmlNode xmlnode = SBBW_XmlOpr.GetNodeByPath(XmlDoc, "taxML/Tdssqspb/Sqxx");
            xmlnode.ChildNodes.Item(0).InnerText = sc.NSRMC;
            xmlnode.ChildNodes.Item(1).InnerText = sc.NSRSBH;
            xmlnode.ChildNodes.Item(2).InnerText = lst_rkjmtds[0].sqrmc;//申请人名称
            xmlnode.ChildNodes.Item(3).InnerText = lst_rkjmtds[0].sqrlx;//申请人类型
            xmlnode.ChildNodes.Item(4).InnerText = lst_rkjmtds[0].lxrxm;//联系人姓名
            xmlnode.ChildNodes.Item(5).InnerText = lst_rkjmtds[0].lxdh;//联系电话
            xmlnode.ChildNodes.Item(6).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            // An empty amount becomes 0.00. Other text goes through Convert.ToDecimal with the
            // current culture and throws if it is not a number.
            xmlnode.ChildNodes.Item(7).InnerText = lst_rkjmtds[0].sqjehj != "" ? Convert.ToDecimal(lst_rkjmtds[0].sqjehj).ToString() : "0.00";
            xmlnode.ChildNodes.Item(8).InnerText = lst_rkjmtds[0].jbr;
            xmlnode.ChildNodes.Item(9).InnerText = lst_rkjmtds[0].bz;
            //构建YwsqkGrid
            xmlnode = SBBW_XmlOpr.GetNodeByPath(XmlDoc, "taxML/Tdssqspb/YwsqkGrid");
            for (int i = 0; i < lst_rkjmtds_mx.Count; i++)
            {
                if (i > 0)
                {
                    // The first grid entry serves as the template: each further item appends a
                    // clone of it whose fields are then overwritten, so entry i lines up with item
                    // i. With an empty detail list the template entry is left as loaded.
                    xmlnode.AppendChild(xmlnode.ChildNodes.Item(0).Clone());
                }
                xmlnode.ChildNodes[i].ChildNodes.Item(0).InnerText = lst_rkjmtds_mx[i].zsxm_mc.ToString();
                xmlnode.ChildNodes[i].ChildNodes.Item(1).InnerText = lst_rkjmtds_mx[i].zspm_mc.ToString();
                xmlnode.ChildNodes[i].ChildNodes.Item(2).InnerText = lst_rkjmtds_mx[i].sksssqq.ToString();
                xmlnode.ChildNodes[i].ChildNodes.Item(3).InnerText = lst_rkjmtds_mx[i].sksssqz.ToString();
                xmlnode.ChildNodes[i].ChildNodes.Item(4).InnerText = lst_rkjmtds_mx[i].sphm.ToString();
                xmlnode.ChildNodes[i].ChildNodes.Item(5).InnerText = lst_rkjmtds_mx[i].sjje != "" ? Convert.ToDecimal(lst_rkjmtds_mx[i].sjje).ToString() : "0.00";
            }

            // The filled document is returned as a string, which button1_Click compresses before
            // sending.
            return XmlDoc.InnerXml;
        }



    }
}
