/*
 * Fetches a taxpayer's existing deposit account records from a remote service, shows them in the
 * account grid, and handles the grid's cell clicks and the attachment upload button. The
 * background worker's DoWork calls Initialization_Message on a worker thread; it sends a
 * compressed request, parses each ckzhzhbgGridlb element of the XML reply into a
 * DepositAccountInitialRecord, and stores the list in lst_cshxx. Data_Loading then writes that
 * list into fpSpread1, one record per row starting at row 5, and turns codes into display names
 * using a local code list XML file and lst_yhyywd. fpSpread1_CellClick lets the user edit the same
 * code columns through pickers, keeping each selected code in the cell's Tag and its name in Text.
 * fpSpread2_ButtonClicked uploads one chosen file under a new unique name and records the result
 * in its row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_CKZHBNew : Form
    {
        /// <summary>
        /// Handles clicks only on data rows 5 through RowCount - 2, so header rows and the final
        /// sheet row never open a picker. Each column block is an independent if, and only the
        /// block whose column number matches runs. The province (3), city (4), county (5), bank
        /// type (6) and outlet (7) columns form a cascade: each picker needs the Tag codes of the
        /// cells before it, and picking or cancelling a parent clears the cells that depend on it.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            //银行账户性质
            if (e.Column == 1 && (e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2))
            {
                // Opens the code picker for the account nature list. On OK, the chosen name goes
                // to Text and its code goes to Tag, which later reads take as the stored value.
                CodeListForm adm = new CodeListForm("DM_CKZHB_YHZHXZ");
                adm.Owner = this;
                
                if (adm.ShowDialog() == DialogResult.OK)
                {                  
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = adm.CodeName.Name.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = adm.CodeName.Code.ToString();
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                }
              
            }
            //开户银行所在行政区划省级
            if (e.Column == 3 && (e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2))
            {

                // Choosing or cancelling a province clears city, county and outlet in the same
                // row. Their old codes would not belong to the new province, and the outlet list
                // is filtered by city.
                CodeListForm adm = new CodeListForm("DM_CKZHB_XZQH_S");
                adm.Owner = this;

                if (adm.ShowDialog() == DialogResult.OK)
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = adm.CodeName.Name.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = adm.CodeName.Code.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, 4].Text = "";
                    fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = "";                  
                    fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "";
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, 3].Text = "";
                    fpSpread1.ActiveSheet.Cells[e.Row, 4].Text = "";
                    fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = "";
                    fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "";
                }


            }
            //开户银行所在行政区划市级
            if (e.Column == 4 && (e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2))
            {

                // The city picker needs the province cell's Tag as its filter. Clicking city while
                // the province cell is empty shows a warning and returns before any picker opens.
                if (fpSpread1.ActiveSheet.Cells[e.Row, e.Column - 1].Text.Trim() == String.Empty)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n请先选择开户银行所在行政区划省级信息");
                    return;
                }
                // Passes the province code from column 3's Tag as the second argument, so the
                // picker lists only cities under that province. Only the Text of the province cell
                // is checked above, so a Tag must also be present; both the province picker and
                // Data_Loading set one.
                CodeListForm adm = new CodeListForm("DM_CKZHB_XZQH_SH",fpSpread1.ActiveSheet.Cells[e.Row, e.Column - 1].Tag.ToString());
                adm.Owner = this;

                if (adm.ShowDialog() == DialogResult.OK)
                {
                    // Changing the city clears county and outlet but keeps the province.
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = adm.CodeName.Name.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = adm.CodeName.Code.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = "";                 
                    fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "";
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, 4].Text = "";
                    fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = "";
                   
                    fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "";
                }


            }
            //开户银行所在行政区划县/区级
            if (e.Column == 5 && (e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2))
            {

                // County needs both city (column 4) and province (column 3) text to be filled in;
                // otherwise the user is warned and nothing opens.
                if (fpSpread1.ActiveSheet.Cells[e.Row, e.Column - 1].Text.Trim() == String.Empty || fpSpread1.ActiveSheet.Cells[e.Row, e.Column - 2].Text.Trim() == String.Empty)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n请先选择开户银行所在行政区划省市级信息");
                    return;
                }
                // The county list is filtered by the city code in column 4's Tag, not by the
                // province. Data_Loading sets that Tag to the first four characters of xzqhszDm.
                CodeListForm adm = new CodeListForm("DM_WCJY_XZQH_QU", fpSpread1.ActiveSheet.Cells[e.Row, 4].Tag.ToString());
                adm.Owner = this;

                if (adm.ShowDialog() == DialogResult.OK)
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = adm.CodeName.Name.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = adm.CodeName.Code1.ToString();//区代码两位，与市代码拼成行政区划代码
                    
                    // A row's column 0 Tag is set to "1" by Data_Loading for rows loaded from the
                    // service. Only rows without that Tag (rows the user added) have their outlet
                    // cleared when the county changes, so loaded rows keep their outlet.
                    if (fpSpread1.ActiveSheet.Cells[e.Row,0].Tag == null)
                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "";
                }
                else
                {
                    // On cancel, county and outlet are cleared only for user-added rows; a loaded
                    // row keeps both its county and its outlet.
                    if (fpSpread1.ActiveSheet.Cells[e.Row, 0].Tag == null)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = "";
                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "";
                    }
                }


            }
            //银行行别
            if (e.Column == 6 && (e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2))
            {
                CodeListForm adm = new CodeListForm("DM_CKZHB_YHHB");
                adm.Owner = this;

                if (adm.ShowDialog() == DialogResult.OK)
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = adm.CodeName.Name.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = adm.CodeName.Code.ToString();
                    // The outlet in the next column depends on bank type, so it is cleared
                    // whenever a new bank type is chosen. Cancelling clears only the bank type
                    // cell.
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = "";
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                }

            }
            //银行营业网点
            if (e.Column == 7 && (e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2))
            {

                // With no outlet data loaded into lst_yhyywd, the click is ignored without any
                // message.
                if (lst_yhyywd.Count == 0)
                {
                    return;
                }
                // The outlet dialog filters by city and bank type codes, so province, city, county
                // and bank type must all have text before it opens.
                if (fpSpread1.ActiveSheet.Cells[e.Row, 3].Text.Trim() == String.Empty || fpSpread1.ActiveSheet.Cells[e.Row, 4].Text.Trim() == String.Empty ||
                    fpSpread1.ActiveSheet.Cells[e.Row, 5].Text.Trim() == String.Empty || fpSpread1.ActiveSheet.Cells[e.Row, 6].Text.Trim() == String.Empty)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n请先选择行政区划和银行行别!");
                    return;
                }
                frmSX_CKZHB_YHYYWD adm = new frmSX_CKZHB_YHYYWD();

                // The outlet dialog gets the city code from column 4, not a full six-character
                // division code, plus the bank type code from column 6 and the whole outlet list
                // as the source it searches.
                adm.ls_xzqh = fpSpread1.ActiveSheet.Cells[e.Row, 4].Tag.ToString();
                adm.ls_yhhb = fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag.ToString();
                adm.lst_yhyywd = this.lst_yhyywd;
                
                adm.ShowDialog();

                // The outlet dialog reports its result through Choice and the
                // ls_yhyywdmc/ls_yhyywddm fields, not through a DialogResult. If no choice is
                // made, only the cell's Text is cleared.
                if (adm.Choice)
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = adm.ls_yhyywdmc.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = adm.ls_yhyywddm.ToString();
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";                  
                }

            }
            if (SxParm.flow == "1")
            {
              
            }
            else if (SxParm.flow == "2")
            {
                
            }
            //核准币种
            if (e.Column == 10 && (e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2))
            {
                // The currency picker works like the account nature picker: OK stores the name and
                // code, and cancel clears only the Text.
                CodeListForm adm = new CodeListForm("DM_GY_HB");
                adm.Owner = this;


                if (adm.ShowDialog() == DialogResult.OK)
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = adm.CodeName.Name.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = adm.CodeName.Code.ToString();
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                }
            }
        }

      
        /// <summary>
        /// Only the button at row 2, column 8 of fpSpread2 responds. Column 7 shows the upload
        /// status and keeps the uploaded file name in its Tag, and column 9 holds the local path
        /// the user picked.
        /// </summary>
        private void fpSpread2_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            if (e.Column == 8 && e.Row == 2)
            {
               
                // Format "N" gives 32 hex digits with no hyphens. This is combined with the picked
                // file's extension to form a server-side name that does not depend on the user's
                // file name.
                string ls_filename = Guid.NewGuid().ToString("N");
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                string filePath = "";
                openFileDialog1.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";
                
                int pos = 0;
                string ls_type = string.Empty;
                string ls_name = string.Empty;
                // Cancelling the file dialog resets the row to not-uploaded, with black text and
                // an empty path cell, and leaves the handler.
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    filePath = openFileDialog1.FileName;
                }
                else
                {
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = "";
                    return;
                }


                // Takes the extension from the last dot, so for a file named "scan.page1.jpg"
                // ls_type is ".jpg" and ls_name becomes the GUID followed by ".jpg".
                pos = openFileDialog1.FileName.LastIndexOf('.');
                ls_type = openFileDialog1.FileName.Substring(pos);
                

                ls_name = ls_filename + ls_type;

                FileInfo fi = new FileInfo(filePath);
                // Sends the picked local file to the server under ls_name. The boolean result
                // alone decides which branch below runs.
                bool result = FtpUpload.UploadFileByBW(openFileDialog1.FileName, ls_name);

                if (result)
                {
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "已上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(255, 0, 0);
                    // The uploaded name is kept in the status cell's Tag, so later code can find
                    // the file under the name it was stored with. The red text marks the row as
                    // uploaded.
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Tag = ls_name;

                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = filePath;

                    //上传成功后保留文件在临时文件夹中
                    if (!Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\\\flzl_temp"))
                    {
                        // The folder is created the first time so the File.Copy below has a target
                        // directory.
                        Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\\\flzl_temp");

                    }
                    string path = System.Windows.Forms.Application.StartupPath + "\\\\flzl_temp\\\\" + ls_name;

                    // Keeps a local copy under the same unique name as the upload. The overwrite
                    // flag lets a copy with that name be replaced.
                    File.Copy(openFileDialog1.FileName, path, true);

                    MessageEx.ShowOkMsg("系统提示：\r\n\r\n上传成功");
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n上传失败");
                    // On failure the status goes back to not-uploaded in black. Column 9 and the
                    // Tag keep whatever values they had before.
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                }
            }
        }

       
        /// <summary>
        /// Runs on the background worker thread, called from backgroundWorker1_DoWork. That is why
        /// the failure path goes through Invoke before it touches the wait form, message box and
        /// toolbar. On success it only fills the lst_cshxx field and leaves the grid alone, which
        /// is Data_Loading's job.
        /// </summary>
        private void Initialization_Message()
        {
            PackData_CKZHB_CSH rg_csh = new PackData_CKZHB_CSH();
            // The request body comes from PackData_CKZHB_CSH.GetBwData and is compressed before it
            // is sent.
            string value = SB_CompressStr.Compress(rg_csh.GetBwData());

            // Submits under the fixed service identifier shown. res.Flag selects the parse path,
            // and on failure res.Value is shown to the user as the message.
            SxResult res = new SxSoapClient().Submit_Request("SJJZ.DJ.CKZHMXCX.Commom", value);
            if (res.Flag)
            {
                XmlDocument returndoc = new XmlDocument();
                returndoc.LoadXml(res.Value);

                XmlDocument parsedoc = new XmlDocument();
                parsedoc.InnerXml = returndoc.InnerXml;

                XmlNode parseNode;
                parseNode = SBBW_XmlOpr.GetNodeByPath(parsedoc, @"tiripPackage/returnState/returnMessage");

                //存储财税核算信息表对象
                List<DepositAccountInitialRecord> lst_cshxx = new List<DepositAccountInitialRecord>();

                
                XmlElement xe = returndoc.DocumentElement;
                // GetElementsByTagName searches the whole document at any depth, so every
                // ckzhzhbgGridlb element becomes one record, in document order.
                XmlNodeList nodeList = xe.GetElementsByTagName("ckzhzhbgGridlb");
                if (nodeList.Count > 0)
                {
                    // These holders are declared once outside the loop, but each is assigned again
                    // in every iteration, either from the XML or as "". No value carries over from
                    // one record to the next.
                    string ckzhuuid_1 = "", djxh_1 = "", lcslid_1 = "", yhzhxzDm_1 = "", xzqhszDm_1 = "", zhmc_1 = "", yhhbDm_1 = "", yhzh_1 = "", hbszDm_1 = "",
                        yhkhdjzh_1 = "", ffrq_1 = "", tszhbz_1 = "", khrq_1 = "", bgrq_1 = "", zxrq_1 = "", bz_1 = "", yxqq_1 = "", yxqz_1 = "", yhyywdDm_1 = "",
                        sbjbjg_1 = "", sbbm_1 = "", sbfzhbz_1 = "", sbdjxh_1 = "", djkskzhbz_1 = "", sxjfzhbz_1 = "", sxjszhbz_1 = "", tfzhbz_1 = "", cktszhbz_1 = "",
                        yxbz_1 = "", lrrDm_1 = "", lrrq_1 = "", xgrDm_1 = "", xgrq_1 = "", sjgsdq_1 = "", khyhhh_1 = "", qsyhhh_1 = "";
                    foreach (XmlNode node in nodeList)
                    {
                        // Each lookup searches below the current ckzhzhbgGridlb element only, and
                        // the first match is used. A tag that appears more than once inside one
                        // record contributes only its first occurrence.
                        XmlNodeList ckzhuuid = ((XmlElement)node).GetElementsByTagName("ckzhuuid");
                        XmlNodeList djxh = ((XmlElement)node).GetElementsByTagName("djxh");
                        XmlNodeList lcslid = ((XmlElement)node).GetElementsByTagName("lcslid");
                        XmlNodeList yhzhxzDm = ((XmlElement)node).GetElementsByTagName("yhzhxzDm");
                        XmlNodeList xzqhszDm = ((XmlElement)node).GetElementsByTagName("xzqhszDm");
                        XmlNodeList zhmc = ((XmlElement)node).GetElementsByTagName("zhmc");
                        XmlNodeList yhhbDm = ((XmlElement)node).GetElementsByTagName("yhhbDm");
                        XmlNodeList yhzh = ((XmlElement)node).GetElementsByTagName("yhzh");
                        XmlNodeList hbszDm = ((XmlElement)node).GetElementsByTagName("hbszDm");
                        XmlNodeList yhkhdjzh = ((XmlElement)node).GetElementsByTagName("yhkhdjzh");
                        XmlNodeList ffrq = ((XmlElement)node).GetElementsByTagName("ffrq");
                        XmlNodeList tszhbz = ((XmlElement)node).GetElementsByTagName("tszhbz");
                        XmlNodeList khrq = ((XmlElement)node).GetElementsByTagName("khrq");
                        XmlNodeList bgrq = ((XmlElement)node).GetElementsByTagName("bgrq");
                        XmlNodeList zxrq = ((XmlElement)node).GetElementsByTagName("zxrq");
                        XmlNodeList bz = ((XmlElement)node).GetElementsByTagName("bz");
                        XmlNodeList yxqq = ((XmlElement)node).GetElementsByTagName("yxqq");
                        XmlNodeList yxqz = ((XmlElement)node).GetElementsByTagName("yxqz");
                        XmlNodeList yhyywdDm = ((XmlElement)node).GetElementsByTagName("yhyywdDm");
                        XmlNodeList sbjbjg = ((XmlElement)node).GetElementsByTagName("sbjbjg");
                        XmlNodeList sbbm = ((XmlElement)node).GetElementsByTagName("sbbm");
                        XmlNodeList sbfzhbz = ((XmlElement)node).GetElementsByTagName("sbfzhbz");
                        XmlNodeList sbdjxh = ((XmlElement)node).GetElementsByTagName("sbdjxh");
                        XmlNodeList djkskzhbz = ((XmlElement)node).GetElementsByTagName("djkskzhbz");
                        XmlNodeList sxjfzhbz = ((XmlElement)node).GetElementsByTagName("sxjfzhbz");
                        XmlNodeList sxjszhbz = ((XmlElement)node).GetElementsByTagName("sxjszhbz");
                        XmlNodeList tfzhbz = ((XmlElement)node).GetElementsByTagName("tfzhbz");
                        XmlNodeList cktszhbz = ((XmlElement)node).GetElementsByTagName("cktszhbz");
                        XmlNodeList yxbz = ((XmlElement)node).GetElementsByTagName("yxbz");
                        XmlNodeList lrrDm = ((XmlElement)node).GetElementsByTagName("lrrDm");
                        XmlNodeList lrrq = ((XmlElement)node).GetElementsByTagName("lrrq");
                        XmlNodeList xgrDm = ((XmlElement)node).GetElementsByTagName("xgrDm");
                        XmlNodeList xgrq = ((XmlElement)node).GetElementsByTagName("xgrq");
                        //财税核实需要上传境内，境外标识
                        XmlNodeList sjgsdq = ((XmlElement)node).GetElementsByTagName("sjgsdq");
                        //增加开户银行联行号，清算银行联行号
                        XmlNodeList khyhhh = ((XmlElement)node).GetElementsByTagName("khyhhh");
                        XmlNodeList qsyhhh = ((XmlElement)node).GetElementsByTagName("qsyhhh");
                        
                        // Each field is read in its own try/catch. When the element is missing,
                        // reading InnerText from the first list item fails and the catch stores
                        // "". As a result a record never has a null field, only empty strings.
                        try
                        {
                            ckzhuuid_1 = ckzhuuid[0].InnerText;
                        }
                        catch
                        {
                            ckzhuuid_1 = "";
                        }
                        try
                        {
                            djxh_1 = djxh[0].InnerText;
                        }
                        catch
                        {
                            djxh_1 = "";
                        }
                        try
                        {
                            lcslid_1 = lcslid[0].InnerText;
                        }
                        catch
                        {
                            lcslid_1 = "";
                        }
                        try
                        {
                            yhzhxzDm_1 = yhzhxzDm[0].InnerText;
                        }
                        catch
                        {
                            yhzhxzDm_1 = "";
                        }
                        try
                        {
                            xzqhszDm_1 = xzqhszDm[0].InnerText;
                        }
                        catch
                        {
                            xzqhszDm_1 = "";
                        }
                        try
                        {
                            zhmc_1 = zhmc[0].InnerText;
                        }
                        catch
                        {
                            zhmc_1 = "";
                        }
                        try
                        {
                            yhhbDm_1 = yhhbDm[0].InnerText;
                        }
                        catch
                        {
                            yhhbDm_1 = "";
                        }
                        try
                        {
                            yhzh_1 = yhzh[0].InnerText;
                        }
                        catch
                        {
                            yhzh_1 = "";
                        }
                        try
                        {
                            hbszDm_1 = hbszDm[0].InnerText;
                        }
                        catch
                        {
                            hbszDm_1 = "";
                        }
                        try
                        {
                            yhkhdjzh_1 = yhkhdjzh[0].InnerText;
                        }
                        catch
                        {
                            yhkhdjzh_1 = "";
                        }
                        try
                        {
                            ffrq_1 = ffrq[0].InnerText;
                        }
                        catch
                        {
                            ffrq_1 = "";
                        }
                        try
                        {
                            tszhbz_1 = tszhbz[0].InnerText;
                        }
                        catch
                        {
                            tszhbz_1 = "";
                        }
                        try
                        {
                            khrq_1 = khrq[0].InnerText;
                        }
                        catch
                        {
                            khrq_1 = "";
                        }
                        try
                        {
                            bgrq_1 = bgrq[0].InnerText;
                        }
                        catch
                        {
                            bgrq_1 = "";
                        }
                        try
                        {
                            zxrq_1 = zxrq[0].InnerText;
                        }
                        catch
                        {
                            zxrq_1 = "";
                        }
                        try
                        {
                            bz_1 = bz[0].InnerText;
                        }
                        catch
                        {
                            bz_1 = "";
                        }
                        try
                        {
                            yxqq_1 = yxqq[0].InnerText;
                        }
                        catch
                        {
                            yxqq_1 = "";
                        }
                        try
                        {
                            yxqz_1 = yxqz[0].InnerText;
                        }
                        catch
                        {
                            yxqz_1 = "";
                        }
                        try
                        {
                            yhyywdDm_1 = yhyywdDm[0].InnerText;
                        }
                        catch
                        {
                            yhyywdDm_1 = "";
                        }
                        try
                        {
                            sbjbjg_1 = sbjbjg[0].InnerText;
                        }
                        catch
                        {
                            sbjbjg_1 = "";
                        }
                        try
                        {
                            sbbm_1 = sbbm[0].InnerText;
                        }
                        catch
                        {
                            sbbm_1 = "";
                        }
                        try
                        {
                            sbfzhbz_1 = sbfzhbz[0].InnerText;
                        }
                        catch
                        {
                            sbfzhbz_1 = "";
                        }
                        try
                        {
                            sbdjxh_1 = sbdjxh[0].InnerText;
                        }
                        catch
                        {
                            sbdjxh_1 = "";
                        }
                        try
                        {
                            djkskzhbz_1 = djkskzhbz[0].InnerText;
                        }
                        catch
                        {
                            djkskzhbz_1 = "";
                        }
                        try
                        {
                            sxjfzhbz_1 = sxjfzhbz[0].InnerText;
                        }
                        catch
                        {
                            sxjfzhbz_1 = "";
                        }
                        try
                        {
                            sxjszhbz_1 = sxjszhbz[0].InnerText;
                        }
                        catch
                        {
                            sxjszhbz_1 = "";
                        }
                        try
                        {
                            tfzhbz_1 = tfzhbz[0].InnerText;
                        }
                        catch
                        {
                            tfzhbz_1 = "";
                        }
                        try
                        {
                            cktszhbz_1 = cktszhbz[0].InnerText;
                        }
                        catch
                        {
                            cktszhbz_1 = "";
                        }
                        try
                        {
                            yxbz_1 = yxbz[0].InnerText;
                        }
                        catch
                        {
                            yxbz_1 = "";
                        }
                        try
                        {
                            lrrDm_1 = lrrDm[0].InnerText;
                        }
                        catch
                        {
                            lrrDm_1 = "";
                        }
                        try
                        {
                            lrrq_1 = lrrq[0].InnerText;
                        }
                        catch
                        {
                            lrrq_1 = "";
                        }
                        try
                        {
                            xgrDm_1 = xgrDm[0].InnerText;
                        }
                        catch
                        {
                            xgrDm_1 = "";
                        }
                        try
                        {
                            xgrq_1 = xgrq[0].InnerText;
                        }
                        catch
                        {
                            xgrq_1 = "";
                        }
                        try
                        {
                            sjgsdq_1 = sjgsdq[0].InnerText;
                        }
                        catch
                        {
                            sjgsdq_1 = "";
                        }
                        try
                        {
                            khyhhh_1 = khyhhh[0].InnerText;
                        }
                        catch
                        {
                            khyhhh_1 = "";
                        }
                        try
                        {
                            qsyhhh_1 = qsyhhh[0].InnerText;
                        }
                        catch
                        {
                            qsyhhh_1 = "";
                        }
                        // Every field is copied from the local holders, so a record built from an
                        // element with no child tags has all its properties set to "".
                        DepositAccountInitialRecord tsxm = new DepositAccountInitialRecord();
                        tsxm = new DepositAccountInitialRecord
                        {
                            ckzhuuid = ckzhuuid_1,
                            djxh = djxh_1,
                            lcslid = lcslid_1,
                            yhzhxzDm = yhzhxzDm_1,
                            xzqhszDm = xzqhszDm_1,
                            zhmc = zhmc_1,
                            yhhbDm = yhhbDm_1,
                            yhzh = yhzh_1,
                            hbszDm = hbszDm_1,
                            yhkhdjzh = yhkhdjzh_1,
                            ffrq = ffrq_1,
                            tszhbz = tszhbz_1,
                            khrq = khrq_1,
                            bgrq = bgrq_1,
                            zxrq = zxrq_1,
                            bz = bz_1,
                            yxqq = yxqq_1,
                            yxqz = yxqz_1,
                            yhyywdDm = yhyywdDm_1,
                            sbjbjg = sbjbjg_1,
                            sbbm = sbbm_1,
                            sbfzhbz = sbfzhbz_1,
                            sbdjxh = sbdjxh_1,
                            djkskzhbz = djkskzhbz_1,
                            sxjfzhbz = sxjfzhbz_1,
                            sxjszhbz = sxjszhbz_1,
                            tfzhbz = tfzhbz_1,
                            cktszhbz = cktszhbz_1,
                            yxbz = yxbz_1,
                            lrrDm = lrrDm_1,
                            lrrq = lrrq_1,
                            xgrDm = xgrDm_1,
                            xgrq = xgrq_1,
                            sjgsdq = sjgsdq_1,
                            khyhhh = khyhhh_1,
                            qsyhhh = qsyhhh_1

                        };
                        // Called once for each parsed record, before the record is added to the
                        // list.
                        this.fpSpread1.StopCellEditing();
                        lst_cshxx.Add(tsxm);

                    }

                    // The field is replaced only when at least one record was parsed. If the reply
                    // has no records, lst_cshxx keeps its previous value.
                    this.lst_cshxx = lst_cshxx;
                }
                else
                {
                    // With a successful reply but no records, the wait form is closed and the grid
                    // is left unchanged.
                    WaitFormService.CloseWaitForm();
                    return;
                }
            }
            else
            {
                // Marshals to the UI thread because this method runs inside DoWork. After a failed
                // request, adding lines, deleting lines and saving are all disabled, so the user
                // cannot work on a grid that was never loaded.
                this.Invoke((MethodInvoker)delegate
                {
                    WaitFormService.CloseWaitForm();
                    MessageEx.ShowWarnMsg(res.Value);
                    this.tsb_Addline.Enabled = false;
                    this.tsb_Deleteline.Enabled = false;
                    this.tsbSave.Enabled = false;
                });
            }

            
        }

        /// <summary>
        /// Fills fpSpread1 from lst_cshxx and does nothing when the list is null or empty. The code
        /// list XML file must exist under the startup path, because Load is called before any row
        /// is written.
        /// </summary>
        private void Data_Loading()
        {
            if (this.lst_cshxx != null && this.lst_cshxx.Count > 0)
            {
                String path = Path.Combine(Application.StartupPath, @"TaxManagement\XMLDB\XML_TS_SX_ComLst.xml");
                XmlDocument docXmlm = new XmlDocument();
                docXmlm.Load(path);
                for (int i = 0; i <= this.lst_cshxx.Count - 1; i++)
                {
                    // Record 0 goes into the existing row 5. Every later record first calls
                    // Add_Lin, so record i lands in sheet row i + 5, the same first data row that
                    // CellClick accepts.
                    if (i > 0)
                    {
                        this.Add_Lin();
                    }
                    // The "1" Tag marks the row as loaded from the service. fpSpread1_CellClick
                    // checks this mark to decide whether to clear the outlet when the county
                    // changes.
                    fpSpread1.ActiveSheet.Cells[i + 5, 0].Text = "无操作";
                    fpSpread1.ActiveSheet.Cells[i + 5, 0].Tag = "1";
                    fpSpread1.ActiveSheet.Cells[i + 5, 1].Tag = lst_cshxx[i].yhzhxzDm.ToString();
                    fpSpread1.ActiveSheet.Cells[i + 5, 2].Text = lst_cshxx[i].yhkhdjzh.ToString();
                    // Column 3 always gets the same fixed province name and Tag, whatever the
                    // record's xzqhszDm holds. Only the city and county are taken from the record.
                    fpSpread1.ActiveSheet.Cells[i + 5, 3].Text = "黑龙江省";
                    fpSpread1.ActiveSheet.Cells[i + 5, 3].Tag = "23";
                    // xzqhszDm is split into a four-character city code and a two-character county
                    // code. For example "123456" gives "1234" and "56". A value shorter than six
                    // characters would make Substring throw.
                    fpSpread1.ActiveSheet.Cells[i + 5, 4].Tag = this.lst_cshxx[i].xzqhszDm.Substring(0, 4);
                    fpSpread1.ActiveSheet.Cells[i + 5, 5].Tag = this.lst_cshxx[i].xzqhszDm.Substring(4, 2);
                    fpSpread1.ActiveSheet.Cells[i + 5, 6].Tag = lst_cshxx[i].yhhbDm.ToString();
                    fpSpread1.ActiveSheet.Cells[i + 5, 7].Tag = lst_cshxx[i].yhyywdDm.ToString();
                    fpSpread1.ActiveSheet.Cells[i + 5, 8].Text = lst_cshxx[i].zhmc.ToString();
                    fpSpread1.ActiveSheet.Cells[i + 5, 9].Text= lst_cshxx[i].yhzh.ToString();
                    fpSpread1.ActiveSheet.Cells[i + 5, 10].Tag = lst_cshxx[i].hbszDm.ToString();
                    fpSpread1.ActiveSheet.Cells[i + 5, 18].Text = lst_cshxx[i].bz.ToString();
                    fpSpread1.ActiveSheet.Cells[i + 5, 19].Text = lst_cshxx[i].ckzhuuid.ToString();

                    // Row 3, column 0 keeps the lcslid of the first record only, because it is
                    // written only while its Tag is still null. Every row also gets its own copy
                    // of lcslid in column 20.
                    if (fpSpread1.ActiveSheet.Cells[3, 0].Tag == null)
                    {
                        fpSpread1.ActiveSheet.Cells[3, 0].Tag = lst_cshxx[i].lcslid.ToString();
                    }
                    fpSpread1.ActiveSheet.Cells[i + 5, 20].Text = lst_cshxx[i].lcslid.ToString();

                    if (lst_cshxx[i].khrq.ToString() == "" || lst_cshxx[i].khrq.ToString() == String.Empty)
                    { }
                    else
                    {
                        // Characters 0-3, 5-6 and 8-9 are taken, so a value shaped like yyyy-MM-dd
                        // becomes yyyyMMdd. Empty dates leave the cell untouched, and any
                        // non-empty value must have at least 10 characters.
                        fpSpread1.ActiveSheet.Cells[i + 5, 14].Text = lst_cshxx[i].khrq.Substring(0, 4).ToString() + lst_cshxx[i].khrq.Substring(5, 2).ToString() + lst_cshxx[i].khrq.Substring(8, 2).ToString();
                    }
                    if (lst_cshxx[i].bgrq.ToString() == "" || lst_cshxx[i].bgrq.ToString() == String.Empty)
                    { }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[i + 5, 15].Text = lst_cshxx[i].bgrq.Substring(0, 4).ToString() + lst_cshxx[i].bgrq.Substring(5, 2).ToString() + lst_cshxx[i].bgrq.Substring(8, 2).ToString();
                    }
                    if (lst_cshxx[i].zxrq.ToString() == "" || lst_cshxx[i].zxrq.ToString() == String.Empty)
                    { }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[i + 5, 16].Text = lst_cshxx[i].zxrq.Substring(0, 4).ToString() + lst_cshxx[i].zxrq.Substring(5, 2).ToString() + lst_cshxx[i].zxrq.Substring(8, 2).ToString();
                    }
                    if (lst_cshxx[i].ffrq.ToString() == "" || lst_cshxx[i].ffrq.ToString() == String.Empty)
                    { }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[i + 5, 17].Text = lst_cshxx[i].ffrq.Substring(0, 4).ToString() + lst_cshxx[i].ffrq.Substring(5, 2).ToString() + lst_cshxx[i].ffrq.Substring(8, 2).ToString();
                    }
                    // Only the exact value "Y" shows 是; anything else, including the "" stored for
                    // a missing tag, shows 否. Columns 12 and 13 use the same rule for their own
                    // flags.
                    if (lst_cshxx[i].sxjszhbz == "Y")
                    {
                        fpSpread1.ActiveSheet.Cells[i + 5, 11].Text = "是";                        
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[i + 5, 11].Text = "否";
                    }
                    if (lst_cshxx[i].tszhbz == "Y")
                    {
                        fpSpread1.ActiveSheet.Cells[i + 5, 12].Text = "是";                        
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[i + 5, 12].Text = "否";
                    }
                    if (lst_cshxx[i].cktszhbz == "Y")
                    {
                        fpSpread1.ActiveSheet.Cells[i + 5, 13].Text = "是";                      
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[i + 5, 13].Text = "否";
                    }
                    // Looks up the outlet's display name by its code in lst_yhyywd. If several
                    // entries match, the last one wins, and if none matches, column 7 keeps only
                    // its Tag and no text.
                    foreach (BankOutletRecord item in lst_yhyywd)
                    {
                        if (item.YHYYWD_DM == lst_cshxx[i].yhyywdDm)
                        {
                            fpSpread1.ActiveSheet.Cells[i + 5, 7].Text = item.YHYYWDMC;
                        }
                    }
                    // Scans the children of the document's second top-level node. Every child
                    // needs a Type attribute, and each match below puts the entry's Name into one
                    // column. Later matching entries overwrite earlier ones.
                    foreach (XmlNode node1 in docXmlm.ChildNodes[1].ChildNodes)
                    {
                        if (node1.Attributes["Type"].Value.Trim() == "DM_CKZHB_YHZHXZ" && node1.Attributes["Code"].Value.Trim() == lst_cshxx[i].yhzhxzDm.ToString())
                        {
                            fpSpread1.ActiveSheet.Cells[i + 5, 1].Text = node1.Attributes["Name"].Value.Trim();
                        }
                        // City names are matched on the Code1 attribute against the first four
                        // characters of xzqhszDm, unlike the other lists, which match on Code.
                        if (node1.Attributes["Type"].Value.Trim() == "DM_CKZHB_XZQH_SH" && node1.Attributes["Code1"].Value.Trim() == lst_cshxx[i].xzqhszDm.Substring(0, 4))
                        {
                            fpSpread1.ActiveSheet.Cells[i + 5, 4].Text = node1.Attributes["Name"].Value.Trim();
                        }
                        // A county entry matches only when its Code equals the city part and its
                        // Code1 equals the two-character county part. This is why the county
                        // picker stores Code1 in the cell Tag.
                        if (node1.Attributes["Type"].Value.Trim() == "DM_WCJY_XZQH_QU" && node1.Attributes["Code"].Value.Trim() == lst_cshxx[i].xzqhszDm.Substring(0, 4) 
                            && node1.Attributes["Code1"].Value.Trim() == lst_cshxx[i].xzqhszDm.Substring(4, 2))
                        {
                            fpSpread1.ActiveSheet.Cells[i + 5, 5].Text = node1.Attributes["Name"].Value.Trim();
                        }
                        if (node1.Attributes["Type"].Value.Trim() == "DM_CKZHB_YHHB" && node1.Attributes["Code"].Value.Trim() == lst_cshxx[i].yhhbDm)
                        {
                            fpSpread1.ActiveSheet.Cells[i + 5, 6].Text = node1.Attributes["Name"].Value.Trim();
                        }
                        if (node1.Attributes["Type"].Value.Trim() == "DM_GY_HB" && node1.Attributes["Code"].Value.Trim() == lst_cshxx[i].hbszDm)
                        {
                            fpSpread1.ActiveSheet.Cells[i + 5, 10].Text = node1.Attributes["Name"].Value.Trim();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the request and parse step runs here, off the UI thread. Filling the grid through
        /// Data_Loading is a separate step.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            Initialization_Message();
        }
    }
}
