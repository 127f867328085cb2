/*
 * Loads, shows and edits the taxpayer's bank deposit accounts in fpSpread1, and uploads one
 * attachment from fpSpread2. Initialization_Message, run by backgroundWorker1_DoWork, queries the
 * remote service and stores the parsed accounts in InitialRecords. Data_Loading must run after it:
 * it writes each record into the grid from row 5 and turns codes into names through BankBranchList
 * and a local code-list XML file. In every lookup column, a cell's Text holds the name shown and
 * its Tag holds the matching code. fpSpread1_CellClick fills those pairs from dialogs, and
 * choosing a higher region level clears the levels and bank branch that depend on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using FarPoint.Win.Spread;
using FarPoint.Win;

using System.IO;
using System.Xml;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class DepositAccountReportForm : Form
    {
        //账户信息
        private void fpSpread1_CellClick(System.Object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Each branch below reacts to one column, and only for rows 5 through RowCount - 2.
            // The header rows above 5 and the sheet's last row never open a picker; with RowCount
            // 12, only rows 5 to 10 respond.
            if (e.Column == 1 && e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2)//银行账号性质
            {
                // frmTS_SX_ComLst is opened with a code-list type key. On OK, its CodeName
                // supplies the display Name for the cell Text and the Code for the Tag.
                frmTS_SX_ComLst VFrmTs = new frmTS_SX_ComLst("DM_CKZHB_YHZHXZ");
                VFrmTs.Owner = this;
                if (VFrmTs.ShowDialog() == DialogResult.OK)
                {
                    // Data_Loading fills this column the same way for loaded rows: the Tag comes
                    // from yhzhxzDm and the Text from the matching DM_CKZHB_YHZHXZ entry in the
                    // code-list file.
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = VFrmTs.CodeName.Name.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = VFrmTs.CodeName.Code.ToString();
                }
                else
                {
                    // Cancelling clears only the Text; the Tag keeps any code it held before.
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                }
            }
            if (e.Column == 3 && e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2)//行政区划省
            {
                frmTS_SX_ComLst VFrmTs = new frmTS_SX_ComLst("DM_CKZHB_XZQH_S");
                VFrmTs.Owner = this;
                if (VFrmTs.ShowDialog() == DialogResult.OK)
                {
                    // The province Tag receives the Code, which the city click below hands to its
                    // dialog.
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = VFrmTs.CodeName.Name.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = VFrmTs.CodeName.Code.ToString();
                    // A new province makes the city, district and bank branch stale, so columns 4,
                    // 5 and 7 have their texts emptied; their Tags are left as they were.
                    fpSpread1.ActiveSheet.Cells[e.Row, 4].Text = "";
                    fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = "";
                    fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "";
                }
                else
                {
                    // On cancel the province text is cleared as well, together with the same
                    // dependent columns.
                    fpSpread1.ActiveSheet.Cells[e.Row, 3].Text = "";
                    fpSpread1.ActiveSheet.Cells[e.Row, 4].Text = "";
                    fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = "";
                    fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "";
                }
            }
            if (e.Column == 4 && e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2)//行政区划市
            {
                // The city step needs a province first. The check reads the province Text, while
                // the dialog below reads the province Tag.
                if (fpSpread1.ActiveSheet.Cells[e.Row, e.Column - 1].Text.Trim() == string.Empty)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n请先选择开户银行所在行政区划省级信息");
                    return;
                }
                // The province code in column 3's Tag is handed to the dialog together with the
                // city list key.
                frmTS_SX_ComLst VFrmTs = new frmTS_SX_ComLst("DM_CKZHB_XZQH_SH", fpSpread1.ActiveSheet.Cells[e.Row, e.Column - 1].Tag.ToString());
                VFrmTs.Owner = this;
                if (VFrmTs.ShowDialog() == DialogResult.OK)
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = VFrmTs.CodeName.Name.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = VFrmTs.CodeName.Code.ToString();
                    // A new city makes the district and branch stale, so their texts are emptied.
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
            if (e.Column == 5 && e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2)//行政区划区
            {
                // The district needs both the city and province texts; if either is empty, the
                // handler stops here with a warning.
                if (fpSpread1.ActiveSheet.Cells[e.Row, e.Column - 1].Text.Trim() == string.Empty || fpSpread1.ActiveSheet.Cells[e.Row, e.Column - 2].Text.Trim() == string.Empty)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n请先选择开户银行所在行政区划省市级信息");
                    return;
                }
                // The district list is given the city code from column 4's Tag, not the province
                // code.
                frmTS_SX_ComLst VFrmTs = new frmTS_SX_ComLst("DM_WCJY_XZQH_QU", fpSpread1.ActiveSheet.Cells[e.Row, 4].Tag.ToString());
                VFrmTs.Owner = this;
                if (VFrmTs.ShowDialog() == DialogResult.OK)
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = VFrmTs.CodeName.Name.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = VFrmTs.CodeName.Code1.ToString();//区代码两位，与市代码拼成行政区划代码

                    // Data_Loading sets column 0's Tag to "1" on every row it writes. Such rows
                    // keep their bank branch when the district changes, while rows whose Tag is
                    // null lose it.
                    if (fpSpread1.ActiveSheet.Cells[e.Row, 0].Tag == null)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "";
                    }
                }
                else
                {
                    // On cancel, rows with a column 0 Tag keep their district and branch; only
                    // rows without that Tag are cleared.
                    if (fpSpread1.ActiveSheet.Cells[e.Row, 0].Tag == null)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = "";
                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "";
                    }
                }
            }
            if (e.Column == 6 && e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2)//银行行别
            {
                frmTS_SX_ComLst VFrmTs = new frmTS_SX_ComLst("DM_CKZHB_YHHB");
                VFrmTs.Owner = this;
                if (VFrmTs.ShowDialog() == DialogResult.OK)
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = VFrmTs.CodeName.Name.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = VFrmTs.CodeName.Code.ToString();
                    // Changing the bank type empties the branch in the next column, because the
                    // branch dialog below is driven by both region and bank type.
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = "";
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                }
            }
            if (e.Column == 7 && e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2)//银行营业网点
            {
                // With an empty BankBranchList there is nothing to choose from, so the click is
                // ignored without a message.
                if (BankBranchList.Count == 0)
                {
                    return;
                }
                // Province, city, district and bank type must all have text before the branch
                // picker opens.
                if (fpSpread1.ActiveSheet.Cells[e.Row, 3].Text.Trim() == string.Empty || fpSpread1.ActiveSheet.Cells[e.Row, 4].Text.Trim() == string.Empty || fpSpread1.ActiveSheet.Cells[e.Row, 5].Text.Trim() == string.Empty || fpSpread1.ActiveSheet.Cells[e.Row, 6].Text.Trim() == string.Empty)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n请先选择行政区划和银行行别!");
                    return;
                }
                frmSX_CKZHB_YHYYWD AA = new frmSX_CKZHB_YHYYWD();
                // The branch dialog receives three inputs: the city code from column 4's Tag as
                // ls_xzqh, the bank type code from column 6's Tag, and the shared BankBranchList.
                AA.ls_xzqh = fpSpread1.ActiveSheet.Cells[e.Row, 4].Tag.ToString();
                AA.ls_yhhb = fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag.ToString();
                AA.lst_yhyywd = BankBranchList;
                // ShowDialog blocks until the dialog closes. Its Choice flag, not a DialogResult,
                // tells whether a branch was picked; ls_yhyywdmc and ls_yhyywddm then give the
                // chosen name and code.
                AA.ShowDialog();
                if (AA.Choice)
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = AA.ls_yhyywdmc.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = AA.ls_yhyywddm.ToString();

                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                }
            }
            if (e.Column == 10 && e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2)//币种
            {
                // Currency comes from the DM_GY_HB list; Data_Loading resolves the same list to
                // fill column 10's text for loaded rows.
                frmTS_SX_ComLst VFrmTs = new frmTS_SX_ComLst("DM_GY_HB");
                VFrmTs.Owner = this;
                if (VFrmTs.ShowDialog() == DialogResult.OK)
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = VFrmTs.CodeName.Name.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = VFrmTs.CodeName.Code.ToString();
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                }
            }
        }
        private void fpSpread2_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // Only the button at row 2, column 8 of fpSpread2 is handled. Column 7 shows the
            // upload status and keeps the stored file name in its Tag; column 9 shows the local
            // path.
            if (e.Column == 8 && e.Row == 2)
            {
                // A fresh GUID in "N" format (32 hex digits without hyphens) becomes the stored
                // file name, so that name does not depend on what the user called the file.
                string appPath = Guid.NewGuid().ToString("N");
                OpenFileDialog FD = new OpenFileDialog();
                string filePath = "";
                FD.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";

                int index = 0;
                string strCode = string.Empty;

                if (FD.ShowDialog() == DialogResult.OK)
                {
                    filePath = FD.FileName;
                }
                else 
                {
                    // Cancelling the file dialog resets the status to not uploaded in black and
                    // clears the path column.
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0,0,0);
                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = "";
                    return;
                }
                // The extension is cut from the last dot. For example, "scan.v2.jpg" yields
                // ".jpg", and the stored name becomes the GUID followed by ".jpg".
                index = FD.FileName.LastIndexOf('.');
                strCode = FD.FileName.Substring(index);
                string fileName = appPath + strCode;

                // FtpUpload.UploadFileByBW sends the local file under the generated name, and its
                // bool result picks the branch below.
                bool Flag = FtpUpload.UploadFileByBW(FD.FileName, fileName);
                if (Flag)
                {
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "已上传";
                    // Red status text marks an uploaded file and black marks one not uploaded; the
                    // Tag keeps the generated name.
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(255,0,0);
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Tag = fileName;
                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = filePath;

                    // After a successful upload, the file is also copied under the generated name
                    // into a flzl_temp folder below the application's startup directory. The
                    // folder is created on first use, and overwrite lets a repeated name replace
                    // the older copy.
                    if (!System.IO.Directory.Exists(Application.StartupPath + "\\\\flzl_temp"))
                    {
                        System.IO.Directory.CreateDirectory(Application.StartupPath + "\\\\flzl_temp");
                    }
                    string sourceFile = FD.FileName;
                    string destinationFile = Application.StartupPath + "\\\\flzl_temp\\\\" + fileName;
                    bool overwrite = true;//覆盖
                    System.IO.File.Copy(sourceFile, destinationFile, overwrite);

                   

                    MessageEx.ShowOkMsg("系统提示：\r\n\r\n上传成功");
                    return;
                }
                else
                {
                    // On failure a warning is shown and the status text returns to not uploaded in
                    // black.
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n上传失败");
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0,0,0);
                    return;
                }

            }

        }

        private void Initialization_Message()
        {

            //查询方式
            PackData_CKZHB_CSH mPackData = new PackData_CKZHB_CSH();
            // The request body comes from PackData_CKZHB_CSH.GetBwData and is compressed by
            // SB_CompressStr. It is then submitted under the service key SJJZ.DJ.CKZHMXCX.Commom.
            string Data = SB_CompressStr.Compress(mPackData.GetBwData());
            SxResult mResult1 = new SxSoapClient().Submit_Request("SJJZ.DJ.CKZHMXCX.Commom", Data);

            // Flag reports success. When it is true, Value carries the reply XML; otherwise Value
            // carries the message that is shown to the user below.
            if (mResult1.Flag)
            {
                XmlDocument doc1 = new XmlDocument();
                doc1.LoadXml(mResult1.Value);
                XmlDocument doc = new XmlDocument();
                doc.InnerXml = doc1.InnerXml;

                XmlNode node = SBBW_XmlOpr.GetNodeByPath(doc, @"tiripPackage/returnState/returnMessage");

                List<DepositAccountInitialRecord> lst = new List<DepositAccountInitialRecord>();

                XmlElement Element1 = doc1.DocumentElement;
                #region 账户信息

                // Each ckzhzhbgGridlb element is one account. GetElementsByTagName searches all
                // descendants, so the element is found at any depth below the root.
                XmlNodeList nodeXx = Element1.GetElementsByTagName("ckzhzhbgGridlb");
                if (nodeXx.Count > 0)
                {
                    // These locals are declared once outside the loop. Every one is assigned in
                    // each iteration, from the reply or as an empty string, so no value carries
                    // over from the previous account.
                    string ckzhuuid = "";
                    string djxh = "";
                    string lcslid = "";
                    string yhzhxzDm = "";
                    string xzqhszDm = "";
                    string zhmc = "";
                    string yhhbDm = "";
                    string yhzh = "";
                    string hbszDm = "";
                    string yhkhdjzh = "";
                    string ffrq = "";
                    string tszhbz = "";
                    string khrq = "";
                    string bgrq = "";
                    string zxrq = "";
                    string bz = "";
                    string yxqq = "";
                    string yxqz = "";
                    string yhyywdDm = "";
                    string sbjbjg = "";
                    string sbbm = "";
                    string sbfzhbz = "";
                    string sbdjxh = "";
                    string djkskzhbz = "";
                    string sxjfzhbz = "";
                    string sxjszhbz = "";
                    string tfzhbz = "";
                    string cktszhbz = "";
                    string yxbz = "";
                    string lrrDm = "";
                    string lrrq = "";
                    string xgrDm = "";
                    string xgrq = "";
                    string sjgsdq = "";
                    string khyhhh = "";
                    string  qsyhhh = "";
                    DepositAccountInitialRecord csh;
                    foreach (XmlNode N2 in nodeXx)
                    {
                        // Each field is looked up by tag name inside the current account element
                        // only; when several elements match, the first in document order is used.
                        XmlNodeList node3 = ((XmlElement)N2).GetElementsByTagName("ckzhuuid");
                        XmlNodeList node4 = ((XmlElement)N2).GetElementsByTagName("djxh");
                        XmlNodeList node5 = ((XmlElement)N2).GetElementsByTagName("lcslid");
                        XmlNodeList node6 = ((XmlElement)N2).GetElementsByTagName("yhzhxzDm");
                        XmlNodeList node7 = ((XmlElement)N2).GetElementsByTagName("xzqhszDm");
                        XmlNodeList node8 = ((XmlElement)N2).GetElementsByTagName("zhmc");
                        XmlNodeList node9 = ((XmlElement)N2).GetElementsByTagName("yhhbDm");
                        XmlNodeList node10 = ((XmlElement)N2).GetElementsByTagName("yhzh");
                        XmlNodeList node11 = ((XmlElement)N2).GetElementsByTagName("hbszDm");
                        XmlNodeList node12 = ((XmlElement)N2).GetElementsByTagName("yhkhdjzh");
                        XmlNodeList node13 = ((XmlElement)N2).GetElementsByTagName("ffrq");
                        XmlNodeList node14 = ((XmlElement)N2).GetElementsByTagName("tszhbz");
                        XmlNodeList node15 = ((XmlElement)N2).GetElementsByTagName("khrq");
                        XmlNodeList node16 = ((XmlElement)N2).GetElementsByTagName("bgrq");
                        XmlNodeList node17 = ((XmlElement)N2).GetElementsByTagName("zxrq");
                        XmlNodeList node18 = ((XmlElement)N2).GetElementsByTagName("bz");
                        XmlNodeList node19 = ((XmlElement)N2).GetElementsByTagName("yxqq");
                        XmlNodeList node20 = ((XmlElement)N2).GetElementsByTagName("yxqz");
                        XmlNodeList node21 = ((XmlElement)N2).GetElementsByTagName("yhyywdDm");
                        XmlNodeList node22 = ((XmlElement)N2).GetElementsByTagName("sbjbjg");
                        XmlNodeList node23 = ((XmlElement)N2).GetElementsByTagName("sbbm");
                        XmlNodeList node24 = ((XmlElement)N2).GetElementsByTagName("sbfzhbz");
                        XmlNodeList node25 = ((XmlElement)N2).GetElementsByTagName("sbdjxh");
                        XmlNodeList node26 = ((XmlElement)N2).GetElementsByTagName("djkskzhbz");
                        XmlNodeList node27 = ((XmlElement)N2).GetElementsByTagName("sxjfzhbz");
                        XmlNodeList node28 = ((XmlElement)N2).GetElementsByTagName("sxjszhbz");
                        XmlNodeList node29 = ((XmlElement)N2).GetElementsByTagName("tfzhbz");
                        XmlNodeList node30 = ((XmlElement)N2).GetElementsByTagName("cktszhbz");
                        XmlNodeList node31 = ((XmlElement)N2).GetElementsByTagName("yxbz");
                        XmlNodeList node32 = ((XmlElement)N2).GetElementsByTagName("lrrDm");
                        XmlNodeList node33 = ((XmlElement)N2).GetElementsByTagName("lrrq");
                        XmlNodeList node34 = ((XmlElement)N2).GetElementsByTagName("xgrDm");
                        XmlNodeList node35 = ((XmlElement)N2).GetElementsByTagName("xgrq");
                        XmlNodeList node36 = ((XmlElement)N2).GetElementsByTagName("sjgsdq");
                        XmlNodeList node37 = ((XmlElement)N2).GetElementsByTagName("khyhhh");
                        XmlNodeList node38 = ((XmlElement)N2).GetElementsByTagName("qsyhhh");
                        // A missing tag leaves the node list empty, so reading the text of its
                        // first item throws, and the catch turns the field into an empty string.
                        // The same pattern repeats for every field below.
                        try
                        {
                            ckzhuuid = node3[0].InnerText;
                        }
                        catch
                        {
                            ckzhuuid = "";
                        }
                        try
                        {
                            djxh = node4[0].InnerText;
                        }
                        catch
                        {
                            djxh = "";
                        }
                        try
                        {
                            lcslid = node5[0].InnerText;
                        }
                        catch
                        {
                            lcslid = "";
                        }
                        try
                        {
                            yhzhxzDm = node6[0].InnerText;
                        }
                        catch
                        {
                            yhzhxzDm = "";
                        }
                        try
                        {
                            xzqhszDm = node7[0].InnerText;
                        }
                        catch
                        {
                            xzqhszDm = "";
                        }
                        try
                        {
                            zhmc = node8[0].InnerText;
                        }
                        catch
                        {
                            zhmc = "";
                        }
                        try
                        {
                            yhhbDm = node9[0].InnerText;
                        }
                        catch
                        {
                            yhhbDm = "";
                        }
                        try
                        {
                            yhzh = node10[0].InnerText;
                        }
                        catch
                        {
                            yhzh = "";
                        }
                        try
                        {
                            hbszDm = node11[0].InnerText;
                        }
                        catch
                        {
                            hbszDm = "";
                        }
                        try
                        {
                            yhkhdjzh = node12[0].InnerText;
                        }
                        catch
                        {
                            yhkhdjzh = "";
                        }
                        try
                        {
                            ffrq = node13[0].InnerText;
                        }
                        catch
                        {
                            ffrq = "";
                        }
                        try
                        {
                            tszhbz = node14[0].InnerText;
                        }
                        catch
                        {
                            tszhbz = "";
                        }
                        try
                        {
                            khrq = node15[0].InnerText;
                        }
                        catch
                        {
                            khrq = "";
                        }
                        try
                        {
                            bgrq = node16[0].InnerText;
                        }
                        catch
                        {
                            bgrq = "";
                        }
                        try
                        {
                            zxrq = node17[0].InnerText;
                        }
                        catch
                        {
                            zxrq = "";
                        }
                        try
                        {
                            bz = node18[0].InnerText;
                        }
                        catch
                        {
                            bz = "";
                        }
                        try
                        {
                            yxqq = node19[0].InnerText;
                        }
                        catch
                        {
                            yxqq = "";
                        }
                        try
                        {
                            yxqz = node20[0].InnerText;
                        }
                        catch
                        {
                            yxqz = "";
                        }
                        try
                        {
                            yhyywdDm = node21[0].InnerText;
                        }
                        catch
                        {
                            yhyywdDm = "";
                        }
                        try
                        {
                            sbjbjg = node22[0].InnerText;
                        }
                        catch
                        {
                            sbjbjg = "";
                        }
                        try
                        {
                            sbbm = node23[0].InnerText;
                        }
                        catch
                        {
                            sbbm = "";
                        }
                        try
                        {
                            sbfzhbz = node24[0].InnerText;
                        }
                        catch
                        {
                            sbfzhbz = "";
                        }
                        try
                        {
                            sbdjxh = node25[0].InnerText;
                        }
                        catch
                        {
                            sbdjxh = "";
                        }
                        try
                        {
                            djkskzhbz = node26[0].InnerText;
                        }
                        catch
                        {
                            djkskzhbz = "";
                        }
                        try
                        {
                            sxjfzhbz = node27[0].InnerText;
                        }
                        catch
                        {
                            sxjfzhbz = "";
                        }
                        try
                        {
                            sxjszhbz = node28[0].InnerText;
                        }
                        catch
                        {
                            sxjszhbz = "";
                        }
                        try
                        {
                            tfzhbz = node29[0].InnerText;
                        }
                        catch
                        {
                            tfzhbz = "";
                        }
                        try
                        {
                            cktszhbz = node30[0].InnerText;
                        }
                        catch
                        {
                            cktszhbz = "";
                        }
                        try
                        {
                            yxbz = node31[0].InnerText;
                        }
                        catch
                        {
                            yxbz = "";
                        }
                        try
                        {
                            lrrDm = node32[0].InnerText;
                        }
                        catch
                        {
                            lrrDm = "";
                        }
                        try
                        {
                            lrrq = node33[0].InnerText;
                        }
                        catch
                        {
                            lrrq = "";
                        }
                        try
                        {
                            xgrDm = node34[0].InnerText;
                        }
                        catch
                        {
                            xgrDm = "";
                        }
                        try
                        {
                            xgrq = node35[0].InnerText;
                        }
                        catch
                        {
                            xgrq = "";
                        }
                        try
                        {
                            sjgsdq = node36[0].InnerText;
                        }
                        catch
                        {
                            sjgsdq = "";
                        }
                        try
                        {
                            khyhhh = node37[0].InnerText;
                        }
                        catch
                        {
                            khyhhh = "";
                        }
                        try
                        {
                            qsyhhh = node38[0].InnerText;
                        }
                        catch
                        {
                            qsyhhh = "";
                        }
                        csh = new DepositAccountInitialRecord();
                        // The record is built from all 36 fields read above. Every field is a
                        // string, and it is empty when its tag was absent.
                        csh = new DepositAccountInitialRecord { ckzhuuid = ckzhuuid, djxh = djxh, lcslid = lcslid, yhzhxzDm = yhzhxzDm, xzqhszDm = xzqhszDm, zhmc = zhmc, yhhbDm = yhhbDm, yhzh = yhzh, hbszDm = hbszDm, yhkhdjzh = yhkhdjzh, ffrq = ffrq, tszhbz = tszhbz, khrq = khrq, bgrq = bgrq, zxrq = zxrq, bz = bz, yxqq = yxqq, yxqz = yxqz, yhyywdDm = yhyywdDm, sbjbjg = sbjbjg, sbbm = sbbm, sbfzhbz = sbfzhbz, sbdjxh = sbdjxh, djkskzhbz = djkskzhbz, sxjfzhbz = sxjfzhbz, sxjszhbz = sxjszhbz, tfzhbz = tfzhbz, cktszhbz = cktszhbz, yxbz = yxbz, lrrDm = lrrDm, lrrq = lrrq, xgrDm = xgrDm, xgrq = xgrq, sjgsdq = sjgsdq,khyhhh = khyhhh,qsyhhh = qsyhhh };
                        fpSpread1.StopCellEditing();
                        lst.Add(csh);

                    }
                    // InitialRecords is replaced only when at least one account element came back.
                    // With none, it keeps its previous value and the wait form is closed instead.
                    InitialRecords = lst;
                }
                else 
                { WaitFormService.CloseWaitForm(); }
                #endregion

            }
            else
            {
                // On a failed request, the wait form is closed, the service's message is shown,
                // and the add-line, delete-line and save buttons are disabled.
                WaitFormService.CloseWaitForm();
                MessageEx.ShowWarnMsg(mResult1.Value);
                tsb_Addline.Enabled = false;
                tsb_Deleteline.Enabled = false;
                tsbSave.Enabled = false;
                return;
            }
        }
        private void Data_Loading()
        {
            #region 账户信息
            // Nothing is written when InitialRecords is null or empty, so the grid keeps its
            // initial layout.
            if (InitialRecords != null && InitialRecords.Count > 0)
            {
                // The code-list file is loaded once and reused for every record. It lives under
                // TaxManagement\XMLDB below the startup directory, and Load throws if the file is
                // not there.
                string ConfigName = System.IO.Path.Combine(Application.StartupPath, "TaxManagement\\XMLDB\\XML_TS_SX_ComLst.xml");
                XmlDocument dom = new XmlDocument();
                dom.Load(ConfigName);

                for (int i = 0; i <= InitialRecords.Count - 1; i++)
                {
                    // Record i goes to row i + 5. Row 5 is written without Add_Lin, and Add_Lin is
                    // called before each later record, so the sheet is expected to start with
                    // exactly one data row at 5.
                    if (i > 0)
                    {
                        Add_Lin();
                    }
                    // Loaded rows get the status text 无操作 and Tag "1" in column 0;
                    // fpSpread1_CellClick checks that Tag when the district changes.
                    fpSpread1.ActiveSheet.Cells[i + 5, 0].Text = "无操作";
                    fpSpread1.ActiveSheet.Cells[i + 5, 0].Tag = "1";
                    // Lookup columns receive only their code Tag here. Their display text is
                    // filled further down from BankBranchList and the code-list file.
                    fpSpread1.ActiveSheet.Cells[i + 5, 1].Tag = InitialRecords[i].yhzhxzDm.ToString();//银行账户性质代码
                    fpSpread1.ActiveSheet.Cells[i + 5, 2].Text = InitialRecords[i].yhkhdjzh.ToString();//银行开户登记证号
                    // Every loaded row gets the same province text and code, regardless of the
                    // record's region code.
                    fpSpread1.ActiveSheet.Cells[i + 5, 3].Text = "黑龙江省";
                    fpSpread1.ActiveSheet.Cells[i + 5, 3].Tag = "23";//行政区划省代码
                    // The region code is split by position: the first four characters become the
                    // city Tag and the next two the district Tag. For example, "ABCDEF" gives
                    // "ABCD" and "EF", which assumes the code has at least six characters.
                    fpSpread1.ActiveSheet.Cells[i + 5, 4].Tag = InitialRecords[i].xzqhszDm.Substring(0, 4);//行政区划市级代码
                    fpSpread1.ActiveSheet.Cells[i + 5, 5].Tag = InitialRecords[i].xzqhszDm.Substring(4, 2);//行政区划区代码
                    fpSpread1.ActiveSheet.Cells[i + 5, 6].Tag = InitialRecords[i].yhhbDm.ToString();//银行行别代码
                    fpSpread1.ActiveSheet.Cells[i + 5, 7].Tag = InitialRecords[i].yhyywdDm.ToString();//银行营业网点代码
                    fpSpread1.ActiveSheet.Cells[i + 5, 8].Text = InitialRecords[i].zhmc.ToString();//账户名称
                    fpSpread1.ActiveSheet.Cells[i + 5, 9].Text = InitialRecords[i].yhzh.ToString();//银行账号
                    fpSpread1.ActiveSheet.Cells[i + 5, 10].Tag = InitialRecords[i].hbszDm.ToString();//货币种类
                    fpSpread1.ActiveSheet.Cells[i + 5, 18].Text = InitialRecords[i].bz.ToString();//备注
                    fpSpread1.ActiveSheet.Cells[i + 5, 19].Text = InitialRecords[i].ckzhuuid.ToString();//银行账户流水号
                    // Cell [3, 0] receives the lcslid of the first record written, unless its Tag
                    // already held a value.
                    if (fpSpread1.ActiveSheet.Cells[3, 0].Tag == null)
                    {
                        fpSpread1.ActiveSheet.Cells[3, 0].Tag = InitialRecords[i].lcslid.ToString();
                    }
                    fpSpread1.ActiveSheet.Cells[i + 5, 20].Text = InitialRecords[i].lcslid.ToString();//办税流程实例ID
                    // Date values are expected as text with separators at positions 4 and 7. The
                    // year, month and day pieces are joined, so "yyyy-MM-dd" becomes "yyyyMMdd" in
                    // columns 14 to 17. An empty value leaves the cell untouched.
                    if (InitialRecords[i].khrq.ToString() == "" || InitialRecords[i].khrq.ToString() == string.Empty)
                    {

                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[i + 5, 14].Text = InitialRecords[i].khrq.Substring(0, 4).ToString() + InitialRecords[i].khrq.Substring(5, 2).ToString() + InitialRecords[i].khrq.Substring(8, 2).ToString();
                    }
                    if (InitialRecords[i].bgrq.ToString() == "" || InitialRecords[i].bgrq.ToString() == string.Empty)
                    {

                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[i + 5, 15].Text = InitialRecords[i].bgrq.Substring(0, 4).ToString() + InitialRecords[i].bgrq.Substring(5, 2).ToString() + InitialRecords[i].bgrq.Substring(8, 2).ToString();
                    }
                    if (InitialRecords[i].zxrq.ToString() == "" || InitialRecords[i].zxrq.ToString() == string.Empty)
                    {

                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[i + 5, 16].Text = InitialRecords[i].zxrq.Substring(0, 4).ToString() + InitialRecords[i].zxrq.Substring(5, 2).ToString() + InitialRecords[i].zxrq.Substring(8, 2).ToString();
                    }
                    if (InitialRecords[i].ffrq.ToString() == "" || InitialRecords[i].ffrq.ToString() == string.Empty)
                    {

                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[i + 5, 17].Text = InitialRecords[i].ffrq.Substring(0, 4).ToString() + InitialRecords[i].ffrq.Substring(5, 2).ToString() + InitialRecords[i].ffrq.Substring(8, 2).ToString();
                    }
                    // Only an exact "Y" shows 是. Anything else, including the empty string from a
                    // missing tag, shows 否; the same rule applies to columns 11, 12 and 13.
                    if (InitialRecords[i].sxjszhbz == "Y")
                    {
                        fpSpread1.ActiveSheet.Cells[i + 5, 11].Text = "是";
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[i + 5, 11].Text = "否";
                    }
                    if (InitialRecords[i].tszhbz == "Y")
                    {
                        fpSpread1.ActiveSheet.Cells[i + 5, 12].Text = "是";
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[i + 5, 12].Text = "否";
                    }
                    if (InitialRecords[i].cktszhbz == "Y")
                    {
                        fpSpread1.ActiveSheet.Cells[i + 5, 13].Text = "是";
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[i + 5, 13].Text = "否";
                    }
                    // The branch name is found in BankBranchList by code. If several entries
                    // match, the last one wins; with no match, the branch text stays as it was.
                    foreach (BankOutletRecord SX in BankBranchList)
                    {
                        if (SX.YHYYWD_DM == InitialRecords[i].yhyywdDm)
                        {
                            fpSpread1.ActiveSheet.Cells[i + 5, 7].Text = SX.YHYYWDMC;
                        }
                    }
                    #region 代码检索

                    // The entries of the code-list file are the children of its second top-level
                    // node. Type is read on every entry, while Code, Code1 and Name are read only
                    // once the conditions before them hold.
                    foreach (XmlNode node in dom.ChildNodes[1].ChildNodes)
                    {

                        if (node.Attributes["Type"].Value.Trim() == "DM_CKZHB_YHZHXZ" && node.Attributes["Code"].Value.Trim() == InitialRecords[i].yhzhxzDm.ToString())
                        {
                            fpSpread1.ActiveSheet.Cells[i + 5, 1].Text = node.Attributes["Name"].Value.Trim();

                        }
                        // City names match Code1 against the first four characters of the region
                        // code.
                        if (node.Attributes["Type"].Value.Trim() == "DM_CKZHB_XZQH_SH" && node.Attributes["Code1"].Value.Trim() == InitialRecords[i].xzqhszDm.Substring(0, 4))
                        {
                            fpSpread1.ActiveSheet.Cells[i + 5, 4].Text = node.Attributes["Name"].Value.Trim();

                        }
                        // District names need two matches: Code must equal the four-character city
                        // code and Code1 the last two characters. A district code alone is not
                        // enough, because it only has meaning under its city.
                        if (node.Attributes["Type"].Value.Trim() == "DM_WCJY_XZQH_QU" && node.Attributes["Code"].Value.Trim() == InitialRecords[i].xzqhszDm.Substring(0, 4) && node.Attributes["Code1"].Value.Trim() == InitialRecords[i].xzqhszDm.Substring(4, 2))
                        {
                            fpSpread1.ActiveSheet.Cells[i + 5, 5].Text = node.Attributes["Name"].Value.Trim();

                        }
                        // Bank type and currency names are matched on Code against the record's
                        // own codes, filling columns 6 and 10.
                        if (node.Attributes["Type"].Value.Trim() == "DM_CKZHB_YHHB" && node.Attributes["Code"].Value.Trim() == InitialRecords[i].yhhbDm)
                        {
                            fpSpread1.ActiveSheet.Cells[i + 5, 6].Text = node.Attributes["Name"].Value.Trim();

                        }
                        if (node.Attributes["Type"].Value.Trim() == "DM_GY_HB" && node.Attributes["Code"].Value.Trim() == InitialRecords[i].hbszDm)
                        {
                            fpSpread1.ActiveSheet.Cells[i + 5, 10].Text = node.Attributes["Name"].Value.Trim();

                        }
                    }
                    #endregion
                }

            }
            #endregion
        }
        //多线程:通讯数据
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs on the worker's thread, so Initialization_Message executes there;
            // Data_Loading then reads the InitialRecords it sets.
            Initialization_Message();
        }
    }
}
