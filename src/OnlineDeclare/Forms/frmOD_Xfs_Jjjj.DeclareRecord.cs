/*
 * Assembles and reads declaration XML for a consumption-tax form, rewrites the locally stored
 * declaration-management rows for a tax period, and maintains row formulas on the form's
 * spreadsheet. PostNsrxxVO emits the taxpayer-info fragment that ends the request document, and Pd
 * pulls the payable amount out of a result document. WriteSBGL deletes stale rows before it
 * inserts the new one, using EscapeSql for every value placed in its filter strings.
 * changeEventTrigger lets callers replay the grid's change handler for a given cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.Text;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_Jjjj : Form, IFormState, IOD_SB_DeclareState
    {
        #region 主表信息

        /// <summary>
        /// 组成NsrxxVO
        /// </summary>
        /// <param name="pzxh"></param>
        /// <param name="sbuuid"></param>
        /// <param name="scenceCs"></param>
        /// <param name="djxh"></param>
        /// <param name="sbrq1"></param>
        /// <param name="yzpzzlDm"></param>
        /// <param name="sbsxDm1"></param>
        /// <returns></returns>
        private string PostNsrxxVO(string pzxh, string sbuuid, string scenceCs, string djxh, string sbrq1, string yzpzzlDm, string sbsxDm1)
        {
            // Values are concatenated in the fixed order the element expects; the output also
            // closes the taxML root, so it must be appended last, after content that opened that
            // element.
            StringBuilder sb = new StringBuilder();
            sb.Append("<nsrxxVO>");
            sb.Append("<pzxh>" + pzxh + "</pzxh>");
            sb.Append("<sbuuid>" + sbuuid + "</sbuuid>");
            sb.Append("<scenceCs>" + scenceCs + "</scenceCs>");
            sb.Append("<djxh>" + djxh + "</djxh>");
            sb.Append("<sbrq1>" + sbrq1 + "</sbrq1>");
            sb.Append("<yzpzzlDm>" + yzpzzlDm + "</yzpzzlDm>");
            sb.Append("<sbsxDm1>" + sbsxDm1 + "</sbsxDm1>");
            sb.Append("</nsrxxVO>");
            sb.Append("</taxML>");
            return sb.ToString();
        }

        /// <summary>
        /// 获取本次申报金额
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        private string Pd(string xml)
        {
            double ybtse = 0;
            try
            {
                // Any failure here (bad XML, no sbsjxxForm3 element, fewer than five children,
                // non-numeric text) is logged, and the method returns "0".
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument { InnerXml = xml };
                System.Xml.XmlNodeList xmlNodeList = xmlDoc.GetElementsByTagName("sbsjxxForm3");
                // The amount is taken by position, from the fifth child of the first sbsjxxForm3
                // element, so reordering that element's children changes which value is read.
                string bt = xmlNodeList[0].ChildNodes.Item(4).InnerText.ToString();
                ybtse = Convert.ToDouble(bt);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            // The amount round-trips through double, so text such as "100.00" comes back as "100".
            return ybtse.ToString();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // A null input becomes an empty string, and each quote is doubled, so "a'b" becomes
            // "a''b" and stays inside the quoted SQL literal.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 更新申报管理数据
        /// </summary>
        /// <param name="SZ"></param>
        /// <param name="qjlsh"></param>
        private void WriteSBGL(string SZ, string qjlsh, string sssq)
        {
            EnumMonthSeasonYear sbzq = GetYJN();    //所属期
            string ZSXM_DM = FxOdConvert.GetYzpmdmFromOD(SZ, sbzq);    //征收项目代码
            // Existing rows for this taxpayer, collection item and period are removed first, so a
            // repeated save does not leave duplicates for the same key.
            List<OD_SB_SBXX> oldSBXX = BLLInstance.CreateOD_SB_SBXX().GetModelList("NSRSBH='" + EscapeSql(Common.Model.PublicInfo.Sys_Comp.NSRSBH) + "' and ZSXM_DM='" + EscapeSql(ZSXM_DM) + "' and SSSQ='" + EscapeSql(sssq) + "'");
            foreach (OD_SB_SBXX item in oldSBXX)
            {
                OD_SB_SBXX model = item;
                BLLInstance.CreateOD_SB_SBXX().Delete(model.BXH);
            }

            string YWYDM = "0";
            // A qjlsh of "1" is replaced by one more than the largest stored QJLSH; for stored
            // values "2", "10" and "9" the new value is "11". Non-numeric values sort as 0.
            if (qjlsh == "1")
            {
                YWYDM = "1";
                IList<OD_SB_SBXX> sBXXs = BLLInstance.CreateOD_SB_SBXX().GetModelList("");
                if (sBXXs != null && sBXXs.Count > 0)
                {
                    // QJLSH is sorted by its numeric value, so the last item is the numeric
                    // maximum.
                    sBXXs = sBXXs.OrderBy(o => { long v; long.TryParse(o.QJLSH, out v); return v; }).ToList();
                    qjlsh = (Convert.ToInt64(sBXXs[sBXXs.Count - 1].QJLSH) + 1).ToString();
                }
            }
            // Most fields are zero or empty placeholders; the period end is the last day of the
            // month held in OD_SB_Date, so month 2 of a leap year gives day 29.
            OD_SB_SBXX back = new OD_SB_SBXX
            {
                NSRSBH = Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                PZZL_DM = "",
                ZSXM_DM = ZSXM_DM,
                SSSQ = sssq,
                QJLSH = qjlsh,
                SBBZ = 1,
                JZPath = "",
                SBRQ = DateTime.Now,
                QSSQ = OD_SB_Date.MonthDate,
                ZZSQ = new DateTime(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt, DateTime.DaysInMonth(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt)),
                CKMSXSE = 0,
                MSXSE = 0,
                CKMDTXSE = 0,
                QMLDS = 0,
                QBXSSR = 0,
                YSXSSR = 0,
                YNSE = 0,   //抓取为0即抓起来是空
                YJSE = 0,
                YBTSE = 0,
                JMSE = 0,
                JMSR = 0,
                DJZCLX_DM = "",
                HY_DM = "",
                SBFS_DM = "34", //申报方式
                YXBZ = "",
                KKBZ = "",
                CSBZ = "",
                FKBZ = "",
                FKNOTE = "",
                ZGSWRY_DM = "",
                SWJG_DM = "",
                LRRQ = OD_SB_Date.MonthDate,
                XGRQ = OD_SB_Date.MonthDate,
                KKJE = 0,
                CLTIMESTAMP = OD_SB_Date.MonthDate,
                CLYCDM = YWYDM,
                YZPZXH = 0,
                QZSB = "",
                YHMC = "",
                KKZH = "",
                KKJG = "",
                PBBD_BZ = "",
                PBBD_NR = "",
                JMZT = "",
                PBBD_MS = "",
                SZLB = 0,
                BDNR = string.Empty,
                CSQK = string.Empty,
                BDQK = string.Empty,
                FKSJ = string.Empty
            };
            // Only the consumption-tax case inserts the new row; for any other SZ the method ends
            // after the deletions above.
            if (SZ == "消费税")
            {
                back.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(214).SZLB;
                back.PZZL_DM = "299";
                // This second cleanup matches on PZZL_DM instead of ZSXM_DM, removing rows for the
                // same period that the first query could miss.
                List<OD_SB_SBXX> oldSBXX1 = BLLInstance.CreateOD_SB_SBXX().GetModelList("NSRSBH='" + EscapeSql(Common.Model.PublicInfo.Sys_Comp.NSRSBH) + "' and PZZL_DM='" + EscapeSql(back.PZZL_DM) + "' and SSSQ='" + EscapeSql(sssq) + "'");
                foreach (OD_SB_SBXX item in oldSBXX1)
                {
                    OD_SB_SBXX model = item;
                    BLLInstance.CreateOD_SB_SBXX().Delete(model.BXH);
                }
                BLLInstance.CreateOD_SB_SBXX().Add(back);
            }
        }
        #endregion

        #region IOperateState 成员
        /// <summary>
        /// 事件触发时
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        public void changeEventTrigger(int row, int col)
        {
            // The handler gets a null sender and a null view, so only the row and column carry
            // information.
            FarPoint.Win.Spread.ChangeEventArgs myChangeEventArgs = new FarPoint.Win.Spread.ChangeEventArgs(null, row, col);
            fpSpread1_Change(null, myChangeEventArgs);
        }

        #endregion
        #region 私有方法

        /// <summary>
        /// Sets column 14 of each data row to J minus M minus N, and only on the sheet tagged 2501.
        /// </summary>
        private void AddLineFormula()
        {
            FarPoint.Win.Spread.SheetView ActiveSheet = fpSpread1.ActiveSheet;
            if ((int)ActiveSheet.Tag == 2501)
            {
                int RowCount = ActiveSheet.RowCount;
                // Cell indexes are zero-based while formula references are one-based, so index 4
                // refers to spreadsheet row 5.
                if (RowCount == 6)
                {
                    ActiveSheet.Cells[4, 14].Formula = "J5-M5-N5";
                }
                else
                {
                    // The last row is left out of the loop; with 8 rows, indexes 4 to 6 get
                    // formulas for rows 5 to 7.
                    for (int i = 4; i < ActiveSheet.RowCount - 1; i++)
                    {
                        ActiveSheet.Cells[i, 14].Formula = "J" + (i + 1) + "-M" + (i + 1) + "-N" + (i + 1);
                    }
                }
            }
        }
        /// <summary>
        /// 释放资源。
        ///</summary>
        ///<param name="disposing">如果应释放托管资源，为true；否则为false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
