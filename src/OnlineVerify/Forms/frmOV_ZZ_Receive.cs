/*
 * Lists VAT invoice deduction packages that wait for verification results, fetches each result
 * from the server and imports it into the local database. On load the form reads the company
 * version into strVersion and fills the list with pending packages (FileStatus "0"); the receive
 * button writes the chosen package name into the rz_name node of wlpz.xml, which the download,
 * decrypt and import steps all read back, so it must be written first. The BSFS parameter chooses
 * between direct client download (HTTP for version 22, an external DLL otherwise) and a signed
 * request sent through an SSL control. The downloaded file is then decrypted with the company key
 * and unzipped, its header is checked, verification results are written, and the package is marked
 * status "3". Checking the date box switches to querying and deleting received packages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.Web.Security;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using AxZSSLLib;
using Pelbevio.eTax.OnlineVerify.Model;
using Pelbevio.eTax.OnlineVerify.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Security;

namespace Pelbevio.eTax.OnlineVerify.Forms
{
    using BLLFactory = Pelbevio.eTax.OnlineVerify.BLLFactory.BLLInstance;

    /// <summary>
    /// Shares bErrorFile, strVersion, strBSFS and the selected list row between the receive handler
    /// and its helper methods; the helpers read the selected row and the config file rather than
    /// taking them as arguments.
    /// </summary>
    public class frmOV_ZZ_Receive : Form
    {

        #region 字段
        /// <summary>
        /// 判断是否打开发票认证接收结果文件错误
        /// </summary>
        private bool bErrorFile = false;
        /// <summary>
        /// 企业版本号
        /// </summary>
        private int strVersion = 0;
        /// <summary>
        /// 认证方式
        /// </summary>
        private string strBSFS;
        /// <summary>
        /// 发票抵扣联认证报文
        /// </summary>
        public TaxHead m_head = default(TaxHead);

        /// <summary>
        /// Columns are read by position: SubItems[0] is item.Text under the checkbox column, 1 the
        /// sequence number, 2 the receive state text, 3 the time, 4 the DAT file name, 5 amount, 6
        /// tax, 7 invoice count, 8 passed, 9 failed; reordering the columns in InitializeComponent
        /// would break every handler that reads SubItems[2] or SubItems[4].
        /// </summary>
        private ListView livReceive;
        private ColumnHeader cohRState;
        private ColumnHeader cohRTime;
        private ColumnHeader cohRDatName;
        private ColumnHeader cohRJE;
        private ColumnHeader cohRSE;
        private ColumnHeader cohFpCount;
        private ColumnHeader cohPass;
        private ColumnHeader cohUnPass;
        private ColumnHeader cohXuhao;
        private ToolStripButton toolStripButton1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton2;
        private ColumnHeader coSelect;
        private ToolStripButton tspQuery;
        private ToolStripButton tspDelete;
        /// <summary>
        /// The pickers' displayed text becomes the date bounds in LoadVeryPackage's filter; they
        /// are enabled only while chkDate is checked.
        /// </summary>
        private DateTimePicker dtStart;
        private Label label2;
        private DateTimePicker dtEnd;
        /// <summary>
        /// Switches the form between the pending-package view and the date-range view of received
        /// packages, and enables or disables the controls used by that second view.
        /// </summary>
        private CheckBox chkDate;
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private IContainer components = null;

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmOV_ZZ_Receive()
        {
            // Any exception while building the controls is shown as an error message instead of
            // propagating out of the constructor.
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg(ex.Message);
            };
        }

        #endregion

        #region 方法
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Doubles single quotes so a value can sit inside the quoted literals of the filter
            // strings built below, e.g. a'b becomes a''b; null is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// 加载未接收数据
        /// </summary>
        public void LoadUnVerifyData()
        {
            try
            {
                // Pending packages are those with FileStatus '0' that belong to the current
                // operator and the current company's taxpayer number.
                string strWhere = string.Format("FileStatus = '0'and CZY = '{0}' and NSH = '{1}'",
                    SqlText(PublicInfo.Sys_User.UName), SqlText(PublicInfo.Sys_Comp.NSRSBH));
                IList<OV_FileManager> ovfile_list = BLLFactory.CreateOV_FileManager().GetModelList(strWhere);
                // 将认证选中checkbox的长度置零
                livReceive.Columns[0].Width = 0;
                // Clearing first keeps a refresh from duplicating rows.
                livReceive.Items.Clear();
                if (ovfile_list.Count > 0)
                {
                    // For each package, totals come from GetTotalList and the model is fetched
                    // again by file name; if fileinfo is null the package gets no row. sum[0] is
                    // read directly, so an empty totals list throws and lands in the catch,
                    // leaving any rows added so far.
                    for (int i = 0; i < ovfile_list.Count; i++)
                    {
                        IList<SumOV_TaxDataZZ> sum = BLLFactory.CreateOV_TaxDataZZ().GetTotalList(ovfile_list[i].FileName);
                        OV_FileManager fileinfo = new OV_FileManager();
                        fileinfo = BLLFactory.CreateOV_FileManager().GetModel(ovfile_list[i].FileName);
                        if (fileinfo != null)
                        {
                            // 列表中添加一行
                            ListViewItem item = new ListViewItem();
                            // Sequence numbers count only rows actually added, so they stay
                            // 1-based and consecutive even when a package is skipped; with two
                            // rows already present the next is "3".
                            int count = livReceive.Items.Count;
                            string inumber = (count + 1).ToString();
                            // Text fills the hidden checkbox column (width 0 in this view), so the
                            // following Add calls fill columns 1 onward.
                            item.Text = "";
                            item.SubItems.Add(inumber);
                            item.SubItems.Add("待接收数据");//接收状态 
                            item.SubItems.Add(fileinfo.OperatetTime.ToString("yyyy-MM-dd HH:mm:ss"));//接收/打包时间
                            item.SubItems.Add(ovfile_list[i].FileName);//DAT文件名
                            // "f2" gives two decimals, e.g. 1234.5 becomes "1234.50".
                            item.SubItems.Add(sum[0].SJE.ToString("f2"));
                            item.SubItems.Add(sum[0].SSE.ToString("f2"));
                            // Pending rows stop after the invoice count; the passed and failed
                            // columns stay empty.
                            item.SubItems.Add(sum[0].SCount);
                            livReceive.Items.Add(item);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // The error is logged with details, and the user sees only a short message.
                Log.Error("增值税中接收结果窗体加载未接收数据函数异常!", err);
                MessageEx.ShowErrorMsg("加载未接收数据失败!");
            }
        }
        /// <summary>
        /// 加载已接收数据
        /// </summary>
        public void LoadVeryPackage()
        {
            // 显示发票认证接收界面中的listview
            try
            {
                // 将认证选中checkbox的长度置为60
                livReceive.Columns[0].Width = 60;
                // 显示发票认证接收界面中的listview
                livReceive.Items.Clear();
                // Received packages are those with FileStatus '3' for this operator and company
                // whose OperatetTime lies between the two pickers' texts, both bounds inclusive.
                string strWhere = string.Format("FileStatus = '3'and CZY = '{0}' and NSH = '{1}'" +
                    "and OperatetTime >= '{2}' and OperatetTime <= '{3}'",
                    SqlText(PublicInfo.Sys_User.UName), SqlText(PublicInfo.Sys_Comp.NSRSBH), SqlText(dtStart.Text), SqlText(dtEnd.Text));
                IList<OV_FileManager> ovfile_list = BLLFactory.CreateOV_FileManager().GetModelList(strWhere);
                // One helper instance turns each file name into its receive time.
                CCommon cm = new CCommon();
                for (int i = 0; i < ovfile_list.Count; i++)
                {
                    // Packages with an empty file name get no row.
                    if (ovfile_list[i].FileName != "")
                    {
                        // The list is replaced by the call's result; the code below reads element
                        // 0 as the passed count and element 1 as the failed count.
                        List<int> passcount = new List<int>();
                        // 获取明细数据的总份数、认证通过份数和认证未通过份数
                        passcount = BLLFactory.CreateOV_TaxDataZZ().GetPassCount(ovfile_list[i].FileName);
                        // 列表中添加一行
                        ListViewItem item = new ListViewItem();
                        int count = livReceive.Items.Count;
                        string inumber = (count + 1).ToString();
                        item.Text = "";
                        item.SubItems.Add(inumber);
                        // The receive time arrives as a compact digit string and the inserts
                        // format it, each position counting earlier inserts: "20140701123045"
                        // becomes "2014-0701123045", then "2014-07-01123045", "2014-07-01 123045",
                        // "2014-07-01 12:3045" and finally "2014-07-01 12:30:45". A string shorter
                        // than 12 characters makes a later Insert throw.
                        string dt = cm.GetDateOfReceive(ovfile_list[i].FileName);//获取接收时间
                        StringBuilder recedate = new StringBuilder();
                        recedate.Append(dt);
                        recedate.Insert(4, "-");
                        recedate.Insert(7, "-");
                        recedate.Insert(10, " ");
                        recedate.Insert(13, ":");
                        recedate.Insert(16, ":");
                        dt = recedate.ToString();
                        item.SubItems.Add("已接收数据");//接收状态  
                        item.SubItems.Add(dt);//接收时间
                        item.SubItems.Add(ovfile_list[i].FileName);//DAT文件名
                        IList<SumOV_TaxDataZZ> sum = BLLFactory.CreateOV_TaxDataZZ().GetTotalList(ovfile_list[i].FileName);
                        item.SubItems.Add(sum[0].SJE.ToString("f2"));
                        item.SubItems.Add(sum[0].SSE.ToString("f2"));
                        // 审核后已处理过的数据总份数（认证通过、认证未通过的份数之和）
                        item.SubItems.Add(Convert.ToString(passcount[0] + passcount[1]));
                        // Passed and failed counts fill the last two columns; their sum fills the
                        // invoice-count column above.
                        item.SubItems.Add(Convert.ToString(passcount[0]));
                        item.SubItems.Add(Convert.ToString(passcount[1]));
                        livReceive.Items.Add(item);
                    }
                }
            }
            catch (Exception err)
            {
                Log.Error("增值税中接收结果窗体加载已接收数据函数异常!", err);
                MessageEx.ShowErrorMsg("加载已接收数据失败!");
            }
        }
        /// <summary>
        /// 点击接收认证结果按钮执行事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Handles the receive button: validates the selected row, records its name in
            // wlpz.xml, then follows one of three transport paths, each ending with a
            // decrypt-and-import step and a reload of the pending list.
            try
            {
                // 判断是否有选中的数据
                if (livReceive.SelectedItems.Count > 0)
                {
                    // 获取列表中选中的行
                    int nSelectIndex = Convert.ToInt32(livReceive.SelectedIndices[0]);
                    // The state text and file name are read by column position (2 and 4).
                    string strReceiveState = livReceive.Items[nSelectIndex].SubItems[2].Text;
                    string strTitle = livReceive.Items[nSelectIndex].SubItems[4].Text;
                    // Received rows appear only in the date-range view, so receiving one again is
                    // refused.
                    if (strReceiveState == "已接收数据")
                    {
                        MessageEx.ShowInfoMsg("该文件包已经接收过，请选择待接收的文件包!");
                        return;
                    }
                    CCommon cm = new CCommon();
                    // From here strName.Substring(7) is used throughout: the first seven
                    // characters are replaced by RZ00101, RZ00102 or RZ00103 to name related
                    // files, so a name shorter than seven characters throws into the catch.
                    string strName = cm.FindDotBeforeName(strTitle);//去掉 .dat 后缀
                    // 修改上传文件名称
                    ChangeWLPZ();
                    // BSFS is read on every click and kept in the field, which WD_DealWithXML
                    // later passes to the result importer.
                    OV_Parameter ovparam = BLLFactory.CreateOV_Parameter().GetModel("BSFS");
                    // 得到认证方式（0：客户端直接接收结果  1：WEB接收结果）
                    strBSFS = ovparam.StrValue;
                    // 判段操作是否成功
                    bool bIsSucess = false;
                    string strTempFileName = string.Empty;
                    // 客户端直接接收服务器认证明细结果
                    if (strBSFS == "0")
                    {
                        // For a stripped name made of a seven-character prefix and suffix S, the
                        // download target is tmpfiles\RZ00101S.dat.
                        StringBuilder strdat = new StringBuilder();
                        strdat.Append("RZ00101");
                        strdat.Append(strName.Substring(7));
                        strdat.Append(".dat");
                        string strDownFile = Path.Combine(Application.StartupPath, "OnlineVerify\\" +
                            "tmpfiles\\" + strdat.ToString());
                        // Version 22 uses the HTTP download from the old server; every other
                        // version goes through OperateDLL.
                        if (strVersion == 22)
                        {
                            // HttpDown saves the server reply into strDownFile and returns true
                            // only when the reply is long enough to be a result file.
                            bIsSucess = HttpDown(strDownFile, strName);
                            if (bIsSucess)
                            {
                                // The row is removed before processing; whatever happens next, the
                                // list is rebuilt by LoadUnVerifyData.
                                livReceive.Items.Remove(livReceive.Items[nSelectIndex]);
                                // Returns the extracted XML path, or null when the key is missing
                                // or decryption or unzip fails; decryption and unzip failures also
                                // set bErrorFile.
                                string str_dat = WD_DataToXML(strDownFile);
                                if (str_dat != null && !bErrorFile)
                                {
                                    bIsSucess = WD_DealWithXML(str_dat);
                                    if (bIsSucess)
                                    {
                                        LoadUnVerifyData();
                                    }
                                    else
                                    {
                                        // When the import fails, RecoverPackage is called on the
                                        // package and its file-manager record is deleted, both
                                        // keyed by the list's file name.
                                        BLLFactory.CreateOV_TaxDataZZ().RecoverPackage(strTitle);
                                        BLLFactory.CreateOV_FileManager().Delete(strTitle);
                                        LoadUnVerifyData();
                                    }
                                }
                                else
                                {
                                    BLLFactory.CreateOV_TaxDataZZ().RecoverPackage(strTitle);
                                    BLLFactory.CreateOV_FileManager().Delete(strTitle);
                                    LoadUnVerifyData();
                                }

                                // This check runs after either branch above; its RecoverPackage
                                // call is keyed by the stripped name plus ".dat" rather than by
                                // the list text.
                                if (bErrorFile || !bIsSucess)
                                {
                                    string strReFile = string.Empty;
                                    string strReTitle = string.Empty;
                                    strReTitle = str_dat;
                                    strReFile = strName + ".dat";
                                    BLLFactory.CreateOV_TaxDataZZ().RecoverPackage(strReFile);
                                    BLLFactory.CreateOV_FileManager().Delete(strTitle);
                                    LoadUnVerifyData();
                                }
                            }
                            else
                            {
                                // HttpDown has already shown the server message or error, so only
                                // the list is refreshed.
                                LoadUnVerifyData();
                                return;
                            }
                        }
                        else
                        {
                            // Non-22 versions let the external DLL write feedback files into
                            // hljPlateForm\tmpfiles; mode 1 fetches them.
                            string strsoulandfile = Application.StartupPath + "\\OnlineVerify\\hljPlateForm\\tmpfiles\\";
                            string strnsrsbh = PublicInfo.Sys_Comp.NSRSBH;
                            List<string> arr_filelist = new List<string>();
                            List<string> arr_filelist_fk = new List<string>();
                            // A stored global password is used when present; otherwise the login
                            // form collects one. It is hidden before ShowDialog because ShowDialog
                            // refuses a form that is already visible.
                            if (GlobalVariants.strpasword == null)
                            {
                                frmOV_ZZ_LoginWeb frm = new frmOV_ZZ_LoginWeb();
                                frm.Owner = this;
                                frm.Show();
                                frm.Visible = false;
                                // A cancelled dialog leaves bIsSucess false, so the handler
                                // returns at the else branch below without touching the package.
                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    bIsSucess = OperateDLL.OperateDLL1(strsoulandfile, strnsrsbh, frm.StrPassward, 1, ref arr_filelist);
                                }
                            }
                            else
                            {
                                bIsSucess = OperateDLL.OperateDLL1(strsoulandfile, strnsrsbh, GlobalVariants.strpasword, 1, ref arr_filelist);
                            }

                            if (bIsSucess)
                            {
                                // The suffix is taken from strTitle, which still carries ".dat",
                                // so the expected feedback file is RZ00101S.dat in the DLL's
                                // folder.
                                string fileSuffix = strTitle.Substring(7);
                                string dt = Path.Combine(strsoulandfile, "RZ00101" + fileSuffix);
                                // No file there means the server has not answered for this package
                                // yet.
                                if (File.Exists(dt))
                                {
                                    // For these versions WD_DataToXML derives the zip and XML
                                    // names from this path, and version 23 extracts into the
                                    // hljPlateForm folder.
                                    string str_dat = WD_DataToXML(dt);
                                    if (str_dat != null)
                                    {
                                        bIsSucess = WD_DealWithXML(str_dat);
                                    }
                                    // Mode 2 runs only after the result was decrypted, imported
                                    // and accepted, and always passes the global password.
                                    if (str_dat != null && !bErrorFile && bIsSucess)
                                        bIsSucess = OperateDLL.OperateDLL1(dt, strnsrsbh, GlobalVariants.strpasword, 2, ref arr_filelist_fk);
                                    LoadUnVerifyData();
                                }
                                else
                                {
                                    MessageEx.ShowInfoMsg("还没有该包的反馈!");
                                    return;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    else  //通过Web服务
                    {
                        #region 组合发送包 加密 上传、下载 解密
                        // The web path first writes the signed request tmpfiles\RZ00102S.xml, the
                        // same path passed to DownFile just below.
                        bIsSucess = ExportReceiveXml(strName);
                        if (bIsSucess)
                        {
                            List<string> arrFile = new List<string>();
                            string strdown = Path.Combine(Application.StartupPath, "OnlineVerify\\" +
                                "tmpfiles\\RZ00102" + strName.Substring(7) + ".xml");
                            // DownFile returns the decoded business file path, the sentinel "5"
                            // when the server is still processing, or null on any failure.
                            strTempFileName = DownFile(strdown);
                            if (strTempFileName != null)
                            {
                                // "5" means the server is still working on the package, so nothing
                                // is rolled back and the user can retry later.
                                if (strTempFileName == "5")
                                {
                                    LoadUnVerifyData();
                                    return;
                                }

                                // The business file is decrypted and unzipped exactly like the
                                // direct-download file.
                                string str_xml = WD_DataToXML(strTempFileName);
                                if (str_xml != null && !bErrorFile)
                                {
                                    bIsSucess = WD_DealWithXML(str_xml);
                                }
                                else
                                {
                                    // A failed decrypt or unzip returns here without rolling the
                                    // package back.
                                    LoadUnVerifyData();
                                    return;
                                }
                                // A failed import rolls the package back with RecoverPackage and
                                // deletes its file-manager record.
                                if (bErrorFile || !bIsSucess)
                                {
                                    string strReFile = string.Empty;
                                    string strReTitle = string.Empty;
                                    strReTitle = str_xml;
                                    strReFile = strName + ".dat";
                                    BLLFactory.CreateOV_TaxDataZZ().RecoverPackage(strReFile);
                                    BLLFactory.CreateOV_FileManager().Delete(strTitle);
                                    LoadUnVerifyData();
                                }
                                // Only a successful import deletes the uploaded copy in the upload
                                // folder.
                                if (bIsSucess)//如果正常接收认证结果信息那么就将上传的文件删除掉。
                                {
                                    File.Delete(Application.StartupPath + "\\OnlineVerify\\upload\\" + strTitle);
                                }
                                LoadUnVerifyData();
                            }
                            else
                            {
                                // Any DownFile failure other than "still processing" rolls the
                                // package back and removes its record.
                                BLLFactory.CreateOV_TaxDataZZ().RecoverPackage(strTitle);
                                BLLFactory.CreateOV_FileManager().Delete(strTitle);
                                LoadUnVerifyData();
                                return;
                            }
                        }
                        else
                        {
                            return;
                        }
                        #endregion
                    }
                }
                else
                {
                    MessageEx.ShowInfoMsg("请选择要接收的数据!");
                }
                #region 记录日志
                // The operation log entry is written only when the handler reaches this point, so
                // the early returns above skip it.
                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                pi.AddOprLog("用户使用了增值税接收结果界面上接收认证结果功能");
                #endregion
            }
            catch (Exception ex)
            {
                Log.Error("增值税接收结果窗体中接收结果事件异常!", ex);
                MessageEx.ShowErrorMsg("接收数据失败!");
            }
        }
        /// <summary>
        /// 导出接收发票认证结果通信报文
        /// </summary>
        /// <param name="strTitle"></param>
        /// <returns></returns>
        private bool ExportReceiveXml(string strTitle)
        {
            // Builds the web request for one package: the raw package and a generated technology
            // header are Base64 encoded, hashed together, and written as three parts into
            // tmpfiles\RZ00102S.xml.
            try
            {
                string filename = string.Empty;
                // strTitle here is the name without extension, so the package read is
                // upload\<name>.dat.
                filename = Application.StartupPath + "\\OnlineVerify\\upload\\" + strTitle + ".dat";
                FileStream fs = File.Open(filename, FileMode.Open, FileAccess.ReadWrite);
                byte[] data;
                data = new byte[fs.Length];
                // The whole file is read in one call; Convert.ToInt32 limits it to files under 2
                // GB.
                fs.Read(data, 0, Convert.ToInt32(fs.Length));
                string str = string.Empty;
                str = Convert.ToBase64String(data);
                fs.Close();
                string strTech = string.Empty;
                OV_ZZ_BWInterface exp = new OV_ZZ_BWInterface();
                bool IsCc = false;
                // The technology header names the result file RZ00101S.dat and is written to
                // technologyDown.xml, then read back as bytes.
                strTech = Application.StartupPath + "\\OnlineVerify\\tmpfiles\\technologyDown.xml";
                string strname = strTitle.Substring(7);
                StringBuilder strrename = new StringBuilder();
                strrename.Append("RZ00101");
                strrename.Append(strname);
                string strreFfile = strrename.ToString() + ".dat";
                exp.ExportFileTechnology(strTech, strreFfile, IsCc);
                string techBase64 = string.Empty;
                FileStream fs1 = File.Open(strTech, FileMode.Open, FileAccess.ReadWrite);
                byte[] data1;
                data1 = new byte[fs1.Length];
                fs1.Read(data1, 0, Convert.ToInt32(fs1.Length));
                techBase64 = Convert.ToBase64String(data1);
                fs1.Close();
                // The digest input is the header's Base64 text followed by the package's Base64
                // text, in that order.
                StringBuilder sblsql = new StringBuilder();
                sblsql.Append(techBase64);
                sblsql.Append(str);
                string strFinally = sblsql.ToString();
                // 进行散列算法：SHA1加密
                string strHashPass = FormsAuthentication.HashPasswordForStoringInConfigFile(strFinally, "SHA1");
                CCommon common = new CCommon();

                // 将16进制串转换为字节数组
                byte[] pwdBuffer = common.strToHexByte(strHashPass);
                // 将字节数组转换为Base64串
                string strBase64 = Convert.ToBase64String(pwdBuffer);
                //发票抵扣联异步接收
                OV_ZZ_BWInterface exp1 = new OV_ZZ_BWInterface();
                string strdownloadxml = string.Empty;
                // The request file shares the suffix S with the package, which ties it to the
                // later response and result names.
                strdownloadxml = Application.StartupPath + "\\OnlineVerify\\tmpfiles\\RZ00102" + strname + ".xml";
                CCommon exp2 = new CCommon();
                // ExportXml writes the header, package and digest Base64 strings into the request
                // file.
                exp2.ExportXml(strdownloadxml, techBase64, str, strBase64);
                return true;
            }
            catch (Exception ex)
            {
                // A false return makes the receive handler stop without rolling anything back.
                Log.Error("增值税接收结果窗体中导出通信报文异常!", ex);
                MessageEx.ShowInfoMsg("导出通信报文失败!");
                return false;
            }
        }
        /// <summary>
        /// 修改wlpz.xml文件
        /// </summary>
        private void ChangeWLPZ()
        {
            // Stores the selected row's file name, without extension, in the rz_name node so the
            // later steps can build RZ001xx names from it.
            try
            {
                // The caller has already checked that a row is selected.
                int nSelectIndex = Convert.ToInt32(livReceive.SelectedIndices[0]);
                CCommon cm = new CCommon();
                // 修改上传文件名称
                XmlDocument xmlDoc = new XmlDocument();
                // Resets the process working directory to the application base directory before
                // the file is loaded.
                Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
                string path = Application.StartupPath + "\\OnlineVerify\\wlpz.xml";
                xmlDoc.Load(path);
                // A missing node makes node null, and the exception is caught below.
                XmlNode node = xmlDoc.SelectSingleNode("SB_wlpzxx/rz_name");
                node.InnerText = cm.FindDotBeforeName(livReceive.Items[nSelectIndex].SubItems[4].Text);
                xmlDoc.Save(path);
            }
            catch (Exception err)
            {
                // The error is shown but not rethrown, so the receive handler carries on with
                // whatever rz_name held before.
                Log.Error("增值税接收结果窗体中改写wlpz.xml文件名时异常!", err);
                MessageEx.ShowErrorMsg("修改上传文件名失败!");
            }
        }
        /// <summary>
        /// 接收服务器数据
        /// </summary>
        /// <param name="strDownFile">需要下载的文件名</param>
        /// <returns></returns>
        private string DownFile(string strDownFile)
        {
            // Posts the request file through the SSL ActiveX control, unwraps the XML response and
            // writes its business content to tmpfiles\RZ00101S.dat, deleting the request and
            // response files on every exit that reads the response.
            try
            {
                bool IsSuccessed = false;
                string strPort = string.Empty;
                string strServletDown = string.Empty;
                Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
                XmlDocument xmlDoc = new XmlDocument();
                string path = Application.StartupPath + "\\OnlineVerify\\wlpz.xml";
                xmlDoc.Load(path);
                XmlNode node = xmlDoc.SelectSingleNode("SB_wlpzxx/yhip");
                // The host (yhip) and port (dk) come from wlpz.xml in plain text, while the
                // servlet path is stored DES-encoded and decoded here.
                string strFwqIP = node.InnerText;
                node = xmlDoc.SelectSingleNode("SB_wlpzxx/dk");
                strPort = node.InnerText;
                int nFwqPort = Convert.ToInt32(strPort);
                node = xmlDoc.SelectSingleNode("SB_wlpzxx/servlet");
                strServletDown = DESService.DESDeCode(node.InnerText);
                node = xmlDoc.SelectSingleNode("SB_wlpzxx/rz_name");
                string strTitle = node.InnerText;
                // Substring(7, Length - 7) equals Substring(7): the server response goes to
                // RZ00103S.xml and the decoded business file to RZ00101S.dat.
                string strReTit = "RZ00103" + strTitle.Substring((7), strTitle.Length - (7));
                string strReTit1 = "RZ00101" + strTitle.Substring((7), strTitle.Length - (7));
                string strFileAddr = Application.StartupPath + "\\OnlineVerify\\tmpfiles\\" + strReTit + ".xml";
                string sr_params_dat = Path.Combine(Application.StartupPath, "OnlineVerify\\" +
                    "tmpfiles\\" + strReTit1 + ".dat");

                // The SSL control is used only when its OCX file exists; otherwise the request is
                // deleted and null returned.
                string str_filename = Application.StartupPath + "\\OnlineVerify\\SSL\\ZssL.ocx";
                //加载服务器SSL控件
                if (File.Exists(str_filename))
                {
                    // The control is created at runtime, added to the form inside
                    // BeginInit/EndInit, given its stored state from the form's resources, and
                    // hidden.
                    AxZssL axzr = new AxZssL();
                    ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOV_ZZ_Receive));

                    
                    ((System.ComponentModel.ISupportInitialize)(axzr)).BeginInit();
                    this.Controls.Add(axzr);
                    ((System.ComponentModel.ISupportInitialize)(axzr)).EndInit();
                    axzr.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ox2.OcxState")));

                    axzr.Visible = false;

                    // A connectivity check runs before the post; on failure the control is removed
                    // and the request file deleted.
                    IsSuccessed = axzr.IsServerCanConnect(strFwqIP, nFwqPort);
                    if (!IsSuccessed)
                    {
                        this.Controls.Remove(axzr);
                        File.Delete(strDownFile);
                        MessageEx.ShowInfoMsg("连接服务器失败！");
                        return null;
                    }


                    // Posts the request file and saves the server's reply to strFileAddr; the
                    // control is removed and disposed right after.
                    IsSuccessed = axzr.PostFileToSSLAndSaveFile(strFwqIP, nFwqPort, strServletDown, strDownFile, strFileAddr);
                    this.Controls.Remove(axzr);
                    axzr.Dispose();
                }
                else
                {
                    File.Delete(strDownFile);
                    MessageEx.ShowInfoMsg("没有安装SSL传输控件!");
                    return null;
                }


                if (!IsSuccessed)
                {
                    File.Delete(strDownFile);
                    MessageEx.ShowInfoMsg("接收反馈失败");
                    return null;
                }

                // The reply is a tripPackage whose technology node holds Base64 of another XML
                // document, decoded with the system default code page.
                xmlDoc.Load(strFileAddr);
                //判断文件中是否包含在技术报文信息
                node = xmlDoc.SelectSingleNode("tripPackage/technology");
                if (node != null)
                {
                    string str = node.InnerText;
                    byte[] b = new byte[str.Length];
                    b = Convert.FromBase64String(str);
                    string technologyXml = System.Text.Encoding.Default.GetString(b);
                    xmlDoc.LoadXml(technologyXml);
                    node = xmlDoc.SelectSingleNode("tripTechnologyPackage/response/responseCode");
                    string responseCode = string.Empty;
                    if (node != null)
                    {
                        responseCode = node.InnerText;
                    }
                    // Only responseCode "0" counts as success; a missing code node leaves an empty
                    // string and is treated as an error.
                    if (responseCode != "0")
                    {
                        // This code without a responseMessage means the server is still
                        // processing, reported with the sentinel "5"; with a message, the message
                        // is itself XML whose errno 1, 2 or 3 selects a specific prompt, and any
                        // other errno shows no prompt.
                        if (responseCode == "-960016079")
                        {
                            node = xmlDoc.SelectSingleNode("tripTechnologyPackage/response/responseMessage");
                            if (node == null)
                            {
                                MessageEx.ShowInfoMsg("您申请认证的发票文件正在处理中， " +
                                    "请稍后再接收认证接收文件，谢谢!");
                                File.Delete(strDownFile);
                                File.Delete(strFileAddr);
                                return "5";
                            }
                            string responseMessage = node.InnerText;
                            xmlDoc.LoadXml(responseMessage);
                            node = xmlDoc.SelectSingleNode("root/row/errno");
                            string errorNumber = node.InnerText;
                            if (errorNumber == "1")
                            {
                                MessageEx.ShowInfoMsg("解压失败，请重新上传！");
                            }
                            else if (errorNumber == "2")
                            {
                                MessageEx.ShowInfoMsg("解密失败,请重新开key!");
                            }
                            else if (errorNumber == "3")
                            {
                                MessageEx.ShowInfoMsg("异常文件（数据长度超界或其他),请重新上传!");
                            }
                        }
                        else
                        {
                            // Any other code is shown to the user as a formatted message.
                            MessageEx.ShowInfoMsg("接收失败，服务器返回的错误代码为{0}", responseCode);
                        }
                        File.Delete(strDownFile);
                        File.Delete(strFileAddr);
                        return null;
                    }

                    // xmlDoc was replaced by LoadXml above, so the response file is loaded again
                    // to reach businessContent.
                    xmlDoc.Load(strFileAddr);
                    node = xmlDoc.SelectSingleNode("tripPackage/businessContent");
                    if (node != null)
                    {
                        string businessBase64 = node.InnerText;
                        byte[] b1 = new byte[businessBase64.Length];
                        b1 = Convert.FromBase64String(businessBase64);
                        int k = b1.Length;
                        // The decoded business bytes are written to RZ00101S.dat, whose path is
                        // returned for decryption.
                        FileStream fs = File.Open(sr_params_dat, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                        fs.Write(b1, 0, k);
                        fs.Close();
                        File.Delete(strDownFile);
                        File.Delete(strFileAddr);
                        return sr_params_dat;
                    }
                    else
                    {
                        File.Delete(strDownFile);
                        File.Delete(strFileAddr);
                        MessageEx.ShowInfoMsg("没有业务节点,请重新上传接收!");
                        return null;
                    }
                }
                // A response with no technology node returns null after this message.
                MessageEx.ShowInfoMsg("没有技术报文，下载失败!");
                return null;
            }
            catch (Exception ex)
            {
                // Any exception deletes the request file and reports failure with null.
                File.Delete(strDownFile);
                Log.Error("增值税接收结果窗体中下载文件函数异常!", ex);
                MessageEx.ShowErrorMsg("接收反馈失败!");
                return null;
            }
        }
        /// <summary>
        /// 解密下载回的 zip 文件并解压
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private string WD_DataToXML(string filename)
        {
            // Decrypts a downloaded result file with the company key through rzutil.dll into a
            // zip, extracts it, deletes the zip and returns the expected XML path, or null with
            // bErrorFile set when decryption or extraction fails.
            try
            {
                string strNSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                // 获取下载的进行解密的文件名
                string pathJia = Path.Combine(Application.StartupPath, "OnlineVerify\\key\\");
                DirectoryInfo dir = new DirectoryInfo(pathJia);
                // The key file key<NSRSBH>.dat must exist under OnlineVerify\key; it is copied,
                // overwriting, into the startup directory, where decryption reads it.
                if (File.Exists(Application.StartupPath + "\\OnlineVerify\\key\\key" + strNSRSBH + ".dat"))
                {
                    File.Copy(Application.StartupPath + "\\OnlineVerify\\key\\key" + strNSRSBH + ".dat", Application.StartupPath + "\\key" + strNSRSBH + ".dat", true);
                }
                else
                {
                    MessageEx.ShowInfoMsg("key文件夹中没有符合要求的key文件，请重新导入key文件!");
                    return null;
                }
                // 获取解密所需要的key文件
                string strkey = Application.StartupPath + "\\key" + PublicInfo.Sys_Comp.NSRSBH + ".dat";

                string strName = string.Empty;
                string strZipfilename = string.Empty;
                string strXmlFilename = string.Empty;
                // 获取认证方式
                OV_Parameter ovparam = BLLFactory.CreateOV_Parameter().GetModel("BSFS");
                // 得到认证方式（0：客户端直接接收服务器认证明细结果  1：Web服务器接收认证结果）
                string strBSFS = ovparam.StrValue;
                if (strBSFS == "0")
                {
                    // In version 22 direct mode and in web mode the zip and XML names are RZ00101S
                    // built from rz_name under tmpfiles; in other direct-mode versions they are
                    // built from the input path itself, so they sit beside the downloaded file.
                    if (strVersion == 22)
                    {
                        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.Load(Application.StartupPath + "\\OnlineVerify\\wlpz.xml");
                        XmlNode node = xmlDoc.SelectSingleNode("SB_wlpzxx/rz_name");
                        strName = node.InnerText;
                        StringBuilder strreZipName = new StringBuilder();
                        strreZipName.Append("RZ00101");
                        strreZipName.Append(strName.Substring(7));
                        strZipfilename = Application.StartupPath + "\\OnlineVerify\\tmpfiles\\" + strreZipName.ToString() + ".zip";
                        strXmlFilename = Application.StartupPath + "\\OnlineVerify\\tmpfiles\\" + strreZipName.ToString() + ".xml";
                    }
                    else
                    {
                        CCommon cm = new CCommon();
                        strName = cm.FindDotBeforeName(filename);
                        strZipfilename = strName + ".zip";
                        strXmlFilename = strName + ".xml";
                    }
                }
                else
                {
                    Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
                    XmlDocument xmlDoc = new XmlDocument();
                    string path = Application.StartupPath + "\\OnlineVerify\\wlpz.xml";
                    xmlDoc.Load(path);
                    XmlNode node = xmlDoc.SelectSingleNode("SB_wlpzxx/rz_name");
                    strName = node.InnerText;
                    StringBuilder strreZipName = new StringBuilder();
                    strreZipName.Append("RZ00101");
                    strreZipName.Append(strName.Substring(7));
                    strZipfilename = Application.StartupPath + "\\OnlineVerify\\tmpfiles\\" + strreZipName.ToString() + ".zip";
                    strXmlFilename = Path.Combine(Application.StartupPath, "OnlineVerify\\tmpfiles\\" + strreZipName.ToString() + ".xml");
                }

                //rzutil.dll解密
                // 指向DLL文件的句柄
                if (GlobalVariants.hLib == IntPtr.Zero)
                {
                    File.Delete(filename);
                    MessageEx.ShowInfoMsg("加载rzutil.dll失败!");
                    return null;
                }
                // A nonzero return from the decryption call is failure; on success the zip at
                // strZipfilename exists for the steps below.
                if (OV_ZZ_TaxEncode.f_dat_exp_jiem(GlobalVariants.hLib, strNSRSBH, strZipfilename, strkey, filename) != 0)
                {
                    File.Delete(filename);
                    MessageEx.ShowInfoMsg("文件解密失败!");
                    bErrorFile = true;
                    return null;
                }

                // Only version 23 in direct mode extracts into hljPlateForm\tmpfiles; every other
                // case extracts into OnlineVerify\tmpfiles.
                OV_ZZ_Zipdll.ArchiveOpen(strZipfilename);
                // Web服务接收(strBSFS为1)的结果文件在OnlineVerify\tmpfiles中读取
                if (strVersion != 23 || strBSFS != "0")
                {
                    OV_ZZ_Zipdll.ActionExtract(Application.StartupPath + "\\OnlineVerify\\tmpfiles\\");
                }
                else
                {
                    OV_ZZ_Zipdll.ActionExtract(Application.StartupPath + "\\OnlineVerify\\hljPlateForm\\tmpfiles\\");
                }
                OV_ZZ_Zipdll.ArchiveClose();
                // Success clears bErrorFile; the zip is no longer needed once extracted.
                bErrorFile = false;
                File.Delete(strZipfilename);
                return strXmlFilename;
            }
            catch (Exception ex)
            {
                Log.Error("增值税接收结果窗体中处理接收回来的文件异常!", ex);
                MessageEx.ShowInfoMsg("解压接收文件失败！");
                // Any exception marks the file as bad so the receive handler rolls the package
                // back.
                bErrorFile = true;
                return null;
            }
        }
        /// <summary>
        /// 处理业务报文
        /// </summary>
        /// <param name="str_xml"></param>
        private bool WD_DealWithXML(string str_xml)
        {
            // Imports one extracted result XML: it rolls the package back with RecoverPackage1,
            // reads the file, checks the header, writes verification results and marks the package
            // as received.
            try
            {
                string strReTitle = string.Empty;
                string strTitle = string.Empty;
                strTitle = str_xml;
                // The file-manager name comes from the XML path: ...\tmpfiles\RZ00101ABC.xml gives
                // RZ00101ABC, then "ABC", then RZ00100ABC.dat.
                strTitle = strTitle.Substring(0, strTitle.LastIndexOf('.'));
                strTitle = strTitle.Substring(strTitle.LastIndexOf('\\') + 1);
                strReTitle = "RZ00100" + strTitle.Substring(7) + ".dat";

                bool isSuccessed = true;

                // A false return from RecoverPackage1 stops the import with no message.
                isSuccessed = BLLFactory.CreateOV_TaxDataZZ().RecoverPackage1(strReTitle);
                if (!isSuccessed)
                {
                    return false;
                }

                //导入服务器返回的业务报文内容
                string filename = str_xml;
                OV_ZZ_BWInterface up = new OV_ZZ_BWInterface();
                // The importer fills m_head and m_arData, which the checks and the update below
                // use.
                up.ImportFileRenZhengJieGuoNew(filename, strBSFS);

                Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
                XmlDocument xmlDoc = new XmlDocument();
                string path = Application.StartupPath + "\\OnlineVerify\\wlpz.xml";
                xmlDoc.Load(path);
                XmlNode node = xmlDoc.SelectSingleNode("SB_wlpzxx/rz_name");
                string sTitle = node.InnerText;
                StringBuilder strreName = new StringBuilder();
                strreName.Append("RZ00101");
                strreName.Append(sTitle.Substring(7));

                // str_xml now points at the tmpfiles copy named from rz_name, which the checks
                // below delete on rejection; the catch deletes whichever path str_xml holds when
                // it runs.
                str_xml = Application.StartupPath + "\\OnlineVerify\\tmpfiles\\" + strreName.ToString() + ".xml";

                // The header code must be exactly RZ00101 (case-sensitive comparison).
                if (String.Compare(up.m_head.strCode, "RZ00101", false) != 0)
                {
                    MessageEx.ShowInfoMsg("该文件不是增值税专用发票抵扣联信息企业采集认证结果数据文件");
                    File.Delete(str_xml);
                    return false;
                }
                // The taxpayer number in the file must match the current company, otherwise the
                // file is deleted and rejected.
                if (String.Compare(up.m_head.strNSR, PublicInfo.Sys_Comp.NSRSBH, false) != 0)
                {
                    File.Delete(str_xml);
                    MessageEx.ShowInfoMsg("企业纳税人识别号不相符");
                    return false;
                }
                // 更新发票抵扣联表的发票认证结果
                bool sRet = BLLFactory.CreateOV_TaxDataZZ().UpdateRZJG(up.m_arData);
                // 如果更新发票抵扣联表的发票认证结果成功
                if (sRet)
                {
                    bErrorFile = false;
                    // A search form shows the imported rows so the user can see the results right
                    // away.
                    frmOV_ZZ_Search frm = new frmOV_ZZ_Search();
                    frm.Show();
                    (frm.livSearch).Items.Clear();
                    frm.ShowReceiveData(up.m_arData);
                    // 更改当前选中接收文件名的状态
                    OV_FileManager fileinfo = new OV_FileManager();
                    // Status "3" is what LoadVeryPackage queries; the time round-trips through a
                    // string so it is kept to whole seconds.
                    fileinfo.FileName = strReTitle;
                    // 设置接收成功状态
                    fileinfo.FileStatus = "3";
                    fileinfo.NSH = PublicInfo.Sys_Comp.NSRSBH;
                    fileinfo.CZY = PublicInfo.Sys_User.UName;
                    fileinfo.OperatetTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    // 更改当前选中接收文件名的状态
                    isSuccessed = BLLFactory.CreateOV_FileManager().Update(fileinfo);
                    return true;
                }
                // A failed result update marks the file bad, which makes the receive handler roll
                // the package back.
                bErrorFile = true;
                return false;
            }
            catch (Exception ex)
            {
                File.Delete(str_xml);
                Log.Error("增值税接收结果窗体中处理业务报文异常!", ex);
                MessageEx.ShowErrorMsg("处理报文失败!");
                return false;
            }
        }
        /// <summary>
        /// 客户端直接从旧系统下载文件
        /// </summary>
        /// <param name="strDownPath"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        private bool HttpDown(string strDownPath, string strName)
        {
            try
            {
                bool IsSuccessed = false;
                string strIp = string.Empty;
                string strPort = string.Empty;
                string strServletDown = string.Empty;
                //读取结果信息
                XmlDocument xmlDoc = new XmlDocument();
                Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
                String path = Application.StartupPath + "\\OnlineVerify\\wlpz.xml";
                xmlDoc.Load(path);
                XmlNode node = xmlDoc.SelectSingleNode("SB_wlpzxx/old_IP");
                strIp = node.InnerText;
                node = xmlDoc.SelectSingleNode("SB_wlpzxx/old_Port");
                strPort = node.InnerText;
                node = xmlDoc.SelectSingleNode("SB_wlpzxx/servelet_oldDown");
                strServletDown = DESService.DESDeCode(node.InnerText);
                string strUrl = "http://" + strIp + ":" + strPort + strServletDown;

                // 第二步： data
                List<Pelbevio.eTax.Common.Http4J.JDataBody> clsData = new List<Pelbevio.eTax.Common.Http4J.JDataBody>();
                string strNsrsbh = PublicInfo.Sys_Comp.NSRSBH;
                string str_wenjian = strName;

                // Two string fields are posted: XmlContent1 holds the package name without
                // extension, and NSRSBH holds the company's taxpayer number.
                JDataBody clsDataC = new JDataBody(EnumJDataType.JString, "XmlContent1", str_wenjian);
                clsData.Add(clsDataC);
                clsDataC = new JDataBody(EnumJDataType.JString, "NSRSBH", strNsrsbh);
                clsData.Add(clsDataC);

                // 第三步： 提交数据
                JTransmit transmit = new JTransmit(strUrl);
                // PostData saves the response body into strDownPath; a flag other than JOk returns
                // false with no message.
                JResult rst = transmit.PostData(clsData, strDownPath);
                if (rst.Flag == Pelbevio.eTax.Common.Http4J.EnumJFlag.JOk)
                {
                    FileStream fs = File.Open(strDownPath, FileMode.Open, FileAccess.ReadWrite);
                    // A reply shorter than 60 bytes is treated as a text message, not a result
                    // file: for example, a 40-byte reply is decoded with the default code page,
                    // shown, and returns false, while a 60-byte or longer reply returns true.
                    if (fs.Length < 60)
                    {
                        byte[] strExc;
                        strExc = new byte[fs.Length];
                        fs.Read(strExc, 0, Convert.ToInt32(fs.Length));
                        fs.Close();
                        string str = System.Text.Encoding.Default.GetString(strExc);
                        MessageEx.ShowInfoMsg(str);
                        IsSuccessed = false;
                        // For this particular reply the selected row's data is reset with
                        // UpdateData, its file-manager record is deleted and the row is removed
                        // from the list.
                        if (str == "解密失败")
                        {
                            int nSelectIndex = Convert.ToInt32(livReceive.SelectedIndices[0]);
                            string strTitle = livReceive.Items[nSelectIndex].SubItems[4].Text;
                            OV_TaxDataZZ ovdata = new OV_TaxDataZZ();
                            BLLFactory.CreateOV_TaxDataZZ().UpdateData(strTitle, 0, "");
                            BLLFactory.CreateOV_FileManager().Delete(strTitle);
                            livReceive.Items[nSelectIndex].Remove();
                        }
                    }
                    else
                    {
                        fs.Close();
                        IsSuccessed = true;
                    }
                }
                // Only the long-reply case sets this to true.
                return IsSuccessed;
            }
            catch (Exception ex)
            {
                Log.Error("增值税接收结果网络传输错误！", ex);
                MessageEx.ShowInfoMsg("下载失败!");
                return false;
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 窗体加载时设置企业版本、加载待接收数据并设置日期格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOV_ZZ_Receive_Load(object sender, EventArgs e)
        {
            // 设置企业版本
            strVersion = PublicInfo.Sys_Comp.QYDM;
            // 自动加载文件到表格
            LoadUnVerifyData();
            // strVersion must be set before any receive, because it picks the download path; the
            // picker formatting is applied after the list is loaded.
            ControlWindow();
        }
        /// <summary>
        /// 刷新按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Refresh always reloads the pending view, even when the date box is checked.
            LoadUnVerifyData();
            #region 记录日志
            Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
            pi.AddOprLog("用户使用了增值税接收结果界面上刷新功能");
            #endregion
        }
        private void ControlWindow()
        {
            OV_Format bll = new OV_Format();
            bll.AccessDateFormat(dtEnd, dtStart, 1);
        }

        /// <summary>
        /// When Click fires, the checkbox has already toggled, so Checked holds the new state.
        /// </summary>
        private void chkDate_Click(object sender, EventArgs e)
        {
            if (chkDate.Checked)
            {
                dtEnd.Enabled = true;
                dtStart.Enabled = true;
                tspQuery.Enabled = true;
                tspDelete.Enabled = true;
            }
            else
            {
                // Unchecking returns to the pending view at once; checking loads nothing until the
                // query button is pressed.
                dtEnd.Enabled = false;
                dtStart.Enabled = false;
                tspQuery.Enabled = false;
                tspDelete.Enabled = false;
                LoadUnVerifyData();
            }
        }
        /// <summary>
        /// 查询已接收包
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tspQuery_Click(object sender, EventArgs e)
        {
            // The query also widens the checkbox column to 60 so that rows can be checked for
            // deletion.
            LoadVeryPackage();
        }
        private void tspDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Works on checked rows, not the selected row; the checkbox column is visible only
                // in the received-package view.
                if (livReceive.CheckedItems.Count > 0)
                {
                    List<string> fileNames = new List<string>();
                    List<int> indices = new List<int>();
                    foreach (ListViewItem item in livReceive.CheckedItems)
                    {
                        string title = item.SubItems[4].Text;
                        fileNames.Add(title);
                        indices.Add(item.Index);
                    }
                    // 从数据库删除相关联的文件包
                    BLLFactory.CreateOV_FileManager().DeleteTran(fileNames);
                    // The count is taken before removal, so the message reports how many were
                    // checked.
                    int i = indices.Count;
                    // 从后往前删除，避免索引错位
                    indices.Sort();
                    indices.Reverse();
                    foreach (int index in indices)
                    {
                        livReceive.Items[index].Remove();
                    }
                    MessageEx.ShowInfoMsg(string.Format("成功删除数据{0}条", i));
                }
                else
                {
                    MessageEx.ShowInfoMsg("请选择要删除的数据");
                }
            }
            catch (Exception ex)
            {
                Log.Error("删除已接收文件", ex);
                MessageEx.ShowInfoMsg("删除失败!");
            }
        }
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order set here fixes the SubItems positions that the handlers read, and the
        /// query button, delete button and date pickers start disabled until chkDate is checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOV_ZZ_Receive));
            this.livReceive = new System.Windows.Forms.ListView();
            this.coSelect = new System.Windows.Forms.ColumnHeader();
            this.cohXuhao = new System.Windows.Forms.ColumnHeader();
            this.cohRState = new System.Windows.Forms.ColumnHeader();
            this.cohRTime = new System.Windows.Forms.ColumnHeader();
            this.cohRDatName = new System.Windows.Forms.ColumnHeader();
            this.cohRJE = new System.Windows.Forms.ColumnHeader();
            this.cohRSE = new System.Windows.Forms.ColumnHeader();
            this.cohFpCount = new System.Windows.Forms.ColumnHeader();
            this.cohPass = new System.Windows.Forms.ColumnHeader();
            this.cohUnPass = new System.Windows.Forms.ColumnHeader();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.tspQuery = new System.Windows.Forms.ToolStripButton();
            this.tspDelete = new System.Windows.Forms.ToolStripButton();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // livReceive
            // 
            this.livReceive.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.livReceive.CheckBoxes = true;
            this.livReceive.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.coSelect,
            this.cohXuhao,
            this.cohRState,
            this.cohRTime,
            this.cohRDatName,
            this.cohRJE,
            this.cohRSE,
            this.cohFpCount,
            this.cohPass,
            this.cohUnPass});
            this.livReceive.FullRowSelect = true;
            this.livReceive.GridLines = true;
            this.livReceive.Location = new System.Drawing.Point(0, 79);
            this.livReceive.MultiSelect = false;
            this.livReceive.Name = "livReceive";
            this.livReceive.Size = new System.Drawing.Size(858, 389);
            this.livReceive.TabIndex = 3;
            this.livReceive.UseCompatibleStateImageBehavior = false;
            this.livReceive.View = System.Windows.Forms.View.Details;
            // 
            // coSelect
            // 
            this.coSelect.Text = "选中";
            // 
            // cohXuhao
            // 
            this.cohXuhao.Text = "序号";
            // 
            // cohRState
            // 
            this.cohRState.Text = "接收状态";
            this.cohRState.Width = 100;
            // 
            // cohRTime
            // 
            this.cohRTime.Text = "接收/打包时间";
            this.cohRTime.Width = 120;
            // 
            // cohRDatName
            // 
            this.cohRDatName.Text = "DAT文件名";
            this.cohRDatName.Width = 250;
            // 
            // cohRJE
            // 
            this.cohRJE.Text = "金额";
            this.cohRJE.Width = 100;
            // 
            // cohRSE
            // 
            this.cohRSE.Text = "税额";
            this.cohRSE.Width = 100;
            // 
            // cohFpCount
            // 
            this.cohFpCount.Text = "发票数";
            this.cohFpCount.Width = 100;
            // 
            // cohPass
            // 
            this.cohPass.Text = "认证通过发票数";
            this.cohPass.Width = 120;
            // 
            // cohUnPass
            // 
            this.cohUnPass.Text = "认证未通过发票数";
            this.cohUnPass.Width = 120;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(113, 24);
            this.toolStripButton1.Text = "接收认证结果  ";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.tspQuery,
            this.tspDelete});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(858, 27);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(65, 24);
            this.toolStripButton2.Text = "刷新  ";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // tspQuery
            // 
            this.tspQuery.Enabled = false;
            this.tspQuery.Image = ((System.Drawing.Image)(resources.GetObject("tspQuery.Image")));
            this.tspQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspQuery.Name = "tspQuery";
            this.tspQuery.Size = new System.Drawing.Size(113, 24);
            this.tspQuery.Text = "查询已接收包  ";
            this.tspQuery.Click += new System.EventHandler(this.tspQuery_Click);
            // 
            // tspDelete
            // 
            this.tspDelete.Enabled = false;
            this.tspDelete.Image = ((System.Drawing.Image)(resources.GetObject("tspDelete.Image")));
            this.tspDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspDelete.Name = "tspDelete";
            this.tspDelete.Size = new System.Drawing.Size(113, 24);
            this.tspDelete.Text = "删除已接收包  ";
            this.tspDelete.Click += new System.EventHandler(this.tspDelete_Click);
            // 
            // dtStart
            // 
            this.dtStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtStart.Enabled = false;
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStart.Location = new System.Drawing.Point(107, 40);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(148, 21);
            this.dtStart.TabIndex = 5;
            this.dtStart.Value = new System.DateTime(2014, 7, 1, 0, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(266, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "至";
            // 
            // dtEnd
            // 
            this.dtEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtEnd.Enabled = false;
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEnd.Location = new System.Drawing.Point(294, 40);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(148, 21);
            this.dtEnd.TabIndex = 7;
            // 
            // chkDate
            // 
            this.chkDate.AutoSize = true;
            this.chkDate.Location = new System.Drawing.Point(0, 43);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(96, 16);
            this.chkDate.TabIndex = 8;
            this.chkDate.Text = "查询时间段：";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.Click += new System.EventHandler(this.chkDate_Click);
            // 
            // frmOV_ZZ_Receive
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = false;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(858, 480);
            this.Controls.Add(this.chkDate);
            this.Controls.Add(this.dtEnd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtStart);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.livReceive);
            this.Name = "frmOV_ZZ_Receive";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "接收结果 ";
            this.Load += new System.EventHandler(this.frmOV_ZZ_Receive_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
