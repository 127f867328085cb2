/*
 * Loads a spreadsheet template of deposit account rows, fills it from the records a caller
 * supplies, and sends the sheet's rows to a remote service. The caller sets Records and ls_lcslid
 * before the form is shown. The Shown handler opens the template, writes one row per record,
 * calling AddLine for every record after the first, and then locks and greys the filled area.
 * button1_Click reads the data rows back into records and packs and compresses them. It then sends
 * a gate request and, only if that returns a success code, sends the packed rows. On success it
 * opens a summary form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using AxAcroPDFLib;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Forms;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class DepositAccountDetailForm : Form
    {
        /// <summary>
        /// The caller must fill this before the form is shown. Records[0] supplies the header and
        /// declaration values, so an empty list throws in the Shown handler. Each entry becomes one
        /// sheet row, starting at row 5.
        /// </summary>
        public List<DepositAccountRecord> Records;
        /// <summary>
        /// This is not written to the sheet. button1_Click copies it into the upload package.
        /// </summary>
        public string ls_lcslid;
        private IContainer components = null;

        public DepositAccountDetailForm()
        {
            InitializeComponent();
        }

        private void frmSX_CKZHB_MX_Shown(object sender, EventArgs e)
        {
            // Opening the template replaces the sheet's contents, so every cell write in this
            // handler has to come after this call.
            string text = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\CKZHB", "SSSX_CKZHB.xml");
            fpSpread1.Open(text);
            SheetView sheetView = fpSpread1.Sheets[0];
            // Rows 1 and 2 of column 4 hold the taxpayer values, and the last row is the
            // declaration row. These are written before AddLine inserts rows above the last row,
            // so the declaration values move down with that row.
            fpSpread1.ActiveSheet.Cells[2, 4].Text = Records[0].nsrsbh.ToString();
            fpSpread1.ActiveSheet.Cells[1, 4].Text = Records[0].nsrmc.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 4].Text = Records[0].jbr.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 14].Text = Records[0].baogrq.ToString();
            // Record i goes to row i+5. The template holds one data row, so each later record
            // needs AddLine first. For example, 3 records call AddLine twice and fill rows 5, 6
            // and 7, and the declaration row ends at 8.
            for (int i = 0; i < Records.Count; i++)
            {
                if (Records.Count > 1 && i >= 1)
                {
                    this.AddLine();
                }
                fpSpread1.ActiveSheet.Cells[i + 5, 0].Text = Records[i].czlx.ToString();  //操作类型
                fpSpread1.ActiveSheet.Cells[i + 5, 1].Text = Records[i].zhxz.ToString();   //账户性质
                // The Tag keeps the code next to the display text. button1_Click reads it back
                // with Tag.ToString(), so each coded column needs a Tag set here.
                fpSpread1.ActiveSheet.Cells[i + 5, 1].Tag = Records[i].zhxz_dm.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 2].Text = Records[i].yhkhdjh.ToString();//银行开户登记号eT6.0新增
                fpSpread1.ActiveSheet.Cells[i + 5, 3].Text = Records[i].xzqh_s.ToString();//行政区划（省、自治区、直辖市）
                fpSpread1.ActiveSheet.Cells[i + 5, 3].Tag = Records[i].xzqh_s_dm.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 4].Text = Records[i].xzqh_shi.ToString();//行政区划（市）
                fpSpread1.ActiveSheet.Cells[i + 5, 4].Tag = Records[i].xzqh_shi_dm.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 5].Text = Records[i].xzqh_q.ToString();//行政区划（区 县）
                fpSpread1.ActiveSheet.Cells[i + 5, 5].Tag = Records[i].xzqh_q_dm.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 6].Text = Records[i].yhhb.ToString();   //银行行别
                fpSpread1.ActiveSheet.Cells[i + 5, 6].Tag = Records[i].yhhb_dm.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 7].Text = Records[i].khyh.ToString(); //开户银行
                fpSpread1.ActiveSheet.Cells[i + 5, 7].Tag = Records[i].khyh_dm.ToString();//开户银行DM
                fpSpread1.ActiveSheet.Cells[i + 5, 8].Text = Records[i].zhmc.ToString();   //账户名称
                fpSpread1.ActiveSheet.Cells[i + 5, 9].Text = Records[i].zh.ToString(); //银行账号
                fpSpread1.ActiveSheet.Cells[i + 5, 10].Text = Records[i].biz.ToString();//币种
                fpSpread1.ActiveSheet.Cells[i + 5, 10].Tag = Records[i].biz_dm.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 11].Text = Records[i].sfsxjskh.ToString();  //是否所有缴税业务均通过该账户扣缴
                fpSpread1.ActiveSheet.Cells[i + 5, 12].Text = Records[i].sfybtszh.ToString(); //是否原austb银行转账户
                fpSpread1.ActiveSheet.Cells[i + 5, 13].Text = Records[i].sfcktszh.ToString(); //是否austb财库专户
                fpSpread1.ActiveSheet.Cells[i + 5, 14].Text = Records[i].khrq.ToString(); //开户日期
                fpSpread1.ActiveSheet.Cells[i + 5, 15].Text = Records[i].bgrq.ToString();  //变更日期
                fpSpread1.ActiveSheet.Cells[i + 5, 16].Text = Records[i].zxrq.ToString(); //注销日期
                fpSpread1.ActiveSheet.Cells[i + 5, 17].Text = Records[i].ffrq.ToString(); //封账日期
                fpSpread1.ActiveSheet.Cells[i + 5, 18].Text = Records[i].bz.ToString();  //备注
                fpSpread1.ActiveSheet.Cells[i + 5, 19].Text = Records[i].ckzhuuid.ToString();  //银行账户编号
                fpSpread1.ActiveSheet.Cells[i + 5, 20].Text = Records[i].lcslid.ToString();

            }
            // i runs from 0 to RowCount-6, which covers rows 5 to RowCount-1. That is every data
            // row and the declaration row. With 9 rows, i goes from 0 to 3, and rows 5 to 8 are
            // locked and greyed.
            for (int i = 0; i <= fpSpread1.ActiveSheet.RowCount - 6; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    //设置为灰色
                    sheetView.Cells[i + 5, j].Locked = true;
                    sheetView.Cells[i + 5, j].BackColor = Color.FromArgb(239, 239, 239);
                }
            }

            // Cell 0,0 and the declarant cell of the last row are also locked and greyed.
            fpSpread1.ActiveSheet.Cells[0, 0].Locked = true;
            fpSpread1.ActiveSheet.Cells[0, 0].BackColor = Color.FromArgb(239, 239, 239);
            fpSpread1.ActiveSheet.Cells[sheetView.RowCount - 1, 4].Locked = true;
            fpSpread1.ActiveSheet.Cells[sheetView.RowCount - 1, 4].BackColor = Color.FromArgb(239, 239, 239);

        }
        private void frmSX_CKZHB_MX_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 增加一行
        /// </summary>
        private void AddLine()
        {
            FarPoint.Win.Spread.SheetView cSheet = fpSpread1.Sheets[0];
            //最后一行为声明信息，前面一行为模板行
            cSheet.AddRows(cSheet.RowCount - 2, 1);
            // Rows are inserted at the old RowCount-2, so the new row sits at RowCount-3 and the
            // last filled data row moves to RowCount-2. Copying that row into the new one keeps
            // the filled rows in order and leaves the bottom copy to be reused as the fresh row.
            // For example, with 7 rows the insert is at 5, and row 6 is copied into row 5.
            cSheet.CopyRange(cSheet.RowCount - 2, 0, cSheet.RowCount - 3, 0, 1, cSheet.ColumnCount, false);
            //增加行后需要置空
            for (int j = 0; j < cSheet.ColumnCount; j++)
            {
                // Only the Text of the bottom copy is blanked. The Shown loop then writes the next
                // record's text and tags into this row.
                cSheet.Cells[cSheet.RowCount - 2, j].Text = "";

            }
            // Every row from 5 to RowCount-1, including the declaration row, gets height 30.
            for (int i = 0; i <= cSheet.RowCount - 6; i++)
            {
                cSheet.Cells[i + 5, 0].Row.Height = 30;
            }
        }

        private void tsbJC_Click(object sender, EventArgs e)
        {
            // The dialog opens modally and receives no data from this form.
            TaxInfoDialog a = new TaxInfoDialog();
            a.ShowDialog();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            SheetView cSheet = fpSpread1.ActiveSheet;
            List<DepositAccountRecord> lstPublicSbfs = new List<DepositAccountRecord>();
            // Data rows run from 5 to RowCount-2, and the declaration row is left out. Every
            // record repeats the header and declaration values.
            for (int i = 5; i <= cSheet.RowCount - 2; i++)
            {
                DepositAccountRecord firSbsj = new DepositAccountRecord();
                // The Tag.ToString() calls need non-null tags on the coded columns. This runs
                // outside any try, so a null Tag throws out of the handler.
                firSbsj = new DepositAccountRecord
                {
                    nsrmc = cSheet.Cells[1, 4].Text,
                    nsrsbh = cSheet.Cells[2, 4].Text,
                    czlx = cSheet.Cells[i, 0].Text,
                    zhxz = cSheet.Cells[i, 1].Text,
                    zhxz_dm = cSheet.Cells[i, 1].Tag.ToString(),
                    yhkhdjh = cSheet.Cells[i, 2].Text,
                    xzqh_s = cSheet.Cells[i, 3].Text,
                    xzqh_s_dm = cSheet.Cells[i, 3].Tag.ToString(),
                    xzqh_shi = cSheet.Cells[i, 4].Text,
                    xzqh_shi_dm = cSheet.Cells[i, 4].Tag.ToString(),
                    xzqh_q = cSheet.Cells[i, 5].Text,
                    xzqh_q_dm = cSheet.Cells[i, 5].Tag.ToString(),
                    yhhb = cSheet.Cells[i, 6].Text,
                    yhhb_dm = cSheet.Cells[i, 6].Tag.ToString(),
                    khyh = cSheet.Cells[i, 7].Text,
                    khyh_dm = cSheet.Cells[i, 7].Tag.ToString(),
                    zhmc = cSheet.Cells[i, 8].Text,
                    zh = cSheet.Cells[i, 9].Text,
                    biz = cSheet.Cells[i, 10].Text,
                    biz_dm = cSheet.Cells[i, 10].Tag.ToString(),
                    sfsxjskh = cSheet.Cells[i, 11].Text,
                    sfybtszh = cSheet.Cells[i, 12].Text,
                    sfcktszh = cSheet.Cells[i, 13].Text,
                    khrq = cSheet.Cells[i, 14].Text,
                    bgrq = cSheet.Cells[i, 15].Text,
                    zxrq = cSheet.Cells[i, 16].Text,
                    ffrq = cSheet.Cells[i, 17].Text,
                    bz = cSheet.Cells[i, 18].Text,
                    ckzhuuid = cSheet.Cells[i, 19].Text,
                    lcslid = cSheet.Cells[i, 20].Text,
                    //声明
                    jbr = cSheet.Cells[cSheet.RowCount - 1, 4].Text,
                    baogrq = cSheet.Cells[cSheet.RowCount - 1, 14].Text
                };
                fpSpread1.StopCellEditing();
                lstPublicSbfs.Add(firSbsj);
            }
            PackData_CKZHB wsb = new PackData_CKZHB();
            wsb.lst = lstPublicSbfs;
            wsb.ls_lcslid = this.ls_lcslid;
            string inf = "";
            string ret = "";
            string ret_code = "";
            // The payload is built and compressed before any request, but only the second request
            // sends it.
            string temp = SB_CompressStr.Compress(wsb.GetBwData());
            // The first request sends an empty payload, and its return code decides whether the
            // rows are sent at all.
            SxResult sxret = new SxSoapClient().Submit_Request("C00.TY.ZLBS.Upload", "");
            if (sxret.Flag)
            {
                XmlDocument xd = new XmlDocument();
                XmlDocument xmlDocument2 = new XmlDocument();
                // LoadXml sits outside the try, so a response that is not XML throws out of the
                // handler.
                xmlDocument2.LoadXml(sxret.Value);
                XmlElement documentElement = xmlDocument2.DocumentElement;
                XmlNodeList xmlNodeList = null;
                XmlNodeList xmlNodeList2 = null;
                try
                {
                    xmlNodeList = documentElement.GetElementsByTagName("tiripPackage/returnState");
                    xmlNodeList2 = documentElement.GetElementsByTagName("returnState");
                    // Each returnState with exactly one returnCode overwrites ret_code and inf, so
                    // the last match wins. ret_code is set before the message is read. A missing
                    // returnMessage leaves the new code paired with the earlier message, and the
                    // empty catch swallows the exception.
                    foreach (XmlNode node in xmlNodeList2)
                    {
                        XmlElement xmlElement = (XmlElement)node;
                        XmlNodeList xmlNodeList3 = xmlElement.GetElementsByTagName("returnCode");
                        XmlNodeList xmlNodeList4 = xmlElement.GetElementsByTagName("returnMessage");
                        if (xmlNodeList3.Count == 1)
                        {
                            ret_code = xmlNodeList3[0].InnerText;
                            inf = xmlNodeList4[0].InnerText;
                        }
                    }
                }
                catch
                {
                }
                // Only the code 00000000 goes on to the second request. Any other code shows the
                // raw gate response.
                if (ret_code == "00000000")
                {

                    SxResult sbret;
                    try
                    {
                        // The second request carries the compressed rows.
                        sbret = new SxSoapClient().Submit_Request("SJJZ.DJ.CKZHZHBG.SP", temp);
                        // ret keeps the response so the catch below can show it. If Submit_Request
                        // itself throws, ret is still empty.
                        ret = sbret.Value;
                        xd = new XmlDocument();
                        if (sbret.Flag)
                        {
                            frmSX_Public_HZ HZ = new frmSX_Public_HZ();

                            List<DepositAccountRecord> lstPublicSbfs2 = new List<DepositAccountRecord>();
                            // The same rows are read again for the summary form, but ckzhuuid and
                            // lcslid are not copied into these records.
                            for (int i = 5; i <= cSheet.RowCount - 2; i++)
                            {
                                DepositAccountRecord firSbsj = new DepositAccountRecord();
                                firSbsj = new DepositAccountRecord
                                {
                                    nsrmc = cSheet.Cells[1, 4].Text,
                                    nsrsbh = cSheet.Cells[2, 4].Text,
                                    czlx = cSheet.Cells[i, 0].Text,
                                    zhxz = cSheet.Cells[i, 1].Text,
                                    zhxz_dm = cSheet.Cells[i, 1].Tag.ToString(),
                                    yhkhdjh = cSheet.Cells[i, 2].Text,
                                    xzqh_s = cSheet.Cells[i, 3].Text,
                                    xzqh_s_dm = cSheet.Cells[i, 3].Tag.ToString(),
                                    xzqh_shi = cSheet.Cells[i, 4].Text,
                                    xzqh_shi_dm = cSheet.Cells[i, 4].Tag.ToString(),
                                    xzqh_q = cSheet.Cells[i, 5].Text,
                                    xzqh_q_dm = cSheet.Cells[i, 5].Tag.ToString(),
                                    yhhb = cSheet.Cells[i, 6].Text,
                                    yhhb_dm = cSheet.Cells[i, 6].Tag.ToString(),
                                    khyh = cSheet.Cells[i, 7].Text,
                                    khyh_dm = cSheet.Cells[i, 7].Tag.ToString(),
                                    zhmc = cSheet.Cells[i, 8].Text,
                                    zh = cSheet.Cells[i, 9].Text,
                                    biz = cSheet.Cells[i, 10].Text,
                                    biz_dm = cSheet.Cells[i, 10].Tag.ToString(),
                                    sfsxjskh = cSheet.Cells[i, 11].Text,
                                    sfybtszh = cSheet.Cells[i, 12].Text,
                                    sfcktszh = cSheet.Cells[i, 13].Text,
                                    khrq = cSheet.Cells[i, 14].Text,
                                    bgrq = cSheet.Cells[i, 15].Text,
                                    zxrq = cSheet.Cells[i, 16].Text,
                                    ffrq = cSheet.Cells[i, 17].Text,
                                    bz = cSheet.Cells[i, 18].Text,
                                    //声明
                                    jbr = cSheet.Cells[cSheet.RowCount - 1, 4].Text,
                                    baogrq = cSheet.Cells[cSheet.RowCount - 1, 14].Text
                                };
                                fpSpread1.StopCellEditing();
                                lstPublicSbfs2.Add(firSbsj);
                            }
                            // The summary form receives the rows with the type string "Ckzhb".
                            // This form closes only after that dialog closes.
                            HZ.lst_ckzhb = lstPublicSbfs2;
                            HZ.ls_lx = "Ckzhb";
                            HZ.ShowDialog();
                            this.Close();
                        }
                        else
                        {
                            // On a failed send the response is shown and the form closes, so the
                            // form closes on both outcomes.
                            MessageEx.ShowWarnMsg(sbret.Value);
                            this.Close();
                        }
                        return;
                    }
                    catch
                    {
                        // Any exception raised in the send or the summary step lands here and
                        // shows ret. Unlike the branches above, this path leaves the form open.
                        MessageEx.ShowWarnMsg(ret);
                        return;
                    }
                }
                MessageEx.ShowWarnMsg(sxret.Value);
                return;
            }
            // This is reached only when the gate request's Flag is false. inf is assigned only
            // inside that branch, so here it still holds its initial value.
            MessageEx.ShowWarnMsg(inf);
        }

    }
}
