/*
 * Dialog that, once shown, checks the company's status and pending items and then queries the tax
 * service for the company's certificate entries. Each entry is a uuid plus a wcjyhdssglzmbh
 * number. Initialization_Message first fills lstStrs with uuids that already have a registration.
 * The Shown handler then adds entries to comboBox1, keeping or removing those uuids according to
 * bool_ybydj. Confirming a choice splits the selected text into lss_wcjyhdssglzmbh and lss_uuid;
 * closing without a choice asks the user and sets bool_bz to false. The result is left in these
 * public fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;
using System.Xml;
using System.IO;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class StartupDialog2 : System.Windows.Forms.Form
    {
        private ToolStrip toolStrip1;
        private ToolStripButton tsbSave;
        private Panel panel1;
        private Label label1;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private GroupBox groupBox1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartupDialog2));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Window;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSave});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(588, 27);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSave
            // 
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(56, 24);
            this.tsbSave.Text = "确定";
            this.tsbSave.Click += new System.EventHandler(this.tsbJC_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.comboBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(588, 634);
            this.panel1.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(580, 135);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(185, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "外出经营活动税收管理证明编号：";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(193, 55);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(372, 20);
            this.comboBox1.TabIndex = 8;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(232, 307);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(236, 20);
            this.comboBox2.TabIndex = 9;
            // 
            // StartupDialog2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(588, 171);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartupDialog2";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "外埠经营地报验登记初始化";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StartupDialog2_FormClosing);
            this.Shown += new System.EventHandler(this.StartupDialog2_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public string ls_wcjycsh = "";
        // 行政区划名称
        public string ls_xhqh_mc = "";
        // 行政区划代码
        public string ls_xhqh_dm = "";
        //街道乡镇名称
        public string ls_jdxz_mc = "";
        //街道乡镇代码
        public string ls_jdxz_dm = "";
        /// <summary>
        /// Set by Cob_Chang from the chosen item. Daiban_Check also puts this value into its query.
        /// </summary>
        public string lss_uuid = "";
        /// <summary>
        /// Set to true by Cob_Chang and to false only when the user confirms leaving without a
        /// choice.
        /// </summary>
        public bool bool_bz = true;
        /// <summary>
        /// Set to "1" once an item has been chosen.
        /// </summary>
        public string li_bz = "";
        public string lss_wcjyhdssglzmbh = "";
        //true：只列已报验登记的证明（报验注销）
        public bool bool_ybydj = false;

        /// <summary>
        /// Registered uuids collected by Initialization_Message. The Shown handler compares each
        /// listed uuid against this list.
        /// </summary>
        public List<string> lstStrs = new List<string>();

        public StartupDialog2()
        {
            InitializeComponent();
        }

        //进入加载
        private void StartupDialog2_Shown(object sender, EventArgs e)
        {
            // If the wait form cannot be created, CloseWaitForm runs in case it was partly opened.
            try
            {

                WaitFormService.CreateWaitForm();
            }
            catch
            {
                WaitFormService.CloseWaitForm();
            }

            //判断是否存在待办信息
            Sys_Comp lsComp = PublicInfo.Sys_Comp; ;
            // Only status code "03" continues; any other status shows a warning, closes the wait
            // form and leaves the list empty.
            if (lsComp.FxNsrztDm == "03")
            {
                //正常的交易
                Pelbevio.eTax.TaxManagement.ClassLib.SxParm.GetTranSeq("0010");
                //代办判断
                if (!Daiban_Check())
                {
                    return;
                }
                //初始化信息
                Initialization_Message();
            }
            else
            {
                MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n\r\n纳税人不是【正常】状态不允许操作！");
                WaitFormService.CloseWaitForm();
                return;
            }

            string wcjyhdssglzmbh = "";
            string uuid = "";
            int bz = 0;
            //取得外埠经营地报验信息的数据信息
            try
            {
                PackData_WCJYHX_CSH PackageData = new PackData_WCJYHX_CSH();
                string strData = SB_CompressStr.Compress(PackageData.GetBwData());

                SxSoapClient taxCenter = new SxSoapClient();
                SxResult _Result = taxCenter.Submit_Request("SJJZ.ZM.CXNSRWCJYHDSSGLZMXXDJXH.Commom", strData);

                //返回报文头
                XmlDocument retMld = new XmlDocument();
                // The reply is parsed before Flag is checked. Any exception in this block is
                // swallowed by the empty catch, leaving whatever items were already added.
                retMld.LoadXml(_Result.Value);

                XmlDocument retMld2 = new XmlDocument() { InnerXml = retMld.InnerXml };
                XmlNode retNode = SBBW_XmlOpr.GetNodeByPath(retMld2, "tiripPackage/returnState/returnMessage");
                //返回报文内容信息
                if (_Result.Flag)
                {
                    // The list is cleared only on success; on failure the service's Value is shown
                    // as the warning text.
                    comboBox1.Items.Clear();
                    XmlDocument _rDoc = new XmlDocument();
                    _rDoc.LoadXml(_Result.Value);
                    XmlElement recevieTag = _rDoc.DocumentElement;
                    //注意这个是GridLb网格标签
                    XmlNodeList BaxxGrid = recevieTag.GetElementsByTagName("wcjyzmkjWjzxxGridlb");
                    XmlNodeList lstBaxx = recevieTag.GetElementsByTagName("wcjyzmkjWjzxxGridlb");
                    foreach (System.Xml.XmlNode xmlNode in lstBaxx)
                    {
                        XmlNodeList CXBaxxGrid0 = ((System.Xml.XmlElement)xmlNode).GetElementsByTagName("uuid");
                        XmlNodeList CXBaxxGrid1 = ((System.Xml.XmlElement)xmlNode).GetElementsByTagName("wcjyhdssglzmbh");
                        // Only rows with exactly one uuid tag are used. A row with a uuid but no
                        // wcjyhdssglzmbh makes CXBaxxGrid1[0] null and throws, which ends the loop
                        // through the outer catch.
                        if (CXBaxxGrid0.Count == 1)
                        {
                            bz = 0;
                            uuid = CXBaxxGrid0[0].InnerText;
                            wcjyhdssglzmbh = CXBaxxGrid1[0].InnerText;
                            //查询已经使用过的外出经营税收管理证明编号的时候，要进行剔除（bool_ybydj 时反之，只留这些）
                            for (int i = 0; i < lstStrs.Count(); i++)
                            {
                                if (uuid == lstStrs[i].ToString())
                                {
                                    bz++;
                                }
                            }
                            // With bool_ybydj false, only uuids absent from lstStrs are added (bz
                            // 0 gives true != false). With bool_ybydj true, only uuids present are
                            // added (bz 2 gives false != true).
                            if ((bz <= 0) != bool_ybydj)
                            {
                                // Item text is the number, a run of spaces, a colon, then the
                                // uuid; Cob_Chang splits on the first colon, so this format must
                                // stay in step with it.
                                comboBox1.Items.Add(wcjyhdssglzmbh + "                                                                            :" + uuid);
                            }
                        }
                    }
                }
                else
                {
                    MessageEx.ShowWarnMsg(_Result.Value);
                }
            }
            catch
            {
            }
            // Reached on every path that gets past the status and pending checks, including after
            // a swallowed exception.
            WaitFormService.CloseWaitForm();
        }

        #region 进入判断级联
        private void tsbJC_Click(object sender, EventArgs e)
        {
            Cob_Chang();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        //确认判断级联是否存在
        private void Cob_Chang()
        {
            string cob1_mc;
            int lij;
            cob1_mc = comboBox1.Text.Trim();
            //不能为空的判断
            if (cob1_mc == "" || cob1_mc == null)
            {
                MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n\r\n外出经营活动税收管理证明编号不能为空，请选择！");
            }
            else
            {
                // Example: for "A1    :" followed by a 32-character uuid, lij is 6, so the number
                // is "A1    " (padding kept) and the uuid is the next 32 characters. If fewer than
                // 32 characters follow the colon, Substring throws ArgumentOutOfRangeException.
                lij = comboBox1.Text.IndexOf(":");
                this.lss_wcjyhdssglzmbh = comboBox1.Text.Substring(0, lij);
                this.lss_uuid = comboBox1.Text.Substring(lij + 1, 32);
                this.li_bz = "1";
                this.bool_bz = true;
                // Because lss_wcjyhdssglzmbh is now non-empty, the closing handler lets the form
                // close without asking.
                this.Close();
            }
        }
        #endregion 进入判断级联

        #region 页面关闭

        private void StartupDialog2_FormClosing(object sender, FormClosingEventArgs e)
        {
            //没有外出经营证明编号初始化判断
            if (this.lss_wcjyhdssglzmbh != "" && this.lss_wcjyhdssglzmbh != null)
            {
                // The handler detaches itself before calling Close again, so the nested close does
                // not repeat this check or the prompt.
                this.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(this.StartupDialog2_FormClosing);
                this.Close();
            }
            else
            {
                // OK confirms leaving without a choice and sets bool_bz to false; any other answer
                // cancels the close and keeps the dialog open.
                if (DialogResult.OK == MessageEx.ShowAskMsg("电子税务局系统提示：\r\n\r\n没有做初始化操作，不能进行外出经营证明缴销相关事宜，是否确定退出？"))
                {
                    this.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(this.StartupDialog2_FormClosing);
                    this.bool_bz = false;
                    this.Close();
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion 页面关闭

        #region 初始化获取是否存在备用编号

        public string GetBw_SFCFSB()
        {
            XmlDocument hXmldoc = new XmlDocument();
            // The template must sit under the application folder. Its first taxML child receives
            // the company's FxDjxh.
            hXmldoc.Load(Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\SSSX_WBBYDJ_CSH_SFCFSB_Request.xml"));
            XmlNode subxmlnode = SBBW_XmlOpr.GetNodeByPath(hXmldoc, "taxML");
            Sys_Comp lsComp = PublicInfo.Sys_Comp;

            subxmlnode.ChildNodes.Item(0).InnerText = lsComp.FxDjxh;

            return hXmldoc.InnerXml;
        }
        #endregion 初始化获取是否存在备用编号

        #region 初始化
        private void Initialization_Message()
        {
            // A false Flag leaves lstStrs unchanged without any message. lstStrs is never cleared
            // here, so a second call appends the same uuids again.
            string strData = SB_CompressStr.Compress(GetBw_SFCFSB());
            SxSoapClient taxCenter = new SxSoapClient();
            SxResult _Result = taxCenter.Submit_Request("SJJZ.DJ.CXNSRBYDJXXBYDJXH.Commom", strData);

            //返回报文内容信息
            if (_Result.Flag)
            {
                //返回报文头
                XmlDocument retMld = new XmlDocument();
                retMld.LoadXml(_Result.Value);

                XmlDocument retMld2 = new XmlDocument() { InnerXml = retMld.InnerXml };
                XmlNode retNode = SBBW_XmlOpr.GetNodeByPath(retMld2, "tiripPackage/returnState/returnMessage");
                XmlElement recevieTag = retMld.DocumentElement;
                //注意这个是GridLb网格标签
                XmlNodeList lstBaxx = recevieTag.GetElementsByTagName("wcjyhdBydjGridlb");

                String uuid = "";
                foreach (System.Xml.XmlNode xmlNode in lstBaxx)
                {
                    XmlNodeList CXBaxxGrid1 = ((System.Xml.XmlElement)xmlNode).GetElementsByTagName("wcjyzmuuid");
                    try
                    {
                        // A row without wcjyzmuuid yields null and throws; the catch sets an empty
                        // uuid, and empty values are not added.
                        uuid = CXBaxxGrid1[0].InnerText;
                    }
                    catch
                    {
                        uuid = "";
                    }
                    if (uuid != "")
                    {
                        this.lstStrs.Add(uuid.ToString());
                    }
                }
            }
        }
        #endregion 初始化


        #region 是否存在待办
        /// <summary>
        /// 是否存在待办通知单查询
        /// </summary>
        /// <returns>无待办  true,有待办 false</returns>
        public bool Daiban_Check()
        {
            Pelbevio.eTax.Common.Model.Sys_Comp lsComp = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;

            StringBuilder str = new StringBuilder();
            str.Append("select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a ,dm_dzswj_zt b,sw_sx_wbnsrjydbydj v ");
            str.Append("where t.swsxdm = a.swsxdm and t.clzt = b.ztdm and t.bxh = v.bxh ");
            // Registrations are joined through bxh and filtered by lss_uuid and matter code
            // '0010', the same code passed to GetTranSeq. Quotes are doubled in both values. There
            // is no row limit, so every match comes back, sorted newest first.
            str.Append("and t.djxh=' " + (lsComp.FxDjxh ?? "").Replace("'", "''") + "' and v.wcjyzmuuid = '" + (this.lss_uuid ?? "").Replace("'", "''") + "' and b.clzt not in('08','09','10','11') and t.swsxdm = '0010' order by tjsj desc ");

            SxSoapClient taxCenter = new SxSoapClient();
            SxResult _Result = taxCenter.Submit_Request("SJJZ.TY.SDSXWCQKCX.Commom", SB_CompressStr.Compress(str.ToString()));
            if (_Result.Flag)
            {
                //返回报文头
                XmlDocument ret_Mld = new XmlDocument();
                ret_Mld.LoadXml(_Result.Value);

                XmlDocument ret_Mld2 = new XmlDocument() { InnerXml = ret_Mld.InnerXml };
                XmlNode ret_Node = SBBW_XmlOpr.GetNodeByPath(ret_Mld2, "tiripPackage/returnState/returnMessage");

                XmlElement recevieTag = ret_Mld.DocumentElement;
                XmlNodeList xxjgs = recevieTag.GetElementsByTagName("sxwcqkGridlb");

                string DJrq, SwsxMc, SwsxZt = "";

                if (xxjgs.Count > 0)
                {
                    DJrq = "";
                    SwsxMc = "";
                    SwsxZt = "";
                    XmlNodeList BaxxGrid0, BaxxGrid1, BaxxGrid2;

                    // Each row overwrites the three values, so the message shows the last row
                    // received. With tjsj desc ordering kept, that is the oldest match.
                    foreach (XmlNode xxjg in xxjgs)
                    {
                        BaxxGrid0 = ((XmlElement)xxjg).GetElementsByTagName("tjsj");
                        BaxxGrid1 = ((XmlElement)xxjg).GetElementsByTagName("swsxmc");
                        BaxxGrid2 = ((XmlElement)xxjg).GetElementsByTagName("ztmc");
                        try
                        {
                            DJrq = BaxxGrid0[0].InnerText;
                        }
                        catch
                        {
                            DJrq = "";
                        }
                        try
                        {
                            SwsxMc = BaxxGrid1[0].InnerText;
                        }
                        catch
                        {
                            SwsxMc = "";
                        }
                        try
                        {
                            SwsxZt = BaxxGrid2[0].InnerText;
                        }
                        catch
                        {
                            SwsxZt = "";
                        }
                    }
                    MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n\r\n您所选择的【" + this.lss_wcjyhdssglzmbh + "】在" + DJrq + "已存在【" + SwsxMc + "】待办信息,当前状态【" + SwsxZt + "】");
                    WaitFormService.CloseWaitForm();
                    // Close runs StartupDialog2_FormClosing, which asks for confirmation while
                    // lss_wcjyhdssglzmbh is still empty.
                    this.Close();
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // A failed request counts as no pending item, so loading continues.
                return true;
            }
        }

        #endregion 是否存在待办


    }
}
