/*
 * Shows one property's details and confirms the end of its tax obligation. The constructor stores
 * the mode and record uuid; on Load the form either fills only the code lists ("add") or loads the
 * stored record and selects its codes through three XML code lists chained district → street → tax
 * office. Changing the transfer date recomputes the obligation end date as the last day of that
 * month. The confirm button checks the transfer date, sends the property data to the remote
 * service through fyjbxx_save, which can replace pubFyxxuuid, and then writes the local record
 * keyed by that uuid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using System.Xml;
using System.Collections;
using System.Xml.XPath;
using FarPoint.Win.Spread;
using System.IO;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Model;
using Ionic.Zip;


namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class FormTS_FCSY_NSYWZZ : Form
    {
        /// <summary>
        /// Mode flag: "add" fills only the code lists and saves without a property number; "1"
        /// disables the confirm button and makes closing return DialogResult.OK; any other value
        /// loads the record and returns Cancel on close.
        /// </summary>
        string pubLx = string.Empty;                    //add 新增
        /// <summary>
        /// Starts as the constructor's uuid and is overwritten by the uuid the server returns in
        /// fyjbxx_save, so the local save after that call uses the server's value.
        /// </summary>
        string pubFyxxuuid = string.Empty;

        /// <summary>
        /// InitializeComponent runs before the fields are set, so no control event fired while the
        /// controls are being built can see the mode or uuid.
        /// </summary>
        public FormTS_FCSY_NSYWZZ(string lx, string fyxxuuid)
        {
            InitializeComponent();
            pubLx = lx;
            pubFyxxuuid = fyxxuuid;
        }

        private void FormTS_FCSY_NSYWZZ_Load(object sender, EventArgs e)
        {
            // Only the exact string "add" takes the blank-entry path; "1" and every other value
            // load the stored record.
            if (pubLx == "add")
            {
               
                LoadInfo();                 //新增
            }
            else
            {
          
                LoadInfo(pubFyxxuuid);      //查询
            }
        }

        /// <summary>
        /// 加载通用代码
        /// </summary>
        private void LoadInfo()
        {
            // Fills the two code combos and the district combo with no item selected, for a new
            // entry or when no stored record matches.
            string fileName = System.IO.Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst_Bc.xml");
            XmlDocument xmlSBHZ = new XmlDocument();
            xmlSBHZ.Load(fileName);

            // ChildNodes[1] is the document's second top-level node, taken as the element that
            // holds the entries. Every entry needs Type, Code and Name attributes, or the null
            // attribute makes .Value throw.
            foreach (XmlNode xml in xmlSBHZ.ChildNodes[1].ChildNodes)
            {
                if (xml.Attributes["Type"].Value.Trim() == "fcnsrlx")
                {
                    
                    // Items are stored as "Code|Name", so the code can be read back later as a
                    // fixed-length prefix of the item text.
                    this.cmb_fcnsrlx.Items.Add(xml.Attributes["Code"].Value.Trim() + "|" + xml.Attributes["Name"].Value.Trim());
                }
                if (xml.Attributes["Type"].Value.Trim() == "fcyt")
                {
                  
                    cmb_fwyt.Items.Add(xml.Attributes["Code"].Value.Trim() + "|" + xml.Attributes["Name"].Value.Trim());
                }
              
            }

            fileName = System.IO.Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst_Fctdsy.xml");
            xmlSBHZ = new XmlDocument();
            xmlSBHZ.Load(fileName);
            foreach (XmlNode xml in xmlSBHZ.ChildNodes[1].ChildNodes)
            {
                // Only the district entries whose Code equals the current taxpayer's G3_zgswjDm
                // are offered.
                if (xml.Attributes["Type"].Value.Trim() == "swjg_xzqh" && xml.Attributes["Code"].Value.Trim() == PublicInfo.Sys_Comp.G3_zgswjDm.ToString())
                {
                  
                    this.cmb_xzqh.Items.Add(xml.Attributes["Name"].Value.Trim());
                }
            }


        }


        /// <summary>
        /// 加载原先的房源基本信息
        /// </summary>
        /// <param name="fyxxuuid"></param>
        private void LoadInfo(string fyxxuuid)
        {

            // Mode "1" shows the record read-only; every other mode can confirm.
            if (pubLx == "1")
            {
                this.button_save.Enabled = false;
            }
            else
            {
                this.button_save.Enabled = true;
            }
            //查询修改
            IList<TS_CXS_FYXXCJB> listModel = BLLInstance.CreateTS_CXS_FYXXCJB().GetModelList("fyxxuuid='" + (fyxxuuid ?? string.Empty).Replace("'", "''") + "'");
            // The first matching row is used; any further rows are ignored.
            if (listModel.Count > 0)
            {
                tb_fcbh.Text = listModel[0].fybh.ToString();
                tb_tdbh.Text = listModel[0].tdsybh.ToString();
                tb_cqzsh.Text = listModel[0].fwcqzsh.ToString();
                tb_fcmc.Text = listModel[0].fcmc.ToString();
                tb_syqsbh.Text = listModel[0].qsrnsrsbh.ToString();
                tb_syqmc.Text = listModel[0].qsrnsrmc.ToString();
                tb_dz.Text = listModel[0].fwzldz.ToString();
                dt_fcqdsj.Text = listModel[0].csqdsj.ToString();
                mtb_jzmj.Text = listModel[0].jzmj.ToString();
                // The transfer-date picker has a ValueChanged handler, so setting its text here
                // can also recompute tb_nsywzz.
                dt_czrsj.Text = listModel[0].czrsj.ToString();
                // With no stored transfer date, the end date comes from whatever the picker now
                // shows; with a stored one, the saved nsywzzsj is shown unchanged.
                if (listModel[0].czrsj.ToString() == "")
                {
                    string tjdjdrq = "";
                    // Same month-end rule as dt_czrsj_ValueChanged: build the first day of the
                    // next month, then subtract one day.
                    if (Convert.ToDateTime(dt_czrsj.Text).Month == 12)
                    {
                        tjdjdrq = (Convert.ToDateTime(dt_czrsj.Text).Year + 1).ToString() + "-01-01";
                    }
                    else
                        if (Convert.ToDateTime(dt_czrsj.Text).Month < 9)
                        {
                            tjdjdrq = dt_czrsj.Text.Substring(0, 4) + "-0" + (Convert.ToDateTime(dt_czrsj.Text).Month + 1).ToString() + "-01";
                        }
                        else
                        {
                            tjdjdrq = dt_czrsj.Text.Substring(0, 4) + "-" + (Convert.ToDateTime(dt_czrsj.Text).Month + 1).ToString() + "-01";
                        }
                    tb_nsywzz.Text = Convert.ToDateTime(tjdjdrq).AddDays(-1).ToShortDateString().ToString();
                }
                else
                {
                    tb_nsywzz.Text = listModel[0].nsywzzsj.ToString();
                }
              
            }
            else
            {
                // No record matched the uuid, so the end date comes from the picker's current
                // value. The lookups further down read listModel[0], so with no row only the code
                // lists are filled.
                string tjdjdrq = "";
                if (Convert.ToDateTime(dt_czrsj.Text).Month == 12)
                {
                    tjdjdrq = (Convert.ToDateTime(dt_czrsj.Text).Year + 1).ToString() + "-01-01";
                }
                else
                    if (Convert.ToDateTime(dt_czrsj.Text).Month < 9)
                    {
                        tjdjdrq = dt_czrsj.Text.Substring(0, 4) + "-0" + (Convert.ToDateTime(dt_czrsj.Text).Month + 1).ToString() + "-01";
                    }
                    else
                    {
                        tjdjdrq = dt_czrsj.Text.Substring(0, 4) + "-" + (Convert.ToDateTime(dt_czrsj.Text).Month + 1).ToString() + "-01";
                    }
                tb_nsywzz.Text = Convert.ToDateTime(tjdjdrq).AddDays(-1).ToShortDateString().ToString();
                LoadInfo();
                return;

            }
            //加纳税人类型、房屋用途值
            string fileName = System.IO.Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst_Bc.xml");
            XmlDocument xmlSBHZ = new XmlDocument();
            xmlSBHZ.Load(fileName);
            string s_nsrlx = "";
            string s_fwyt = "";
            string s_xzqh = "";
            string s_jdxz = "";
            string s_zgkg = "";

            // The lists are filled again, and at the same time the item whose Code equals the
            // stored code is remembered so it can be selected after the loop.
            foreach (XmlNode xml in xmlSBHZ.ChildNodes[1].ChildNodes)
            {
                if (xml.Attributes["Type"].Value.Trim() == "fcnsrlx")
                {
                    this.cmb_fcnsrlx.Items.Add(xml.Attributes["Code"].Value.Trim() + "|" + xml.Attributes["Name"].Value.Trim());
                    if (xml.Attributes["Code"].Value.Trim() == listModel[0].fcsnsrlx.ToString())
                    {
                        s_nsrlx = xml.Attributes["Code"].Value.Trim() + "|" + xml.Attributes["Name"].Value.Trim();
                    }
                }
                if (xml.Attributes["Type"].Value.Trim() == "fcyt")
                {
                    this.cmb_fwyt.Items.Add(xml.Attributes["Code"].Value.Trim() + "|" + xml.Attributes["Name"].Value.Trim());
                    if (xml.Attributes["Code"].Value.Trim() == listModel[0].fcyt_dm.ToString())
                    {
                        s_fwyt = xml.Attributes["Code"].Value.Trim() + "|" + xml.Attributes["Name"].Value.Trim();
                    }
                }
               
            }
            // An empty string is assigned when no entry matched the stored code.
            this.cmb_fcnsrlx.Text = s_nsrlx;
            this.cmb_fwyt.Text = s_fwyt;


            fileName = System.IO.Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst_Fctdsy.xml");
            xmlSBHZ = new XmlDocument();
            xmlSBHZ.Load(fileName);
            foreach (XmlNode xml in xmlSBHZ.ChildNodes[1].ChildNodes)
            {
                // Same district filter as LoadInfo(), reusing the XmlDocument that the two lookups
                // below also read.
                if (xml.Attributes["Type"].Value.Trim() == "swjg_xzqh" && xml.Attributes["Code"].Value.Trim() == PublicInfo.Sys_Comp.G3_zgswjDm.ToString())
                {
                    
                    this.cmb_xzqh.Items.Add(xml.Attributes["Name"].Value.Trim());
                    // A district Name must start with its six-character code, which is matched
                    // against the stored xzqhsz_dm; a shorter Name makes Substring throw.
                    if (xml.Attributes["Name"].Value.Trim().Substring(0, 6) == listModel[0].xzqhsz_dm.ToString())
                    {
                        s_xzqh = xml.Attributes["Name"].Value.Trim();
                    }
                }
            }
            // Selecting a district can raise cmb_xzqh_SelectedIndexChanged, which reloads the
            // street list from the chosen name's prefix.
            this.cmb_xzqh.Text = s_xzqh;

            //街道乡镇名称加载
            foreach (XmlNode xml in xmlSBHZ.ChildNodes[1].ChildNodes)
            {
                // Street entries are chosen by the stored district code, not by the combo's text.
                if (xml.Attributes["Type"].Value.Trim() == "xzqh_jdxz" && xml.Attributes["Code"].Value.Trim() == listModel[0].xzqhsz_dm.ToString())
                {
                   
                    this.cmb_jdxz.Items.Add(xml.Attributes["Name"].Value.Trim());
                    // A street Name starts with its nine-character code.
                    if (xml.Attributes["Name"].Value.Trim().Substring(0, 9) == listModel[0].jdxz_dm.ToString())
                    {
                        s_jdxz = xml.Attributes["Name"].Value.Trim();
                    }
                }
            }
            // Selecting a street can raise cmb_jdxz_SelectedIndexChanged, which fills cmb_zgkg;
            // the Clear below drops those items before the tax-office entries are added here.
            this.cmb_jdxz.Text = s_jdxz;


            //主管税务科联动

            this.cmb_zgkg.Items.Clear();
            foreach (XmlNode xml in xmlSBHZ.ChildNodes[1].ChildNodes)
            {
                if (xml.Attributes["Type"].Value.Trim() == "jdxz_zgkg" && xml.Attributes["Code"].Value.Trim() == listModel[0].jdxz_dm.ToString())
                {
                    this.cmb_zgkg.Items.Add(xml.Attributes["Name"].Value.Trim());
                    // A tax-office Name starts with its eleven-character code, matched against the
                    // stored zgswskfj_dm.
                    if (xml.Attributes["Name"].Value.Trim().Substring(0, 11) == listModel[0].zgswskfj_dm.ToString())
                    {
                        s_zgkg = xml.Attributes["Name"].Value.Trim();
                    }
                }
            }

            this.cmb_zgkg.Text = s_zgkg;

        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbCancel_Click(object sender, EventArgs e)
        {
            // In read-only mode, closing still reports OK to the caller even though nothing was
            // saved.
            if (pubLx == "1")
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
            this.Close();
        }

      

        /// <summary>
        /// Cascades district → street: the street list is rebuilt from the entries whose Code
        /// equals the first six characters of the selected district name.
        /// </summary>
        private void cmb_xzqh_SelectedIndexChanged(object sender, EventArgs e)
        {
            //行政区给街乡下拉列表赋值
            string fileName = System.IO.Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst_Fctdsy.xml");
            XmlDocument xmlSBHZ = new XmlDocument();
            xmlSBHZ.Load(fileName);

            string zgswjDm = this.cmb_xzqh.Text.ToString();
            // The selected text must be at least six characters long, or Substring throws.
            zgswjDm = zgswjDm.Substring(0, 6);
            this.cmb_jdxz.Items.Clear();
            foreach (XmlNode xml in xmlSBHZ.ChildNodes[1].ChildNodes)
            {
                if (xml.Attributes["Type"].Value.Trim() == "xzqh_jdxz" && xml.Attributes["Code"].Value.Trim() == zgswjDm)
                {

                    this.cmb_jdxz.Items.Add(xml.Attributes["Name"].Value.Trim());
                }
            }

        }

        /// <summary>
        /// Cascades street → tax office: the first nine characters of the street name pick the
        /// jdxz_zgkg entries.
        /// </summary>
        private void cmb_jdxz_SelectedIndexChanged(object sender, EventArgs e)
        {
            //给主管科级赋值
            string fileName = System.IO.Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst_Fctdsy.xml");
            XmlDocument xmlSBHZ = new XmlDocument();
            xmlSBHZ.Load(fileName);

            string zgswskfjDm = this.cmb_jdxz.Text.ToString();
            zgswskfjDm = zgswskfjDm.Substring(0, 9);
            this.cmb_zgkg.Items.Clear();
            foreach (XmlNode xml in xmlSBHZ.ChildNodes[1].ChildNodes)
            {
                if (xml.Attributes["Type"].Value.Trim() == "jdxz_zgkg" && xml.Attributes["Code"].Value.Trim() == zgswskfjDm)
                {

                    this.cmb_zgkg.Items.Add(xml.Attributes["Name"].Value.Trim());
                }
            }
        }

        /// <summary>
        /// 纳税义务终止确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_save_Click(object sender, EventArgs e)
        {
            string fybh = "";
            string fymc = "";
            string cqzsh = "";
            string fcsnsrlx = "";
            string fcyt_dm = "";
            string syqsbh = "";
            string syqmc = "";
            string xzqhsz_dm = "";
            string jdxz_dm = "";
            string zgswskfj_dm = "";
            string fwzldz = "";
            string tdsybh = "";
            string csqdsj = "";
            string czsj = "";
            string jzmj = "";

            string nsywzz = "";

            // Both branches read the same controls; only the non-add branch takes fybh from the
            // form, and the fyjbxx_save result below replaces it either way.
            if (this.pubLx == "add")
            {
                tdsybh = this.tb_tdbh.Text;
                fymc = this.tb_fcmc.Text;
                cqzsh = this.tb_cqzsh.Text;
                fcsnsrlx = this.cmb_fcnsrlx.Text;
                fcyt_dm = this.cmb_fwyt.Text;
                syqsbh = this.tb_syqsbh.Text;
                syqmc = this.tb_syqmc.Text;
                xzqhsz_dm = this.cmb_xzqh.Text;
                jdxz_dm = this.cmb_jdxz.Text;
                zgswskfj_dm = this.cmb_zgkg.Text;
                fwzldz = this.tb_dz.Text;


                jzmj = this.mtb_jzmj.Text;
                csqdsj = this.dt_fcqdsj.Text;
                czsj = this.dt_czrsj.Text;

                nsywzz = this.tb_nsywzz.Text;

            }
            else
            {
                fybh = this.tb_fcbh.Text;

                tdsybh = this.tb_tdbh.Text;
                fymc = this.tb_fcmc.Text;
                cqzsh = this.tb_cqzsh.Text;
                fcsnsrlx = this.cmb_fcnsrlx.Text;
                fcyt_dm = this.cmb_fwyt.Text;
                syqsbh = this.tb_syqsbh.Text;
                syqmc = this.tb_syqmc.Text;
                xzqhsz_dm = this.cmb_xzqh.Text;
                jdxz_dm = this.cmb_jdxz.Text;
                zgswskfj_dm = this.cmb_zgkg.Text;
                fwzldz = this.tb_dz.Text;


                jzmj = this.mtb_jzmj.Text;
                csqdsj = this.dt_fcqdsj.Text;
                czsj = this.dt_czrsj.Text;

                nsywzz = this.tb_nsywzz.Text;
            }

            //检查出转让时间是否在应税有效期内

            IList<TS_CXS_CJJZSYMXB> indto_cjxx2 = BLLInstance.CreateTS_CXS_CJJZSYMXB().GetModelList("fyxxuuid='" + (pubFyxxuuid ?? string.Empty).Replace("'", "''") + "' and yxbz='Y' and yxqq<='" + czsj.Replace("'", "''") + "' and yxqz>='" + czsj.Replace("'", "''") + "'");
            // Needs at least one valid row for this uuid whose yxqq..yxqz range contains the
            // transfer date text.
            if (indto_cjxx2.Count < 1)
            {
                MessageEx.ShowErrorMsg("出转让时间不在应税有效期内，无法终止，请核实！");
                return;
            }

            //检查出转让时间与取得时间
            string warnMsg = "";
            warnMsg = "出转让时间 不能小于 房产取得时间，请核实！";
            // Both pickers use the custom yyyy-MM-dd format, so comparing the strings orders them
            // by date; a transfer on the acquisition day passes.
            if (czsj.CompareTo(csqdsj) < 0)
            {

                MessageEx.ShowWarnMsg("系统提示", warnMsg);
                return;
            }


            //检查出转让时间与当前时间

            warnMsg = "出转让时间 不能小于 当前时间，请核实！";
            // Here the date is compared to today's date, with no time of day, so a transfer date
            // equal to today is accepted.
            if (DateTime.Compare(Convert.ToDateTime(czsj), System.DateTime.Today) < 0)
            {
                MessageEx.ShowWarnMsg("系统提示", warnMsg);
                return;
            }


            // The remote save must run before the local one: it supplies fybh, and it may replace
            // pubFyxxuuid, which the model and delete key below use.
            fybh = fyjbxx_save(pubLx, pubFyxxuuid);
            if (fybh == "")
            {

                MessageEx.ShowErrorMsg("基本信息保存失败");
                return;
            }


            //保存数据
            List<TS_CXS_FYXXCJB> list2 = new List<TS_CXS_FYXXCJB>();
            TS_CXS_FYXXCJB model = new TS_CXS_FYXXCJB();
            // The district, street, tax-office, use and taxpayer-type codes are cut as 6-, 9-,
            // 11-, 2- and 2-character prefixes of the combo texts, the same lengths fyjbxx_save
            // sends.
            model = new TS_CXS_FYXXCJB()
            {
                fyxxuuid = pubFyxxuuid,

                fybh = fybh,
                djxh = PublicInfo.Sys_Comp.G3_djxh,

                tbrq_1 = System.DateTime.Now.ToString("yyyy-MM-dd"), //系统时间（yyyy-mm-dd）
                fwcqzsh = cqzsh,
                fcmc = fymc,
                xzqhsz_dm = xzqhsz_dm.Substring(0, 6),
                jdxz_dm = jdxz_dm.Substring(0, 9),
                fwzldz = fwzldz,
                hy_dm = string.Empty,
                dwlsgx_dm = string.Empty,
                zgswskfj_dm = zgswskfj_dm.Substring(0, 11),
                nsrlx = string.Empty,
                qsrnsrsbh = syqsbh,
                qsrnsrmc = syqmc,
                tdsybh = tdsybh,
                fcyt_dm = fcyt_dm.Substring(0, 2),
                jzmj = TS_DataConvert.GetDecimalFromCellText(jzmj),
                csqdsj = csqdsj,
                nsywzzsj = nsywzz.ToString(),

                dlr = string.Empty,
                dlrsfzjhm1 = string.Empty,
                slrq = string.Empty,
                slswjg_dm = string.Empty,
                yxqq = string.Empty,
                yxqz = string.Empty,
                yxbz = "Y",
                lrr_dm = "22300WSBS00",
                lrrq = System.DateTime.Now.ToString("yyyy-MM-dd"),
                xgr_dm = string.Empty,
                xgrq = string.Empty,
                sjgsdq = string.Empty,
                slr = string.Empty,
                tbr = "22300WSBS00",
                fcsnsrlx = fcsnsrlx.Substring(0, 2),
                czrsj = czsj,
                cjpkbz = "N",
                czpkbz = "N"
            };



            list2.Add(model);
            // Only a true result shows success, sets DialogResult.OK and closes; on false the form
            // stays open so the user can try again.
            if (BLLInstance.CreateTS_CXS_FYXXCJB().DeleteAddTran(pubFyxxuuid, "fyxxuuid", list2))
            {
                MessageEx.ShowOkMsg("纳税义务终止信息保存成功");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageEx.ShowErrorMsg("纳税义务终止信息保存失败");
            }

        }
        /// <summary>
        ///  房源基本信息保存(纳税义务终止)
        /// </summary>
        /// <param name="lx"></param>
        /// <param name="fyxxuuid"></param>
        private string fyjbxx_save(string lx, string fyxxuuid)
        {
            #region 定义保存路径
            // Request copies are written to this folder; if it is missing, Save throws and the
            // empty catch turns that into an empty result.
            string tempFilePath = Application.StartupPath + @"\" + @"Temp_TS_SB";
            string sendXMLPath = string.Empty;

            //定义存储用户申报的文本框信息
            string fybh = string.Empty;
            #endregion

            try
            {

                #region 取得XML文档
                XmlDocument sendDocument = new XmlDocument();
                // The request is built from a template file whose fyxxForm children are filled by
                // position.
                sendDocument.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\FCSY\\HXZG_SB_01700保存房产税房源信息业务报文.xml"));
                #endregion

                #region 处理节点
                // Children are set by index, so the template's child order must match these
                // indices; indices left unset here keep the template's values.
                XmlNode sendNode = SBBW_XmlOpr.GetNodeByPath(sendDocument, "taxML/fyxxForm");

                //0 0 0 String 房源信息uuid_房源信息uuid fyxxuuid
                //相当于函调，处理taxML下一级的节点。格式<taxMl><fyxxForm></fyxxForm></taxML>

                sendNode.ChildNodes[0].InnerText = fyxxuuid.ToString();

                //1. 1 1.1 String 房源编号 房源编号：可选从接口规范中找到，选择”房源编号“ fybh
                sendNode.ChildNodes[1].InnerText = this.tb_fcbh.Text.ToString();

                //2 2 2.1 String 登记序号 djxh
                sendNode.ChildNodes[2].InnerText = PublicInfo.Sys_Comp.G3_djxh;

                //3 3 3.1 Date 填表日期 tbrq_1：=系统时间（yyyy-MM-dd）
                sendNode.ChildNodes[3].InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");

                //4 4 4.1 String 填表人 tbr：默认传入22300WSBS00
                sendNode.ChildNodes[4].InnerText = "22300WSBS00";

                //5 5 5.1 String 产权证书号 fwcqzsh
                sendNode.ChildNodes[5].InnerText = this.tb_cqzsh.Text.ToString();

                //6 6 6.1 String 房产名称 房产名称【zjfymc】 fcmc
                sendNode.ChildNodes[6].InnerText = this.tb_fcmc.Text.ToString();

                //7 7 7.1 String 行政区划代码 （后6位）xzqhsz_dm：获取所选择字典值前六位
                sendNode.ChildNodes[7].InnerText = this.cmb_xzqh.Text.ToString().Substring(0, 6);

                //8 8 8.1 String 街道乡镇代码
                sendNode.ChildNodes[8].InnerText = this.cmb_jdxz.Text.ToString().Substring(0, 9);

                //9 9 9.1 String 房屋坐落详细地址 fwzldz
                sendNode.ChildNodes[9].InnerText = this.tb_dz.Text.ToString();

                //12  主管税务科代码（后11位）zgswskfj_dm：获取所选择字典值前11位
                sendNode.ChildNodes[12].InnerText = this.cmb_zgkg.Text.ToString().Substring(0, 11);

                //14  房产纳税人类型 房产纳税人类型值域为：share/office/lpt/pub/feature/Web参数维护/业务参数维护/房产纳税人类型（所有的启用有效的），获取前2位 fcsnsrlx
                sendNode.ChildNodes[14].InnerText = this.cmb_fcnsrlx.Text.ToString().Substring(0, 2);

                //15  所有权人识别号（当纳税人类型为单位时，此栏不能为空）qsrnsrsbh
                sendNode.ChildNodes[15].InnerText = this.tb_syqsbh.Text.ToString();

                //16  所有权人名称（当纳税人类型为单位时，此栏不能为空）qsrnsrmc
                sendNode.ChildNodes[16].InnerText = this.tb_syqmc.Text.ToString();

                //17  房屋所在土地编号（非必填）tdsybh
                sendNode.ChildNodes[17].InnerText = this.tb_tdbh.Text.ToString();

                //18  房屋用途（房产用途值域为：share/office/lpt/pub/feature/Web参数维护/业务参数维护/房产用途，获区前2位）fcyt_dm
                sendNode.ChildNodes[18].InnerText = this.cmb_fwyt.Text.ToString().Substring(0, 2);

                //19  建筑面积（修改类型为decimal，小数位，保留2位） jzmj
                sendNode.ChildNodes[19].InnerText = this.mtb_jzmj.Text.ToString();

                //20  房产取得时间（此栏必须小于等于填表日期，大于下线权日期） csqdsj
                sendNode.ChildNodes[20].InnerText = this.dt_fcqdsj.Text.ToString();

                //21  出转让时间，默认当前日期 czrsj
                sendNode.ChildNodes[21].InnerText = this.dt_czrsj.Text.ToString();

                //22纳税义务终止时间nsywzzsj
                sendNode.ChildNodes[22].InnerText = this.tb_nsywzz.Text.ToString();

                //30  过程控制标志 = "Y"  正常修改（如果是选择判断是否是保存方案，选择的传Y,保存传Y，如果在未提交到申报之前修改数据量时 值传N，不保存方案时再传Y） =1,N表示不保存方案不通过任何验证
                sendNode.ChildNodes[30].InnerText = "Y";


                #endregion

                #region 保存
                //发送报文保存
                string reqDoc = sendDocument.InnerXml;
                // The file name combines the season start and end strings and the taxpayer id, so
                // each later save in the same season overwrites the previous copy.
                sendXMLPath = tempFilePath + @"\" + @"request_" + TS_SB_Date.SeasonStartString + "_" + TS_SB_Date.SeasonEndString + "_" + PublicInfo.Sys_Comp.NSRSBH + @"_ts_fcsy_cjysxx.xml";

                // This file is only a copy on disk; the submission uses reqDoc, the same XML as a
                // string.
                sendDocument.Save(sendXMLPath);
                #endregion

                #region 通讯【http4j】
                XmlDocument receiveXmlDoc = new XmlDocument();
                // The request XML goes through SB_CompressStr.Compress before it is submitted;
                // result.Flag tells whether a reply came back.
                DsResult result = new DsSoap().Submit_Request("SJJZ.SB.SAVEFCSFYXX.Submit", SB_CompressStr.Compress(reqDoc));
                if (result.Flag)
                {
                    try
                    {
                        // A reply that is not well-formed XML is reported and logged, and an empty
                        // fybh is returned.
                        receiveXmlDoc.LoadXml(result.Value);
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowErrorMsg("！错误信息：返回数据格式错误");
                        Log.Error(ex);
                        return fybh;
                    }


                    //根据接口规范要求：处理节点
                    XmlElement elementSBHZ = receiveXmlDoc.DocumentElement;

                    XmlNodeList infosSBHZ = elementSBHZ.GetElementsByTagName("fyxxForm");
                    // If the reply holds several fyxxForm elements, the last one's values win; an
                    // element without fybh or fyxxuuid throws into the outer catch.
                    foreach (XmlNode infoSBHZ in infosSBHZ)
                    {
                        XmlNodeList fyxxuuidNode = ((XmlElement)infoSBHZ).GetElementsByTagName("fyxxuuid");
                        XmlNodeList fybhNode = ((XmlElement)infoSBHZ).GetElementsByTagName("fybh");

                        fybh = fybhNode[0].InnerText;
                        // Replacing the shared uuid here is what makes the caller's local save use
                        // the server's key.
                        pubFyxxuuid = fyxxuuidNode[0].InnerText;
                    }
                }
                else
                {
                    // A failed submission returns an empty fybh, which the caller reports as a
                    // failed save.
                    MessageEx.ShowWarnMsg("房源基本信息保存失败。" + Environment.NewLine + Environment.NewLine +
                                            "请检查网络是否畅通。");
                    return fybh;
                }

                #endregion
            }
            catch
            {
            }

            // Any exception in the try, such as Substring on an empty combo text, is caught
            // silently, and the fybh set so far, usually empty, is returned.
            return fybh;
        }

       
        /// <summary>
        /// 联动纳税义务终止时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dt_czrsj_ValueChanged(object sender, EventArgs e)
        {
            // Works out the last day of the transfer month. For a February transfer, month 2 is
            // below 9, so "-0" + 3 builds the first of March, and one day earlier gives the last
            // day of February. Month 9 takes the branch without the zero, giving the first of
            // October and then the last day of September. Month 12 moves to January 1 of the next
            // year, which gives December 31. Substring(0, 4) relies on the picker's yyyy-MM-dd
            // format.
            string tjdjdrq = "";
            if (Convert.ToDateTime(dt_czrsj.Text).Month == 12)
            {
                tjdjdrq = (Convert.ToDateTime(dt_czrsj.Text).Year + 1).ToString() + "-01-01";
            }
            else
                if (Convert.ToDateTime(dt_czrsj.Text).Month < 9)
                {
                    tjdjdrq = dt_czrsj.Text.Substring(0, 4) + "-0" + (Convert.ToDateTime(dt_czrsj.Text).Month + 1).ToString() + "-01";
                }
                else
                {
                    tjdjdrq = dt_czrsj.Text.Substring(0, 4) + "-" + (Convert.ToDateTime(dt_czrsj.Text).Month + 1).ToString() + "-01";
                }
            // The result is written in the current culture's short date format, not the picker's
            // yyyy-MM-dd format.
            tb_nsywzz.Text = Convert.ToDateTime(tjdjdrq).AddDays(-1).ToShortDateString().ToString();
        }

    }
}
