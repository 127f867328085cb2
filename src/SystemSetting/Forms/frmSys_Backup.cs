/*
 * Backs up the program's database file and two image folders into a PelbevioBack folder under a
 * folder the user picks. It writes an XML record there (user, date, taxpayer ID, release version,
 * backup root) and copies that record beside the program. Restore copies those files back after
 * the taxpayer ID in the backup's record matches the current company's. The strUpBack field links
 * the two: Shown loads it from the record beside the program, a backup refreshes it, and restore
 * refuses to run while it is empty. CopyToDest does every folder copy, recursively and with
 * overwrite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using System.IO;
using System.Xml;
namespace Pelbevio.eTax.SystemSetting.Forms
{
    /// <summary>
    /// 系统备份
    /// </summary>
    public partial class frmSys_Backup : Form
    {
        public frmSys_Backup()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Holds the backup root, e.g. "D:\bak\PelbevioBack", not the folder the user picked. Shown
        /// sets it to an empty string when no record exists beside the program, and restore treats
        /// empty as "never backed up".
        /// </summary>
        private string strUpBack;//记录上一次备份的路径

        /// <summary>
        /// Shown writes through this property and the backup handler writes the field directly, so
        /// both update the same storage.
        /// </summary>
        public string StrUpBack
        {
            get { return strUpBack; }
            set { strUpBack = value; }
        }

        private void frmSys_Backup_Load(object sender, EventArgs e)
        {
            // Replaces the designer caption "frmSys_Backup" before the form appears.
            this.Text = "数据备份还原";

        }

        private void frmSys_Backup_Shown(object sender, EventArgs e)
        {
            // Clears the designer placeholder text; a backup later fills it with the backup root.
            lblBeifenDir.Text = string.Empty;
            // The designer sets rbBeifen.Checked before the handler is attached, so no
            // CheckedChanged fires for it. This call brings the two group boxes in line with the
            // initial radio state.
            rbBeifen_HuiFu_CheckedChanged(null, null);
            //获取备份的路径
            string strFilename = Path.Combine(Application.StartupPath, "Hsoftback.xml");
            // The file read here is the copy that a backup places beside the program, so it
            // describes the most recent backup made from this installation.
            if (File.Exists(strFilename))
            {
                XmlDocument myXml = new XmlDocument();
                // Leaving XmlResolver null keeps Load from fetching external DTDs or entities.
                myXml.XmlResolver = null;
                myXml.Load(strFilename);
                XmlNode downPath = myXml.SelectSingleNode("node/path");
                // The record must contain a node/path element. Otherwise SelectSingleNode returns
                // null, and this handler has no catch.
                StrUpBack = downPath.InnerText;
            }
            else
            {
                // Without a record, restore shows its "never backed up" message instead of reading
                // any backup.
                StrUpBack = "";
            }
            // For example, a root of "D:\bak\PelbevioBack" shows as "上次备份路径:D:\bak\PelbevioBack",
            // and no record shows the prefix alone.
            string strTmp = string.Format("上次备份路径:{0}", StrUpBack);
            labLastPath.Text = strTmp;
        }

        /// <summary>
        /// Both radio buttons share this handler. Switching fires CheckedChanged on the button
        /// being cleared and on the one being set, and each call gives the same result, so exactly
        /// one group box stays enabled.
        /// </summary>
        private void rbBeifen_HuiFu_CheckedChanged(object sender, EventArgs e)
        {
            gpBeiFen.Enabled = rbBeifen.Checked;
            gpHuiFu.Enabled = rbHuiFu.Checked;
        }

        /// <summary>
        /// The form closes with OK only when the chosen operation returns without throwing. On an
        /// exception the form stays open after the message and log entry.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbBeifen.Checked)
                {
                    DoBeifen();
                }
                else if (rbHuiFu.Checked)
                {
                    DoHuifu();
                }
                //成功后自动关闭窗口
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("备份恢复过程出错。" + "\r\n" + ex.Message);
                Log.Error(ex);
            }
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {

            // When the form is shown modally, setting DialogResult closes it.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Wired to btnSelBeifenDir. It builds &lt;picked&gt;\PelbevioBack\DB\eTaxDB.db, ZZImage,
        /// YSImage and Hsoftback.xml in that order, and moves the progress bar to 10, 70 and 100
        /// along the way.
        /// </summary>
        private void btnSelCompFile_Click(object sender, EventArgs e)
        {//选择备份目录
            // Created before the try so the catch can close it, even when the failure happens
            // before it is shown.
            frmOV_ProgressBar frmBar = new frmOV_ProgressBar();
            try
            {
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                // The dialog result is ignored. Cancelling is detected only through the empty
                // SelectedPath checked below.
                dlg.ShowDialog();
                string strPath = dlg.SelectedPath;//备份的路径
                // A cancelled dialog leaves SelectedPath empty, so cancelling ends up here too.
                if (strPath == "")
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("备份路径为空，不能备份!");
                    return;
                }
                
                    //源文件
                    string strSrcDB = Path.Combine(Application.StartupPath, @"DB\eTaxDB.db");//数据库
                    //目标文件夹
                    string strDBDest = strPath + "\\PelbevioBack\\DB";
                    // The label shows the root as soon as a folder is chosen, even if a later copy
                    // fails.
                    lblBeifenDir.Text = strPath + "\\PelbevioBack";
                    // CreateDirectory also creates the PelbevioBack parent in one call.
                    if (!Directory.Exists(strDBDest))
                    {
                        Directory.CreateDirectory(strDBDest);
                    }
                    frmBar.Show();
                    frmBar.progressBar1.Value = 10;
                    // Overwrite is on, so backing up again to the same folder replaces the earlier
                    // database copy.
                    File.Copy(strSrcDB, (strDBDest + "\\eTaxDB.db"), true);//数据库
                //网络认证增值税发票照片
                       DirectoryInfo info = new DirectoryInfo(Path.Combine(Application.StartupPath, @"OnlineVerify\ZZImage"));
                        DirectoryInfo info2 = new DirectoryInfo(strPath + "\\PelbevioBack\\ZZImage");
                        // If the source image folder is missing, CopyToDest throws before anything
                        // more is copied, and the catch below reports partial data.
                        CopyToDest(info, info2);

                        frmBar.progressBar1.Value = 70;
                        //货运图片
                        info = new DirectoryInfo(Path.Combine(Application.StartupPath, @"OnlineVerify\YSImage"));
                        info2 = new DirectoryInfo(strPath + "\\PelbevioBack\\YSImage");
                        CopyToDest(info, info2);
                        frmBar.progressBar1.Value = 100;
                        //创建备份节点
                        MakeNodes(strPath + "\\PelbevioBack\\Hsoftback.xml", strPath + "\\PelbevioBack");
                        // This message appears while the progress form is still open; the form
                        // closes only after the user dismisses it.
                        MessageEx.ShowInfoMsg("备份数据完毕!");
                        Pelbevio.eTax.Common.Public.PublicInfo ppublic = new Pelbevio.eTax.Common.Public.PublicInfo();
                        ppublic.AddOprLog("用户使用了备份数据的功能!");
                       
                    
                    frmBar.Close();
                    // A copy of the record is kept beside the program. The next time the form is
                    // shown, it reads the last backup path from there, and restore depends on that
                    // path.
                    if (File.Exists(strPath + "\\PelbevioBack\\Hsoftback.xml"))
                    {
                        // Overwrites any older record beside the program. Updating strUpBack lets
                        // a restore in the same session use the new root without reopening the
                        // form. labLastPath keeps the text it was given in Shown.
                        File.Copy(strPath + "\\PelbevioBack\\Hsoftback.xml", Path.Combine(Application.StartupPath, "Hsoftback.xml"), true);
                        strUpBack = strPath + "\\PelbevioBack";
                    }
            }
            catch (Exception ex)
            {
                // Files copied before the failure stay in the backup folder, which is why the
                // message speaks of partially exported data.
                frmBar.Close();
                Log.Error("备份数据出错", ex);
                MessageEx.ShowInfoMsg("备份数据出错！，可能只导出了部分数据!");
            }
        }

        /// <summary>
        /// Restore handler. The chosen folder decides what is restored: the DB folder restores the
        /// database, ZZImage or YSImage restores that image tree, and the PelbevioBack root
        /// restores all three. Each branch first needs a remembered backup and a matching taxpayer
        /// ID.
        /// </summary>
        private void btnSelHuifuDir_Click(object sender, EventArgs e)
        {//还原
            frmOV_ProgressBar frmBar = new frmOV_ProgressBar();
            try
            {
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                dlg.ShowDialog();
                string strPath = dlg.SelectedPath;//选择还原的路径
                if (strPath == "")
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("还原路径为空，不能还原!");
                    return;
                }
                //获取备份的路径
                if (strUpBack != "")
                {
                    XmlDocument myXml = new XmlDocument();
                    myXml.XmlResolver = null;
                     // This is the record under the remembered backup root, which can differ from
                     // the root of the folder chosen now.
                     string strFilename1 = strUpBack + @"\Hsoftback.xml";
                    // This Load is skipped if the record at the last backup path is gone. Its
                    // content is then replaced by the next Load.
                    if (File.Exists(strFilename1))
                    {
                        myXml.Load(strFilename1);
                    }
                    // Restore always reads the taxpayer ID from the backup root, even when a DB,
                    // ZZImage or YSImage subfolder was picked. Everything before "PelbevioBack" is
                    // kept. For example, "D:\bak\PelbevioBack\ZZImage" gives "D:\bak\", and the
                    // record is read from "D:\bak\\PelbevioBack\Hsoftback.xml". The chosen path
                    // must contain "PelbevioBack", or Substring throws and the catch below reports
                    // a partial failure.
                    int Index = strPath.IndexOf("PelbevioBack");//如果选择的是按照文件夹还原获取到app类型，比如ZZImage
                    string strIndex = strPath.Substring(0, Index);
                    myXml.Load(strIndex + "\\PelbevioBack\\Hsoftback.xml");
                    // The record must have a node/nsr element. If it is missing, InnerText below
                    // throws, and the catch reports that some files failed to restore.
                    XmlNode myNsr = myXml.SelectSingleNode("node/nsr");
                    string nsr = myNsr.InnerText;//企业纳税人识别号
                    // The taxpayer ID must match before anything is overwritten. On a mismatch no
                    // file is copied.
                    if (nsr == (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp == null ? string.Empty : Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH))
                    {
                        // Filled only by the image branches below. The database branches build
                        // their target paths directly.
                        string destPath = "";
                        DirectoryInfo destDir = new DirectoryInfo(strPath);
                        frmBar.Show();
                        frmBar.progressBar1.Value = 50;
                        // ZZImage and YSImage are matched anywhere in the full path, including parent
                        // folder names, and are tested in the order DB, ZZImage, YSImage. A path
                        // with "DB" from "PelbevioBack" onward takes the database branch.
                        if (strPath.Substring(Index).Contains("DB"))
                        {
                            // This branch expects eTaxDB.db directly inside the chosen folder.
                            File.Copy(strPath + @"\eTaxDB.db", Application.StartupPath + @"\DB\eTaxDB.db", true);
                            frmBar.progressBar1.Value = 70;
                        }
                        else
                        {
                            // Example: "D:\bak\PelbevioBack\ZZImage" gives "PelbevioBack\ZZImage"
                            // from the index onward, which has no "DB", so this branch copies the
                            // whole chosen tree into OnlineVerify\ZZImage.
                            if (strPath.Contains("ZZImage"))
                            {
                                destPath = Path.Combine(Application.StartupPath, @"OnlineVerify\ZZImage");
                                DirectoryInfo destZZDir = new DirectoryInfo(destPath);
                                // Files with the same name are overwritten and new ones are added.
                                // Files already in the target that are absent from the backup are
                                // kept.
                                CopyToDest(destDir, destZZDir);

                                frmBar.progressBar1.Value = 70;

                            }
                            else if (strPath.Contains("YSImage"))
                            {
                                destPath = Path.Combine(Application.StartupPath, @"OnlineVerify\YSImage");
                                DirectoryInfo destYSDir = new DirectoryInfo(destPath);
                                CopyToDest(destDir, destYSDir);
                                frmBar.progressBar1.Value = 70;
                            }
                            else
                            {
                                // Reached when the root itself is chosen, e.g.
                                // "D:\bak\PelbevioBack". The database is restored first, then
                                // ZZImage, then YSImage, so a failure on the images leaves the
                                // database already replaced.
                                File.Copy(strPath + @"\DB\eTaxDB.db", Application.StartupPath + @"\DB\eTaxDB.db", true);
                                destPath = Path.Combine(Application.StartupPath, @"OnlineVerify\ZZImage");
                                DirectoryInfo destCertDir = new DirectoryInfo(strPath + "\\ZZImage");
                                DirectoryInfo destDirTo = new DirectoryInfo(destPath);
                                CopyToDest(destCertDir, destDirTo);
                                frmBar.progressBar1.Value = 70;

                            
                                destCertDir = new DirectoryInfo(strPath + "\\YSImage");
                                destPath = Path.Combine(Application.StartupPath, @"OnlineVerify\YSImage");
                                destDirTo = new DirectoryInfo(destPath);
                                CopyToDest(destCertDir, destDirTo);
                               
                            
                            }
                            

                        }
                        // Reached only after every copy in the chosen branch has returned without
                        // an exception.
                        frmBar.progressBar1.Value = 100;
                        MessageEx.ShowInfoMsg("还原成功!");
                        frmBar.Close();
                       
                    }
                    else
                    {
                        Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("备份包的纳税人识别号与系统的纳税人识别号不一致，无法还原!");
                    }
                }
                else
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("您没有备份过，无法还原!");
                }
                // The log entry is written even when restore was refused for a taxpayer ID
                // mismatch or no earlier backup.
                Pelbevio.eTax.Common.Public.PublicInfo ppublic = new Pelbevio.eTax.Common.Public.PublicInfo();
                // Runs on every path through the try that does not throw, including the two
                // refusal messages above.
                ppublic.AddOprLog("用户使用了还原数据的功能!");
            }
            catch (Exception ex)
            {
                // Files copied before the exception remain overwritten in the program folders,
                // hence the partial-failure message.
                frmBar.Close();
                Log.Error("用户使用了还原功能", ex);
                MessageEx.ShowInfoMsg("部分文件还原失败!");
            }
        }
        //覆盖复制
        private void CopyToDest(DirectoryInfo source,DirectoryInfo dest)
         {
             // Creates the target first, so even an empty source yields an existing target folder.
             // Example: source holding a.jpg and sub\b.jpg gives dest\a.jpg and dest\sub\b.jpg.
             if (!Directory.Exists(dest.FullName))
             {
                 Directory.CreateDirectory(dest.FullName);
             }
             // A source folder that does not exist makes GetFiles throw DirectoryNotFoundException
             // to the caller's catch, after the target has already been created.
             foreach (FileInfo fileInfo in source.GetFiles())
             {
						fileInfo.CopyTo(Path.Combine(dest.ToString(), fileInfo.Name),true);
				}
             foreach (DirectoryInfo dirInfo in source.GetDirectories())
             {
                 // CreateSubdirectory also succeeds when the subfolder already exists, so repeated
                 // copies into the same target work.
                 DirectoryInfo destDir = dest.CreateSubdirectory(dirInfo.Name);
                 CopyToDest(dirInfo, destDir);
             }
         }
        //创建节点
        private void MakeNodes(string strDest,string path)
        {
            // Builds <node> with user, date, nsr, version and path children. Restore reads
            // node/nsr, and Shown reads node/path from the copy beside the program.
            XmlDocument myXml = new XmlDocument();
            XmlProcessingInstruction xmlProcIns = myXml.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"UTF-8\"");
            myXml.AppendChild(xmlProcIns);

            // This is written as an XML comment, not a real DOCTYPE, so loading the record never
            // processes a DTD.
            XmlComment xmlDocType = myXml.CreateComment(" DOCTYPE RZ00102 SYSTEM \"RZ00102.dtd\" ");
            myXml.AppendChild(xmlDocType);

            //创建根节点
            XmlElement xmlRootNode = myXml.CreateElement("node");
            myXml.AppendChild(xmlRootNode);

            //创建子节点
            XmlElement xmlSubNode = xmlRootNode.OwnerDocument.CreateElement("user");//用户名
            // A logged-in user is required: Sys_User is dereferenced here with no null check,
            // unlike Sys_Comp below.
            XmlText xmlText = xmlRootNode.OwnerDocument.CreateTextNode(Pelbevio.eTax.Common.Model.PublicInfo.Sys_User.UName);
            xmlSubNode.AppendChild(xmlText);
            xmlRootNode.AppendChild(xmlSubNode);

            xmlSubNode = xmlRootNode.OwnerDocument.CreateElement("date");//备份时间
            // ToString() uses the current culture, so the date format depends on the machine's
            // settings.
            string s = DateTime.Now.ToString();
            xmlText = xmlSubNode.OwnerDocument.CreateTextNode(s);
            xmlSubNode.AppendChild(xmlText);
            xmlRootNode.AppendChild(xmlSubNode);

            xmlSubNode = xmlRootNode.OwnerDocument.CreateElement("nsr");//纳税人识别号
            // With no company loaded, nsr is empty. Restore then matches this record only when the
            // current ID also comes out empty.
            xmlText = xmlSubNode.OwnerDocument.CreateTextNode(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp == null ? string.Empty : Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH);
            xmlSubNode.AppendChild(xmlText);
            xmlRootNode.AppendChild(xmlSubNode);

            xmlSubNode = xmlRootNode.OwnerDocument.CreateElement("version");//版本号
            XmlDocument xmldoc = new XmlDocument();
            // ReleaseList.xml must exist with a ReleaseList/ReleaseVersion node. Otherwise this
            // throws before Save, and no record is written.
            xmldoc.Load(Application.StartupPath + "\\ReleaseList.xml");
            XmlNode versionNode = xmldoc.SelectSingleNode("ReleaseList/ReleaseVersion");
            string strRelease = versionNode.InnerText;//版本号
            xmlText = xmlSubNode.OwnerDocument.CreateTextNode(strRelease);
            xmlSubNode.AppendChild(xmlText);
            xmlRootNode.AppendChild(xmlSubNode);

            xmlSubNode = xmlRootNode.OwnerDocument.CreateElement("path");//备份的路径
            // Stores the backup root, e.g. "D:\bak\PelbevioBack". Shown later loads this value
            // into StrUpBack.
            xmlText = xmlSubNode.OwnerDocument.CreateTextNode(path);
            xmlSubNode.AppendChild(xmlText);
            xmlRootNode.AppendChild(xmlSubNode);

            // Replaces any record already at this path.
            myXml.Save(strDest);

        }

        /// <summary>
        /// Designer component container. No component in InitializeComponent registers with it, so
        /// it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Layout: the toolbar sits on top, and the panel fills the rest with the radio buttons
        /// above the backup group, which sits above the restore group. The toolbar's confirm button
        /// is hidden, so backup and restore run from the two "选择目录" buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.rbHuiFu = new System.Windows.Forms.RadioButton();
            this.rbBeifen = new System.Windows.Forms.RadioButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gpBeiFen = new System.Windows.Forms.GroupBox();
            this.lblBeifenDir = new System.Windows.Forms.Label();
            this.btnSelBeifenDir = new System.Windows.Forms.Button();
            this.gpHuiFu = new System.Windows.Forms.GroupBox();
            this.lblHuifuDir = new System.Windows.Forms.Label();
            this.btnSelHuifuDir = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.labLastPath = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gpBeiFen.SuspendLayout();
            this.gpHuiFu.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitContainer2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(492, 239);
            this.panel1.TabIndex = 1;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.rbHuiFu);
            this.splitContainer2.Panel1.Controls.Add(this.rbBeifen);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer2.Size = new System.Drawing.Size(492, 239);
            this.splitContainer2.SplitterDistance = 37;
            this.splitContainer2.TabIndex = 6;
            // 
            // rbHuiFu
            // 
            this.rbHuiFu.AutoSize = true;
            this.rbHuiFu.Location = new System.Drawing.Point(113, 10);
            this.rbHuiFu.Name = "rbHuiFu";
            this.rbHuiFu.Size = new System.Drawing.Size(47, 16);
            this.rbHuiFu.TabIndex = 0;
            this.rbHuiFu.Text = "还原";
            this.rbHuiFu.UseVisualStyleBackColor = true;
            this.rbHuiFu.CheckedChanged += new System.EventHandler(this.rbBeifen_HuiFu_CheckedChanged);
            // 
            // rbBeifen
            // 
            this.rbBeifen.AutoSize = true;
            this.rbBeifen.Checked = true;
            this.rbBeifen.Location = new System.Drawing.Point(12, 10);
            this.rbBeifen.Name = "rbBeifen";
            this.rbBeifen.Size = new System.Drawing.Size(47, 16);
            this.rbBeifen.TabIndex = 0;
            this.rbBeifen.TabStop = true;
            this.rbBeifen.Text = "备份";
            this.rbBeifen.UseVisualStyleBackColor = true;
            this.rbBeifen.CheckedChanged += new System.EventHandler(this.rbBeifen_HuiFu_CheckedChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gpBeiFen);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gpHuiFu);
            this.splitContainer1.Size = new System.Drawing.Size(492, 198);
            this.splitContainer1.SplitterDistance = 95;
            this.splitContainer1.TabIndex = 5;
            // 
            // gpBeiFen
            // 
            this.gpBeiFen.Controls.Add(this.lblBeifenDir);
            this.gpBeiFen.Controls.Add(this.btnSelBeifenDir);
            this.gpBeiFen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpBeiFen.Location = new System.Drawing.Point(0, 0);
            this.gpBeiFen.Name = "gpBeiFen";
            this.gpBeiFen.Size = new System.Drawing.Size(492, 95);
            this.gpBeiFen.TabIndex = 4;
            this.gpBeiFen.TabStop = false;
            this.gpBeiFen.Text = "选择要备份到的文件夹";
            // 
            // lblBeifenDir
            // 
            this.lblBeifenDir.AutoSize = true;
            this.lblBeifenDir.Location = new System.Drawing.Point(89, 40);
            this.lblBeifenDir.Name = "lblBeifenDir";
            this.lblBeifenDir.Size = new System.Drawing.Size(77, 12);
            this.lblBeifenDir.TabIndex = 3;
            this.lblBeifenDir.Text = "lblBeifenDir";
            // 
            // btnSelBeifenDir
            // 
            this.btnSelBeifenDir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelBeifenDir.Location = new System.Drawing.Point(6, 35);
            this.btnSelBeifenDir.Name = "btnSelBeifenDir";
            this.btnSelBeifenDir.Size = new System.Drawing.Size(75, 23);
            this.btnSelBeifenDir.TabIndex = 0;
            this.btnSelBeifenDir.Text = "选择目录";
            this.btnSelBeifenDir.UseVisualStyleBackColor = true;
            this.btnSelBeifenDir.Click += new System.EventHandler(this.btnSelCompFile_Click);
            // 
            // gpHuiFu
            // 
            this.gpHuiFu.Controls.Add(this.labLastPath);
            this.gpHuiFu.Controls.Add(this.lblHuifuDir);
            this.gpHuiFu.Controls.Add(this.btnSelHuifuDir);
            this.gpHuiFu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpHuiFu.Location = new System.Drawing.Point(0, 0);
            this.gpHuiFu.Name = "gpHuiFu";
            this.gpHuiFu.Size = new System.Drawing.Size(492, 99);
            this.gpHuiFu.TabIndex = 3;
            this.gpHuiFu.TabStop = false;
            this.gpHuiFu.Text = "选择要还原的文件";
            // 
            // lblHuifuDir
            // 
            this.lblHuifuDir.ForeColor = System.Drawing.Color.Red;
            this.lblHuifuDir.Location = new System.Drawing.Point(92, 17);
            this.lblHuifuDir.Name = "lblHuifuDir";
            this.lblHuifuDir.Size = new System.Drawing.Size(397, 54);
            this.lblHuifuDir.TabIndex = 5;
            this.lblHuifuDir.Text = "选中备份文件夹中的相应文件夹进行还原,其中ZZImage为网上认证增值税图片，YSImage为货运图片，还原图片的时候要进行整体还原,比如ZZImage只能选中ZZImage，不能选ZZImage下面的单个文件夹还原。否则可能会丢失图片,下面是备份的路径";
            // 
            // btnSelHuifuDir
            // 
            this.btnSelHuifuDir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelHuifuDir.Location = new System.Drawing.Point(6, 37);
            this.btnSelHuifuDir.Name = "btnSelHuifuDir";
            this.btnSelHuifuDir.Size = new System.Drawing.Size(75, 23);
            this.btnSelHuifuDir.TabIndex = 4;
            this.btnSelHuifuDir.Text = "选择目录";
            this.btnSelHuifuDir.UseVisualStyleBackColor = true;
            this.btnSelHuifuDir.Click += new System.EventHandler(this.btnSelHuifuDir_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSave,
            this.tsbExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(492, 27);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSave
            // 
            this.tsbSave.Image = global::Pelbevio.eTax.SystemSetting.Forms.Properties.Resources._11;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(53, 24);
            this.tsbSave.Text = "确定";
            this.tsbSave.Visible = false;
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbExit
            // 
            this.tsbExit.Image = global::Pelbevio.eTax.SystemSetting.Forms.Properties.Resources._12;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(53, 24);
            this.tsbExit.Text = "退出";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // labLastPath
            // 
            this.labLastPath.Location = new System.Drawing.Point(92, 71);
            this.labLastPath.Name = "labLastPath";
            this.labLastPath.Size = new System.Drawing.Size(388, 19);
            this.labLastPath.TabIndex = 6;
            this.labLastPath.Text = "label1";
            // 
            // frmSys_Backup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(492, 266);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.ForeColor = System.Drawing.Color.Black;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 300);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "frmSys_Backup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSys_Backup";
            this.Load += new System.EventHandler(this.frmSys_Backup_Load);
            this.Shown += new System.EventHandler(this.frmSys_Backup_Shown);
            this.panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.gpBeiFen.ResumeLayout(false);
            this.gpBeiFen.PerformLayout();
            this.gpHuiFu.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.RadioButton rbHuiFu;
        private System.Windows.Forms.RadioButton rbBeifen;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox gpBeiFen;
        /// <summary>
        /// Set to the backup root once a backup folder is picked, and emptied each time the form is
        /// shown.
        /// </summary>
        private System.Windows.Forms.Label lblBeifenDir;
        private System.Windows.Forms.Button btnSelBeifenDir;
        /// <summary>
        /// Also contains labLastPath, so the last-backup line is disabled together with the restore
        /// group while backup is selected.
        /// </summary>
        private System.Windows.Forms.GroupBox gpHuiFu;
        private System.Windows.Forms.Label lblHuifuDir;
        private System.Windows.Forms.Button btnSelHuifuDir;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label labLastPath;
    }
}
