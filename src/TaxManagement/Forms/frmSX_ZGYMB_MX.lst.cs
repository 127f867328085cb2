/*
 * Shows a deposit account report for confirmation and submits it through a SOAP client. When the
 * form is shown, it loads a saved spreadsheet from an XML file under the startup folder. It then
 * fills the taxpayer name, identifier, handler and report date from the first entry of lst.
 * Clicking submit packs lst and ls_lcslid into a compressed payload and first sends a request with
 * no data. Only when that reply carries return code 00000000 does it send the payload. On success
 * the grid's detail rows are read back into records and handed to a summary form, then this form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using System.Xml;
using Pelbevio.eTax.TaxManagement.BLL;
using System.IO;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 存款账户账号信息采集表同步申报界面
    /// </summary>

    public partial class frmSX_ZGYMB_MX : Form
    {
        /// <summary>
        /// Set from outside the form. Only the first entry feeds the header and footer cells, while
        /// the whole list, together with ls_lcslid, becomes the submitted payload.
        /// </summary>
        public List<DepositAccountRecord> lst;
        public List<DepositAccountInitialRecord> lst_cshxx;
        public string ls_lcslid;
        public frmSX_ZGYMB_MX()
        {
            InitializeComponent();
        }

        #region 窗体事件
        private void frmSX_CKZHB_MX_Shown(object sender, EventArgs e)
        {
            // Open replaces the sheet built in InitializeComponent with the one stored in this
            // file, so the cell coordinates used below must fit that file's layout: name at row 1,
            // identifier at row 2, and handler and report date in the last row at columns 4 and
            // 14.
            string path = System.IO.Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\CKZHB", "SSSX_CKZHB.xml");
            fpSpread1.Open(path);                                
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.Sheets[0];

            Sys_Comp objComp = PublicInfo.Sys_Comp;
            // lst must hold at least one record with non-null fields; a null or empty list throws
            // here while the form is being shown.
            fpSpread1.ActiveSheet.Cells[2, 4].Text = lst[0].nsrsbh.ToString();
            fpSpread1.ActiveSheet.Cells[1, 4].Text = lst[0].nsrmc.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 4].Text = lst[0].jbr.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 14].Text = lst[0].baogrq.ToString();

            Get_Loading();
        }

        #endregion 窗体事件
        private void frmSX_CKZHB_MX_Load(object sender, EventArgs e)
        {
        }

        #region 扩行
        /// <summary>
        ///  扩行
        /// </summary>
        private void AddLine()
        {
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.Sheets[0];

            // With 7 rows (detail row 5, footer row 6), a row is inserted at 5 and the old detail
            // row moves to 6. CopyRange with dataOnly false copies row 6's values and format into
            // row 5, and row 6's text is then cleared. The net effect is a blank, formatted detail
            // row just above the footer, with earlier content kept above it.
            sheet.AddRows(sheet.RowCount - 2, 1);//增加明细行
            sheet.CopyRange(sheet.RowCount - 2, 0, sheet.RowCount - 3, 0, 1, sheet.ColumnCount, false);//拷贝格式
            for (int i = 0; i < sheet.ColumnCount; i++)
            {

                sheet.Cells[sheet.RowCount - 2, i].Text = "";
            }
            // Runs from row 5 to the last row, so every detail row and the footer get height 30;
            // with 8 rows that is rows 5, 6 and 7.
            for (int i = 0; i <= sheet.RowCount - 6; i++)
            {

                sheet.Cells[i + 5, 0].Row.Height = 30;//特殊行调整
            }
        }
        #endregion

        #region 关闭
        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 提交
        private void button1_Click(object sender, EventArgs e)
        {
            FarPoint.Win.Spread.SheetView sheet = this.fpSpread1.ActiveSheet;
            string resultData = "";
            string returnCode = "";
            string returnMessage = "";

            // Packed from lst before any request is sent, so cell edits in the grid do not change
            // what is uploaded.
            string Data = SB_CompressStr.Compress(new PackData_CKZHB() { lst = lst, ls_lcslid = ls_lcslid }.GetBwData());

            // This request carries no data; its reply only decides whether the real submission at
            // SJJZ.DJ.CKZHZHBG.SP is made.
            SxResult wr = new Pelbevio.eTax.TaxManagement.ClassLib.SxSoapClient().Submit_Request("C00.TY.ZLBS.Upload", ""); //调用webservice

            if (wr.Flag)
            {
                XmlDocument doc = new XmlDocument();
                XmlDocument dom = new XmlDocument();
                dom.LoadXml(wr.Value);
                XmlElement root = dom.DocumentElement;
                XmlNodeList nodeList, nodes, code, message;

                try
                {
                    nodeList = root.GetElementsByTagName("tiripPackage/returnState");
                    // If several returnState elements contain exactly one returnCode, the last one
                    // wins. Any parse error is swallowed and leaves returnCode empty, which sends
                    // control to the warning that shows wr.Value.
                    nodes = root.GetElementsByTagName("returnState"); //从根节点开始检索，就选择出所有的aa,不管级数。
                    foreach (XmlNode node2 in nodes)
                    {
                        code = ((XmlElement)node2).GetElementsByTagName("returnCode");
                        message = ((XmlElement)node2).GetElementsByTagName("returnMessage");
                        if (code.Count == 1)
                        {
                            returnCode = code[0].InnerText;
                            returnMessage = message[0].InnerText;
                        }
                    }
                }
                catch
                {
                }

                if (returnCode == "00000000")
                {
                    try
                    {
                        SxResult sw = new Pelbevio.eTax.TaxManagement.ClassLib.SxSoapClient().Submit_Request("SJJZ.DJ.CKZHZHBG.SP", Data); //调用webservice                            

                        // Stored before the Flag check so that the catch below can show the
                        // server's reply if reading the grid fails.
                        resultData = sw.Value;
                        doc = new XmlDocument();
                        if (sw.Flag)
                        {
                            frmSX_Public_HZ frmxs = new frmSX_Public_HZ();

                            List<DepositAccountRecord> lst_ckzhb = new List<DepositAccountRecord>();
                            // Detail rows run from row 5 to the row before the footer; on the
                            // 7-row layout that is row 5 alone.
                            for (int i = 5; i <= sheet.RowCount - 2; i++)
                            {
                                DepositAccountRecord m = new DepositAccountRecord();
                                // The Tag.ToString calls on the coded columns throw when a cell
                                // has no Tag. The catch then shows resultData and keeps this form
                                // open, even though the submission has already succeeded.
                                m = new DepositAccountRecord
                                {
                                    nsrmc = sheet.Cells[1,4].Text,
                                    nsrsbh = sheet.Cells[2, 4].Text,
                                    czlx = sheet.Cells[i, 0].Text,//操作类型
                                    zhxz = sheet.Cells[i, 1].Text,//账户性质
                                    zhxz_dm = sheet.Cells[i, 1].Tag.ToString(),
                                    yhkhdjh = sheet.Cells[i,2].Text,//银行开户登记号
                                    xzqh_s = sheet.Cells[i,3].Text,//省
                                    xzqh_s_dm = sheet.Cells[i,3].Tag.ToString(),
                                    xzqh_shi = sheet.Cells[i, 4].Text,//市
                                    xzqh_shi_dm = sheet.Cells[i, 4].Tag.ToString(),
                                    xzqh_q = sheet.Cells[i, 5].Text,//区县
                                    xzqh_q_dm = sheet.Cells[i, 5].Tag.ToString(),
                                    yhhb = sheet.Cells[i, 6].Text,//银行行别
                                    yhhb_dm = sheet.Cells[i, 6].Tag.ToString(),
                                    khyh = sheet.Cells[i, 7].Text,//开户银行
                                    khyh_dm = sheet.Cells[i, 7].Tag.ToString(),
                                    zhmc = sheet.Cells[i, 8].Text,//账户名称
                                    zh = sheet.Cells[i, 9].Text,//账号
                                    biz = sheet.Cells[i,10].Text,//币种
                                    biz_dm = sheet.Cells[i, 10].Tag.ToString(),
                                    sfsxjskh = sheet.Cells[i, 11].Text,//是否首选缴税账户
                                    sfybtszh = sheet.Cells[i, 12].Text,//是否一般退税账户
                                    sfcktszh = sheet.Cells[i, 13].Text,//是否出口退税账户
                                    khrq = sheet.Cells[i, 14].Text,//开户日期
                                    bgrq = sheet.Cells[i, 15].Text,//变更日期
                                    zxrq = sheet.Cells[i, 16].Text,//注销日期
                                    ffrq = sheet.Cells[i, 17].Text,//发放日期
                                    bz = sheet.Cells[i, 18].Text,//备注
                                    jbr = sheet.Cells[sheet.RowCount-1,4].Text,//经办人
                                    baogrq = sheet.Cells[sheet.RowCount-1,14].Text,//报告日期


                                };
                                this.fpSpread1.StopCellEditing();
                                lst_ckzhb.Add(m);
                            }
                            frmxs.lst_ckzhb = lst_ckzhb;

                            frmxs.ls_lx = "Ckzhb";

                            // The call blocks until the summary form closes, and only then does
                            // this form close.
                            frmxs.ShowDialog();
                            this.Close();
                        }
                        else
                        {
                            // The failed reply is shown and the form closes without building the
                            // summary.
                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg(sw.Value);
                            this.Close();
                        }
                    }
                    catch
                    {
                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg(resultData);

                    }
                }
                else
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg(wr.Value);
                }
            }
            else
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg(wr.Value);
            }





        }


        #endregion

        #region 加载Loading
        /// <summary>
        /// 加载Loading
        /// </summary>
        private void Get_Loading()
        {
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;
        }
        #endregion

    }
}
