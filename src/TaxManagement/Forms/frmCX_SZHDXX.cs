/*
 * Runs a query screen for tax-type records. On load it makes one SOAP request, caches the returned
 * item and sub-item name pairs in lst, and fills the item drop-down with the distinct item names.
 * Changing the item refills the sub-item drop-down from that same cache. The search button turns
 * the drop-downs and date pickers into LIKE patterns and codes, sends a compressed SQL text
 * through the same client, and binds the parsed rows to the grid. All of this relies on Load
 * having filled lst first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 【税种核定信息】查询界面
    /// </summary>
    public partial class frmCX_SZHDXX : Form
    {
        public frmCX_SZHDXX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared cache of item/sub-item name pairs, one per child of taxML/sfzrdxx. It is appended
        /// in Load and read by cb_zsxm_SelectedIndexChanged to narrow the sub-item list.
        /// </summary>
        System.Collections.Generic.List<Model.CX_ZSXM> lst = new List<Model.CX_ZSXM>();
        private void frmTS_SB_Result_Load(object sender, EventArgs e)
        {
            //初始化交易流水号
            ClassLib.SxParm.GetTranSeq();
            ClassLib.SxResult myResult = new ClassLib.SxResult();
            ClassLib.SxSoapClient mySxSoap = new ClassLib.SxSoapClient();
            // The request carries an empty payload. It comes after GetTranSeq so that the request
            // has its transaction sequence set.
            myResult = mySxSoap.Submit_Request("C00.TY.SFYZ.qyjcxx", "");

            // When Flag is false, lst stays empty and cb_zsxm keeps only its designer item "全部".
            if (myResult.Flag)
            {
                System.Xml.XmlDocument sUpMsg = new System.Xml.XmlDocument();
                sUpMsg.LoadXml(myResult.Value);

                System.Xml.XmlNode myNode_zsxm = (System.Xml.XmlNode)SBBW_XmlOpr.GetNodeByPath(sUpMsg, "taxML/sfzrdxx");
                string isFlag = "0";//是否标识
                string string_tmp = "";//字符串变量
                System.Collections.Generic.List<string> lstStr = new List<string>();
                Model.CX_ZSXM myZsxm = new Model.CX_ZSXM();
                // Each child node yields one CX_ZSXM from its first zsxmMc and zspmMc elements.
                // Duplicate pairs are kept, so lst can hold the same item name many times.
                for (int i = 0; i < myNode_zsxm.ChildNodes.Count; i++)
                {
                    myZsxm = new Model.CX_ZSXM { ZSXM = string.Empty, ZSPM = string.Empty, ZSZM = string.Empty };
                    myZsxm.ZSXM = ((System.Xml.XmlElement)myNode_zsxm.ChildNodes[i]).GetElementsByTagName("zsxmMc").Item(0).InnerText.ToString();
                    myZsxm.ZSPM = ((System.Xml.XmlElement)myNode_zsxm.ChildNodes[i]).GetElementsByTagName("zspmMc").Item(0).InnerText.ToString();
                    lst.Add(myZsxm);


                }
                
                // Adds each item name to cb_zsxm only once, in first-seen order. lstStr records
                // names already added. For example, items A, B, A give drop-down entries 全部, A, B.
                for (int i = 0; i < lst.Count; i++)
                {
                    isFlag = "0";
                    string_tmp = lst[i].ZSXM.ToString();
                    
                    // With nothing added yet, the first name is always new.
                    if (lstStr.Count == 0)
                    {
                        isFlag = "1";
                    }
                    else
                    {
                        
                        // isFlag ends as "1" only if no earlier name matched, because a match sets
                        // "0" and stops the scan.
                        for (int j = 0; j < lstStr.Count; j++)
                        {
                            if (string_tmp == lstStr[j].ToString())
                            {
                                isFlag = "0";
                                break;
                            }
                            else
                            {
                                isFlag = "1";
                            }
                            
                        }
                    }
                    if (isFlag == "1")
                    {
                        this.cb_zsxm.Items.Add(string_tmp);
                        lstStr.Add(string_tmp);
                    }
                    
                }
                



            }

            //初始化状态信息
            tsslInfo.Text = string.Empty;
            tspbInfo.Value = 0;
            Application.DoEvents();
            //初始化数据选择
            this.cb_sfyx.SelectedIndex = 0;
            // Moving from no selection to index 0 raises SelectedIndexChanged, which resets
            // cb_zspm to just "全部" before the next line selects it.
            this.cb_zsxm.SelectedIndex = 0;
            this.cb_zspm.SelectedIndex  = 0;
            // The default range runs from the first day of the current month to today. For
            // example, on the 15th the range covers days 01 to 15.
            this.dt_start.Text = System.DateTime.Now.ToString("yyyy-MM") + "-01";
            this.dt_end.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
            
            // With column generation off, only the designer columns show, each bound through its
            // DataPropertyName (XH, ZSXM and so on) to the CX_SZHDXX properties.
            dgvBXX.AutoGenerateColumns = false;
            
        }

        /// <summary>
        /// 【查询】
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            string strKssj = dt_start.Text;
            string strJssj = dt_end.Text;
            // Both texts use the pickers' fixed yyyy-MM-dd format, so a later day sorts after an
            // earlier one. Equal days pass the check.
            if (string.Compare(strJssj, strKssj) < 0)
            {
                Common.Utility.MessageEx.ShowWarnMsg("系统提示：\r\n\r\n【认定有效时间起】不能大于【认定有效时间止】");
                return;
            }

            string strZsxm_dm = cb_zsxm.Text;
            string strZspm_dm = cb_zspm.Text;
            string strSfyx_dm = cb_sfyx.Text;
            // Maps the validity choice to a LIKE pattern for yxbz. "%" matches any value, and any
            // unexpected text also falls back to "%".
            switch (strSfyx_dm)
            {
                case "全部":
                    strSfyx_dm = "%";
                    break;
                case "有效":
                    strSfyx_dm = "Y";
                    break;
                case "无效":
                    strSfyx_dm = "N";
                    break;
                default:
                    strSfyx_dm = "%";
                    break;
            }

            if (strZsxm_dm == "全部")
            {
                strZsxm_dm = "%";
            }
            else
            {
                // The item name is turned into its code before the sub-item lookup, because that
                // lookup takes the item code as its third argument.
                strZsxm_dm = new BLL.TS_SX_ComLst().GetModelByName("zsxm", strZsxm_dm, "").Code.ToString();
            }
            // cb_zspm only gains names other than "全部" when an item is selected. So whenever this
            // branch does a lookup, strZsxm_dm already holds a code and not "%".
            if (strZspm_dm == "全部")
            {
                strZspm_dm = "%";
            }
            else
            {
                strZspm_dm = new BLL.TS_SX_ComLst().GetModelByName("zspm", strZspm_dm, strZsxm_dm).Code.ToString();
            }

            tsslInfo.Text = "开始查询...";
            tspbInfo.Value = 40;

            // DoEvents lets the status text and progress bar repaint before the blocking request.
            Application.DoEvents();

            // rownum supplies the row number that the grid shows as XH. The name columns come from
            // database functions applied to each code.
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("select rownum as XH,zhpt.pack_fun.F_GET_ZSXM_MC(a.zsxm_dm) zsxm,zhpt.pack_fun.F_GET_ZSPM_MC(a.zsxm_dm, a.zspm_dm) zspm,zhpt.pack_fun.f_get_zszm(a.zszm_dm) zszm,a.rdyxqq,a.rdyxqz, zhpt.pack_fun.F_GET_SBQX_MC(a.sbqx_dm) sbxq,");
            strSQL.Append("zhpt.pack_fun.f_get_nsqx(a.nsqx_dm) nsqx,a.slhdwse,zhpt.pack_fun.F_GET_ZSDLFS_MC(a.zsdlfs_dm) zsdlfs,1 zs from hx_rd.rd_sfzrdxxb a");
            strSQL.Append(" where a.djxh ="+ PublicInfo.Sys_Comp.FxDjxh);
            strSQL.Append(" and a.yxbz like '" + SqlText(strSfyx_dm) + "' and a.zsxm_dm like '" + SqlText(strZsxm_dm) + "' and a.zspm_dm like '" + SqlText(strZspm_dm) + "'");
            // Keeps only records whose validity period covers the whole chosen range. A record
            // that starts after the range start, or ends before the range end, is left out. Every
            // text pasted into the SQL passes through SqlText first.
            strSQL.Append(" and a.rdyxqq <=to_date('" + SqlText(strKssj) + "','yyyy-MM-dd')and (a.rdyxqz>=to_date('" + SqlText(strJssj) + "','yyyy-MM-dd')) ");

            //初始化交易流水号
            ClassLib.SxParm.GetTranSeq("JDCX");
            ClassLib.SxResult myResult = new ClassLib.SxResult();
            ClassLib.SxSoapClient mySxSoap = new ClassLib.SxSoapClient();
            // The SQL text is compressed before it is sent as the request payload to this service.
            myResult = mySxSoap.Submit_Request("SJJZ.TY.SDCXSZHD.Commom", ClassLib.SB_CompressStr.Compress(strSQL.ToString()));
            

                tspbInfo.Value = 70;
                Application.DoEvents();


                if (myResult.Flag)
                {
                    System.Xml.XmlDocument sUpMsg = new System.Xml.XmlDocument();
                    sUpMsg.LoadXml(myResult.Value);
                   
                       
                        List<Model.CX_SZHDXX> mylst = new List<Model.CX_SZHDXX>();
                        // Each child of szhdGrid becomes one grid row. A missing xh, zsxm, zspm,
                        // zszm, sbxq, nsqx, zsl or zsdlfs element makes Item(0) null, and that
                        // exception escapes this handler.
                        System.Xml.XmlNode myNode = (System.Xml.XmlNode)SBBW_XmlOpr.GetNodeByPath(sUpMsg, "szhdGrid");
                        Model.CX_SZHDXX myCx_szhdxx = new Model.CX_SZHDXX();
                        for (int i = 0; i < myNode.ChildNodes.Count; i++)
                        {
                            myCx_szhdxx = new Model.CX_SZHDXX { XH = string.Empty, ZSXM = string.Empty, ZSPM = string.Empty, ZSZM = string.Empty, RDYXQQ = string.Empty, RDYXQZ = string.Empty, SBXQ = string.Empty, NSQX = string.Empty, ZSL = string.Empty, ZSDLFS = string.Empty};
                            myCx_szhdxx.XH = ((System.Xml.XmlElement)myNode.ChildNodes[i]).GetElementsByTagName("xh").Item(0).InnerText.ToString();
                            myCx_szhdxx.ZSXM = ClassLib.TS_DataConvert.GetStringFromCellText(((System.Xml.XmlElement)myNode.ChildNodes[i]).GetElementsByTagName("zsxm").Item(0).InnerText.ToString());
                            myCx_szhdxx.ZSPM = ClassLib.TS_DataConvert.GetStringFromCellText(((System.Xml.XmlElement)myNode.ChildNodes[i]).GetElementsByTagName("zspm").Item(0).InnerText.ToString());
                            myCx_szhdxx.ZSZM = ClassLib.TS_DataConvert.GetStringFromCellText(((System.Xml.XmlElement)myNode.ChildNodes[i]).GetElementsByTagName("zszm").Item(0).InnerText.ToString());
                            try
                            {
                                // Keeps only the first 10 characters, the yyyy-MM-dd part of a
                                // longer timestamp text. A shorter text or a missing element is
                                // caught and leaves the field empty.
                                myCx_szhdxx.RDYXQQ = ClassLib.TS_DataConvert.GetStringFromCellText(((System.Xml.XmlElement)myNode.ChildNodes[i]).GetElementsByTagName("rdyxqq").Item(0).InnerText.ToString().Substring(0, 10));
                            }
                            catch
                            {
                                myCx_szhdxx.RDYXQQ = "";
                            }

                            try
                            {
                                myCx_szhdxx.RDYXQZ = ClassLib.TS_DataConvert.GetStringFromCellText(((System.Xml.XmlElement)myNode.ChildNodes[i]).GetElementsByTagName("rdyxqz").Item(0).InnerText.ToString().Substring(0, 10));
                            }
                            catch
                            {
                                myCx_szhdxx.RDYXQZ = "";
                            }
                            myCx_szhdxx.SBXQ = ClassLib.TS_DataConvert.GetStringFromCellText(((System.Xml.XmlElement)myNode.ChildNodes[i]).GetElementsByTagName("sbxq").Item(0).InnerText.ToString());
                            myCx_szhdxx.NSQX = ClassLib.TS_DataConvert.GetStringFromCellText(((System.Xml.XmlElement)myNode.ChildNodes[i]).GetElementsByTagName("nsqx").Item(0).InnerText.ToString());
                            myCx_szhdxx.ZSL = ClassLib.TS_DataConvert.GetStringFromCellText(((System.Xml.XmlElement)myNode.ChildNodes[i]).GetElementsByTagName("zsl").Item(0).InnerText.ToString());
                            myCx_szhdxx.ZSDLFS = ClassLib.TS_DataConvert.GetStringFromCellText(((System.Xml.XmlElement)myNode.ChildNodes[i]).GetElementsByTagName("zsdlfs").Item(0).InnerText.ToString());
                            mylst.Add(myCx_szhdxx);
                        }

                        // Binding a fresh list replaces any earlier results in the grid.
                        dgvBXX.DataSource = mylst;

                        tsslInfo.Text = "查询完成...";
                        tspbInfo.Value = 100;
                        Application.DoEvents();

                }
                else
                {
                    tsslInfo.Text = "查询失败...";
                    tspbInfo.Value = 100;
                    Application.DoEvents();

                    // On failure, the service's Value text is shown as the warning, and the grid
                    // is cleared so no results from an earlier search stay on screen.
                    Common.Utility.MessageEx.ShowWarnMsg(myResult.Value);
                    dgvBXX.DataSource = null;
                }

            
           

        }

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays inside its SQL string literal. For
            // example, a'b becomes a''b. A null value is returned as null.
            return value == null ? value : value.Replace("'", "''");
        }

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
            }
            catch
            {
                Common.Utility.MessageEx.ShowWarnMsg("系统提示：\r\n\r\n数据绑定出现异常");
            }

        }

        private void cb_zsxm_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strZsxm = cb_zsxm.Text;

            string isFlag = "0";//是否标识
            string string_tmp = "";//字符串变量
            System.Collections.Generic.List<string> lstStr = new List<string>();

            // The sub-item list is rebuilt from scratch on every change, always starting with "全部"
            // selected. Choosing "全部" as the item leaves just that entry.
            cb_zspm.Items.Clear();
            cb_zspm.Items.Add("全部");
            cb_zspm.SelectedIndex = 0;

            if (strZsxm != "全部")
            {


                // Walks lst in order and adds each distinct sub-item name whose item name equals
                // the selection. The same first-seen check as in Load keeps repeats out.
                for (int i = 0; i < lst.Count; i++)
                {
                    if (lst[i].ZSXM == strZsxm)
                    {
                        isFlag = "0";
                        string_tmp = lst[i].ZSPM.ToString();
                        
                        if (lstStr.Count == 0)
                        {
                            isFlag = "1";
                        }
                        else
                        {
                            
                            for (int j = 0; j < lstStr.Count; j++)
                            {
                                if (string_tmp == lstStr[j].ToString())
                                {
                                    isFlag = "0";
                                    break;
                                }
                                else
                                {
                                    isFlag = "1";
                                }
                                
                            }
                        }



                        if (isFlag == "1")
                        {
                            this.cb_zspm.Items.Add(string_tmp);
                            lstStr.Add(string_tmp);
                        }
                    }

                }

            }

        }

       
        
    }
}
