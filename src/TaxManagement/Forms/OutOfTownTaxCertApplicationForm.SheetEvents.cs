/*
 * Handles cell clicks, edits and attachment buttons on the two sheets of the out-of-town business
 * certificate application, and checks for a pending application. Clicks on the application sheet
 * fill the business-mode and industry cells with a display name in Text and a code in Tag, which
 * the submit handler reads back. Edits and row deletion recompute the contract total from the
 * column 7 amounts of the goods and service rows. Attachment buttons upload a chosen file under a
 * random name, keep a local copy, and record the status, local path and server name in the
 * attachment sheet. Dbsx asks the service for an unfinished application in the chosen district and
 * is called from the submit handler.
 */
#region using命名空间


using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
#endregion

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 外出经营活动税收管理证明申请 
    /// </summary>
    public partial class OutOfTownTaxCertApplicationForm : Form
    {
        /// <summary>
        /// Attachment sheet opened from SSSX_WCJY_FJZL.xml. Column 7 holds the upload status,
        /// column 9 the local path and column 10 the server file name.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        /// <summary>
        /// Application sheet opened from SSSX_WCJYSQ.xml. The fixed cell addresses come from that
        /// template, and the goods and service rows run from 9 to RowCount - 4.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;

        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Only cell (6,1) opens the business-mode picker. A cancelled dialog leaves the Text
            // and the Tag unchanged, and the submit handler reads that Tag as jyfs_dm.
            if (e.Column == 1 && e.Row == 6)
            {
                frmTS_SX_ComLst_jyfs from01 = new frmTS_SX_ComLst_jyfs("DM_WCJY_JYFS");
                if (from01.ShowDialog() == DialogResult.OK)
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = from01.ls_name.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = from01.ls_code.ToString();
                }
            }

            if (e.Column == 6 && e.Row == 6)
            {
                // The industry picker gets the sheet and cell (6,6) and writes the chosen text
                // into that cell itself.
                frmTS_SX_DM_HYDM frmTS_SX_DM_HYDM1 = new frmTS_SX_DM_HYDM(fpSpread1, 6, 6);
                frmTS_SX_DM_HYDM1.ShowDialog();
                // 选择器写入“名称 代码”，报送的行业代码取其代码
                string hy = fpSpread1.ActiveSheet.Cells[6, 6].Text;
                // The code is the text after the last space, so "名称 4710" gives "4710". Text with
                // no space is taken whole, because LastIndexOf returns -1. This also runs when the
                // picker is cancelled, and it replaces the HYDM Tag set during the prefill.
                fpSpread1.ActiveSheet.Cells[6, 6].Tag = hy.Substring(hy.LastIndexOf(' ') + 1);
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            int ads = 0;
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();

            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;          

            DeleteLinePTFPJCCX();

            ads++;
            if (ads == 0)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n删除行失败，请点选想要删除行处（最后一样不能上出），再进行添加！");
            }
            else
            {
                decimal WSCJZT = new decimal(0, 0, 0, false, 2);
                // The total is recomputed after the delete, so the removed row's amount drops out.
                // The starting zero has scale 2, so amounts 1200 and 300.5 in rows 9 and 10 give
                // "1500.50". The result goes to row RowCount - 3, column 2, which is submitted as
                // htje.
                for (int i = 9; i <= fpSpread1.ActiveSheet.RowCount - 4; i++)
                {
                    WSCJZT += TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 7].Text);//经营项目总收入额
                }
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 2].Text = WSCJZT.ToString();
            }
        }

        private void fpSpread2_CellClick(object sender, CellClickEventArgs e)
        {
            

        }

        private void fpSpread2_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            fpSpread2.StopCellEditing();
            // Only the column 8 buttons in attachment rows 2 and 3 upload. The submit handler
            // gives row 2 one attachment type code and later rows another.
            if (e.Column == 8 && (e.Row == 2 || e.Row == 3))
            {
                // The server name is a 32-character hex GUID followed by the original extension
                // with its dot. For example, photo.jpg becomes the GUID plus ".jpg", so each
                // upload gets its own name.
                string str = System.Guid.NewGuid().ToString("N");
                OpenFileDialog Openfile = new OpenFileDialog();
                string Filepath = "";
                Openfile.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";

                int lexe = 0;
                string declaredate = string.Empty;
              
                string filepath = string.Empty;
                if (Openfile.ShowDialog() == DialogResult.OK)
                {
                    Filepath = Openfile.FileName;
                }
                else
                {
                    //取消选择上传文件，状态位为未上传
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
                    return;
                }

                //文件后缀名类型
                lexe = Openfile.FileName.LastIndexOf('.');
                declaredate = Openfile.FileName.Substring(lexe);
                //被上传文件名
                string ExcelPath = str + declaredate;
                //文件上传至服务器
                bool SendFtp = FtpUpload.UploadFileByBW(Openfile.FileName, ExcelPath);
                if (SendFtp)
                {
                    // The submit handler includes a row only when column 7 reads exactly "已上传",
                    // and it sends column 10 as the file name.
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "已上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);
                    fpSpread2.ActiveSheet.Cells[e.Row, 10].Text = ExcelPath; //记录上传后的文件名

                    //判断临时文件夹是否存在，不存在则创建
                    if (!Directory.Exists(Application.StartupPath + "\\\\flzl_temp"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\\\flzl_temp");
                    }                   
                    string sourceFile = Openfile.FileName;
                    string destFile = Application.StartupPath + "\\\\flzl_temp\\\\" + ExcelPath;

                    bool overWrite = true;
                    // The local copy under flzl_temp uses the server name and overwrites any file
                    // already there with that name.
                    File.Copy(sourceFile, destFile, overWrite);
                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = sourceFile;

                    MessageEx.ShowOkMsg("电子税务局系统提示：上传成功");
                    

                }
                else
                {
                    MessageEx.ShowWarnMsg("电子税务局系统提示：上传失败");
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
                }
                fpSpread2.StopCellEditing();
            }

        }

        private static string EscapeSqlLiteral(string value)
        {
            // Doubles single quotes so that a value spliced into SQL text stays inside its quotes.
            // A null input is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        private string Dbsx()
        {
            string Resultflag = "";


            Sys_Comp company = PublicInfo.Sys_Comp;
            // Start and end are both today, so the query matches certificates whose
            // zmyxqxq-to-zmyxqxz window covers today, for the chosen district and with status 05
            // or 07.
            string start = System.DateTime.Now.ToString("yyyy-MM-dd");
                        string end = System.DateTime.Now.ToString("yyyy-MM-dd");
                        StringBuilder resultBuilder = new StringBuilder();
                        resultBuilder.Append("select a.clzt   clztdm,a.tjsj   sj,'','','','','','' from etax.sw_sx_wcjyhdssglzm t,etax.sw_sx_bsy a  ");                        
                        resultBuilder.Append("where t.djxh = a.djxh and (a.clzt = '05' or a.clzt = '07') and  ");
                        resultBuilder.Append(
                            " t.djxh= '" + EscapeSqlLiteral(company.FxDjxh) + "' and a.swsxdm='0013' and t.ywlsh=a.ywlsh and t.wcjydxzqhsz_dm ='" + EscapeSqlLiteral(ls_xhqh_dm) + "' "
                            + "and t.zmyxqxq <=to_date('" + start + "','yyyy-mm-dd')  and t.zmyxqxz >=to_date('" + end + "','yyyy-mm-dd')"
                           );

                        SxResult result = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress((resultBuilder.ToString())));
                        // When Flag is false, no message is shown and the method returns "0".
                        if (result.Flag)
                        {
                            XmlDocument xmlDocument = new XmlDocument();
                            xmlDocument.LoadXml(result.Value);
                            XmlDocument xixDocument = new XmlDocument();
                            xixDocument.InnerXml = xmlDocument.InnerXml;
                            //解析xml,获取返回消息
                            XmlNode nodeMessage = SBBW_XmlOpr.GetNodeByPath(xixDocument, "tiripPackage/returnState/returnMessage");

                            XmlElement root0 = xmlDocument.DocumentElement;
                            //获得第一级全部子节点
                            XmlNodeList sonNodelist0 = root0.GetElementsByTagName("jmbaGridlb");
                            //返回结果集
                            if (sonNodelist0.Count > 0)
                            {
                                string YWSM = "";
                                string sbrq="";
                                string sbzt="";
                                // Each row overwrites YWSM and sbzt, so the message shows the
                                // values from the last row. A status of "05" displays as awaiting
                                // pre-review, and any other status as under approval.
                                foreach (XmlNode book in sonNodelist0)
                                {
                                    XmlNodeList bbh = ((XmlElement)book).GetElementsByTagName("bb");
                                    //业务状态
                                    XmlNodeList ywszt = ((XmlElement)book).GetElementsByTagName("aa");
                                    if (ywszt[0].InnerText == "05")
                                    {
                                        sbzt = "等待预审";
                                    }
                                    else
                                    {
                                        sbzt = "审批中";
                                    }
                                    YWSM = bbh[0].InnerText;
                                }

                                MessageEx.ShowWarnMsg("系统提示：\r\n您在" + YWSM + "已存在【外出经营活动税收管理证明申请】待办信息,当前状态【" + sbzt + "】");
                                WaitFormService.CloseWaitForm();
                                return Resultflag = "1";
                            }
                        }

            return Resultflag = "0";

        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Runs on every edit, so the total in row RowCount - 3, column 2 always follows the
            // column 7 amounts of rows 9 through RowCount - 4.
            decimal WSCJZT = new decimal(0, 0, 0, false, 2);
            for (int i = 9; i <= fpSpread1.ActiveSheet.RowCount - 4; i++)
            {
                WSCJZT += TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 7].Text);//经营项目总收入额
            }
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 2].Text = WSCJZT.ToString();
        }
    }
}
