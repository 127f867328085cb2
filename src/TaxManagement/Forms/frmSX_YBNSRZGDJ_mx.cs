/*
 * Fills a spreadsheet with a taxpayer registration record and submits that record to a remote
 * service. `model2` must be set before the form appears, because the `Shown` handler opens the XML
 * sheet layout and copies each model field into fixed cells. The submit button packs the model
 * into a message text, compresses it, takes a transaction sequence and sends it over SOAP. On
 * success it opens a follow-up form with the same model and type code. Otherwise it shows the
 * returned text as a warning.
 */
using System;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;



namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_YBNSRZGDJ_mx : Form
    {
        /// <summary>
        /// Must be assigned before the form is shown, because the `Shown` handler calls `ToString`
        /// on each field and throws on a null model or field.
        /// </summary>
        public GeneralTaxpayerRegistration model2;

        public frmSX_YBNSRZGDJ_mx()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Type code handed to the follow-up form after a successful submission.
        /// </summary>
        private string ls_lx = "ZZSYBNSRZGDJ";
        private void frmSX_YBNSRZGDJ_mx_Shown(object sender, EventArgs e)
        {
            // The layout file is resolved from the executable's startup folder, and the cell
            // coordinates below only fit that layout.
            string xmlpath = System.Windows.Forms.Application.StartupPath + "\\TaxManagement\\BBBY\\ZZS\\" + "SS_YBNSRZGDJ_mx.xml";
            this.fpSpread1.Open(xmlpath);
            // Indices are zero-based row and column positions in the loaded sheet; for example,
            // row 1 holds the taxpayer ID in column 1 and the name in column 4.
            fpSpread1.ActiveSheet.Cells[1, 1].Text = model2.nsrsbh.ToString();
            fpSpread1.ActiveSheet.Cells[1, 4].Text = model2.nsrmc.ToString();
            fpSpread1.ActiveSheet.Cells[4, 0].Text = model2.fddbrxm.ToString();
            fpSpread1.ActiveSheet.Cells[4, 1].Text = model2.fddbrsfzjlxDm.ToString();
            fpSpread1.ActiveSheet.Cells[4, 3].Text = model2.fddbrsfzjhm.ToString();
            fpSpread1.ActiveSheet.Cells[4, 4].Text = model2.fddbryddh.ToString();
            fpSpread1.ActiveSheet.Cells[7, 0].Text = model2.cwfzrxm.ToString();
            fpSpread1.ActiveSheet.Cells[7, 1].Text = model2.cwfzrsfzjzlDm.ToString();
            fpSpread1.ActiveSheet.Cells[7, 3].Text = model2.cwfzrsfzjhm.ToString();
            fpSpread1.ActiveSheet.Cells[7, 4].Text = model2.cwfzryddh.ToString();
            fpSpread1.ActiveSheet.Cells[10, 0].Text = model2.bsrxm.ToString();
            fpSpread1.ActiveSheet.Cells[10, 1].Text = model2.bsrsfzjzlDm.ToString();
            fpSpread1.ActiveSheet.Cells[10, 3].Text = model2.bsrsfzjhm.ToString();
            fpSpread1.ActiveSheet.Cells[10, 4].Text = model2.bsrgddh.ToString();
            fpSpread1.ActiveSheet.Cells[11, 1].Text = model2.djrq.ToString();
            fpSpread1.ActiveSheet.Cells[12, 1].Text = model2.scjydz.ToString();
            fpSpread1.ActiveSheet.Cells[13, 1].Text = model2.hsdz.ToString();
            fpSpread1.ActiveSheet.Cells[14, 1].Text = model2.nsrlb.ToString();
            fpSpread1.ActiveSheet.Cells[14, 3].Text = model2.nsrzy.ToString();
            fpSpread1.ActiveSheet.Cells[14, 5].Text = model2.sqrq.ToString();
            fpSpread1.ActiveSheet.Cells[15, 1].Text = model2.kjhsjq.ToString();
            fpSpread1.ActiveSheet.Cells[15, 4].Text = model2.sxzr.ToString();
        }

        private void frmSX_YBNSRZGDJ_mx_Load(object sender, EventArgs e)
        {
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
             
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Closes without submitting anything.
            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string query = "";
            PackData_YBNSRZGDJ_SB pack = new PackData_YBNSRZGDJ_SB();
            pack.model = this.model2;
            string bwdata=pack.GetBwData();
            // The message text is built again here, and only this compressed form is sent.
            string bw = SB_CompressStr.Compress(pack.GetBwData());
            try
            {
                // 取得发送交易流水号
                SxParm.GetTranSeq("0018");
                SxSoapClient soap = new SxSoapClient();
                SxResult ret = soap.Submit_Request("SJJZ.RD.BCZZSYBNSRRDXX.SP", bw);
                // Keeps the response text so the catch block can show it; if the failure comes
                // before this line, no response text is available.
                query = ret.Value;
                if (ret.Flag)
                {
                    // Ends any cell edit still in progress before the form closes.
                    fpSpread1.StopCellEditing();
                    
                    // This form closes first, then the follow-up dialog opens modally with the
                    // same model and type code.
                    frmSX_Public_HZ mx = new frmSX_Public_HZ();
                    mx.model2 = model2;
                    mx.ls_lx = this.ls_lx;
                    this.Close();
                    mx.ShowDialog();
                }
                else
                {
                    // On rejection the service's text is shown and the form closes without opening
                    // the follow-up form.
                    MessageEx.ShowWarnMsg(ret.Value);
                    this.Close();
                }
            }
            catch
            {
                // Exceptions from the sequence call, the SOAP call or the follow-up form are
                // reported here with the last response text.
                MessageEx.ShowWarnMsg(query);
            }
        }
         
    }
}
