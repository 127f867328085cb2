/*
 * Shows a dialog for adding or editing one property's basic record. The constructor stores the
 * mode and record uuid, and Load fills the pick lists from two XML files under the startup folder.
 * In edit mode Load also reads the stored record and preselects the matching entries. The region,
 * street and tax-office lists cascade through their SelectedIndexChanged handlers, with the office
 * list narrowed by the shared field gs_zgkg. Save runs Check_Data, then fyjbxx_save sends an XML
 * request to a remote service and takes back the record number and uuid, then stores the row
 * locally and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Model;
using System.Xml;
using System.IO;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// Several combo texts are "code|name" or start with a fixed-width code, and later steps cut
    /// codes out by position, so each XML entry has to keep that layout.
    /// </summary>
    public class FormTS_FCSY_JBXX : Form
    {
        /// <summary>
        /// A lx of "add" opens an empty form; any other value makes Load read the record whose uuid
        /// is fyxxuuid.
        /// </summary>
        public FormTS_FCSY_JBXX(string lx,string fyxxuuid)
        {
            InitializeComponent();
            pubLx = lx;
            pubFyxxuuid = fyxxuuid;
        }
      
        /// <summary>
        /// Compared with "add" in Load, Check_Data and button_save_Click to choose between the
        /// new-record and edit paths.
        /// </summary>
        string pubLx = string.Empty;
        /// <summary>
        /// Starts as the uuid passed in, but fyjbxx_save overwrites it with the uuid from the
        /// service response, so the local save after it is keyed by the returned value.
        /// </summary>
        string pubFyxxuuid = string.Empty;

        /// <summary>
        /// Holds the acquisition date as loaded in edit mode; it stays empty in add mode, so
        /// Check_Data's changed-date checks only run for existing records.
        /// </summary>
        string pubQdsj = string.Empty;
        private void FormTS_FCSY_JBXX_Load(object sender, EventArgs e)
        {
            if (pubLx == "add")
            {
                LoadInfo();
            }
            else
            {
                LoadInfo(pubFyxxuuid);
            }

        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal in a where
        /// clause, e.g. ab'c becomes ab''c; null is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
      
        /// <summary>
        /// Add-mode fill: taxpayer types and house uses come from the Bc file, and the region list
        /// only gets entries whose Code equals the company's G3_zgswjDm.
        /// </summary>
        private void LoadInfo()
        {
            string path = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst_Bc.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(path);
            // ChildNodes[1] is the document's second top-level node, so the file has to start with
            // one node, such as an XML declaration, before the element holding the entries; every
            // entry needs Type, Code and Name attributes.
            foreach (XmlNode node in xmlDoc.ChildNodes[1].ChildNodes)
            {
                XmlNode temp = node as XmlNode;
                if (temp.Attributes["Type"].Value.Trim() == "fcnsrlx")
                {
                    // Items are stored as "Code|Name" so that later Substring(0, 2) calls can
                    // recover a two-character code, e.g. "01|name" gives "01".
                    cmb_fcnsrlx.Items.Add(temp.Attributes["Code"].Value.Trim() + "|" + temp.Attributes["Name"].Value.Trim());
                }
                if (temp.Attributes["Type"].Value.Trim() == "fcyt")
                {
                    cmb_fwyt.Items.Add(temp.Attributes["Code"].Value.Trim() + "|" + temp.Attributes["Name"].Value.Trim());
                }
            }
            path = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst_Fctdsy.xml");
            xmlDoc = new XmlDocument();
            xmlDoc.Load(path);
            foreach (XmlNode node in xmlDoc.ChildNodes[1].ChildNodes)
            {
                XmlNode temp = node as XmlNode;
                if (temp.Attributes["Type"].Value.Trim() == "swjg_xzqh" && temp.Attributes["Code"].Value.Trim() == PublicInfo.Sys_Comp.G3_zgswjDm.ToString())
                {
                    cmb_xzqh.Items.Add(temp.Attributes["Name"].Value.Trim() );
                    // Sets gs_zgkg to the company's office code on each match, so the street
                    // handler later shows only offices sharing its first seven characters.
                    gs_zgkg = PublicInfo.Sys_Comp.G3_zgswskfjDm.ToString();
                }
            }
        }

        /// <summary>
        /// Edit-mode fill: reads the stored record by uuid, copies it into the controls, then
        /// rebuilds each pick list and selects the entry matching the stored codes.
        /// </summary>
        private void LoadInfo(string fyxxuuid)
        {
            // The where clause is built by concatenation, with SqlText doubling quotes in the
            // uuid.
            IList<TS_CXS_FYXXCJB> dt = BLLInstance.CreateTS_CXS_FYXXCJB().GetModelList("fyxxuuid='" + SqlText(fyxxuuid) + "'");
            if (dt.Count > 0)
            {
                tb_fcbh.Text = dt[0].fybh.ToString();
                tb_tdbh.Text = dt[0].tdsybh.ToString();
                tb_cqzsh.Text = dt[0].fwcqzsh.ToString();
                tb_fcmc.Text = dt[0].fcmc.ToString();
                tb_syqsbh.Text = dt[0].qsrnsrsbh.ToString();
                tb_syqmc.Text = dt[0].qsrnsrmc.ToString();
                tb_dz.Text = dt[0].fwzldz.ToString();
                dt_fcqdsj.Text = dt[0].csqdsj.ToString();
                pubQdsj = dt_fcqdsj.Text;
                mtb_jzmj.Text = dt[0].jzmj.ToString();
                // Save stays enabled only while czrsj is blank; any non-blank value there leaves
                // the form viewable but not savable.
                if (dt[0].czrsj.Trim() == "" || dt[0].czrsj.Trim() == null)
                {
                    button_save.Enabled = true;
                }
                else
                {
                    button_save.Enabled = false;
                }
            }
            string path = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst_Bc.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(path);
            string fcnsrlx = "";
            string fwyt = "";
            string xzqh = "";
            string jdxz = "";
            string zgkg = "";
            foreach (XmlNode node in xmlDoc.ChildNodes[1].ChildNodes)
            {
                XmlNode temp = node as XmlNode;
                if (temp.Attributes["Type"].Value.Trim() == "fcnsrlx")
                {
                    cmb_fcnsrlx.Items.Add(temp.Attributes["Code"].Value.Trim() + "|" + temp.Attributes["Name"].Value.Trim());
                    // Only the item whose Code equals the stored fcsnsrlx is remembered; the combo
                    // text is set after the loop, once the full list exists.
                    if (temp.Attributes["Code"].Value.Trim() == dt[0].fcsnsrlx.ToString())
                    {
                        fcnsrlx = temp.Attributes["Code"].Value.Trim() + "|" + temp.Attributes["Name"].Value.Trim();
                    }
                }
                if (temp.Attributes["Type"].Value.Trim() == "fcyt")
                {
                    cmb_fwyt.Items.Add(temp.Attributes["Code"].Value.Trim() + "|" + temp.Attributes["Name"].Value.Trim());
                    if (temp.Attributes["Code"].Value.Trim() == dt[0].fcyt_dm.ToString())
                    {
                        fwyt = temp.Attributes["Code"].Value.Trim() + "|" + temp.Attributes["Name"].Value.Trim();
                    }
                }
            }
            // Setting Text on these DropDownList combos selects the item with that text; an empty
            // string leaves nothing selected.
            cmb_fcnsrlx.Text = fcnsrlx;
            cmb_fwyt.Text = fwyt;
            path = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst_Fctdsy.xml");
            xmlDoc = new XmlDocument();
            xmlDoc.Load(path);
            foreach (XmlNode node in xmlDoc.ChildNodes[1].ChildNodes)
            {
                XmlNode temp = node as XmlNode;
                if (temp.Attributes["Type"].Value.Trim() == "swjg_xzqh" && temp.Attributes["Code"].Value.Trim() == PublicInfo.Sys_Comp.G3_zgswjDm.ToString())
                {
                    cmb_xzqh.Items.Add(temp.Attributes["Name"].Value.Trim());
                    // Region names begin with the six-character region code, so the first six
                    // characters are compared with the stored xzqhsz_dm.
                    if (temp.Attributes["Name"].Value.Trim().Substring(0, 6) == dt[0].xzqhsz_dm.ToString())
                    {
                        xzqh = temp.Attributes["Name"].Value.Trim();
                    }
                }
            }
            // Selecting a region here raises cmb_xzqh_SelectedIndexChanged, which clears and
            // reloads cmb_jdxz for that region.
            cmb_xzqh.Text = xzqh;
            foreach (XmlNode node in xmlDoc.ChildNodes[1].ChildNodes)
            {
                XmlNode temp = node as XmlNode;
                if (temp.Attributes["Type"].Value.Trim() == "xzqh_jdxz" && temp.Attributes["Code"].Value.Trim() == dt[0].xzqhsz_dm.ToString())
                {
                    cmb_jdxz.Items.Add(temp.Attributes["Name"].Value.Trim());
                    // Street names begin with the nine-character street code, compared with the
                    // stored jdxz_dm.
                    if (temp.Attributes["Name"].Value.Trim().Substring(0, 9) == dt[0].jdxz_dm.ToString())
                    {
                        jdxz = temp.Attributes["Name"].Value.Trim();
                    }
                }
            }
            // Selecting a street raises cmb_jdxz_SelectedIndexChanged, which fills cmb_zgkg while
            // gs_zgkg is still unset in edit mode, i.e. with every office of the street.
            cmb_jdxz.Text = jdxz;
            // This clear removes the list the street handler just built, so only the offices
            // filtered by the loop below remain.
            cmb_zgkg.Items.Clear();
            foreach (XmlNode node in xmlDoc.ChildNodes[1].ChildNodes)
            {
                XmlNode temp = node as XmlNode;
                if (temp.Attributes["Type"].Value.Trim() == "jdxz_zgkg" && temp.Attributes["Code"].Value.Trim() == dt[0].jdxz_dm.ToString())
                {
                    // Keeps offices whose first seven characters match the stored office code,
                    // e.g. a stored code "12345678901" keeps names starting "1234567"; an exact
                    // eleven-character match picks the one shown.
                    if (temp.Attributes["Name"].Value.Trim().Substring(0, 7) == dt[0].zgswskfj_dm.ToString().Substring(0, 7))
                    {
                        cmb_zgkg.Items.Add(temp.Attributes["Name"].Value.Trim());
                        // Remembers the stored office code so that later street changes keep
                        // filtering offices by the same seven-character prefix.
                        gs_zgkg = dt[0].zgswskfj_dm.ToString();
                        if (dt[0].zgswskfj_dm.ToString().Substring(0, 11) == temp.Attributes["Name"].Value.Trim().Substring(0, 11))
                        {
                            zgkg = temp.Attributes["Name"].Value.Trim();
                        }
                    }
                }
            }
            cmb_zgkg.Text = zgkg;
        }

        /// <summary>
        /// Closes with Cancel, so the caller can tell nothing was saved.
        /// </summary>
        private void tsbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

       

        /// <summary>
        /// Re-reads the Fctdsy file on each change, takes the first six characters of the chosen
        /// region as its code and lists the streets whose Code equals it; the office list is left
        /// as it was.
        /// </summary>
        private void cmb_xzqh_SelectedIndexChanged(object sender, EventArgs e)
        {
            string path = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst_Fctdsy.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(path);
            string value = cmb_xzqh.Text.ToString();
            value = value.Substring(0, 6);
            cmb_jdxz.Items.Clear();
            foreach (XmlNode node in xmlDoc.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["Type"].Value.Trim() == "xzqh_jdxz" && node.Attributes["Code"].Value.Trim() == value)
                {
                    cmb_jdxz.Items.Add(node.Attributes["Name"].Value.Trim());
                }
            }
        }

        /// <summary>
        /// Takes the first nine characters of the chosen street as its code and lists that street's
        /// offices, all of them when gs_zgkg is empty, otherwise only those whose first seven
        /// characters equal gs_zgkg's first seven.
        /// </summary>
        private void cmb_jdxz_SelectedIndexChanged(object sender, EventArgs e)
        {
            string path = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst_Fctdsy.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(path);
            string value = cmb_jdxz.Text.ToString();
            value = value.Substring(0, 9);
            cmb_zgkg.Items.Clear();
            foreach (XmlNode node in xmlDoc.ChildNodes[1].ChildNodes)
            {
                if (gs_zgkg=="")
                {
                   if (node.Attributes["Type"].Value.Trim() == "jdxz_zgkg" && node.Attributes["Code"].Value.Trim() == value)
                    {
                        cmb_zgkg.Items.Add(node.Attributes["Name"].Value.Trim());
                    }
                }
                else 
                {
                    if (node.Attributes["Type"].Value.Trim() == "jdxz_zgkg" && node.Attributes["Code"].Value.Trim() == value
                        && node.Attributes["Name"].Value.Trim().Substring(0, 7) == gs_zgkg.Substring(0, 7))
                    {
                        cmb_zgkg.Items.Add(node.Attributes["Name"].Value.Trim());
                    }
                }
            }
          
        }

        /// <summary>
        /// Checks fields in a fixed order (taxpayer type, use, region, street, office, address,
        /// area, date) and stops at the first failure, showing its warning and returning false.
        /// </summary>
        private bool Check_Data()
        {
            string xh = "";
            string tdbh = "";
            string cqzsh = "";
            string fcmc = "";
            string fcnsrlx = "";
            string fwyt = "";
            string qsrnsrsbh = "";
            string qsrnsrmc = "";
            string xzqdz_xzqh = "";
            string xzqdz_jdxz = "";
            string xqdz_zgkg = "";
            string xzqdz_dz = "";
            string jzmj = "";
            string fcqdsj = "";
            string msg = "";
            fcmc = tb_fcmc.Text;
            msg = "房产名称 不能为空，请核实！";
            cqzsh = tb_cqzsh.Text;
            msg = "产权证书号 不能为空，如没有可填无，请核实！";

            fcnsrlx = cmb_fcnsrlx.Text;
            msg = "纳税人类型 不能为空，请核实！";
            if (fcnsrlx.Trim() == "" || fcnsrlx == null)
            {
                MessageEx.ShowWarnMsg("系统提示", msg);
                return false;
            }

            fwyt = cmb_fwyt.Text;
            msg = "房屋用途 不能为空，请核实！";
            if (fwyt.Trim() == "" || fwyt == null)
            {
                MessageEx.ShowWarnMsg("系统提示", msg);
                return false;
            }

            xzqdz_xzqh = cmb_xzqh.Text;
            msg = "房屋坐落地址（行政区划） 不能为空，请核实！";
            if (xzqdz_xzqh.Trim() == "" || xzqdz_xzqh == null)
            {
                MessageEx.ShowWarnMsg("系统提示", msg);
                return false;
            }

            xzqdz_jdxz = cmb_jdxz.Text;
            msg = "房屋坐落地址（所处街乡） 不能为空，请核实！";
            if (xzqdz_jdxz.Trim() == "" || xzqdz_jdxz == null)
            {
                MessageEx.ShowWarnMsg("系统提示", msg);
                return false;
            }

            xqdz_zgkg = cmb_zgkg.Text;
            msg = "房屋所属税务所（科、分局） 不能为空，请核实！";
            if (xqdz_zgkg.Trim() == "" || xqdz_zgkg == null)
            {
                MessageEx.ShowWarnMsg("系统提示", msg);
                return false;
            }

            xzqdz_dz = tb_dz.Text;
            msg = "房屋坐落详细地址 不能为空，请核实！";
            if (xzqdz_dz.Trim() == "" || xzqdz_dz == null)
            {
                MessageEx.ShowWarnMsg("系统提示", msg);
                return false;
            }
            jzmj = mtb_jzmj.Text;
            msg = "建筑面积 不能为空，请核实！";
            // Area has to convert to a value above zero; a value that GetDecimalFromCellText turns
            // into zero or less is rejected.
            if (TS_DataConvert.GetDecimalFromCellText(jzmj) <= 0)
            {
                MessageEx.ShowWarnMsg("系统提示", msg);
                return false;
            }
            // dt_fcqdsj uses the custom format yyyy-MM-dd, so its text compares as a string in
            // date order, e.g. "2020-03-01".CompareTo("2020-04-01") is below zero.
            fcqdsj = dt_fcqdsj.Text;
            msg = "房产取得时间 不能为空，请核实！";
            if (fcqdsj.Trim() == "" || fcqdsj == null)
            {
                MessageEx.ShowWarnMsg("系统提示", msg);
                return false;
            }

            string s_time = "";
            string e_time = "";
            // An empty string from the server-time call means no server date, so today's local
            // date in yyyy-MM-dd form is used instead.
            s_time = TS_Call_Interface.get_servertime();
            if (s_time == "")
            {   //时间取不到，用本地的时间
                s_time = System.DateTime.Now.ToString("yyyy-MM-dd");
            }
            // get_rq with "ssq" derives e_time from the current date; the checks below use it as
            // the earliest acquisition date allowed.
            e_time = TS_BB_CodeToText.get_rq(s_time, "ssq");
            if (pubLx == "add")
            {
                if (fcqdsj.CompareTo(e_time) < 0)
                {
                    MessageEx.ShowWarnMsg("新建税源的取得时间必须在" + e_time + "之后，在这之前的请去税务局机关处理！");
                    return false;
                }
            }
            IList<TS_CXS_CJJZSYMXB> lstSYMX;
            // Only runs for a loaded record whose date was changed; an unchanged date skips both
            // checks.
            if (pubQdsj != "" && pubQdsj != null)
            {
                if (pubQdsj != fcqdsj)
                {
                    // Any active (yxbz='Y') rows in TS_CXS_CJJZSYMXB for this uuid block a change
                    // of the acquisition date.
                    lstSYMX = BLLInstance.CreateTS_CXS_CJJZSYMXB().GetModelList("fyxxuuid='" + SqlText(pubFyxxuuid) + "' and " + "yxbz='Y'");
                    if (lstSYMX.Count > 0)
                    {
                        MessageEx.ShowWarnMsg("已存在应税信息，房产取得时间 不允许修改，请核实！");

                        return false;
                    }
                    if (fcqdsj.CompareTo(e_time) < 0)
                    {
                        MessageEx.ShowWarnMsg("修改的税源的取得时间必须在" + e_time + "之后，在这之前的请去税务局机关处理！");
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Copies the controls into locals, validates, saves remotely through fyjbxx_save, then
        /// writes the local row; each stage returns early on failure, leaving the form open.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            string fyxxuuid = "";
            string tdbh = "";
            string xh = "";
            string cqzsh = "";
            string fcmc = "";
            string fcnsrlx = "";
            string fwyt = "";
            string qsrnsrsbh = "";
            string qsrnsrmc = "";
            string xzqdz_xzqh = "";
            string xzqdz_jdxz = "";
            string xqdz_zgkg = "";
            string xzqdz_dz = "";
            string jzmj = "";
            string fcqdsj = "";
            if (pubLx == "add")
            {
                tdbh = tb_tdbh.Text;
                fcmc = tb_fcmc.Text;
                cqzsh = tb_cqzsh.Text;
                fcnsrlx = cmb_fcnsrlx.Text;
                fwyt = cmb_fwyt.Text;
                qsrnsrsbh = tb_syqsbh.Text;
                qsrnsrmc = tb_syqmc.Text;
                xzqdz_xzqh = cmb_xzqh.Text;
                xzqdz_jdxz = cmb_jdxz.Text;
                xqdz_zgkg = cmb_zgkg.Text;
                xzqdz_dz = tb_dz.Text;
                jzmj = mtb_jzmj.Text;
                fcqdsj = dt_fcqdsj.Text;


            }
            else
            {
                xh = tb_fcbh.Text;
                tdbh = tb_tdbh.Text;
                fcmc = tb_fcmc.Text;
                cqzsh = tb_cqzsh.Text;
                fcnsrlx = cmb_fcnsrlx.Text;
                fwyt = cmb_fwyt.Text;
                qsrnsrsbh = tb_syqsbh.Text;
                qsrnsrmc = tb_syqmc.Text;
                xzqdz_xzqh = cmb_xzqh.Text;
                xzqdz_jdxz = cmb_jdxz.Text;
                xqdz_zgkg = cmb_zgkg.Text;
                xzqdz_dz = tb_dz.Text;
                jzmj = mtb_jzmj.Text;
                fcqdsj = dt_fcqdsj.Text;
            }
            if (!Check_Data())
            {
                return;
            }
           
            // Returns the record number from the service response, or an empty string on any
            // failure; as a side effect pubFyxxuuid now holds the service's uuid.
            fyxxuuid = fyjbxx_save(pubLx, pubFyxxuuid);
            if (fyxxuuid == "")
            {
                MessageEx.ShowErrorMsg("基本信息保存失败");
                return;
            }
            List<TS_CXS_FYXXCJB> lst = new List<TS_CXS_FYXXCJB>();
            TS_CXS_FYXXCJB model = new TS_CXS_FYXXCJB();

                // Codes are cut from combo texts by fixed widths (region 6, street 9, office 11,
                // use 2, taxpayer type 2); czrsj is left empty, which keeps Save enabled when the
                // record is reopened.
                model = new TS_CXS_FYXXCJB()
                {
                    fyxxuuid = pubFyxxuuid,
                    fybh = fyxxuuid,
                    djxh = PublicInfo.Sys_Comp.G3_djxh,
                    tbrq_1 = System.DateTime.Now.ToString("yyyy-MM-dd"),
                    fwcqzsh = cqzsh,
                    fcmc = fcmc,
                    xzqhsz_dm = xzqdz_xzqh.Substring(0, 6),
                    jdxz_dm = xzqdz_jdxz.Substring(0, 9),
                    fwzldz = xzqdz_dz,
                    hy_dm = string.Empty,
                    dwlsgx_dm = string.Empty,
                    zgswskfj_dm = xqdz_zgkg.Substring(0, 11),
                    nsrlx = string.Empty,
                    qsrnsrsbh = qsrnsrsbh,
                    qsrnsrmc = qsrnsrmc,
                    tdsybh = tdbh,
                    fcyt_dm = fwyt.Substring(0, 2),
                    jzmj = TS_DataConvert.GetDecimalFromCellText(jzmj),
                    csqdsj = fcqdsj,
                    nsywzzsj = string.Empty,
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
                    fcsnsrlx = fcnsrlx.Substring(0, 2),
                    czrsj = string.Empty,
                    cjpkbz = "N",
                    czpkbz = "N"
                };
                lst.Add(model);
            // Passes the uuid, the key column name and the one new row; only a true result closes
            // the dialog with OK.
            if (BLLInstance.CreateTS_CXS_FYXXCJB().DeleteAddTran(pubFyxxuuid, "fyxxuuid", lst))
            {
                MessageEx.ShowOkMsg("基本信息保存成功");
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageEx.ShowErrorMsg("基本信息保存失败");
            }
          
        }

        /// <summary>
        /// 房源基本信息保存
        /// </summary>
        /// <param name="lx"></param>
        /// <param name="fyxxuuid"></param>
        private string fyjbxx_save(string lx, string fyxxuuid)
        {
            // Loads the request template, writes form values into fyxxForm's children by position,
            // saves a copy under Temp_TS_SB, submits the compressed XML and reads fyxxuuid and
            // fybh from the reply. Any exception in the try reaches the empty catch, and the
            // method then returns xh as it stands, usually empty.
            string SB_Path = Application.StartupPath + "\\Temp_TS_SB";
            string file_req = string.Empty;
            string xh = "";

            try
            {
                XmlDocument doc_Request = new XmlDocument();
                doc_Request.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\FCSY\HXZG_SB_01700保存房产税房源信息业务报文.xml"));

                XmlNode List_Request = SBBW_XmlOpr.GetNodeByPath(doc_Request, @"taxML/fyxxForm");
                // Child positions are tied to the template's element order; positions not written
                // here (10, 11, 13, 21 to 29) keep the template's contents.
                List_Request.ChildNodes.Item(0).InnerText = fyxxuuid.ToString();
                List_Request.ChildNodes.Item(1).InnerText = tb_fcbh.Text.ToString();
                List_Request.ChildNodes.Item(2).InnerText = PublicInfo.Sys_Comp.G3_djxh;
                List_Request.ChildNodes.Item(3).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                List_Request.ChildNodes.Item(4).InnerText = "22300WSBS00";
                List_Request.ChildNodes.Item(5).InnerText = tb_cqzsh.Text.ToString();
                List_Request.ChildNodes.Item(6).InnerText = tb_fcmc.Text.ToString();
                List_Request.ChildNodes.Item(7).InnerText = cmb_xzqh.Text.ToString().Substring(0,6);
                List_Request.ChildNodes.Item(8).InnerText = cmb_jdxz.Text.ToString().Substring(0,9);
                List_Request.ChildNodes.Item(9).InnerText = tb_dz.Text.ToString();
                List_Request.ChildNodes.Item(12).InnerText = cmb_zgkg.Text.ToString().Substring(0, 11);
                List_Request.ChildNodes.Item(14).InnerText = cmb_fcnsrlx.Text.ToString().Substring(0, 2);
                List_Request.ChildNodes.Item(15).InnerText = tb_syqsbh.Text.ToString();
                List_Request.ChildNodes.Item(16).InnerText = tb_syqmc.Text.ToString();
                List_Request.ChildNodes.Item(17).InnerText = tb_tdbh.Text.ToString();
                List_Request.ChildNodes.Item(18).InnerText = cmb_fwyt.Text.ToString().Substring(0, 2);
                List_Request.ChildNodes.Item(19).InnerText = mtb_jzmj.Text.ToString();
                List_Request.ChildNodes.Item(20).InnerText = dt_fcqdsj.Text.ToString();
                List_Request.ChildNodes.Item(30).InnerText = "Y";
                // The uncompressed XML is captured here and compressed only when passed to
                // Submit_Request.
                string request = doc_Request.InnerXml;
                // The file name combines season start, season end and the taxpayer id, so a later
                // save in the same season overwrites the earlier copy.
                file_req = SB_Path + "\\request_"
                        + TS_SB_Date.SeasonStartString + "_" + TS_SB_Date.SeasonEndString
                        + "_" + PublicInfo.Sys_Comp.NSRSBH + "_ts_fcsy_cjysxx.xml";

                // XmlDocument.Save throws if the Temp_TS_SB folder does not exist, which ends in
                // the outer catch and an empty result.
                doc_Request.Save(file_req);
                XmlDocument doc_Response = new XmlDocument();
                DsResult res = new DsSoap().Submit_Request("SJJZ.SB.SAVEFCSFYXX.Submit", SB_CompressStr.Compress(request));

                if (res.Flag)
                {
                    try
                    {
                        doc_Response.LoadXml(res.Value);
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowErrorMsg("！错误信息：返回数据格式错误");
                        Log.Error(ex);
                        return xh;
                    }

                    XmlElement root1 = doc_Response.DocumentElement;
                    XmlNodeList xmlNodeListForm = root1.GetElementsByTagName("fyxxForm");

                    // With several fyxxForm elements the last one's values win; with none, xh
                    // stays empty and the caller reports a failed save.
                    foreach (XmlNode _xmlNodeListForm in xmlNodeListForm)
                    {
                        XmlNodeList xmlNodeListuuid = ((XmlElement)_xmlNodeListForm).GetElementsByTagName("fyxxuuid");
                        XmlNodeList xmlNodeListxh = ((XmlElement)_xmlNodeListForm).GetElementsByTagName("fybh");
                        xh = xmlNodeListxh[0].InnerText;
                        pubFyxxuuid = xmlNodeListuuid[0].InnerText;

                    }
                }
                else
                {
                    MessageEx.ShowWarnMsg("房源基本信息保存失败。\r\n\r\n请检查网络是否畅通。");
                    return xh;
                }
            }
            catch
            {
            }
            return xh;

        }

        /// <summary>
        /// Opens the "fc_tdsy_cx" list dialog owned by this form; OK copies the chosen code into
        /// the read-only land number box, and any other result clears it.
        /// </summary>
        private void button_tdsycx_Click(object sender, EventArgs e)
        {
            frmTS_BB_ComLst_Only frmLst = new frmTS_BB_ComLst_Only("fc_tdsy_cx");
            frmLst.Owner = this;
            if (frmLst.ShowDialog() == DialogResult.OK)
            {
                tb_tdbh.Text = frmLst.CodeName.Code.ToString().Trim();

            }
            else
            {
                tb_tdbh.Text = "";
            }
        }

        /// <summary>
        /// Disposes the components container when one exists, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.button_save = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_fcbh = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmb_fcnsrlx = new System.Windows.Forms.ComboBox();
            this.tb_syqmc = new System.Windows.Forms.TextBox();
            this.cmb_fwyt = new System.Windows.Forms.ComboBox();
            this.cmb_zgkg = new System.Windows.Forms.ComboBox();
            this.cmb_jdxz = new System.Windows.Forms.ComboBox();
            this.dt_fcqdsj = new System.Windows.Forms.DateTimePicker();
            this.cmb_xzqh = new System.Windows.Forms.ComboBox();
            this.mtb_jzmj = new System.Windows.Forms.MaskedTextBox();
            this.tb_dz = new System.Windows.Forms.TextBox();
            this.tb_syqsbh = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.button_tdsycx = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_tdbh = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_fcmc = new System.Windows.Forms.TextBox();
            this.tb_cqzsh = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_save
            // 
            this.button_save.Location = new System.Drawing.Point(32, 30);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(75, 23);
            this.button_save.TabIndex = 0;
            this.button_save.Text = "保存";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(100, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "*房产编号";
            // 
            // tb_fcbh
            // 
            this.tb_fcbh.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tb_fcbh.Location = new System.Drawing.Point(162, 81);
            this.tb_fcbh.Name = "tb_fcbh";
            this.tb_fcbh.ReadOnly = true;
            this.tb_fcbh.Size = new System.Drawing.Size(349, 21);
            this.tb_fcbh.TabIndex = 0;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(130, 30);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "关闭";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.tsbCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.cmb_fcnsrlx);
            this.groupBox1.Controls.Add(this.tb_syqmc);
            this.groupBox1.Controls.Add(this.cmb_fwyt);
            this.groupBox1.Controls.Add(this.cmb_zgkg);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.cmb_jdxz);
            this.groupBox1.Controls.Add(this.dt_fcqdsj);
            this.groupBox1.Controls.Add(this.cmb_xzqh);
            this.groupBox1.Controls.Add(this.button_save);
            this.groupBox1.Controls.Add(this.mtb_jzmj);
            this.groupBox1.Controls.Add(this.tb_dz);
            this.groupBox1.Controls.Add(this.tb_syqsbh);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.button_tdsycx);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.tb_tdbh);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(6, -4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1086, 365);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(499, 88);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 12);
            this.label15.TabIndex = 31;
            this.label15.Text = "（自动生成）";
            // 
            // cmb_fcnsrlx
            // 
            this.cmb_fcnsrlx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_fcnsrlx.FormattingEnabled = true;
            this.cmb_fcnsrlx.Location = new System.Drawing.Point(158, 155);
            this.cmb_fcnsrlx.Name = "cmb_fcnsrlx";
            this.cmb_fcnsrlx.Size = new System.Drawing.Size(349, 20);
            this.cmb_fcnsrlx.TabIndex = 30;
            // 
            // tb_syqmc
            // 
            this.tb_syqmc.Location = new System.Drawing.Point(684, 190);
            this.tb_syqmc.Name = "tb_syqmc";
            this.tb_syqmc.Size = new System.Drawing.Size(391, 21);
            this.tb_syqmc.TabIndex = 29;
            // 
            // cmb_fwyt
            // 
            this.cmb_fwyt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_fwyt.FormattingEnabled = true;
            this.cmb_fwyt.Location = new System.Drawing.Point(684, 155);
            this.cmb_fwyt.Name = "cmb_fwyt";
            this.cmb_fwyt.Size = new System.Drawing.Size(391, 20);
            this.cmb_fwyt.TabIndex = 28;
            // 
            // cmb_zgkg
            // 
            this.cmb_zgkg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_zgkg.FormattingEnabled = true;
            this.cmb_zgkg.Location = new System.Drawing.Point(684, 261);
            this.cmb_zgkg.Name = "cmb_zgkg";
            this.cmb_zgkg.Size = new System.Drawing.Size(391, 20);
            this.cmb_zgkg.TabIndex = 27;
            // 
            // cmb_jdxz
            // 
            this.cmb_jdxz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_jdxz.FormattingEnabled = true;
            this.cmb_jdxz.Location = new System.Drawing.Point(684, 226);
            this.cmb_jdxz.Name = "cmb_jdxz";
            this.cmb_jdxz.Size = new System.Drawing.Size(391, 20);
            this.cmb_jdxz.TabIndex = 26;
            this.cmb_jdxz.SelectedIndexChanged += new System.EventHandler(this.cmb_jdxz_SelectedIndexChanged);
            // 
            // dt_fcqdsj
            // 
            this.dt_fcqdsj.CustomFormat = "yyyy-MM-dd";
            this.dt_fcqdsj.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_fcqdsj.Location = new System.Drawing.Point(158, 301);
            this.dt_fcqdsj.Name = "dt_fcqdsj";
            this.dt_fcqdsj.Size = new System.Drawing.Size(349, 21);
            this.dt_fcqdsj.TabIndex = 25;
            // 
            // cmb_xzqh
            // 
            this.cmb_xzqh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_xzqh.FormattingEnabled = true;
            this.cmb_xzqh.Location = new System.Drawing.Point(158, 228);
            this.cmb_xzqh.Name = "cmb_xzqh";
            this.cmb_xzqh.Size = new System.Drawing.Size(349, 20);
            this.cmb_xzqh.TabIndex = 24;
            this.cmb_xzqh.SelectedIndexChanged += new System.EventHandler(this.cmb_xzqh_SelectedIndexChanged);
            // 
            // mtb_jzmj
            // 
            this.mtb_jzmj.Location = new System.Drawing.Point(684, 298);
            this.mtb_jzmj.Name = "mtb_jzmj";
            this.mtb_jzmj.Size = new System.Drawing.Size(391, 21);
            this.mtb_jzmj.TabIndex = 22;
            // 
            // tb_dz
            // 
            this.tb_dz.Location = new System.Drawing.Point(158, 264);
            this.tb_dz.Name = "tb_dz";
            this.tb_dz.Size = new System.Drawing.Size(349, 21);
            this.tb_dz.TabIndex = 21;
            // 
            // tb_syqsbh
            // 
            this.tb_syqsbh.Location = new System.Drawing.Point(158, 191);
            this.tb_syqsbh.Name = "tb_syqsbh";
            this.tb_syqsbh.Size = new System.Drawing.Size(349, 21);
            this.tb_syqsbh.TabIndex = 11;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(621, 304);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(59, 12);
            this.label13.TabIndex = 20;
            this.label13.Text = "*建筑面积";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(71, 306);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(83, 12);
            this.label14.TabIndex = 19;
            this.label14.Text = "*房产取得时间";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(513, 269);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(167, 12);
            this.label11.TabIndex = 18;
            this.label11.Text = "*房屋所属税务所（科、分局）";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(47, 269);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(107, 12);
            this.label12.TabIndex = 17;
            this.label12.Text = "*房屋坐落详细地址";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(525, 232);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(155, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "*房屋坐落地址（所处街乡）";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(0, 232);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(155, 12);
            this.label10.TabIndex = 15;
            this.label10.Text = "*房屋坐落地址（行政区划）";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(597, 195);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 14;
            this.label7.Text = "所有权人名称";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(59, 195);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 12);
            this.label8.TabIndex = 13;
            this.label8.Text = "所有权人识别号";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(621, 158);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "*房屋用途";
            // 
            // button_tdsycx
            // 
            this.button_tdsycx.Location = new System.Drawing.Point(1026, 81);
            this.button_tdsycx.Name = "button_tdsycx";
            this.button_tdsycx.Size = new System.Drawing.Size(47, 23);
            this.button_tdsycx.TabIndex = 5;
            this.button_tdsycx.Text = "查询";
            this.button_tdsycx.UseVisualStyleBackColor = true;
            this.button_tdsycx.Click += new System.EventHandler(this.button_tdsycx_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(83, 158);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "*纳税人类型";
            // 
            // tb_tdbh
            // 
            this.tb_tdbh.Location = new System.Drawing.Point(684, 83);
            this.tb_tdbh.Name = "tb_tdbh";
            this.tb_tdbh.ReadOnly = true;
            this.tb_tdbh.Size = new System.Drawing.Size(335, 21);
            this.tb_tdbh.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(582, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "房屋所在土地编号";
            // 
            // tb_fcmc
            // 
            this.tb_fcmc.Location = new System.Drawing.Point(162, 118);
            this.tb_fcmc.Name = "tb_fcmc";
            this.tb_fcmc.Size = new System.Drawing.Size(349, 21);
            this.tb_fcmc.TabIndex = 2;
            // 
            // tb_cqzsh
            // 
            this.tb_cqzsh.Location = new System.Drawing.Point(692, 119);
            this.tb_cqzsh.Name = "tb_cqzsh";
            this.tb_cqzsh.Size = new System.Drawing.Size(389, 21);
            this.tb_cqzsh.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(614, 121);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "产权证书号";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(100, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "房产名称";
            // 
            // FormTS_FCSY_JBXX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1099, 366);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb_fcmc);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tb_cqzsh);
            this.Controls.Add(this.tb_fcbh);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormTS_FCSY_JBXX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "房屋基本信息";
            this.Load += new System.EventHandler(this.FormTS_FCSY_JBXX_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_fcbh;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tb_tdbh;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button_tdsycx;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_fcmc;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_cqzsh;
        private System.Windows.Forms.ComboBox cmb_xzqh;
        private System.Windows.Forms.MaskedTextBox mtb_jzmj;
        private System.Windows.Forms.TextBox tb_dz;
        private System.Windows.Forms.TextBox tb_syqsbh;
        /// <summary>
        /// Its yyyy-MM-dd custom format is what makes Check_Data's string comparisons of dates
        /// follow date order.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dt_fcqdsj;
        private System.Windows.Forms.ComboBox cmb_fcnsrlx;
        private System.Windows.Forms.TextBox tb_syqmc;
        private System.Windows.Forms.ComboBox cmb_fwyt;
        /// <summary>
        /// Filled both by edit-mode loading and by the street handler, so its content depends on
        /// which ran last.
        /// </summary>
        private System.Windows.Forms.ComboBox cmb_zgkg;
        private System.Windows.Forms.ComboBox cmb_jdxz;
        private System.Windows.Forms.Label label15;
        private IContainer components = null;
        /// <summary>
        /// Office code used as a seven-character prefix filter in cmb_jdxz_SelectedIndexChanged;
        /// empty means no filter, and it is set by either LoadInfo overload.
        /// </summary>
        string gs_zgkg = "";
    }
}
