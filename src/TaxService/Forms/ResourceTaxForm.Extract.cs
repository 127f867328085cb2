/*
 * Backs a WinForms form whose FarPoint spreadsheet holds several report sheets, each identified by
 * a numeric Tag, and supplies its toolbar and grid handlers. Excel import copies values from the
 * first worksheet of a chosen .xls workbook into fixed row and column ranges of the active sheet,
 * and template download writes a fixed buffer to a file named after the active tag. The extract
 * handler sends the company's G3_djxh in a compressed XML request through DsSoap, parses the reply
 * into TS_CXS_FYXXCJB records, saves those whose yxbz is "Y" through BLLInstance and reloads the
 * first sheet. Row deletion is allowed only inside per-tag row bounds, and the Hz_ methods sum
 * data rows into a total row using those same bounds, so the two must change together.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.Model;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using System.Drawing;
using FarPoint.Win.Spread;
using NPOI.HSSF.UserModel;
using System.IO;
using System.Text;
using TS_BB_BXX = Pelbevio.eTax.TaxService.Model.TS_BB_BXX;
using TS_CXS_FYXXCJB = Pelbevio.eTax.TaxService.Model.TS_CXS_FYXXCJB;


namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_FCSY : Form, IFormState ,ITS_SB_DeclareState
    {
        #region 私有方法
        /// <summary>
        /// Reads the first worksheet of a user-picked .xls file and copies cell text into the
        /// active sheet. Only tags 20702001 and 20701001 have mappings, so any other tag opens the
        /// file and copies nothing. Workbook and spreadsheet use the same row indexes, and every
        /// exception propagates to tsbExcelImport_Click.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel 文件(*.xls)|*.xls";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The stream is opened read-only and HSSFWorkbook reads the file from it, so only
                // the binary .xls format loads here; other content makes the constructor throw.
                FileStream file = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook workbook = new HSSFWorkbook(file);
                NPOI.HSSF.UserModel.HSSFSheet hssfSheet = (NPOI.HSSF.UserModel.HSSFSheet)workbook.GetSheetAt(0); //获取第1个sheet
                // Convert.ToInt32 on the Tag object turns a null Tag into 0, which matches neither
                // branch; a non-numeric Tag throws.
                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 20702001)
                {
                    // Rows 5 to 36 inclusive, 32 rows, with the same row index on both sides.
                    for (int row = 5; row <= 36; row++)
                    {
                        // A missing workbook row throws here; a missing cell reads as empty. The
                        // click handler turns that into a single warning, and rows already copied
                        // stay in the sheet.
                        NPOI.HSSF.UserModel.HSSFRow hssfrow = (NPOI.HSSF.UserModel.HSSFRow)hssfSheet.GetRow(row);
                        for (int col = 2; col <= 3; col++)
                        {
                            // Cells already showing "--" keep that text, and the workbook value
                            // for them is ignored.
                            if (fpSpread1.ActiveSheet.Cells[row, col].Text != "--")
                            {
                                // Spreadsheet columns 2 and 3 take workbook columns 3 and 4 (col +
                                // 1), so this layout sits one column further right in the workbook
                                // than the 20701001 layout.
                                fpSpread1.ActiveSheet.Cells[row, col].Text = HSSFOp.GetCellString(hssfrow.GetCell(col + 1, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }
                    // The operation log entry is written only after every row has been copied
                    // without an exception.
                    Pelbevio.eTax.Common.Public.PublicInfo PI = new Pelbevio.eTax.Common.Public.PublicInfo();
                    PI.AddOprLog("资源税2-导入数据");
                }
                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 20701001)
                {
                    // This layout starts one row later, at 6, and reads two column pairs, 2 and 3
                    // then 6 and 7, each from the workbook column with the same index.
                    for (int row = 6; row <= 36; row++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow hssfrow = (NPOI.HSSF.UserModel.HSSFRow)hssfSheet.GetRow(row);
                        for (int col = 2; col <= 3; col++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[row, col].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[row, col].Text = HSSFOp.GetCellString(hssfrow.GetCell(col, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                        for (int col = 6; col <= 7; col++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[row, col].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[row, col].Text = HSSFOp.GetCellString(hssfrow.GetCell(col, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }
                    Pelbevio.eTax.Common.Public.PublicInfo PI = new Pelbevio.eTax.Common.Public.PublicInfo();
                    PI.AddOprLog("资源税1-导入数据");
                }

            }
        }
        /// <summary>
        /// Any exception from ExcelImport, such as an unreadable file or a short workbook, becomes
        /// one generic warning with no detail or log; cells filled before the failure stay filled.
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {


            try
            {
                ExcelImport();
            }
            catch
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！");
            }
        }
        /// <summary>
        /// Offers a save dialog preset to a name chosen by the active tag and writes Buffer, the
        /// bytes of a fixed text in the system default encoding, to the chosen path.
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel 文件(*.xls)|*.xls";
            byte[] Buffer = System.Text.Encoding.Default.GetBytes("资源税-下载模板");
            string titlename;
            // The tag is checked before the dialog opens, so an unknown tag throws "表代号错误" without
            // showing any dialog.
            switch (Convert.ToInt32(fpSpread1.ActiveSheet.Tag))
            {
                case 20702001:
                    sfd.Title = sfd.FileName = titlename = "资源税2";
                    break;
                case 20701001:
                    sfd.Title = sfd.FileName = titlename = "资源税1";
                    break;
                default:
                    throw new Exception("表代号错误");
            }
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create truncates an existing file of the same name before writing.
                FileStream fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(Buffer, 0, Buffer.Length);
                fs.Close();
            }
        }
        /// <summary>
        /// Unlike the import handler, this one appends the exception message to the warning, so the
        /// unknown-tag text from ExcelDownload reaches the user.
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Runs after each data bind and fills the display columns of every row from its
        /// TS_SB_SBReport: the table as "BJC(BSM)", for example "A(100)" for BJC "A" and BSM "100",
        /// a tick for required rows, and a tick or red cross for the saved state.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int m = 0; m < dgvBXX.Rows.Count; m++)
            {
                // The as-cast gives null for any other bound type and the next line then throws,
                // so every bound item must be a TS_SB_SBReport carrying a TS_BB_BXX.
                TS_SB_SBReport sr = dgvBXX.Rows[m].DataBoundItem as TS_SB_SBReport;
                dgvBXX.Rows[m].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", sr.TS_BB_BXX.BJC,sr.TS_BB_BXX.BSM);
                if (sr.IsMust)
                {
                    dgvBXX.Rows[m].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[m].Cells[colIsMust.Name].Value = "";
                }
                if (sr.IsSaved)
                {
                    dgvBXX.Rows[m].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[m].Cells[colIsSaved.Name].Value = "×";
                    // Only the unsaved branch sets a colour; a saved row keeps whatever style its
                    // cell already had.
                    dgvBXX.Rows[m].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }


        #endregion

        #region 公共方法

        private void tsbFullScreen_Click(object sender, System.EventArgs e)
        {
            FullScreenForm.FullUnFull(this , tsbFullScreen );
        }

        /// <summary>
        /// Escape reuses the full-screen button handler and passes null sender and args, which that
        /// handler does not read.
        /// </summary>
        private void frmOD_ZYS_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                tsbFullScreen_Click(null , null);
            }
        }
        #endregion

        #region IFormState 成员
        public void UpdateSBState()
        {
        }

        #endregion

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
        }


        #region 房源信息
        /// <summary>
        /// Opens FormTS_FCSY_JBXX with "add" and an empty second argument; only an OK result
        /// triggers a reload, and the reload always targets Sheets[0], whichever sheet is active.
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            FormTS_FCSY_JBXX Form = new FormTS_FCSY_JBXX("add", "");
            if (Form.ShowDialog() == DialogResult.OK)
            {
                LoadFCSY21099001(fpSpread1.Sheets[0]);
            }
        }

        /// <summary>
        /// Acts only when the active sheet's tag is 21099001. It fills a request from a template
        /// file, submits it, turns each grid record of the reply into a TS_CXS_FYXXCJB, saves the
        /// list and reloads Sheets[0]. The reload at the end runs after success, after a rejected
        /// request and after the outer catch, but not after any of the early returns.
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 21099001)
            {
                // Without a current company there is no G3_djxh to send, so the handler returns
                // silently and skips even the reload.
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp == null)
                    return;
                try
                {
                    XmlDocument xmldPPost = new XmlDocument();
                    // With no resolver, the XmlDocument fetches no external DTDs or entities for
                    // the template or, later, for the reply loaded into the same document.
                    xmldPPost.XmlResolver = null;

                    // The template path is fixed under the application's startup folder; a missing
                    // file throws into the outer catch.
                    xmldPPost.Load(System.IO.Path.Combine(Application.StartupPath, "TaxService\\SBMB\\TaxMLBw_HXZG_SB_CXFCSFYXX.xml"));
                    XmlNode xmlnTax = SBBW_XmlOpr.GetNodeByPath(xmldPPost, "taxML");
                    // The company's G3_djxh goes into the second child of taxML by position, not
                    // by name, so the template's child order must keep that slot second.
                    xmlnTax.ChildNodes.Item(1).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh;

                    string sPPost = xmldPPost.InnerXml;
                    // The request XML is compressed with SB_CompressStr before DsSoap submits it
                    // under a fixed service id; dr.Flag tells which branch runs, and dr.Value is
                    // read as reply XML on success and shown as error text otherwise.
                    DsResult dr = new DsSoap().Submit_Request("SJJZ.SB.QUERYFCSFYXX.Commom", SB_CompressStr.Compress(sPPost));
                    if (dr.Flag)
                    {
                        string shownames = string.Empty;
                        string fulname = string.Empty;
                        try
                        {
                            // The reply replaces the request in the same XmlDocument; a reply that
                            // is not well-formed XML is logged and ends the method before anything
                            // is saved or reloaded.
                            xmldPPost.LoadXml(dr.Value);
                        }
                        catch (Exception eX)
                        {
                            MessageEx.ShowWarnMsg("提取应申报数据失败 错误信息：局端返回报文格式错误！");
                            Log.Error("加载房源基本信息返回报文异常", eX);
                            return;
                        }
                        List<TS_CXS_FYXXCJB> lstTS_CXS_FYXXCJB = new List<TS_CXS_FYXXCJB>();
                        // Each child of taxML/fwxxGrid is taken as one record; an empty grid gives
                        // an empty list, which is still passed to DeleteAddTran.
                        xmlnTax = SBBW_XmlOpr.GetNodeByPath(xmldPPost, "taxML/fwxxGrid");
                        for (int i = 0; i < xmlnTax.ChildNodes.Count; i++)
                        {
                            TS_CXS_FYXXCJB TS_CXS_FYXXCJB = new TS_CXS_FYXXCJB();
                            // Every string field starts empty, jzmj at 0, yxbz at "Y" and cjpkbz
                            // and czpkbz at "N", so an element missing from a record leaves these
                            // defaults, and a record with no yxbz element is kept as if it said
                            // "Y".
                            TS_CXS_FYXXCJB = new Pelbevio.eTax.TaxService.Model.TS_CXS_FYXXCJB() { fyxxuuid = string.Empty, fybh = string.Empty, djxh = string.Empty, tbrq_1 = string.Empty, fwcqzsh = string.Empty, fcmc = string.Empty, xzqhsz_dm = string.Empty, jdxz_dm = string.Empty, fwzldz = string.Empty, hy_dm = string.Empty, dwlsgx_dm = string.Empty, zgswskfj_dm = string.Empty, nsrlx = string.Empty, qsrnsrsbh = string.Empty, qsrnsrmc = string.Empty, tdsybh = string.Empty, fcyt_dm = string.Empty,  jzmj = 0, csqdsj = string.Empty, nsywzzsj = string.Empty, dlr = string.Empty, dlrsfzjhm1 = string.Empty, slrq = string.Empty, slswjg_dm = string.Empty, yxqq = string.Empty, yxqz = string.Empty, yxbz = "Y", lrr_dm = string.Empty, lrrq = string.Empty, xgr_dm = string.Empty, xgrq = string.Empty, sjgsdq = string.Empty, slr = string.Empty, tbr = string.Empty, fcsnsrlx = string.Empty, czrsj = string.Empty, cjpkbz = "N", czpkbz = "N" };
                            try
                            {
                                // Exactly the first 33 child elements are examined. Children past
                                // the 33rd are never read, and a record with fewer than 33 makes
                                // ChildNodes[j] null, so the Name access throws into the catch
                                // below, which abandons the whole extraction.
                                for (int j = 0; j < 33; j++)
                                {
                                    // Element names are matched exactly and case-sensitively;
                                    // reply names such as tbrq1, xzqhszDm and slswjgDm map to
                                    // fields tbrq_1, xzqhsz_dm and slswjg_dm, each value is
                                    // trimmed, and names with no mapping fall through to continue.
                                    if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "fyxxuuid")
                                    {
                                        TS_CXS_FYXXCJB.fyxxuuid = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "fybh")
                                    {
                                        TS_CXS_FYXXCJB.fybh = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "djxh")
                                    {
                                        TS_CXS_FYXXCJB.djxh = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "tbrq1")
                                    {
                                        TS_CXS_FYXXCJB.tbrq_1 = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "tbr")
                                    {
                                        TS_CXS_FYXXCJB.tbr = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }


                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "fwcqzsh")
                                    {
                                        TS_CXS_FYXXCJB.fwcqzsh = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "fcmc")
                                    {
                                        TS_CXS_FYXXCJB.fcmc = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "xzqhszDm")
                                    {
                                        TS_CXS_FYXXCJB.xzqhsz_dm = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "jdxzDm")
                                    {
                                        TS_CXS_FYXXCJB.jdxz_dm = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "fwzldz")
                                    {
                                        TS_CXS_FYXXCJB.fwzldz = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "hyDm")
                                    {
                                        TS_CXS_FYXXCJB.hy_dm = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "dwlsgxDm")
                                    {
                                        TS_CXS_FYXXCJB.dwlsgx_dm = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "zgswskfjDm")
                                    {
                                        TS_CXS_FYXXCJB.zgswskfj_dm = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "nsrlx")
                                    {
                                        TS_CXS_FYXXCJB.nsrlx = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "fcsnsrlx")
                                    {
                                        TS_CXS_FYXXCJB.fcsnsrlx = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "qsrnsrsbh")
                                    {
                                        TS_CXS_FYXXCJB.qsrnsrsbh = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "qsrnsrmc")
                                    {
                                        TS_CXS_FYXXCJB.qsrnsrmc = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "tdsybh")
                                    {
                                        TS_CXS_FYXXCJB.tdsybh = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "fcytDm")
                                    {
                                        TS_CXS_FYXXCJB.fcyt_dm = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "jzmj")
                                    {
                                        // Convert.ToDecimal uses the current culture and throws on
                                        // empty or non-numeric text, so a record whose jzmj
                                        // element is present but empty aborts the whole extraction
                                        // through the catch below.
                                        TS_CXS_FYXXCJB.jzmj =Convert.ToDecimal( xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "csqdsj")
                                    {
                                        // Unlike the other fields, csqdsj passes through
                                        // TS_BB_CodeToText.get_rq with the "bq" argument instead
                                        // of being stored as received.
                                        TS_CXS_FYXXCJB.csqdsj = TS_BB_CodeToText.get_rq(xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim(),"bq" );
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "czrsj")
                                    {
                                        TS_CXS_FYXXCJB.czrsj = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "nsywzzsj")
                                    {
                                        TS_CXS_FYXXCJB.nsywzzsj = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "dlr")
                                    {
                                        TS_CXS_FYXXCJB.dlr = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "dlrsfzjhm1")
                                    {
                                        TS_CXS_FYXXCJB.dlrsfzjhm1 = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "slr")
                                    {
                                        TS_CXS_FYXXCJB.slr = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "slrq")
                                    {
                                        TS_CXS_FYXXCJB.slrq = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "slswjgDm")
                                    {
                                        TS_CXS_FYXXCJB.slswjg_dm = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "yxqq")
                                    {
                                        TS_CXS_FYXXCJB.yxqq = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "yxqz")
                                    {
                                        TS_CXS_FYXXCJB.yxqz = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "yxbz")
                                    {
                                        TS_CXS_FYXXCJB.yxbz = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "cjpkbz")
                                    {
                                        TS_CXS_FYXXCJB.cjpkbz = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (xmlnTax.ChildNodes[i].ChildNodes[j].Name == "czpkbz")
                                    {
                                        TS_CXS_FYXXCJB.czpkbz = xmlnTax.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }

                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                            catch (Exception eX)
                            {
                                // A failure in any one record shows this message and returns, so
                                // records parsed before it are discarded, DeleteAddTran is not
                                // called and the sheet is not reloaded.
                                MessageEx.ShowWarnMsg("提取房源基本信息数据失败！ 错误信息：解析报文格式错误1");
                                Log.Error(eX);
                                return;
                            }
                            // Only records whose yxbz equals "Y" exactly are kept; for each one
                            // FetchRealEstateTaxItems is called with its fyxxuuid before the
                            // record joins the list, so those calls all happen ahead of the save
                            // below.
                            if (TS_CXS_FYXXCJB.yxbz == "Y")
                            {
                                FetchRealEstateTaxItems(TS_CXS_FYXXCJB.fyxxuuid);
                                lstTS_CXS_FYXXCJB.Add(TS_CXS_FYXXCJB);
                            }

                        }
                        // The list goes to DeleteAddTran with the company's G3_djxh and the column
                        // name "djxh"; it runs once, after every record has parsed.
                        BLLInstance.CreateTS_CXS_FYXXCJB().DeleteAddTran(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, "djxh", lstTS_CXS_FYXXCJB);
                        if (shownames == string.Empty)
                        {
                            MessageEx.ShowWarnMsg("√房源信息数据提取完成");
                        }
                        else
                        {
                            MessageEx.ShowWarnMsg(shownames.Substring(0, shownames.Length - 1) + "提取失败。\r\n您可以等待税局端更新数据之后提取。");
                        }

                    }
                    else
                    {
                        // string.Format is applied to the already-joined message, so braces in the
                        // service's text are doubled first to stay literal: a reply of "code{1}"
                        // becomes "code{{1}}" and prints as "code{1}" instead of throwing
                        // FormatException.
                        MessageEx.ShowWarnMsg(string.Format("提取房源信息数据失败！ " + dr.Value.Replace("{", "{{").Replace("}", "}}")));
                    }
                }
                catch
                {
                    // Any other exception that reaches here, from the template load, the submit,
                    // FetchRealEstateTaxItems or DeleteAddTran, gets a generic message and no log,
                    // and execution continues to the reload.
                    MessageEx.ShowWarnMsg("提取房源信息数据异常！ ");
                }
                LoadFCSY21099001(fpSpread1.Sheets[0]);
            }
        }


        #endregion

        #region 增加和删除事件
        /// <summary>
        /// Refuses deletion unless the active cell lies inside the data rows of a sheet that has
        /// more than a minimum number of rows; the row work itself is done by the RenumberRowsSheet
        /// method chosen by tag, and tags with no branch do nothing.
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            // Ending the edit first commits any pending cell text before the row checks and the
            // row work.
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 20703002)
            {
                fpSpread1.StopCellEditing();
                SheetView sh = fpSpread1.ActiveSheet;
                // For tags 20703002, 20703003 and 20703004 the data rows run from 7 to RowCount -
                // 2 and at least 10 rows must exist: with RowCount 12 rows 7 to 10 qualify, and
                // with RowCount 9 every row is refused.
                if (sh.ActiveCell.Row.Index >= 7 && sh.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 2 && fpSpread1.ActiveSheet.RowCount - 9 > 0)
                {
                    RenumberRowsSheetC();
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                    return;
                }
            }
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 20703003)
            {
                fpSpread1.StopCellEditing();
                SheetView sh = fpSpread1.ActiveSheet;
                if (sh.ActiveCell.Row.Index >= 7 && sh.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 2 && fpSpread1.ActiveSheet.RowCount - 9 > 0)
                {
                    RenumberRowsSheetD();
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                    return;
                }
            }
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 20703004)
            {
                fpSpread1.StopCellEditing();
                SheetView sh = fpSpread1.ActiveSheet;
                if (sh.ActiveCell.Row.Index >= 7 && sh.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 2 && fpSpread1.ActiveSheet.RowCount - 9 > 0)
                {
                    RenumberRowsSheetE();
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                    return;
                }
            }
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 20701001)
            {
                fpSpread1.StopCellEditing();
                SheetView sh = fpSpread1.ActiveSheet;
                // Tags 20701001 and 20702001 keep six rows below the data, so rows 7 to RowCount -
                // 7 qualify and RowCount must be at least 15: with RowCount 20 rows 7 to 13
                // qualify.
                if (sh.ActiveCell.Row.Index >= 7 && sh.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 7 && fpSpread1.ActiveSheet.RowCount - 14 > 0)
                {
                    RenumberRowsSheetA();
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                    return;
                }
            }
            // Reached after any successful branch above; each tag matches only one branch, so a
            // click never runs two row operations.
            fpSpread1.StopCellEditing();
            SheetView sh1 = fpSpread1.ActiveSheet;
            // Without braces this if governs the whole if/else below, so the refusal message
            // appears only for tag 20702001.
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 20702001)
                if (sh1.ActiveCell.Row.Index >= 7 && sh1.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 7 && fpSpread1.ActiveSheet.RowCount - 14 > 0)
                {
                    RenumberRowsSheetB();
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                }
        }
        #endregion

        #region 合计
        /// <summary>
        /// Sums six columns of Sheets[0] over rows 7 to RowCount - 7 and writes each total into row
        /// RowCount - 6 of the same column, just below the range: RowCount 20 sums rows 7 to 13
        /// into row 14. These bounds match the 20701001 deletion check, cell text is parsed by
        /// TS_DataConvert.GetDecimalFromCellText, and the sheet index is fixed rather than taken
        /// from the active sheet.
        /// </summary>
        private void Hz_20701001()
        {
            decimal SPJ_ZMJ = 0.00m;
            decimal SPJ_YSE = 0.00m;
            decimal JY_YNSE = 0.00m;
            decimal JY_MFSE = 0.00m;
            decimal JY_KJSE = 0.00m;
            decimal JY_BQYSE = 0.00m;
            SheetView view = fpSpread1.Sheets[0];
            for (int row = 7; row <= view.RowCount - 7; row++)
            {
                SPJ_ZMJ += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 4].Text);
                SPJ_YSE += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 5].Text);
                JY_YNSE += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 10].Text);
                JY_MFSE += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 12].Text);
                JY_BQYSE += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 15].Text);
                JY_KJSE += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 18].Text);
            }
            view.Cells[view.RowCount - 6, 4].Text = SPJ_ZMJ.ToString();
            view.Cells[view.RowCount - 6, 5].Text = SPJ_YSE.ToString();
            view.Cells[view.RowCount - 6, 10].Text = JY_YNSE.ToString();
            view.Cells[view.RowCount - 6, 12].Text = JY_MFSE.ToString();
            view.Cells[view.RowCount - 6, 15].Text = JY_BQYSE.ToString();
            view.Cells[view.RowCount - 6, 18].Text = JY_KJSE.ToString();

        }
        /// <summary>
        /// Same pattern on Sheets[1] with seven columns, 5, 7, 8, 10, 11, 15 and 16; rows 7 to
        /// RowCount - 7 feed total row RowCount - 6, matching the 20702001 deletion bounds.
        /// </summary>
        private void Hz_20702001()
        {
            decimal ZYTLMJ = 0.00m;
            decimal ZZTSE = 0.00m;
            decimal JBPFMJ = 0.00m;
            decimal JBPFSL = 0.00m;
            decimal MBLS = 0.00m;
            decimal JZ_YNSE = 0.00m;
            decimal JZ_BQYSE = 0.00m;
            SheetView view = fpSpread1.Sheets[1];
            for (int row = 7; row <= view.RowCount - 7; row++)
            {

                ZYTLMJ += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 5].Text);
                JBPFSL += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 7].Text);
                ZZTSE += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 8].Text);
                JBPFMJ += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 10].Text);
                MBLS += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 11].Text);
                JZ_BQYSE += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 15].Text);
                JZ_YNSE += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 16].Text);
            }
            view.Cells[view.RowCount - 6, 5].Text = ZYTLMJ.ToString();
            view.Cells[view.RowCount - 6, 7].Text = JBPFSL.ToString();
            view.Cells[view.RowCount - 6, 8].Text = ZZTSE.ToString();
            view.Cells[view.RowCount - 6, 10].Text = JBPFMJ.ToString();
            view.Cells[view.RowCount - 6, 11].Text = MBLS.ToString();
            view.Cells[view.RowCount - 6, 15].Text = JZ_BQYSE.ToString();
            view.Cells[view.RowCount - 6, 16].Text = JZ_YNSE.ToString();
        }
        /// <summary>
        /// Uses the same Sheets[0] and total row as Hz_20701001 but sums columns 4, 5, 7, 8, 9 and
        /// 10, so which totals fit depends on the layout loaded in that sheet.
        /// </summary>
        private void Hz_20703001()
        {
            decimal BQ_YYFSR = 0.00m;
            decimal ZQ_HJJC = 0.00m;
            decimal BQ_HJJC = 0.00m;
            decimal BQ_YNSE = 0.00m;
            decimal BQ_MFSE = 0.00m;
            decimal BQ_YJSE = 0.00m;
            SheetView view = fpSpread1.Sheets[0];
            for (int row = 7; row <= view.RowCount - 7; row++)
            {
                BQ_YYFSR += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 4].Text);
                ZQ_HJJC += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 5].Text);
                BQ_HJJC += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 7].Text);
                BQ_YNSE += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 8].Text);
                BQ_YJSE += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 9].Text);
                BQ_MFSE += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 10].Text);
            }
            view.Cells[view.RowCount - 6, 4].Text = BQ_YYFSR.ToString();
            view.Cells[view.RowCount - 6, 5].Text = ZQ_HJJC.ToString();
            view.Cells[view.RowCount - 6, 7].Text = BQ_HJJC.ToString();
            view.Cells[view.RowCount - 6, 8].Text = BQ_YNSE.ToString();
            view.Cells[view.RowCount - 6, 9].Text = BQ_YJSE.ToString();
            view.Cells[view.RowCount - 6, 10].Text = BQ_MFSE.ToString();

        }
        /// <summary>
        /// Sums ten columns of Sheets[1] over rows 7 to RowCount - 2 into the last row, RowCount -
        /// 1, with no rows kept below it: with RowCount 12 rows 7 to 10 are summed into row 11.
        /// These bounds match the deletion check for tags 20703002 to 20703004.
        /// </summary>
        private void Hz_20703002()
        {
            decimal amounttemp = 0.00m;
            decimal amounttemp2 = 0.00m;
            decimal amounttemp3 = 0.00m;
            decimal amounttemp4 = 0.00m;
            decimal amounttemp5 = 0.00m;
            decimal amounttemp6 = 0.00m;
            decimal amounttemp7 = 0.00m;
            decimal amounttemp8 = 0.00m;
            decimal amounttemp9 = 0.00m;
            decimal amounttemp10 = 0.00m;
            SheetView view = fpSpread1.Sheets[1];
            for (int row = 7; row <= view.RowCount - 2; row++)
            {
                amounttemp += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 3].Text);
                amounttemp2 += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 4].Text);
                amounttemp3 += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 6].Text);
                amounttemp4 += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 7].Text);
                amounttemp5 += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 8].Text);
                amounttemp6 += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 9].Text);
                amounttemp7 += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 11].Text);
                amounttemp8 += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 12].Text);
                amounttemp9 += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 14].Text);
                amounttemp10 += TS_DataConvert.GetDecimalFromCellText(view.Cells[row, 15].Text);
            }
            view.Cells[view.RowCount - 1, 3].Text = amounttemp.ToString();
            view.Cells[view.RowCount - 1, 4].Text = amounttemp2.ToString();
            view.Cells[view.RowCount - 1, 6].Text = amounttemp3.ToString();
            view.Cells[view.RowCount - 1, 7].Text = amounttemp4.ToString();
            view.Cells[view.RowCount - 1, 8].Text = amounttemp5.ToString();
            view.Cells[view.RowCount - 1, 9].Text = amounttemp6.ToString();
            view.Cells[view.RowCount - 1, 11].Text = amounttemp7.ToString();
            view.Cells[view.RowCount - 1, 12].Text = amounttemp8.ToString();
            view.Cells[view.RowCount - 1, 14].Text = amounttemp9.ToString();
            view.Cells[view.RowCount - 1, 15].Text = amounttemp10.ToString();
        }
        #endregion

    }
}
