/*
 * Handles the toolbar and grid events of a form that holds several tax sheets in one spreadsheet
 * control. Almost every sheet handler branches on the integer table code stored in the active
 * sheet's Tag, so one set of buttons serves several sheet layouts. Import copies fixed row and
 * column ranges from the first sheet of an .xls workbook, and download saves a small file named
 * after the active table. The extract handler fills an XML request template, sends it compressed
 * to the tax server, maps each returned land record onto a TS_CXS_TDSYXXCJB, stores the valid ones
 * under the company's G3_djxh and then reloads sheet 0. Row deletion checks the active row against
 * each layout's editable band before calling that sheet's renumber method, and the Hz_ methods
 * write column totals into the sixth row from the bottom of a fixed sheet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using NPOI.HSSF.UserModel;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_TDSY : System.Windows.Forms.Form, IFormState, ITS_SB_DeclareState
    {
        #region 方法
        /// <summary>
        /// Write the toggle state before calling EnableFormula, which then works from the stored
        /// setting for the active sheet's table code. The button turns red while formulas are on
        /// and black when they are off.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The active sheet's Tag must hold a boxed int table code. Every handler here casts it
            // directly.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            // The colour follows Checked, which is the value just stored, so a red button means
            // the stored setting for this table code is on.
            if (this.tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 导入Excel
        /// </summary>
        private void ExcelImport()
        {
            // Reads the first sheet of an .xls workbook into the active sheet. It only acts when
            // the table code is 20702001 or 20701001. The FileStream is not closed here. Any
            // exception, including a missing row, reaches the click handler's catch.
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            // HSSFWorkbook reads only the binary .xls format, so the filter matches the reader
            // used below.
            openFileDialog1.Filter = "Excel 文件(*.xls)|*.xls";

            // If the dialog is cancelled, the sheet is left untouched and no log entry is written.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(openFileDialog1.FileName, FileMode.Open, FileAccess.Read);
                // The whole workbook is parsed from the stream before any grid cell is touched, so
                // a file that cannot be parsed changes nothing in the grid.
                HSSFWorkbook workB = new HSSFWorkbook(fs);
                // Only the first sheet of the workbook is read. Any further sheets are ignored.
                HSSFSheet sht = (HSSFSheet)workB.GetSheetAt(0);

                // Spreadsheet rows 5 to 36 take values from the same Excel rows. Columns shift
                // right by one: grid column 2 reads Excel cell 3, and grid column 3 reads Excel
                // cell 4.
                if ((int)fpSpread1.ActiveSheet.Tag == 20702001)
                {
                    //2.数量
                    for (int i = 5; i <= 36; i++)
                    {
                        // GetRow returns null for an empty Excel row, so row.Cells then throws.
                        // The import stops part-way, and the cells already written stay written.
                        HSSFRow row = (HSSFRow)sht.GetRow(i);
                        // Worked case: for grid row 10, column 2 takes Excel row 10 cell 3 and
                        // column 3 takes cell 4. A missing Excel cell writes an empty string,
                        // which clears the grid cell rather than keeping its old value.
                        for (int j = 2; j <= 3; j++)
                        {
                            // Cells showing "--" are placeholders and are never overwritten.
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                                fpSpread1.ActiveSheet.Cells[i, j].Text = row.GetCell(j + 1) == null ? "" : HSSFOp.GetCellString(row.GetCell(j + 1));
                        }
                    }
                    // The log entry is written only after every row has been copied, so an import
                    // that throws part-way leaves cells changed but logs nothing.
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog(string.Format("资源税2-导入数据"));
                }
                // Here the rows start at 6, not 5. The Excel columns match the grid columns one to
                // one: 2-3 and 6-7.
                if ((int)fpSpread1.ActiveSheet.Tag == 20701001)
                {
                    //2.金额
                    for (int i = 6; i <= 36; i++)
                    {
                        // Row 5 is not read for this table, so its grid cells keep whatever they
                        // held before the import.
                        HSSFRow row = (HSSFRow)sht.GetRow(i);
                        // Grid columns 4 and 5 lie between the two copied ranges. They are neither
                        // read from Excel nor cleared in the grid.
                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                                fpSpread1.ActiveSheet.Cells[i, j].Text = row.GetCell(j) == null ? "" : HSSFOp.GetCellString(row.GetCell(j));
                        }
                        //2.量
                        for (int j = 6; j <= 7; j++)
                        {
                            // Worked case: grid cell (20, 6) takes Excel row 20 cell 6, and (20,
                            // 7) takes cell 7, unless the grid cell shows "--".
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                                fpSpread1.ActiveSheet.Cells[i, j].Text = row.GetCell(j) == null ? "" : HSSFOp.GetCellString(row.GetCell(j));
                        }
                    }
                    // The two table tests are separate ifs, but a tag holds one value, so at most
                    // one branch runs. Any other table code leaves the sheet unchanged and shows
                    // no message.
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog(string.Format("资源税1-导入数据"));

                }



            }
        }
        /// <summary>
        /// The try also wraps the file dialog and the workbook constructor, so an unreadable or
        /// locked file ends in the same warning as a missing row.
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            // All import errors collapse into one generic warning, and the exception detail is not
            // shown.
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
        /// 下载Excel
        /// </summary>
        private void ExcelDownload()
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            // With the default AddExtension, a name typed without an extension gets .xls added
            // from this filter.
            saveFileDialog1.Filter = "Excel 文件(*.xls)|*.xls";
            // The file written is just this text, encoded with the system's default code page.
            byte[] ExcelMB = Encoding.Default.GetBytes("资源税-下载模板");
            // Only these two table codes have a file name. Any other code throws, and the click
            // handler shows the exception message.
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                // Title and FileName get the same text, so the suggested file name matches the
                // dialog caption. The user can still change the name before saving.
                case 20702001:
                    saveFileDialog1.Title = saveFileDialog1.FileName = "资源税2";
                    break;
                case 20701001:
                    saveFileDialog1.Title = saveFileDialog1.FileName = "资源税1";
                    break;
                default:
                    // The throw happens before the dialog opens, so an unsupported table code
                    // never shows a save prompt. Its message text reaches the user through the
                    // click handler.
                    throw new Exception("表代号错误");

            }

            // FileMode.Create overwrites an existing file of the same name.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(saveFileDialog1.FileName, FileMode.Create, FileAccess.Write);
                // The whole byte array is written in one call, so the file length equals the
                // encoded length of the text.
                fs.Write(ExcelMB, 0, ExcelMB.Length);
                fs.Close();
            }



        }
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {

                ExcelDownload();

                
            }
            catch (System.Exception ex)
            {

                // Unlike the import handler, this catch appends the exception message after a line
                // break, so the user sees the reason, for example the unknown table code message.
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Fills the display-only columns after binding. The name column reads "BJC(BSM)", for
        /// example "abc(123)". The saved column shows "√", or a red "×" when unsaved. Every bound
        /// item must be a TS_SB_SBReport with a non-null TS_BB_BXX, or the cast result is null and
        /// this throws.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Cells are addressed through each designer column's Name, so the three display
            // columns must exist in the grid. The loop covers every row after each binding, so a
            // rebind refreshes all displayed values.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            { 
                TS_SB_SBReport row=dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", row.TS_BB_BXX.BJC, row.TS_BB_BXX.BSM);
                
                // The required flag is shown as text, a tick or an empty string, not as a checkbox
                // value.
                if (row.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }

                if (row.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red; 
                }
                
            
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // The form and the button are passed together. The Escape handler below calls this
            // same method with null arguments, which this body never reads.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// Escape toggles full screen exactly as the toolbar button does.
        /// </summary>
        private void frmOD_ZYS_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Passing null sender and null args is acceptable because tsbFullScreen_Click
                // reads neither.
                tsbFullScreen_Click(null, null);
            }
        }
        public void UpdateSBState()
        { }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {

        }

        /// <summary>
        /// 增加土地附表一行数据
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            
                // The sheet is reloaded only when the dialog returns OK. Sheet 0 is always
                // reloaded, whatever sheet is active.
                FormTS_TDSY_JBXX formTSTDSYJBXX = new FormTS_TDSY_JBXX("add", "");
                // The dialog is modal, so the reload below runs only after it has closed.
                if (formTSTDSYJBXX.ShowDialog() == DialogResult.OK)
                {
                    // Both this handler and the extract handler reload Sheets[0] for this table,
                    // so the 21299001 layout has to stay at index 0 of the workbook control.
                    LoadTDSY21299001(fpSpread1.Sheets[0]);

                }
        }

        /// <summary>
        /// 提取附表内容
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // Only acts when the active sheet's table code is 21299001. With no company set, it
            // returns silently.
            if ((int)fpSpread1.ActiveSheet.Tag == 21299001)
            {
                // Without a company there is no registration number to put in the request, so
                // nothing is sent and the sheet is not reloaded either.
                if (PublicInfo.Sys_Comp == null) return;
                try
                {
                    

                    //参数实体
                    System.Xml.XmlDocument draft = new XmlDocument();
                    // A null XmlResolver stops the request template from resolving external
                    // resources while it loads.
                    draft.XmlResolver = null;
                    // The template path is built from the application's startup folder. If the
                    // file is missing, the load throws into the outer catch, which shows a warning
                    // and still reloads the sheet.
                    draft.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxService\SBMB\TaxMLBw_HXZG_SB_GETNSRZDXX.xml"));
                    // The template's root element must be taxML, or the null node makes the next
                    // step throw into the outer catch.
                    XmlNode draftnode = SBBW_XmlOpr.GetNodeByPath(draft, "taxML");
                    //登记序号
                    draftnode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh;
                    // InnerXml is read after the first child of taxML has been set to the
                    // company's G3_djxh, so the serialised request carries the registration
                    // number. The element order of the template decides which node receives it.
                    string reqXmlString = draft.InnerXml;
                    //得到返回报文
                    DsResult resultInfo = new DsSoap().Submit_Request("SJJZ.SB.GETNSRZDXXBYDJXH.Commom", SB_CompressStr.Compress(reqXmlString));


                    //反馈信息
                    if (resultInfo.Flag)
                    {
                        // When Flag is set, Value is parsed as response XML below. When it is not
                        // set, Value is appended to the failure message in the else branch.
                        string strXmlNsrxx = "";

                        string strFhxx = string.Empty;
                        {
                            try
                            {
                                // The response replaces the template in the same XmlDocument. A
                                // malformed response aborts before anything is stored, and the
                                // sheet is not reloaded.
                                draft.LoadXml(resultInfo.Value);
                            }
                            catch (Exception ex)
                            {
                                MessageEx.ShowWarnMsg("提取税源数据失败 错误信息：局端返回报文格式错误！");
                                Log.Error("加载土地基本信息返回报文异常", ex);
                                // This return skips the reload at the end of the method, so the
                                // sheet keeps its previous contents.
                                return;
                            }
                        }




                        // Collects only the records that pass the yxbz test. An empty list is
                        // still passed to DeleteAddTran together with the company's G3_djxh.
                        List<TS_CXS_TDSYXXCJB> MXes = new List<TS_CXS_TDSYXXCJB>();

                        //获取返回主体报文内容
                        draftnode = SBBW_XmlOpr.GetNodeByPath(draft, "taxML/sbcxstdsyxxcjbvoList");
                        // Each child of sbcxstdsyxxcjbvoList is one land record. If the list node
                        // is absent, the null reference is caught by the outer catch.
                        for (int i = 0; i < draftnode.ChildNodes.Count; i++)
                        {
                            TS_CXS_TDSYXXCJB row = new TS_CXS_TDSYXXCJB();

                            // Every string field starts empty and every number at 0, so elements
                            // missing from the response leave those defaults. yxbz defaults to
                            // "Y", so a record without yxbz counts as valid. pkbz defaults to "N".
                            row = new TS_CXS_TDSYXXCJB() 
                            {
                                 syuuid = string.Empty,  
	                             djxh=string.Empty,
	                             nsrsbh=string.Empty,
	                             nsrlx=string.Empty,
	                             tdsybh=string.Empty,
	                             dh_1=string.Empty,
	                             tdsyzbh=string.Empty,
	                             tdmc_1=string.Empty,
	                             tdsyqrnsrsbh=string.Empty,
	                             tdsyqrmc=string.Empty,
	                             tdxz_dm=string.Empty,
	                             tdqdfs_dm=string.Empty,
	                             tdyt_dm=string.Empty,
	                             hy_dm=string.Empty,
	                             xzqhsz_dm=string.Empty,
	                             jdxz_dm=string.Empty,
	                             zgswskfj_dm=string.Empty,
	                             tdzldz=string.Empty,
	                             zytdmj1=0,
	                             tddj=0,
	                             qzqdtdsyqzfje=0,
	                             qztdkfcb=0,
	                             csqdsj=string.Empty,
	                             nsywzzsj=string.Empty,
	                             yxqq=string.Empty,
	                             yxqz=string.Empty,
	                             slr=string.Empty,
	                             slrq=string.Empty,
	                             dlrsfzjhm_1=string.Empty,
	                             slswjg=string.Empty,
	                             tbrq=string.Empty,
	                             yxbz="Y",
	                             xgr_dm=string.Empty,
	                             xgrq=string.Empty,
	                             djzclx_dm=string.Empty,
	                             sjgsdq=string.Empty,
	                             lrr_dm=string.Empty,
	                             lrrq=string.Empty,
	                             tdsyqrdjxh=string.Empty,
	                             czrsj=string.Empty,
	                             zxrq=string.Empty,
	                             pkbz = "N"

                            };
                            // Each child element is matched by exact, case-sensitive name against
                            // the chain of ifs below. Every match assigns one field and continues,
                            // so one element sets at most one field.
                            try
                            {
                                // Response element names are camel-case, for example djzclxDm or
                                // tdmc1. They map to the underscored properties. Unknown elements
                                // are ignored. If an element appears twice, the last value wins.
                                for (int j = 0; j < draftnode.ChildNodes[i].ChildNodes.Count; j++)
                                {


                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "syuuid")
                                    {
                                        row.syuuid = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "tdsybh")
                                    {
                                        row.tdsybh = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "djxh")
                                    {
                                        row.djxh = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "tbrq")
                                    {
                                        // Dates such as tbrq, slrq and yxqq are stored as the
                                        // trimmed response text, with no parsing or format check.
                                        row.tbrq = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim(); ;
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "djzclxDm")
                                    {
                                        row.djzclx_dm = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim(); ;
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "tdsyzbh")
                                    {
                                        row.tdsyzbh = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim(); ;
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "tdmc1")
                                    {
                                        row.tdmc_1 = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim(); ;
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "xzqhszDm")
                                    {
                                        row.xzqhsz_dm = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim(); ;
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "jdxzDm")
                                    {
                                        row.jdxz_dm = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim(); ;
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "tdzldz")
                                    {
                                        row.tdzldz = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim(); ;
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "hyDm")
                                    {
                                        row.hy_dm = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "zxrq")
                                    {
                                        row.zxrq = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "zgswskfjDm")
                                    {
                                        row.zgswskfj_dm = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "nsrlx")
                                    {
                                        row.nsrlx = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    if (
                                        draftnode.ChildNodes[i].ChildNodes[j].Name == "nsrsbh")
                                    {
                                        row.nsrsbh = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "tdsyqrnsrsbh")
                                    {
                                        row.tdsyqrnsrsbh = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "tdsyqrmc")
                                    {
                                        row.tdsyqrmc = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "tdytDm")
                                    {
                                        row.tdyt_dm = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "zytdmj1")
                                    {
                                        // Numeric fields go through GetDecimalFromCellText.
                                        row.zytdmj1 = TS_DataConvert.GetDecimalFromCellText(draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "csqdsj")
                                    {
                                        // The first-acquired time goes through get_rq with "bq".
                                        // The other date fields keep the raw trimmed text.
                                        row.csqdsj = TS_BB_CodeToText.get_rq(draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim(), "bq");
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "czrsj")
                                    {
                                        // czrsj is read through a local but is stored unchanged,
                                        // like the other plain text fields.
                                        string remark = "";
                                        remark=draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        row.czrsj =   remark;
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "nsywzzsj")
                                    {
                                        row.nsywzzsj = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "qzqdtdsyqzfje")
                                    {
                                        // Uses the same numeric conversion as zytdmj1. Whatever
                                        // GetDecimalFromCellText returns for empty or non-numeric
                                        // text is stored, without any error.
                                        row.qzqdtdsyqzfje = TS_DataConvert.GetDecimalFromCellText(draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "dlrsfzjhm1")
                                    {
                                        row.dlrsfzjhm_1 = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim(); ;
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "slr")
                                    {
                                        row.slr = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "slrq")
                                    {
                                        row.slrq = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "slswjg")
                                    {
                                        row.slswjg = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "yxqq")
                                    {
                                        row.yxqq = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "yxqz")
                                    {
                                        row.yxqz = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    // yxbz is stored trimmed but case unchanged. Only the exact
                                    // value "Y" keeps the record below, so "y" or "N" drops it.
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "yxbz")
                                    {
                                        row.yxbz = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    // pkbz is copied from the response but is not tested anywhere
                                    // in this method.
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "pkbz")
                                    {
                                        row.pkbz = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "tdqdfsDm")
                                    {
                                        row.tdqdfs_dm = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "tdxzDm")
                                    {
                                        row.tdxz_dm = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "qztdkfcb")
                                    {
                                        // qztdkfcb is the third decimal field converted the same
                                        // way. A later duplicate element overwrites the earlier
                                        // value.
                                        row.qztdkfcb = TS_DataConvert.GetDecimalFromCellText(draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "dh1")
                                    {
                                        row.dh_1 = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "tdsyqrdjxh")
                                    {
                                        row.tdsyqrdjxh = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "lrrDm")
                                    {
                                        row.lrr_dm = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim(); ;
                                        continue;
                                    }
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "tddj")
                                    {
                                        // tddj is the last numeric field. Like the others, it
                                        // keeps 0 from the initialiser when the element is absent.
                                        row.tddj = TS_DataConvert.GetDecimalFromCellText(draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                        continue;
                                    }

                                    // xgr_dm and xgrq have no branch in this chain, so they always
                                    // keep the empty strings from the initialiser.
                                    if (draftnode.ChildNodes[i].ChildNodes[j].Name == "sjgsdq")
                                    {
                                        row.sjgsdq = draftnode.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                        continue;
                                    }


                                }
                            }
                            catch (Exception ex)
                            {
                                MessageEx.ShowWarnMsg("提取土地基本信息数据失败！ 错误信息：解析报文格式错误1");
                                // The exception is logged before the return, so the parse failure
                                // is recorded even though no record from this response is saved.
                                Log.Error(ex);
                                // One bad record aborts the whole extract. No record is saved, and
                                // the sheet is not reloaded.
                                return;
                            }
                            //临时存储
                            if (row.yxbz == "Y")
                            {
                                // get_tdysmx runs for each kept record before the record joins
                                // MXes. It receives syuuid, which stays empty if the response had
                                // no syuuid element.
                                get_tdysmx(row.syuuid);
                                // Records are added in response order, so MXes keeps the server's
                                // ordering. Dropped records leave no gap.
                                MXes.Add(row);
                            }
                        }

                        //保存服务器临时信息

                        BLLInstance.CreateTS_CXS_TDSYXXCJB().DeleteAddTran(PublicInfo.Sys_Comp.G3_djxh, "djxh", MXes);
                    }
                    else
                    {
                        
                        // The server's text is appended to the warning. No exception is thrown
                        // here, so the reload below still runs.
                        MessageEx.ShowWarnMsg("提取土地信息数据失败！ " + resultInfo.Value);
                    }
                    
                    


                   
                }
                catch
                {
                    // Server failures and caught exceptions both fall through to the reload below.
                    // Only the two early returns skip it.
                    MessageEx.ShowWarnMsg("提取土地信息数据异常！ ");
                }
                // Sheet 0 is redisplayed from what is now stored.
                LoadTDSY21299001(fpSpread1.Sheets[0]);

            }
        }

        /// <summary>
        /// 删除行
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            //结束编辑状态
            fpSpread1.StopCellEditing();
            // StopCellEditing already ran above, so this null check comes after that call.
            if (fpSpread1.ActiveSheet == null) return;

            // Each layout has its own if, not else-if, so control falls through the later tests.
            // Because a tag holds one value, at most one block acts.
            if ((int)fpSpread1.ActiveSheet.Tag == 20703002)
            {
                //结束编辑状态
                fpSpread1.StopCellEditing();
                SheetView view = fpSpread1.ActiveSheet;

                // For 20703002, 20703003 and 20703004, deletable rows run from 7 to RowCount-2.
                // The sheet must have more than 9 rows. Example: with RowCount 12, rows 7 to 10
                // can be deleted. Any smaller sheet refuses. ActiveCell must be set, or this
                // throws.
                if (view.ActiveCell.Row.Index < 7 || view.ActiveCell.Row.Index > fpSpread1.ActiveSheet.RowCount - 2 || fpSpread1.ActiveSheet.RowCount - 9 <= 0)
                {
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                    return;
                }
                // Reached only when the active row lies inside the band. Control then continues
                // through the remaining tag tests, which all fail for this tag.
                RenumberRows20703002();

            }
            // The same band test is repeated in each block, so changing the band for one table
            // means editing that block alone.
            if ((int)fpSpread1.ActiveSheet.Tag == 20703003)
            {
                //结束编辑状态
                fpSpread1.StopCellEditing();
                SheetView view = fpSpread1.ActiveSheet;

                if (view.ActiveCell.Row.Index < 7 || view.ActiveCell.Row.Index > fpSpread1.ActiveSheet.RowCount - 2 || fpSpread1.ActiveSheet.RowCount - 9 <= 0)
                {
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                    return;
                }
                RenumberRows20703003();

            }
            if ((int)fpSpread1.ActiveSheet.Tag == 20703004)
            {
                //结束编辑状态
                fpSpread1.StopCellEditing();
                SheetView view = fpSpread1.ActiveSheet;

                if (view.ActiveCell.Row.Index < 7 || view.ActiveCell.Row.Index > fpSpread1.ActiveSheet.RowCount - 2 || fpSpread1.ActiveSheet.RowCount - 9 <= 0)
                {
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                    return;
                }
                RenumberRows20703004();

            }

            if ((int)fpSpread1.ActiveSheet.Tag == 20701001)
            {
                //结束编辑状态
                fpSpread1.StopCellEditing();
                SheetView view = fpSpread1.ActiveSheet;

                // For 20701001 and 20702001, the bottom six rows are fixed, and the sheet needs
                // more than 14 rows. Example: with RowCount 20, rows 7 to 13 are deletable, and
                // row 14 holds the totals.
                if (view.ActiveCell.Row.Index < 7 || view.ActiveCell.Row.Index > fpSpread1.ActiveSheet.RowCount - 7 || fpSpread1.ActiveSheet.RowCount - 14 <= 0)
                {
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                    return;
                }
                // Control continues past this call to the shared lines below, which do nothing
                // more for this tag.
                RenumberRows20701001();

            }
            //结束编辑状态
            fpSpread1.StopCellEditing();
            // These lines run for every tag that reaches here, including tags with no delete rule.
            // Those tags pass the final test and nothing else happens.
            SheetView view1 = fpSpread1.ActiveSheet;
            // This branch has no return. The message and the renumber are exclusive only through
            // the else.
            if ((int)fpSpread1.ActiveSheet.Tag == 20702001)
                if (view1.ActiveCell.Row.Index < 7 || view1.ActiveCell.Row.Index > fpSpread1.ActiveSheet.RowCount - 7 || fpSpread1.ActiveSheet.RowCount - 14 <= 0)
                {
                    // Worked case: with RowCount 15 the deletable rows are 7 and 8, because
                    // RowCount-7 is 8. With RowCount 14 or fewer, every row is refused.
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                }
                else
                {
                    RenumberRows20702001();
                }

        }
        /// <summary>
        /// Sums the detail columns of sheet 0 into the totals row RowCount-6. Text that
        /// GetDecimalFromCellText cannot read adds whatever it returns.
        /// </summary>
        private void Hz_20701001()
        {
            // Each sum starts at zero with a scale of two, so an all-empty range still writes
            // "0.00". Added values never lower the scale.
            decimal j2 = 0.00M;
            decimal j3 = 0.00M;
            decimal j4 = 0.00M;
            decimal j5 = 0.00M;
            decimal j6 = 0.00M;
            decimal j7 = 0.00M;

            // Sheet 0 is used whatever sheet is active, so the totals land on that sheet even when
            // another sheet is shown.
            FarPoint.Win.Spread.SheetView sheetView1 = fpSpread1.Sheets[0];


            //遍历所有记录行
            for (int i = 7; i <= (sheetView1.RowCount - 7); i++)
            {

                // The six columns read here, 4, 5, 10, 12, 15 and 18, must match the six columns
                // written back below, one for one.
                j2 = j2 + TS_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i, 4].Text);
                j3 = j3 + TS_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i, 5].Text);
                j4 = j4 + TS_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i, 10].Text);
                j5 = j5 + TS_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i, 12].Text);
                j6 = j6 + TS_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i, 15].Text);
                j7 = j7 + TS_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i, 18].Text);
            }

            // Totals are written with decimal ToString, so trailing scale such as "1.50" is kept.
            sheetView1.Cells[sheetView1.RowCount - 6, 4].Text = j2.ToString();
            sheetView1.Cells[sheetView1.RowCount - 6, 5].Text = j3.ToString();
            sheetView1.Cells[sheetView1.RowCount - 6, 10].Text = j4.ToString();
            sheetView1.Cells[sheetView1.RowCount - 6, 12].Text = j5.ToString();
            sheetView1.Cells[sheetView1.RowCount - 6, 15].Text = j6.ToString();
            sheetView1.Cells[sheetView1.RowCount - 6, 18].Text = j7.ToString();



        }
        /// <summary>
        /// Same layout as Hz_20701001, but on sheet 1 and a different set of columns. j10 holds
        /// column 7, and it is written back to that same column.
        /// </summary>
        private void Hz_20702001()
        {
            decimal j2 = 0.00M;
            decimal j3 = 0.00M;
            decimal j4 = 0.00M;
            decimal j5 = 0.00M;
            decimal j6 = 0.00M;
            decimal j7 = 0.00M;
            decimal j10 = 0.00M;
            // This method alone uses Sheets[1], a fixed index like the other totals methods,
            // regardless of the active sheet.
            FarPoint.Win.Spread.SheetView sheetView1 = fpSpread1.Sheets[1];


            //遍历所有记录行
            for (int i = 7; i <= (sheetView1.RowCount - 7); i++)
            {

                j2 = j2 + TS_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i, 5].Text);
                j10 = j10 + TS_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i, 7].Text);
                j3 = j3 + TS_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i, 8].Text);
                j4 = j4 + TS_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i, 10].Text);
                j5 = j5 + TS_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i, 11].Text);
                j6 = j6 + TS_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i, 15].Text);
                j7 = j7 + TS_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i, 16].Text);
            }

            // Each total goes back to the column it was read from, in the same totals row
            // RowCount-6.
            sheetView1.Cells[sheetView1.RowCount - 6, 5].Text = j2.ToString();
            sheetView1.Cells[sheetView1.RowCount - 6, 7].Text = j10.ToString();
            sheetView1.Cells[sheetView1.RowCount - 6, 8].Text = j3.ToString();
            sheetView1.Cells[sheetView1.RowCount - 6, 10].Text = j4.ToString();
            sheetView1.Cells[sheetView1.RowCount - 6, 11].Text = j5.ToString();
            sheetView1.Cells[sheetView1.RowCount - 6, 15].Text = j6.ToString();
            sheetView1.Cells[sheetView1.RowCount - 6, 16].Text = j7.ToString();



        }
        /// <summary>
        /// Same layout on sheet 0, using columns 4, 5 and 7 to 10.
        /// </summary>
        private void Hz_20703001()
        {
            // As in the other totals methods, the two-place starting scale means an empty range
            // writes "0.00" rather than "0".
            decimal j2 = 0.00M;
            decimal j3 = 0.00M;
            decimal j4 = 0.00M;
            decimal j5 = 0.00M;
            decimal j6 = 0.00M;
            decimal j7 = 0.00M;

            // Like Hz_20701001 this writes to sheet 0, and both methods write columns 4 and 5.
            // Which layout those columns belong to depends on the sheet loaded at index 0.
            FarPoint.Win.Spread.SheetView sheetView1 = fpSpread1.Sheets[0];

            //遍历所有记录行
            for (int i = 7; i <= (sheetView1.RowCount - 7); i++)
            {

                // Worked case: with RowCount 18, rows 7 to 11 are summed across columns 4, 5 and 7
                // to 10, and the totals go into row 12.
                j2 = j2 + TS_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i, 4].Text);
                j3 = j3 + TS_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i, 5].Text);
                j4 = j4 + TS_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i, 7].Text);
                j5 = j5 + TS_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i, 8].Text);
                j6 = j6 + TS_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i, 9].Text);
                j7 = j7 + TS_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i, 10].Text);
            }

            // The writes overwrite any text already in the totals row, so totals typed by hand
            // there are replaced.
            sheetView1.Cells[sheetView1.RowCount - 6, 4].Text = j2.ToString();
            sheetView1.Cells[sheetView1.RowCount - 6, 5].Text = j3.ToString();
            sheetView1.Cells[sheetView1.RowCount - 6, 7].Text = j4.ToString();
            sheetView1.Cells[sheetView1.RowCount - 6, 8].Text = j5.ToString();
            sheetView1.Cells[sheetView1.RowCount - 6, 9].Text = j6.ToString();
            sheetView1.Cells[sheetView1.RowCount - 6, 10].Text = j7.ToString();

        }
    }
}
