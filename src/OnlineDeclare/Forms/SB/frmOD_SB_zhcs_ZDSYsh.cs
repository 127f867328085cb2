/*
 * Shows the rule-check results the caller hands in for the key tax-source return, lets the user
 * type an explanation for each failed rule, saves those explanations and decides whether filing
 * may go on. Each handler compares DateTime.Now with a fixed cutoff date to pick one of two
 * parallel paths: OD_SB_ZDSY_SBSHResult rows under an OD_BB_BSY header with BDH 806, or
 * OD_ZDSY_2019SBSHResult rows under a header with BDH 821. The caller fills ZDSY_SBSHResultShuxing
 * or ZDSY_SBSHResultShuxing2019 before showing the form. Shown binds that list to the grid, Save
 * writes the grid text back into the same objects and stores them under the header's BXH, and
 * Continue rereads the stored rows to decide whether to close. Str tells the caller the outcome:
 * "2" when Continue closes the form, "1" when an explanation is still missing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_SB_zhcs_ZDSYsh : Form
    {
        private List<OD_SB_ZDSY_SBSHResult> ZDSY_SBSHResult = new List<OD_SB_ZDSY_SBSHResult>();
        private List<OD_SB_ZDSY_SBSHResult> ZDSY_SBSHResultYibaocun = new List<OD_SB_ZDSY_SBSHResult>();
        private List<OD_SB_ZDSY_SBSHResult> ZDSY_SBSHResultBN = new List<OD_SB_ZDSY_SBSHResult>();
        private List<OD_SB_ZDSY_SBSHResult> ZDSY_SBSHResultBJ = new List<OD_SB_ZDSY_SBSHResult>();

        private List<OD_ZDSY_2019SBSHResult> ZDSY_SBSHResult2019 = new List<OD_ZDSY_2019SBSHResult>();
        private List<OD_ZDSY_2019SBSHResult> ZDSY_SBSHResultYibaocun2019 = new List<OD_ZDSY_2019SBSHResult>();
        private List<OD_ZDSY_2019SBSHResult> ZDSY_SBSHResultBN2019 = new List<OD_ZDSY_2019SBSHResult>();
        private List<OD_ZDSY_2019SBSHResult> ZDSY_SBSHResultBJ2019 = new List<OD_ZDSY_2019SBSHResult>();

        /// <summary>
        /// Backing fields for the two public result properties. The grid is bound directly to the
        /// list the caller supplies, so grid row j is element j of that list.
        /// </summary>
        private List<OD_SB_ZDSY_SBSHResult> _ZDSY_SBSHResult;
        private List<OD_ZDSY_2019SBSHResult> _ZDSY_SBSHResult2019;

        /// <summary>
        /// The caller reads this after the form closes. It starts as "1"; tsbSearch_Click sets it
        /// to "2" before closing and back to "1" when a stored row is not yet marked saved.
        /// </summary>
        public string Str = "1";

        /// <summary>
        /// Passed to GetSQ, whose only handled case is this value.
        /// </summary>
        string SZ = "重点税源";
        /// <summary>
        /// Read once when the form is constructed. Continue and Shown look up the OD_BB_BSY header
        /// with this period, while Save looks it up through GetSQ(SZ).
        /// </summary>
        string strSQ = OD_SB_Date.MonthString;
        public frmOD_SB_zhcs_ZDSYsh()
        {
            InitializeComponent();
        }

        private string XML;
        /// <summary>
        /// Rule results for the path before the cutoff, set by the caller before the form is shown.
        /// SetZDSYSHResult removes already-explained rules from this same list and tsbSave_Click
        /// writes into its elements, so the caller's objects are changed.
        /// </summary>
        public List<OD_SB_ZDSY_SBSHResult> ZDSY_SBSHResultShuxing
        {
            set { _ZDSY_SBSHResult = value; }
            get { return _ZDSY_SBSHResult; }
        }

        /// <summary>
        /// Same role as ZDSY_SBSHResultShuxing, for the path on or after the cutoff, holding
        /// OD_ZDSY_2019SBSHResult items.
        /// </summary>
        public List<OD_ZDSY_2019SBSHResult> ZDSY_SBSHResultShuxing2019
        {
            set { _ZDSY_SBSHResult2019 = value; }
            get { return _ZDSY_SBSHResult2019; }
        }

        /// <summary>
        /// Handlers of this event receive an EventArgsMethod whose Kind is a free-form string.
        /// </summary>
        public event SaveAndDeclare IsClickSearch;
        public class EventArgsMethod : EventArgs
        {
            private string kind;
            public string Kind
            {
                set { kind = value; }
                get { return kind; }
            }

            public EventArgsMethod()
            {
            }
        }

        public delegate void SaveAndDeclare(object sender, EventArgsMethod e);

        /// <summary>
        /// Plain get/set wrapper over the XML field.
        /// </summary>
        public string XmlStr
        {
            get { return this.XML; }
            set { this.XML = value; }
        }


        /// <summary>
        /// 根据税种得到申请月份
        /// </summary>
        /// <param name="SZ"></param>
        /// <returns></returns>
        private string GetSQ(string SZ)
        {
            // Only the value held in SZ is handled; any other argument falls through to null.
            switch (SZ)
            {
                case "重点税源":
                    string strnowday = DateTime.Now.ToString("yyyy-MM-dd");
                    // Characters 5 and 6 of the yyyy-MM-dd text are the month, so text of the form
                    // yyyy-04-dd gives 4.
                    int intnowmonth = int.Parse(strnowday.Substring(5, 2));
                    // Both branches return OD_SB_Date.MonthString, so for this input the result
                    // does not depend on which month it is.
                    if (intnowmonth == 1 || intnowmonth == 4 || intnowmonth == 7 || intnowmonth == 10)
                    {
                        return OD_SB_Date.MonthString;
                    }
                    else
                    {
                        return OD_SB_Date.MonthString;
                    }
            }
            return null;
        }

        
        /// <summary>
        /// 窗体载入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_SB_zhcssh_Load(object sender, EventArgs e)
        {            
           
        }
        /// <summary>
        /// 窗体显示后的事件（显示审核公式）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_SB_zhcs_ZDSYsh_Shown(object sender, EventArgs e)
        {
            // With automatic columns off, only the six designer columns appear, each filled
            // through its DataPropertyName.
            dgvZDSYCheckResult.AutoGenerateColumns = false;
            SetZDSYSHResult();
           
        }

        #region 小数点问题
        /// <summary>
        /// Converts numeric text to decimal. Text containing an exponent, such as 1.5E3, is parsed
        /// with NumberStyles.Float and gives 1500. Other text goes through Convert.ToDecimal, which
        /// uses the current culture. A null argument throws at Contains.
        /// </summary>
        private decimal ChangeDataToD(string strData)
        {
            decimal change = new Decimal();
            if (strData.Contains("E"))
            {
                change = Convert.ToDecimal(Decimal.Parse(strData.ToString(),
               System.Globalization.NumberStyles.Float));
            }
            else
            {
                change = Convert.ToDecimal(strData);
            }
            return change;
        }
        #endregion 
        #region 继续申报
        /// <summary>
        /// 继续申报
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            // Rebinds the grid first, which also drops rules that already have a stored
            // explanation.
            SetZDSYSHResult();
            // Success is assumed here; Str goes back to "1" only when a stored row is found that
            // is not marked saved.
            Str = "2";
            // Before the cutoff the 806 header and the OD_SB_ZDSY_SBSHResult rows are checked;
            // from the cutoff on, the 821 header and the OD_ZDSY_2019SBSHResult rows.
            if (DateTime.Now <= OD_DataConvert.GetDatetimeFromCellText2("2019-01-20"))
            {
                OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 806, strSQ);
                // With no header for the period nothing was ever stored, so the form closes with
                // Str "2".
                if (bb_bsy != null)
                {
                    List<OD_SB_ZDSY_SBSHResult> lst = BLLInstance.CreateOD_SB_ZDSY_SBSHResult().GetModelList("BXH=" + bb_bsy.BXH.ToString());
                    // Each stored row's IsSaved is first copied as text; the loop below stops at
                    // the first value that is not "Y".
                    string[] values = new string[lst.Count];
                    for (int j = 0; j < lst.Count; j++)
                    {
                        values[j] = lst[j].IsSaved.ToString();
                    }
                    for (int j = 0; j < lst.Count; j++)
                    {
                        if (values[j] == "Y")
                        {
                            // The form closes only when the last row is reached, so every stored
                            // row must be "Y". Example: rows Y, N, Y stop at the second row with
                            // the message and Str "1". If no rows are stored, neither loop body
                            // runs and the form stays open with Str "2".
                            if (j == lst.Count - 1)
                            {
                                Str = "2";
                                this.Close();
                            }
                        }
                        else
                        {
                            // Asks the user to enter explanations and save. Str returns to "1" so
                            // the caller knows filing may not proceed.
                            eTax.Common.Utility.MessageEx.ShowInfoMsg("请填写审核说明后，保存重点税源审核结果！");
                            Str = "1";
                            return;
                        }
                    }
                }
                else
                {
                    Str = "2";
                    this.Close();
                }
            }
            else
            {
                // Same check as above, against the 821 header and the OD_ZDSY_2019SBSHResult rows.
                OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 821, strSQ);
                if (bb_bsy != null)
                {
                    List<OD_ZDSY_2019SBSHResult> lst = BLLInstance.CreateOD_ZDSY_2019SBSHResult().GetModelList("BXH=" + bb_bsy.BXH.ToString());
                    string[] values = new string[lst.Count];
                    for (int j = 0; j < lst.Count; j++)
                    {
                        values[j] = lst[j].IsSaved.ToString();
                    }
                    for (int j = 0; j < lst.Count; j++)
                    {
                        if (values[j] == "Y")
                        {
                            if (j == lst.Count - 1)
                            {
                                Str = "2";
                                this.Close();
                            }
                        }
                        else
                        {
                            eTax.Common.Utility.MessageEx.ShowInfoMsg("请填写审核说明后，保存重点税源审核结果！");
                            Str = "1";
                            return;
                        }
                    }
                }
                else
                {
                    Str = "2";
                    this.Close();
                }
            }

           
        }
        #endregion

        /// <summary>
        /// 检验gridview数据
        /// </summary>
        /// <returns></returns>
        private bool Check_Data()
        {
            //结束编辑
            dgvZDSYCheckResult.EndEdit();
            // The EndEdit call above commits a cell that is still being edited, so its text is
            // checked too. Rows are checked only while the grid is bound.
            if (dgvZDSYCheckResult.Rows.Count > 0 && dgvZDSYCheckResult.DataSource != null)
            {
                for (int i = 0; i < dgvZDSYCheckResult.Rows.Count; i++)
                {
                    if (dgvZDSYCheckResult.Rows[i].Cells[wtgshsm.Name].Value != null)
                    {
                        // The limit counts string characters. Example: 251 characters in the third
                        // row show a warning naming row 3, and the save is abandoned.
                        if (dgvZDSYCheckResult.Rows[i].Cells[wtgshsm.Name].Value.ToString().Length > 250)
                        {
                            eTax.Common.Utility.MessageEx.ShowWarnMsg("第" + (i + 1) + "行" + "未通过审核说明过长，审核说明应小于250个汉字，请修改");
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        #region 保存

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // An over-long explanation stops the save before any database call.
            if (!Check_Data())
            {
                return;
            }
            dgvZDSYCheckResult.EndEdit();
            // All four branches below follow one pattern: find or create the OD_BB_BSY header for
            // the taxpayer and period, refresh it, then hand the rule rows to DeleteAddTran under
            // the header's BXH.
            if (DateTime.Now <= OD_DataConvert.GetDatetimeFromCellText2("2019-01-20"))
            {
                // The full path runs only when the caller supplied rules and the grid still shows
                // rows. Otherwise a single placeholder row is stored.
                if (ZDSY_SBSHResultShuxing != null && ZDSY_SBSHResultShuxing.Count > 0 && dgvZDSYCheckResult.RowCount > 0)
                {
                    int bdh = 806;
                    string month = OD_SB_Date.MonthString;

                    // The lookup uses GetSQ(SZ) while the reread after Add uses month; in the
                    // shown code both are OD_SB_Date.MonthString.
                    OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, bdh, GetSQ(SZ));
                    if (bb_bsy == null)
                    {
                        bb_bsy = new OD_BB_BSY()
                        {
                            NSRSBH = eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                            BDH = bdh,
                            SSSQ = month,
                            LRSJ = DateTime.Now,
                            JZSJ = string.Empty,
                            QSSJ = string.Empty,
                            SFGSJY = 0
                        };
                        // After Add, the header is read again by NSRSBH, BDH and period, and BXH
                        // is taken from that result. If the reread finds nothing, bb_bsy stays
                        // null and nothing more is saved.
                        BLLInstance.CreateOD_BB_BSY().Add(bb_bsy);
                        bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, bdh, month);
                    }

                    if (bb_bsy != null)
                    {
                        //报表实例主表中添加数据
                        bb_bsy.LRSJ = DateTime.Now;
                        // LRSJ is set to now and SFGSJY to 0 on every save, for new and existing
                        // headers alike.
                        bb_bsy.SFGSJY = 0;
                        BLLInstance.CreateOD_BB_BSY().Update(bb_bsy);

                        //取得审核结果
                        List<OD_SB_ZDSY_SBSHResult> lstZDSY_ZDSYCheckResult = new List<OD_SB_ZDSY_SBSHResult>();
                        // Grid row j matches element j because the grid is bound to this same list
                        // and users can neither add nor delete rows.
                        for (int j = 0; j < ZDSY_SBSHResultShuxing.Count; j++)
                        {
                            OD_SB_ZDSY_SBSHResult ZDSY_SBSHResult_Shuxing = new OD_SB_ZDSY_SBSHResult();
                            // The element from the caller's list is edited in place; the newly
                            // constructed object is replaced at once.
                            ZDSY_SBSHResult_Shuxing = ZDSY_SBSHResultShuxing[j];
                            ZDSY_SBSHResult_Shuxing.BXH = bb_bsy.BXH;
                            // Column index 5 is wtgshsm, the sixth column in the designer's order.
                            ZDSY_SBSHResult_Shuxing.WTGSHSM = Convert.ToString(dgvZDSYCheckResult.Rows[j].Cells[5].Value);
                            // IsSaved becomes "Y" only when text was entered; an empty cell leaves
                            // the element's existing IsSaved value.
                            if (Convert.ToString(dgvZDSYCheckResult.Rows[j].Cells[wtgshsm.Name].Value) != "")
                            {
                                ZDSY_SBSHResult_Shuxing.IsSaved = "Y";
                            }
                            // Only rules with ISMUST "N" are stored. Rules with "Y" are shown
                            // read-only in green and are never written here.
                            if (ZDSY_SBSHResult_Shuxing.ISMUST == "N")
                            {
                                lstZDSY_ZDSYCheckResult.Add(ZDSY_SBSHResult_Shuxing);
                            }
                        }
                        //执行批量删除添加
                        foreach (OD_SB_ZDSY_SBSHResult saved in BLLInstance.CreateOD_SB_ZDSY_SBSHResult().GetModelList("BXH=" + bb_bsy.BXH.ToString()))
                        {
                            // Earlier rows with a non-empty explanation are kept unless the
                            // current list already holds the same GZMS. SetZDSYSHResult removed
                            // those rules from the grid, so without this merge they would be
                            // missing from the list given to DeleteAddTran. Example: stored A("x")
                            // plus current B gives A and B.
                            if (saved.WTGSHSM != "" && !lstZDSY_ZDSYCheckResult.Exists(o => o.GZMS == saved.GZMS))
                            {
                                lstZDSY_ZDSYCheckResult.Add(saved);
                            }
                        }
                        BLLInstance.CreateOD_SB_ZDSY_SBSHResult().DeleteAddTran(bb_bsy.BXH, lstZDSY_ZDSYCheckResult);
                        PublicInfo publicInfo = new eTax.Common.Public.PublicInfo();
                        publicInfo.AddOprLog("重点税源-审核公式-保存数据");
                        eTax.Common.Utility.MessageEx.ShowOkMsg("重点税源审核说明保存成功");
                    }
                }
                else
                {
                    int bdh = 806;
                    string month = OD_SB_Date.MonthString;

                    OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, bdh, GetSQ(SZ));
                    if (bb_bsy == null)
                    {
                        bb_bsy = new OD_BB_BSY()
                        {
                            NSRSBH = eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                            BDH = bdh,
                            SSSQ = month,
                            LRSJ = DateTime.Now,
                            JZSJ = string.Empty,
                            QSSJ = string.Empty,
                            SFGSJY = 0
                        };
                        BLLInstance.CreateOD_BB_BSY().Add(bb_bsy);
                        bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, bdh, month);
                    }

                    if (bb_bsy != null)
                    {
                        //报表实例主表中添加数据
                        bb_bsy.LRSJ = DateTime.Now;
                        bb_bsy.SFGSJY = 0;
                        BLLInstance.CreateOD_BB_BSY().Update(bb_bsy);

                        //取得审核结果
                        List<OD_SB_ZDSY_SBSHResult> lstZDSY_ZDSYCheckResult = new List<OD_SB_ZDSY_SBSHResult>();
                        // With no rules to explain, one row records a full pass: XH "1", empty
                        // WTGSHSM, IsSaved "Y" and ISMUST "N". Continue later finds this row
                        // marked saved.
                        OD_SB_ZDSY_SBSHResult ZDSY_SBSHResult_Shuxing = new OD_SB_ZDSY_SBSHResult();
                        ZDSY_SBSHResult_Shuxing.BXH = bb_bsy.BXH;
                        ZDSY_SBSHResult_Shuxing.XH = "1";
                        ZDSY_SBSHResult_Shuxing.WTGSHSM = "";
                        ZDSY_SBSHResult_Shuxing.IsSaved = "Y";
                        ZDSY_SBSHResult_Shuxing.ISMUST = "N";
                        ZDSY_SBSHResult_Shuxing.Flag1 = "审核完全通过";
                        lstZDSY_ZDSYCheckResult.Add(ZDSY_SBSHResult_Shuxing);
                        //执行批量删除添加
                        BLLInstance.CreateOD_SB_ZDSY_SBSHResult().DeleteAddTran(bb_bsy.BXH, lstZDSY_ZDSYCheckResult);
                        // Unlike the full path, this branch shows no message box.
                        PublicInfo publicInfo = new eTax.Common.Public.PublicInfo();
                        publicInfo.AddOprLog("重点税源-审核公式-保存空白数据");
                    }
                }
             }
            else
            {
                // Same flow as the branch before the cutoff, using the 821 header and
                // OD_ZDSY_2019SBSHResult rows.
                if (ZDSY_SBSHResultShuxing2019 != null && ZDSY_SBSHResultShuxing2019.Count > 0 && dgvZDSYCheckResult.RowCount > 0)
                {
                    int bdh = 821;
                    string month = OD_SB_Date.MonthString;

                    OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, bdh, GetSQ(SZ));
                    if (bb_bsy == null)
                    {
                        bb_bsy = new OD_BB_BSY()
                        {
                            NSRSBH = eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                            BDH = bdh,
                            SSSQ = month,
                            LRSJ = DateTime.Now,
                            JZSJ = string.Empty,
                            QSSJ = string.Empty,
                            SFGSJY = 0
                        };
                        BLLInstance.CreateOD_BB_BSY().Add(bb_bsy);
                        bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, bdh, month);
                    }

                    if (bb_bsy != null)
                    {
                        //报表实例主表中添加数据
                        bb_bsy.LRSJ = DateTime.Now;
                        bb_bsy.SFGSJY = 0;
                        BLLInstance.CreateOD_BB_BSY().Update(bb_bsy);

                        //取得审核结果
                        List<OD_ZDSY_2019SBSHResult> lstZDSY_ZDSYCheckResult = new List<OD_ZDSY_2019SBSHResult>();
                        for (int j = 0; j < ZDSY_SBSHResultShuxing2019.Count; j++)
                        {
                            OD_ZDSY_2019SBSHResult ZDSY_SBSHResult_Shuxing = new OD_ZDSY_2019SBSHResult();
                            ZDSY_SBSHResult_Shuxing = ZDSY_SBSHResultShuxing2019[j];
                            ZDSY_SBSHResult_Shuxing.BXH = bb_bsy.BXH;
                            ZDSY_SBSHResult_Shuxing.WTGSHSM = Convert.ToString(dgvZDSYCheckResult.Rows[j].Cells[5].Value);
                            if (Convert.ToString(dgvZDSYCheckResult.Rows[j].Cells[wtgshsm.Name].Value) != "")
                            {
                                ZDSY_SBSHResult_Shuxing.IsSaved = "Y";
                            }
                            if (ZDSY_SBSHResult_Shuxing.ISMUST == "N")
                            {
                                lstZDSY_ZDSYCheckResult.Add(ZDSY_SBSHResult_Shuxing);
                            }
                        }
                        //执行批量删除添加
                        foreach (OD_ZDSY_2019SBSHResult saved in BLLInstance.CreateOD_ZDSY_2019SBSHResult().GetModelList("BXH=" + bb_bsy.BXH.ToString()))
                        {
                            // Keeps earlier explained rows whose GZMS is not in the current list,
                            // as in the branch before the cutoff.
                            if (saved.WTGSHSM != "" && !lstZDSY_ZDSYCheckResult.Exists(o => o.GZMS == saved.GZMS))
                            {
                                lstZDSY_ZDSYCheckResult.Add(saved);
                            }
                        }
                        BLLInstance.CreateOD_ZDSY_2019SBSHResult().DeleteAddTran(bb_bsy.BXH, lstZDSY_ZDSYCheckResult);
                        PublicInfo publicInfo = new eTax.Common.Public.PublicInfo();
                        publicInfo.AddOprLog("重点税源-2019审核公式-保存数据");
                        eTax.Common.Utility.MessageEx.ShowOkMsg("重点税源审核说明保存成功");
                    }
                }
                else
                {
                    int bdh = 821;
                    string month = OD_SB_Date.MonthString;

                    OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, bdh, GetSQ(SZ));
                    if (bb_bsy == null)
                    {
                        bb_bsy = new OD_BB_BSY()
                        {
                            NSRSBH = eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                            BDH = bdh,
                            SSSQ = month,
                            LRSJ = DateTime.Now,
                            JZSJ = string.Empty,
                            QSSJ = string.Empty,
                            SFGSJY = 0
                        };
                        BLLInstance.CreateOD_BB_BSY().Add(bb_bsy);
                        bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, bdh, month);
                    }

                    if (bb_bsy != null)
                    {
                        //报表实例主表中添加数据
                        bb_bsy.LRSJ = DateTime.Now;
                        bb_bsy.SFGSJY = 0;
                        BLLInstance.CreateOD_BB_BSY().Update(bb_bsy);

                        //取得审核结果
                        List<OD_ZDSY_2019SBSHResult> lstZDSY_ZDSYCheckResult = new List<OD_ZDSY_2019SBSHResult>();
                        // Placeholder row for a full pass, with the same field values as in the
                        // branch before the cutoff.
                        OD_ZDSY_2019SBSHResult ZDSY_SBSHResult_Shuxing = new OD_ZDSY_2019SBSHResult();
                        ZDSY_SBSHResult_Shuxing.BXH = bb_bsy.BXH;
                        ZDSY_SBSHResult_Shuxing.XH = "1";
                        ZDSY_SBSHResult_Shuxing.WTGSHSM = "";
                        ZDSY_SBSHResult_Shuxing.IsSaved = "Y";
                        ZDSY_SBSHResult_Shuxing.ISMUST = "N";
                        ZDSY_SBSHResult_Shuxing.Flag1 = "审核完全通过";
                        lstZDSY_ZDSYCheckResult.Add(ZDSY_SBSHResult_Shuxing);
                        //执行批量删除添加
                        BLLInstance.CreateOD_ZDSY_2019SBSHResult().DeleteAddTran(bb_bsy.BXH, lstZDSY_ZDSYCheckResult);
                        PublicInfo publicInfo = new eTax.Common.Public.PublicInfo();
                        // The log text here is the same as in the branch before the cutoff.
                        publicInfo.AddOprLog("重点税源-审核公式-保存空白数据");
                    }
                }
                
            }

        }
        #endregion

        /// <summary>
        /// Copies XH, BBMC, SHGX and GZMS from each bound item into its cells. The cast follows the
        /// same cutoff test used for binding, so the item type matches the list bound in
        /// SetZDSYSHResult. Any other bound type would give null and throw at the property read.
        /// </summary>
        private void dgvZDSYCheckResult_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (DateTime.Now <= OD_DataConvert.GetDatetimeFromCellText2("2019-01-20"))
            {
                
                for (int i = 0; i < dgvZDSYCheckResult.Rows.Count; i++)
                {
                    OD_SB_ZDSY_SBSHResult zdsy_sbshresult = dgvZDSYCheckResult.Rows[i].DataBoundItem as OD_SB_ZDSY_SBSHResult;
                    // string.Format turns XH into text and gives an empty string when XH is null.
                    dgvZDSYCheckResult.Rows[i].Cells[xh.Name].Value = string.Format("{0}", zdsy_sbshresult.XH);
                    dgvZDSYCheckResult.Rows[i].Cells[bbmc.Name].Value = zdsy_sbshresult.BBMC;
                    dgvZDSYCheckResult.Rows[i].Cells[shgx.Name].Value = zdsy_sbshresult.SHGX;
                    dgvZDSYCheckResult.Rows[i].Cells[shgz.Name].Value = zdsy_sbshresult.GZMS;
                }
            }
            else
            {
                for (int i = 0; i < dgvZDSYCheckResult.Rows.Count; i++)
                {
                    OD_ZDSY_2019SBSHResult zdsy_sbshresult = dgvZDSYCheckResult.Rows[i].DataBoundItem as OD_ZDSY_2019SBSHResult;
                    dgvZDSYCheckResult.Rows[i].Cells[xh.Name].Value = string.Format("{0}", zdsy_sbshresult.XH);
                    dgvZDSYCheckResult.Rows[i].Cells[bbmc.Name].Value = zdsy_sbshresult.BBMC;
                    dgvZDSYCheckResult.Rows[i].Cells[shgx.Name].Value = zdsy_sbshresult.SHGX;
                    dgvZDSYCheckResult.Rows[i].Cells[shgz.Name].Value = zdsy_sbshresult.GZMS;
                }
            }
            dgvZDSYCheckResult.EndEdit();
        }
        
        /// <summary>
        /// 根据当前纳税人的双代码从数据库中读出审核公式出来。
        /// </summary>
        private void SetZDSYSHResult()
        {
            dgvZDSYCheckResult.AutoGenerateColumns = false;
            try
            {
                // Clearing DataSource first makes the grid rebuild its rows from the list's
                // current contents when the same list is bound again.
                dgvZDSYCheckResult.DataSource = null;
                if (DateTime.Now <= OD_DataConvert.GetDatetimeFromCellText2("2019-01-20"))
                {
                    //判断数列是否存在要若存在清空
                    ZDSY_SBSHResult.Clear();
                    OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 806, strSQ);
                    // Stored rows are read only when a header exists for the period and the caller
                    // supplied rules.
                    if (bb_bsy != null && ZDSY_SBSHResultShuxing != null && ZDSY_SBSHResultShuxing.Count > 0)
                    {
                        List<OD_SB_ZDSY_SBSHResult> lst = BLLInstance.CreateOD_SB_ZDSY_SBSHResult().GetModelList("BXH=" + bb_bsy.BXH.ToString());
                        for (int i = 0; i < ZDSY_SBSHResultShuxing.Count; i++)
                        {
                            //去除重复审核公式  
                            for (int j = 0; j < lst.Count; j++)
                            {
                                // Every caller rule whose GZMS matches a stored row with a
                                // non-empty explanation is removed, so rules that were already
                                // explained are not shown again. Example: supplied A, B, C with
                                // stored A("x") and B("") leaves B and C.
                                ZDSY_SBSHResultShuxing.RemoveAll(o => o.GZMS == lst[j].GZMS && lst[j].WTGSHSM != "");
                            }
                        }
                        dgvZDSYCheckResult.DataSource = ZDSY_SBSHResultShuxing;
                    }
                    else
                    {
                        dgvZDSYCheckResult.DataSource = ZDSY_SBSHResultShuxing;
                    }

                    // Rows with ISMUST "Y" turn green and read-only, matching the toolbar hint
                    // that their report data must change. All other rows turn blue, and their
                    // explanation cell stays editable.
                    if (dgvZDSYCheckResult.RowCount > 0)
                    {
                        for (int i = 0; i < dgvZDSYCheckResult.RowCount; i++)
                        {
                            OD_SB_ZDSY_SBSHResult ZDSYcheck = new OD_SB_ZDSY_SBSHResult();
                            ZDSYcheck = dgvZDSYCheckResult.Rows[i].DataBoundItem as OD_SB_ZDSY_SBSHResult;
                            if (ZDSYcheck != null && ZDSYcheck.ISMUST == "Y")
                            {
                                dgvZDSYCheckResult.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Green;
                                dgvZDSYCheckResult.Rows[i].ReadOnly = true;
                            }
                            else
                            {
                                dgvZDSYCheckResult.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                            }
                        }
                    }
                }
                else
                {
                    //判断数列是否存在要若存在清空
                    ZDSY_SBSHResult2019.Clear();
                    // Mirror of the steps above, for the 821 header and the OD_ZDSY_2019SBSHResult
                    // list.
                    OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 821, strSQ);
                    if (bb_bsy != null && ZDSY_SBSHResultShuxing2019 != null && ZDSY_SBSHResultShuxing2019.Count > 0)
                    {
                        List<OD_ZDSY_2019SBSHResult> lst = BLLInstance.CreateOD_ZDSY_2019SBSHResult().GetModelList("BXH=" + bb_bsy.BXH.ToString());
                        for (int i = 0; i < ZDSY_SBSHResultShuxing2019.Count; i++)
                        {
                            //去除重复审核公式  
                            for (int j = 0; j < lst.Count; j++)
                            {
                                ZDSY_SBSHResultShuxing2019.RemoveAll(o => o.GZMS == lst[j].GZMS && lst[j].WTGSHSM != "");
                            }
                        }
                        dgvZDSYCheckResult.DataSource = ZDSY_SBSHResultShuxing2019;
                    }
                    else
                    {
                        dgvZDSYCheckResult.DataSource = ZDSY_SBSHResultShuxing2019;
                    }

                    if (dgvZDSYCheckResult.RowCount > 0)
                    {
                        for (int i = 0; i < dgvZDSYCheckResult.RowCount; i++)
                        {
                            OD_ZDSY_2019SBSHResult ZDSYcheck = new OD_ZDSY_2019SBSHResult();
                            ZDSYcheck = dgvZDSYCheckResult.Rows[i].DataBoundItem as OD_ZDSY_2019SBSHResult;
                            if (ZDSYcheck != null && ZDSYcheck.ISMUST == "Y")
                            {
                                dgvZDSYCheckResult.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Green;
                                dgvZDSYCheckResult.Rows[i].ReadOnly = true;
                            }
                            else
                            {
                                dgvZDSYCheckResult.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                            }
                        }
                    }
                }
                // Row height follows the wrapped content, so long rule descriptions and
                // explanations show in full.
                dgvZDSYCheckResult.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

                dgvZDSYCheckResult.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            catch (Exception ex)
            {
                // Failures are logged under this tag and rethrown, so Shown or tsbSearch_Click
                // receives the exception.
                eTax.Common.Utility.Log.Error("ZDSY_SBSHResultShuxing", ex);
                throw ex;
            }
        }

        private void dgvZDSYCheckResult_BindingContextChanged(object sender, EventArgs e)
        {
        }
    }
}
