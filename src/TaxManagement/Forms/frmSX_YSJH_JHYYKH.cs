/*
 * Collects an account-opening appointment request and submits it to a remote service. On Load,
 * drop-downs for city, district, branch, operating status and enterprise type are filled from a
 * local XML code list. On Shown, the company name and legal representative come from
 * PublicInfo.Sys_Comp and a remote query supplies the registration details. Choosing a city or
 * district re-reads the XML and rebinds the lists below it. The submit button packs the form
 * values and the queried values into a TS_YHJH_YYKH record, appends it to BookingRecords and sends
 * the whole list; only when that returns success with an empty value is the serial number sent to
 * a second service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_YSJH_JHYYKH : Form
    {
        /// <summary>
        /// Backing lists for the five combo boxes; the city, district and branch lists are cleared
        /// and refilled in place, so the same instances stay bound for the life of the form.
        /// </summary>
        private List<UnitModel> Object_List_ds = new List<UnitModel>();
        private List<UnitModel> Object_List_qx = new List<UnitModel>();
        private List<UnitModel> Object_List_wd = new List<UnitModel>();
        private List<UnitModel> Object_List_jyzt = new List<UnitModel>();
        private List<UnitModel> Object_List_qylx = new List<UnitModel>();
        /// <summary>
        /// Registration values captured by the Shown handler and getQtxx and later copied into the
        /// submitted record; each stays "" if the query fails or returns no rows.
        /// </summary>
        private string ls_fddbrxm = "";
        private string ls_scjyqxq = "";
        private string ls_scjyqxz = "";
        private string ls_scjydz = "";
        private string ls_jyfw = "";
        private string ls_tyshxydm = "";
        private string ls_yyzzhm = "";
        private string ls_djxh = "";
        /// <summary>
        /// Not created here: the caller must assign a list before the submit button is clicked, and
        /// the submit adds to it and sends every record it holds.
        /// </summary>
        public List<TS_YHJH_YYKH> BookingRecords;

        public frmSX_YSJH_JHYYKH()
        {
            InitializeComponent();
        }

        private void frmSX_YSJH_JHYYKH_Load(System.Object sender, System.EventArgs e)
        {
            //加载城市
            string strPath = Path.Combine(Application.StartupPath, "TaxManagement\\XMLDB\\XML_TS_SX_ComLst_SYLH.xml");
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(strPath);
            // ChildNodes[1] is the second child of the document (the first is normally the XML
            // declaration), and every entry under it must carry Type, CodeParent, Code and Name
            // attributes. Cities are the DM_JH_KH_DS entries whose parent code is 230000.
            foreach (XmlNode xn in xDoc.ChildNodes[1].ChildNodes)
            {
                if (xn.Attributes["Type"].Value.Trim() == "DM_JH_KH_DS" && xn.Attributes["CodeParent"].Value.Trim() == "230000")
                {
                    Object_List_ds.Add(new UnitModel()
                    {
                        ValueID = xn.Attributes["Code"].Value.Trim(),
                        ShowName = xn.Attributes["Name"].Value.Trim()
                    });
                }
            }

            // Clearing DataSource before rebinding makes the combo re-read the list; after
            // binding, the first item becomes the selection that the district filter below reads.
            comboBox_ds.DataSource = null;
            comboBox_ds.DataSource = Object_List_ds;
            comboBox_ds.ValueMember = "ValueID";
            comboBox_ds.DisplayMember = "ShowName";

            //加载区
            foreach (XmlNode xn in xDoc.ChildNodes[1].ChildNodes)
            {
                // The filter reads the city just bound, so the city list must not be empty; the
                // district list must likewise be non-empty for the branch filter that follows.
                if (xn.Attributes["Type"].Value.Trim() == "DM_JH_KH_QX" && xn.Attributes["CodeParent"].Value.Trim() == comboBox_ds.SelectedValue.ToString())
                {
                    Object_List_qx.Add(new UnitModel()
                    {
                        ValueID = xn.Attributes["Code"].Value.Trim(),
                        ShowName = xn.Attributes["Name"].Value.Trim()
                    });
                }
            }

            comboBox_qx.DataSource = null;
            comboBox_qx.DataSource = Object_List_qx;
            comboBox_qx.ValueMember = "ValueID";
            comboBox_qx.DisplayMember = "ShowName";

            //加载网点
            foreach (XmlNode xn in xDoc.ChildNodes[1].ChildNodes)
            {
                if (xn.Attributes["Type"].Value.Trim() == "DM_JH_KH_DSWD" && xn.Attributes["CodeParent"].Value.Trim() == comboBox_qx.SelectedValue.ToString())
                {
                    Object_List_wd.Add(new UnitModel()
                    {
                        ValueID = xn.Attributes["Code"].Value.Trim(),
                        ShowName = xn.Attributes["Name"].Value.Trim()
                    });
                }
            }

            comboBox_wd.DataSource = null;
            comboBox_wd.DataSource = Object_List_wd;
            comboBox_wd.ValueMember = "ValueID";
            comboBox_wd.DisplayMember = "ShowName";

            //加载经营状态

            foreach (XmlNode xn in xDoc.ChildNodes[1].ChildNodes)
            {
                // Operating status and enterprise type have no parent, so every entry of their
                // Type is listed.
                if (xn.Attributes["Type"].Value.Trim() == "DM_JH_KH_JYZT" )
                {
                    Object_List_jyzt.Add(new UnitModel()
                    {
                        ValueID = xn.Attributes["Code"].Value.Trim(),
                        ShowName = xn.Attributes["Name"].Value.Trim()
                    });
                }
            }

            comboBox_jyzt.DataSource = null;
            comboBox_jyzt.DataSource = Object_List_jyzt;
            comboBox_jyzt.ValueMember = "ValueID";
            comboBox_jyzt.DisplayMember = "ShowName";

            //加载企业类型

            foreach (XmlNode xn in xDoc.ChildNodes[1].ChildNodes)
            {
                if (xn.Attributes["Type"].Value.Trim() == "DM_JH_KH_QYLX")
                {
                    Object_List_qylx.Add(new UnitModel()
                    {
                        ValueID = xn.Attributes["Code"].Value.Trim(),
                        ShowName = xn.Attributes["Name"].Value.Trim()
                    });
                }
            }

            comboBox_qylx.DataSource = null;
            comboBox_qylx.DataSource = Object_List_qylx;
            comboBox_qylx.ValueMember = "ValueID";
            comboBox_qylx.DisplayMember = "ShowName";
        }

        /// <summary>
        /// Sends a registration query for the current company's NSRSBH, compressed, under service
        /// code SJJZ.TY.SDJMBACX.Commom. On success the reply is parsed as XML and each jmbaGridlb
        /// row overwrites the ls_* fields, so with several rows the last one wins.
        /// </summary>
        private void getQtxx()
        {
            Sys_Comp compModel = PublicInfo.Sys_Comp;
            //查询企业登记信息

            StringBuilder sb = new StringBuilder();
            sb.Append(" select c.zzhm,t.nsrmc,t.shxydm,t.fddbrxm,to_char(c.scjyqxq, 'yyyy-mm-dd'),to_char(c.scjyqxz, 'yyyy-mm-dd'),t.scjydz,a.jyfw  ");
            sb.Append(" from hx_dj.dj_nsrxx    t,hx_dj.dj_nsrxx_kz a,HX_DJ.DJ_PZJGXX   c ");
            // The taxpayer number is embedded in the SQL text, so it goes through EscapeSql to
            // double any quote.
            sb.Append("where t.djxh = a.djxh  and t.yxbz = 'Y' and t.djxh = c.djxh and t.nsrsbh = '" + EscapeSql(compModel.NSRSBH) + "' ");
            SxSoapClient sxClient = new SxSoapClient();
            SxResult result = sxClient.Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(sb.ToString()));
            if (result.Flag)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(result.Value);           
                XmlDocument retDoc = new XmlDocument();
                retDoc.InnerXml = doc.InnerXml;
                XmlNode node_msg = SBBW_XmlOpr.GetNodeByPath(retDoc, "tiripPackage/returnState/returnMessage");
                XmlElement mess = doc.DocumentElement;
                XmlNodeList linklist = mess.GetElementsByTagName("jmbaGridlb");
                if (linklist.Count > 0)
                {
                    foreach (XmlNode xnode in linklist)
                    {
                        // Only the first element of each tag is read, and every tag is expected to
                        // be present in each row; TS_ObjectToString turns an empty text into "".
                        XmlNodeList xxnode = ((XmlElement)xnode).GetElementsByTagName("aa");
                        XmlNodeList cxnode = ((XmlElement)xnode).GetElementsByTagName("cc");
                        XmlNodeList exnode = ((XmlElement)xnode).GetElementsByTagName("ee");
                        XmlNodeList fxnode = ((XmlElement)xnode).GetElementsByTagName("ff");
                        XmlNodeList gxnode = ((XmlElement)xnode).GetElementsByTagName("gg");
                        XmlNodeList hxnode = ((XmlElement)xnode).GetElementsByTagName("hh");
                        ls_yyzzhm = TS_ObjectToString(xxnode[0].InnerText);
                        ls_tyshxydm = TS_ObjectToString(cxnode[0].InnerText);
                        ls_scjyqxq = TS_ObjectToString(exnode[0].InnerText);
                        ls_scjyqxz = TS_ObjectToString(fxnode[0].InnerText);
                        ls_scjydz = TS_ObjectToString(gxnode[0].InnerText);
                        ls_jyfw = TS_ObjectToString(hxnode[0].InnerText);
                        // The registration number comes from the session model, not from the
                        // reply, and is set only when at least one row is returned.
                        ls_djxh = compModel.G3_djxh;
                    }
                }
            }

        }


        /// <summary>
        /// Looks up the most recent unfinished item of matter code 0099 for FxDjxh: rows are
        /// ordered by submit time descending and rownum = 1 keeps the first. Returns "1" after
        /// showing a warning that names the time, matter and state; returns "0" when there is no
        /// row or the request fails.
        /// </summary>
        private string Sfdb()
        {
            Sys_Comp compModel = PublicInfo.Sys_Comp;
            //查询待办事项

            StringBuilder sb = new StringBuilder();
            sb.Append("select tjsj,swsxmc,ztmc from( ");
            sb.Append("select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a,dm_dzswj_zt b where t.swsxdm = a.swsxdm and t.clzt = b.ztdm ");
            sb.Append("and t.djxh=' "+ EscapeSql(compModel.FxDjxh) + "' and t.swsxdm = '0099' and t.clzt not in('08','09','10','11') order by tjsj desc ) x where rownum = 1");
            SxSoapClient sxClient = new SxSoapClient();
            SxResult result = sxClient.Submit_Request("SJJZ.TY.SDSXWCQKCX.Commom", SB_CompressStr.Compress(sb.ToString()));
            if (result.Flag)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(result.Value);
                XmlDocument retDoc = new XmlDocument();
                retDoc.InnerXml = doc.InnerXml;
                XmlNode node_msg = SBBW_XmlOpr.GetNodeByPath(retDoc, "tiripPackage/returnState/returnMessage");
                XmlElement mess = doc.DocumentElement;
                XmlNodeList linklist = mess.GetElementsByTagName("sxwcqkGridlb");
                if (linklist.Count <=0)
                {
                    return "0";
                }
                else
                {
                    string dbsj = "";
                    string swsxmc = "";
                    string ztmc = "";
                    foreach (XmlNode xnode in linklist)
                    {
                        XmlNodeList Xdbsj = ((XmlElement)xnode).GetElementsByTagName("tjsj");
                        XmlNodeList Xswsxmc = ((XmlElement)xnode).GetElementsByTagName("swsxmc");
                        XmlNodeList Xztmc = ((XmlElement)xnode).GetElementsByTagName("ztmc");
                        // A missing tag leaves the field empty instead of throwing, so the warning
                        // can still be shown.
                        try
                        {
                            dbsj = Xdbsj[0].InnerText;
                        }
                        catch
                        {
                            dbsj = "";
                        }
                        try
                        {
                            swsxmc = Xswsxmc[0].InnerText;
                        }
                        catch
                        {
                            swsxmc = "";
                        }
                        try
                        {
                            ztmc = Xztmc[0].InnerText;
                        }
                        catch
                        {
                            ztmc = "";
                        }
                    }
                    MessageEx.ShowWarnMsg("系统提示：\r\n您在" + dbsj + "已存在【" + swsxmc + "】待办信息,当前状态【" + ztmc + "】");
                    return "1";
                }
            }
            return "0";

        }

        /// <summary>
        /// Doubles single quotes so the value stays inside a SQL string literal, e.g. O'Neil
        /// becomes O''Neil; a null becomes "" through Convert.ToString.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Re-reads the XML file, empties the district list in place and refills it with the
        /// children of the newly chosen city.
        /// </summary>
        private void comboBox_ds_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //加载区
            string strPath = Path.Combine(Application.StartupPath, "TaxManagement\\XMLDB\\XML_TS_SX_ComLst_SYLH.xml");
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(strPath);
            Object_List_qx.RemoveRange(0, Object_List_qx.Count());
            foreach (XmlNode xn in xDoc.ChildNodes[1].ChildNodes)
            {
                if (xn.Attributes["Type"].Value.Trim() == "DM_JH_KH_QX" && xn.Attributes["CodeParent"].Value.Trim() == comboBox_ds.SelectedValue.ToString())
                {
                    Object_List_qx.Add(new UnitModel()
                    {
                        ValueID = xn.Attributes["Code"].Value.Trim(),
                        ShowName = xn.Attributes["Name"].Value.Trim()
                    });
                }
            }

            comboBox_qx.DataSource = null;
            comboBox_qx.DataSource = Object_List_qx;
            comboBox_qx.ValueMember = "ValueID";
            comboBox_qx.DisplayMember = "ShowName";
            
            // Called directly with null arguments so the branch list follows the new district
            // selection; the handler does not use its parameters.
            comboBox_qx_SelectionChangeCommitted(null, null);


        }

        /// <summary>
        /// Rebuilds the branch list for the selected district; this runs both when the user changes
        /// the district and when a city change cascades down.
        /// </summary>
        private void comboBox_qx_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //加载网点
            string strPath = Path.Combine(Application.StartupPath, "TaxManagement\\XMLDB\\XML_TS_SX_ComLst_SYLH.xml");
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(strPath);
            Object_List_wd.RemoveRange(0, Object_List_wd.Count());
            foreach (XmlNode xn in xDoc.ChildNodes[1].ChildNodes)
            {
                if (xn.Attributes["Type"].Value.Trim() == "DM_JH_KH_DSWD" && xn.Attributes["CodeParent"].Value.Trim() == comboBox_qx.SelectedValue.ToString())
                {
                    Object_List_wd.Add(new UnitModel()
                    {
                        ValueID = xn.Attributes["Code"].Value.Trim(),
                        ShowName = xn.Attributes["Name"].Value.Trim()
                    });
                }
            }

            comboBox_wd.DataSource = null;
            comboBox_wd.DataSource = Object_List_wd;
            comboBox_wd.ValueMember = "ValueID";
            comboBox_wd.DisplayMember = "ShowName";
        }

        private void comboBox_wd_SelectionChangeCommitted(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Builds one appointment record from the combos, text boxes and the ls_* fields, adds it
        /// to BookingRecords and submits the packed list under SJJZ.YH.BCYHKHXX.Commom.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            TS_YHJH_YYKH model = new TS_YHJH_YYKH();
            // Serial number: "1", the 14-digit yyyyMMddHHmmss timestamp, then "00005", for 20
            // characters in all; the same value goes into the record and into the second request.
            string ls_bxh = "1" + DateTime.Now.ToString("yyyyMMddHHmmss") + "00005";
            if (1 == 1)
            {
                model = new TS_YHJH_YYKH()
                {
                    Qymc = qymc.Text,
                    Tyshxydm = ls_tyshxydm,
                    Yyzzhm = ls_yyzzhm,
                    Khcs = comboBox_ds.SelectedValue.ToString(),
                    KhcsNmae = comboBox_ds.Text,
                    Khqx  = comboBox_qx.SelectedValue.ToString(),
                    KhqxName = comboBox_qx.Text,
                    Slwd = comboBox_wd.SelectedValue.ToString(),
                    SlwdName = comboBox_wd.Text,
                    Jyzk = comboBox_jyzt.SelectedValue.ToString(),
                    Qylx = comboBox_qylx.SelectedValue.ToString(),
                    Sqdbrxm = sqrxm.Text,
                    Sqdbrdh = sqrlxdh.Text,
                    Yyblrq = yyblrq.Value.ToString(),
                    Fddbrxm = ls_fddbrxm,
                    Scjyqxq = ls_scjyqxq,
                    Scjyqxz = ls_scjyqxz,
                    Scjydz = ls_scjydz,
                    Jyfw = ls_jyfw,
                    Djxh = ls_djxh,
                    Bxh = ls_bxh
                };
                BookingRecords.Add(model);

                PackData_YHJH_YYKH data = new PackData_YHJH_YYKH();
                data.lst = BookingRecords;

                string submitxml = SB_CompressStr.Compress(data.GetBwData());
                string submitxml1 = SB_CompressStr.Compress(ls_bxh);
                XmlDocument returnDoc = new XmlDocument();
                SxSoapClient sxClient = new SxSoapClient();
                
                //调用银行开户报文
                SxResult result = sxClient.Submit_Request("SJJZ.YH.BCYHKHXX.Commom", submitxml);
                // A failed submit takes the new record back out of the shared list, so a retry
                // does not send it twice; when the first call succeeds with a non-empty value, the
                // record stays in the list.
                if (!result.Flag)
                {
                    BookingRecords.Remove(model);
                }
                returnDoc = new XmlDocument();
                //数据保存成功则进行委托书生成
               if (result.Flag)
                {
                    // Success with an empty Value is the only case that goes on to the second
                    // call; any text returned is shown as a warning instead.
                    if (result.Value == "")
                    { 
                       
                        //生成法代授权委托书


                        result = sxClient.Submit_Request("SJJZ.FDL.JSYHYYKHFSBW.Commom", submitxml1);
                        if (result.Flag)
                        {
                            // Hiding the button after both calls succeed stops the same
                            // appointment from being sent again from this form.
                            this.button1.Visible = false;
                            MessageEx.ShowOkMsg("系统提示：\r\n提交成功，正式开户时需携带法人授权书，请下载！");
                        }
                        else
                        {
                            MessageEx.ShowWarnMsg(result.Value);
                        }
                       
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg(result.Value);
                    }
                }
                   
                else
                {
                    MessageEx.ShowWarnMsg(result.Value);
                }
            }
        }
        /// <summary>
        /// Returns "" for null or for an object whose ToString is empty, and otherwise the ToString
        /// result.
        /// </summary>
        public static string TS_ObjectToString(object obj)
        {
            if (obj == null || obj.ToString() == String.Empty)
            {
                return "";//返回为空
            }
            else
            {
                return obj.ToString();
            }
        }


        /// <summary>
        /// Runs after Load has bound the combos and calls getQtxx synchronously, so the form waits
        /// on the remote query before the read-only boxes are filled.
        /// </summary>
        private void frmSX_YSJH_JHYYKH_Shown(object sender, EventArgs e)
        {
            Sys_Comp compModel = PublicInfo.Sys_Comp;
            qymc.Text = compModel.NSRMC;
            frxm.Text = compModel.FRXM;
            ls_fddbrxm = compModel.G3_fddbrxm;
            getQtxx();
            // Overwrites the FRXM value set above with the representative name from G3_fddbrxm.
            frxm.Text = ls_fddbrxm;
            shtyxydm.Text = ls_tyshxydm;
            yyzzhm.Text = ls_yyzzhm;
        }

        /// <summary>
        /// Copies the bundled authorization template into the folder the user picks, overwriting a
        /// file with the same name; any exception, including a missing source file, shows a
        /// download-failed message.
        /// </summary>
        private void label13_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog saveFileDialog1 = new FolderBrowserDialog();
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    File.Copy(Path.Combine(Application.StartupPath, "TaxManagement\\SYLH\\JH\\法人授权书.doc"), saveFileDialog1.SelectedPath + "\\法人授权书.doc", true);
                    MessageEx.ShowOkMsg("系统提示:下载成功!");
                }
            }
            catch (Exception)
            {
                MessageEx.ShowInfoMsg("系统提示:下载失败!");
            }
        }
    }
}
