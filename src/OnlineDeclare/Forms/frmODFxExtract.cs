/*
 * Fetches a taxpayer's registration record from a web service, picks one registration, copies its
 * fields onto the stored company record and replaces the stored bank accounts. The form's
 * one-column grid acts as a running log through AddDGVRow. UpdateFxComp makes sure a Sys_Comp row
 * keyed by FxParm.SH exists before calling the service, so the later Update calls have a row to
 * change. Along the way it writes shared state: FxParm.DJXH, FxParm.SwjgDM and
 * PublicInfo.Sys_Comp. Every outcome, including a thrown exception, comes back to the caller as an
 * FxResult.
 */
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmODFxExtract : Form, IFxRfsQingce
    {
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbExtract;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.DataGridView dgvInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Info;
        private System.Windows.Forms.ToolStripButton tsbSetting;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.ComponentModel.IContainer components = null;

        public frmODFxExtract()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Appends one log line to dgvInfo in the given colour, selects it and scrolls so it is the
        /// first visible row, then sizes the row to its content.
        /// </summary>
        private void AddDGVRow(string inContent, Color inColor)
        {
            this.dgvInfo.Rows.Add(1);

            this.dgvInfo.Rows[this.dgvInfo.Rows.Count - 1].Cells[0].Value = inContent;
            this.dgvInfo.Rows[this.dgvInfo.Rows.Count - 1].DefaultCellStyle.ForeColor = inColor;

            this.dgvInfo.Rows[this.dgvInfo.Rows.Count - 1].Selected = true;
            this.dgvInfo.FirstDisplayedScrollingRowIndex = this.dgvInfo.Rows.Count - 1;

            // Sets the height from GetPreferredHeight with AllCellsExceptHeader and fittingBounds
            // true, so wrapped or multi-line text shows in full instead of being clipped to the
            // default row height.
            this.dgvInfo.Rows[this.dgvInfo.Rows.Count - 1].Height = this.dgvInfo.Rows[this.dgvInfo.Rows.Count - 1].GetPreferredHeight(this.dgvInfo.Rows.Count - 1, DataGridViewAutoSizeRowMode.AllCellsExceptHeader, true);

            // Only when the form is shown: the selection used for scrolling is cleared so no row
            // stays highlighted, and DoEvents runs pending messages so the new line paints while
            // long work is still running on the UI thread.
            if (this.Visible)
            {
                this.dgvInfo.ClearSelection();
                System.Windows.Forms.Application.DoEvents();
            }
        }

        #region 接口

        /// <summary>
        /// Returns the service's own FxResult after storing its data, or a result with Flag false
        /// and the exception message when anything inside throws.
        /// </summary>
        public FxResult UpdateFxComp()
        {
            try
            {
                // When no record exists for FxParm.SH, a new one is added carrying the current
                // FxParm.DJXH, so both Update calls further down always have a row to write to.
                Sys_Comp oSys_Comp = BLLInstance.CreateSys_Comp().GetModel(FxParm.SH);
                if (oSys_Comp == null)
                {
                    oSys_Comp = BLLInstance.CreateSys_Comp().GetNewObj(FxParm.SH);
                    oSys_Comp.FxDjxh = FxParm.DJXH;
                    //增加单位基本信息
                    BLLInstance.CreateSys_Comp().Add(oSys_Comp);
                }

                FxResult oFxResult = new FxSoap().GetJbxx();
                if (oFxResult.Flag == true)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // A null XmlResolver stops XmlDocument from resolving external resources while
                    // the reply is parsed. The text replace renames every "gltjDM" to "gltjDm", so
                    // the nsrxxkz/gltjDm and yhjyxx/gltjDm lookups below can match.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.InnerXml = oFxResult.Value.Replace("gltjDM", "gltjDm");//报文接口错误修改

                    //多登记信息
                    XmlNode xmlNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/nsrjbxx");
                    // Defaults to the first registration; that choice stands if no child passes
                    // the status test below.
                    XmlNode xmlNodeDate = null;
                    xmlNodeDate = xmlNode.ChildNodes[0];

                    // Picks the first registration whose nsrztDm is "03" and whose kzztdjlxDm is
                    // not "1500"; the break keeps the earliest match.
                    for (int i = 0; i < xmlNode.ChildNodes.Count; i++)
                    {
                        XmlNode xmlCheck = XmlOpr.GetNodeByPath(xmlNode.ChildNodes[i], "nsrztDm");
                        XmlNode xmlCheck2 = XmlOpr.GetNodeByPath(xmlNode.ChildNodes[i], "kzztdjlxDm");
                        string strTmp = xmlCheck.InnerText.Trim();
                        string strTmp2 = xmlCheck2.InnerText.Trim();

                        if (strTmp == "03" && strTmp2 != "1500")
                        {
                            xmlNodeDate = xmlNode.ChildNodes[i];
                            break;
                        }
                    }

                    // With a count above one the user chooses in a dialog, and the child whose
                    // djxh equals NodeSel replaces the automatic pick. If the dialog is not
                    // confirmed or nothing matches, the earlier pick stays. Without a break, the
                    // last child with a matching djxh wins.
                    if (UpdateFxCompCount(xmlNode) > 1)
                    {
                        frmODFxExtractDjxh frm = new frmODFxExtractDjxh();
                        frm.nodeLst = xmlNode;
                        if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            for (int i = 0; i < xmlNode.ChildNodes.Count; i++)
                            {
                                XmlNode xmlCheck = XmlOpr.GetNodeByPath(xmlNode.ChildNodes[i], "djxh");
                                string strTmp = xmlCheck.InnerText.Trim();
                                if (strTmp == frm.NodeSel)
                                {
                                    xmlNodeDate = xmlNode.ChildNodes[i];
                                }
                            }
                        }
                    }
                    else
                    {
                        // Runs the same status test without a break, so here the last qualifying
                        // child is kept. For children [03/1000, 03/1200], the loop above chose
                        // index 0 and this one chooses index 1.
                        for (int i = 0; i < xmlNode.ChildNodes.Count; i++)
                        {
                            XmlNode xmlCheck = XmlOpr.GetNodeByPath(xmlNode.ChildNodes[i], "nsrztDm");
                            XmlNode xmlCheck2 = XmlOpr.GetNodeByPath(xmlNode.ChildNodes[i], "kzztdjlxDm");
                            string strTmp = xmlCheck.InnerText.Trim();
                            string strTmp2 = xmlCheck2.InnerText.Trim();
                            if (strTmp == "03" && strTmp2 != "1500")
                            {
                                xmlNodeDate = xmlNode.ChildNodes[i];
                            }
                        }
                    }
                    

                    // The chained assignment sets the shared FxParm.DJXH and the record's FxDjxh
                    // to the same chosen djxh.
                    FxParm.DJXH = oSys_Comp.FxDjxh = XmlOpr.GetNodeByPath(xmlNodeDate, "djxh").InnerText;
                    // the registration number, tax offices, representative, status and addresses also under the G3_ names the
                    // local returns (地税申报) and the tax matters (三方协议, 对外支付备案, ...) send and read (as 逾期申报's 补全信息
                    // stores them)
                    oSys_Comp.G3_djxh = oSys_Comp.FxDjxh;
                    oSys_Comp.FxGdslxDm = XmlOpr.GetNodeByPath(xmlNodeDate, "gdslxDm").InnerText;
                    oSys_Comp.FxSsdabh = XmlOpr.GetNodeByPath(xmlNodeDate, "ssdabh").InnerText;
                    oSys_Comp.G3_ssdabh = oSys_Comp.FxSsdabh;
                    oSys_Comp.NSRMC = XmlOpr.GetNodeByPath(xmlNodeDate, "nsrmc").InnerText;
                    oSys_Comp.FxSwdjlxDm = XmlOpr.GetNodeByPath(xmlNodeDate, "swdjlxDm").InnerText;
                    oSys_Comp.FxDjzclxDm = XmlOpr.GetNodeByPath(xmlNodeDate, "djzclxDm").InnerText;
                    // the registration type, the representative's ID type and number and the phone under the names the VAT
                    // surcharge returns read and check (as 逾期申报's 补全信息 stores them)
                    oSys_Comp.G3_djzclxDm = oSys_Comp.FxDjzclxDm;
                    oSys_Comp.FxScjydz = XmlOpr.GetNodeByPath(xmlNodeDate, "scjydz").InnerText;
                    oSys_Comp.G3_scjydz = oSys_Comp.FxScjydz;
                    oSys_Comp.FxNsrztDm = XmlOpr.GetNodeByPath(xmlNodeDate, "nsrztDm").InnerText;
                    oSys_Comp.kqccsztdjbz = XmlOpr.GetNodeByPath(xmlNodeDate, "kqccsztdjbz").InnerText;
                    oSys_Comp.G3_nsrztDm = oSys_Comp.FxNsrztDm;
                    oSys_Comp.HYDM = XmlOpr.GetNodeByPath(xmlNodeDate, "hyDm").InnerText;
                    // HYDM and HYDMMX both receive the same hyDm value.
                    oSys_Comp.HYDMMX = XmlOpr.GetNodeByPath(xmlNodeDate, "hyDm").InnerText;
                    oSys_Comp.ZCDZ = XmlOpr.GetNodeByPath(xmlNodeDate, "zcdz").InnerText;
                    oSys_Comp.G3_Zcdz = oSys_Comp.ZCDZ;
                    oSys_Comp.FxZcdzxzqhszDm = XmlOpr.GetNodeByPath(xmlNodeDate, "zcdzxzqhszDm").InnerText;
                    oSys_Comp.FxJdxzDm = XmlOpr.GetNodeByPath(xmlNodeDate, "jdxzDm").InnerText;
                    oSys_Comp.FxDwlsgxDm = XmlOpr.GetNodeByPath(xmlNodeDate, "dwlsgxDm").InnerText;
                    oSys_Comp.FxGdghlxDm = XmlOpr.GetNodeByPath(xmlNodeDate, "gdghlxDm").InnerText;
                    oSys_Comp.FxZgswjDm = XmlOpr.GetNodeByPath(xmlNodeDate, "zgswjDm").InnerText;
                    oSys_Comp.G3_zgswjDm = oSys_Comp.FxZgswjDm;
                    // SwjgDM takes the first five characters of the tax office code only when it
                    // has at least five, so "12345678901" gives "12345". A shorter code leaves
                    // FxParm.SwjgDM at its previous value.
                    if (XmlOpr.GetNodeByPath(xmlNodeDate, "zgswjDm").InnerText.Length >= 5)
                    {
                        FxParm.SwjgDM = oSys_Comp.FxZgswjDm.Substring(0, 5);
                    }
                    oSys_Comp.FxZgswjMc = XmlOpr.GetNodeByPath(xmlNodeDate, "zgswjgMc").InnerText;
                    oSys_Comp.FxZgswskfjDm = XmlOpr.GetNodeByPath(xmlNodeDate, "zgswskfjDm").InnerText;
                    oSys_Comp.G3_zgswskfjDm = oSys_Comp.FxZgswskfjDm;
                    oSys_Comp.FxSsglyDm = XmlOpr.GetNodeByPath(xmlNodeDate, "ssglyDm").InnerText;
                    oSys_Comp.G3_ssglyDm = oSys_Comp.FxSsglyDm;
                    oSys_Comp.FxDkdjbz = XmlOpr.GetNodeByPath(xmlNodeDate, "dkdjbz").InnerText;
                    oSys_Comp.FxWtdzbz = XmlOpr.GetNodeByPath(xmlNodeDate, "wtdzbz").InnerText;
                    oSys_Comp.FxLrrDm = XmlOpr.GetNodeByPath(xmlNodeDate, "lrrDm").InnerText;
                    oSys_Comp.FxZzjgDm = XmlOpr.GetNodeByPath(xmlNodeDate, "zzjgDm").InnerText;
                    oSys_Comp.FxFddbrhfzrhyzxm = XmlOpr.GetNodeByPath(xmlNodeDate, "fddbrhfzrhyzxm").InnerText;
                    oSys_Comp.G3_fddbrxm = oSys_Comp.FxFddbrhfzrhyzxm;
                    oSys_Comp.FxFddbrhfzrhyzsfzjzlDm = XmlOpr.GetNodeByPath(xmlNodeDate, "fddbrhfzrhyzsfzjzlDm").InnerText;
                    oSys_Comp.G3_fddbrsfzjlxDm = oSys_Comp.FxFddbrhfzrhyzsfzjzlDm;
                    oSys_Comp.FxFddbrhfzrhyzsfzjhm = XmlOpr.GetNodeByPath(xmlNodeDate, "fddbrhfzrhyzsfzjhm").InnerText;
                    oSys_Comp.G3_fddbrsfzjhm = oSys_Comp.FxFddbrhfzrhyzsfzjhm;
                    oSys_Comp.FxSjgsdq = XmlOpr.GetNodeByPath(xmlNodeDate, "sjgsdq").InnerText;
                    // Convert.ToDateTime parses the trimmed djrq with the current culture. Empty
                    // or unparsable text throws, which ends in the catch below with Flag false and
                    // nothing further saved.
                    oSys_Comp.FxDjrq = Convert.ToDateTime(XmlOpr.GetNodeByPath(xmlNodeDate, "djrq").InnerText.Trim());
                    oSys_Comp.FxZzsqylxDm = XmlOpr.GetNodeByPath(xmlNodeDate, "zzsqylxDm").InnerText;

                    oSys_Comp.FxZcdyzbm = XmlOpr.GetNodeByPath(xmlNodeDate, "nsrxxkz/zcdyzbm").InnerText;
                    oSys_Comp.FxScjydlxdh = XmlOpr.GetNodeByPath(xmlNodeDate, "nsrxxkz/scjydlxdh").InnerText;
                    oSys_Comp.G3_scjydlxdh = oSys_Comp.FxScjydlxdh;
                    oSys_Comp.FxHsfsDm = XmlOpr.GetNodeByPath(xmlNodeDate, "nsrxxkz/hsfsDm").InnerText;
                    oSys_Comp.FxCyrs = XmlOpr.GetNodeByPath(xmlNodeDate, "nsrxxkz/cyrs").InnerText;
                    oSys_Comp.FxZzjglxDm = XmlOpr.GetNodeByPath(xmlNodeDate, "nsrxxkz/zzjglxDm").InnerText;
                    oSys_Comp.FxZczb = XmlOpr.GetNodeByPath(xmlNodeDate, "nsrxxkz/zczb").InnerText;

                    //按总分机构类型匹配是否分支机构
                    XmlNode xmlnzfjglxDm = XmlOpr.GetNodeByPath(xmlNodeDate, "nsrxxkz/zfjglxDm");
                    // Maps zfjglxDm as 0→0, 1→1, 2→2 and 3→2; any other text gives 0. When the
                    // node is absent, SD_SFFZJG keeps its stored value.
                    if (xmlnzfjglxDm != null)
                    {
                        switch (xmlnzfjglxDm.InnerText.Trim())
                        {
                            case "0":
                                oSys_Comp.SD_SFFZJG = 0;
                                break;
                            case "1":
                                oSys_Comp.SD_SFFZJG = 1;
                                break;
                            case "2":
                                oSys_Comp.SD_SFFZJG = 2;
                                break;
                            case "3":
                                oSys_Comp.SD_SFFZJG = 2;
                                break;
                            default:
                                oSys_Comp.SD_SFFZJG = 0;
                                break;

                        }
                    }
                    //先取具体纳税人下面的管理途径，总机构信息中存在时以总机构为准
                    if (XmlOpr.GetNodeByPath(xmlNodeDate, "nsrxxkz/gltjDm") != null)
                        oSys_Comp.FxgltjDm = XmlOpr.GetNodeByPath(xmlNodeDate, "nsrxxkz/gltjDm").InnerText.Trim();
                    // Read after the per-taxpayer value so that it overwrites it. When neither
                    // node exists, FxgltjDm keeps its stored value.
                    if (XmlOpr.GetNodeByPath(xmlDoc, "taxML/yhjyxx/yhjyxx/gltjDm") != null)
                        oSys_Comp.FxgltjDm = XmlOpr.GetNodeByPath(xmlDoc, "taxML/yhjyxx/yhjyxx/gltjDm").InnerText.Trim();
                    // PublicInfo.Sys_Comp is given this same object, so the bank fields set later
                    // on oSys_Comp also show through it.
                    PublicInfo.Sys_Comp = oSys_Comp;
                    // The first Update stores the registration fields before the bank list is
                    // processed. A failure in that later part leaves these fields saved.
                    BLLInstance.CreateSys_Comp().Update(oSys_Comp);

                    OD_SB_Config config = new OD_SB_Config();

                    // Stores the registration date through DateTime.ToString(), whose text format
                    // depends on the current culture. FxDjrq was set by the parse above, so .Value
                    // has a value here.
                    config.SetValue(EnumOD_SB_Config.向导设置增值税纳税人, oSys_Comp.FxDjrq.Value.ToString());

                    //银行信息
                    XmlNode xmlYhxx = XmlOpr.GetNodeByPath(xmlDoc, "taxML/yhxx");
                    List<Sys_CompYhxx> lstYhxx = new List<Sys_CompYhxx>();
                    // Each yhxx entry is read by child position: 1 yhDm, 2 yhMc, 3 khzh, 4 sfyzBj,
                    // 5 sfxyh. Child 0 is never read, so the reply's element order must match
                    // these indexes.
                    for (int i = 0; i < xmlYhxx.ChildNodes.Count; i++)
                    {
                        lstYhxx.Add(new Sys_CompYhxx()
                        {
                            FxDjxh = oSys_Comp.FxDjxh,
                            yhDm = xmlYhxx.ChildNodes[i].ChildNodes[1].InnerText,
                            yhMc = xmlYhxx.ChildNodes[i].ChildNodes[2].InnerText,
                            khzh = xmlYhxx.ChildNodes[i].ChildNodes[3].InnerText,
                            sfyzBj = xmlYhxx.ChildNodes[i].ChildNodes[4].InnerText,
                            sfxyh = xmlYhxx.ChildNodes[i].ChildNodes[5].InnerText
                        });
                    }
                    // Called with the chosen registration number and the list even when the list
                    // is empty.
                    BLLInstance.CreateSys_CompYhxx().DeleteAddTran(oSys_Comp.FxDjxh, lstYhxx);
                    // The first account supplies the settlement and opening bank (both from yhMc)
                    // and the account number, and the business address is copied into YYDZ. With
                    // no accounts, these fields keep their previous values.
                    if (lstYhxx.Count > 0)
                    {
                        oSys_Comp.SSYH = lstYhxx[0].yhMc;
                        oSys_Comp.KHYH = lstYhxx[0].yhMc;
                        oSys_Comp.KHZH = lstYhxx[0].khzh;
                        oSys_Comp.YYDZ = oSys_Comp.FxScjydz;
                    }
                    //更新企业信息
                    BLLInstance.CreateSys_Comp().Update(oSys_Comp);
                }
                else
                {
                    // The failed result is still returned after the warning and the log entry, so
                    // the caller can check Flag.
                    MessageEx.ShowWarnMsg("基本信息初始化失败，请确认该用户是否开户。");
                    Log.Error(oFxResult);
                }
                return oFxResult;
            }
            catch (Exception ex)
            {
                // Any exception thrown inside the method is logged and turned into a failed
                // FxResult carrying only the exception message.
                Log.Error("UpdateFxComp", ex);
                return new FxResult() { Flag = false, Value = ex.Message };
            }
        }
        #endregion
    }
}
