/*
 * Helper routines for the declaration form. They load or create the main record for a tax period,
 * replay cell-change recalculation from code, and check whether a report is visible in the loaded
 * file list. Small checks on value, time and industry code feed the declaration and
 * tax-confirmation logic.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Http4J;
using Ionic.Zip;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
		/// <summary>
        /// 获取报表对应的主表
        /// </summary>
        /// <param name="strSQ">税期</param>
        /// <param name="BDH">主表主键</param>
        /// <returns>主表实体</returns>
        public OD_BB_BSY GetBsy(string strSQ, int BDH)
        {
            // Looked up by taxpayer id, form key and period. When nothing is found, a blank record
            // is created.
            OD_BB_BSY s = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
            if (s == null)
            {
                s = new OD_BB_BSY();

                s.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                s.BDH = BDH;
                s.SSSQ = strSQ;
                s.LRSJ = DateTime.Now;
                s.JZSJ = string.Empty;
                s.QSSJ = string.Empty;
                s.SFGSJY = 0;

                // After inserting, the record is read back so the caller gets the stored copy, not
                // the local object. If that second read finds nothing, null is returned.
                BLLInstance.CreateOD_BB_BSY().Add(s);//新增主表记录
                s = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);//重新获得主表对象
            }
            return (s);
        }

        /// <summary>
        /// 触发行列改变事件
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        public void changeEventTrigger(int row, int col)
        {
            // The view and sender are both null, so the change handler must work from the row and
            // column alone.
            ChangeEventArgs args = new ChangeEventArgs(null, row, col);
            fpSpread1_Change(null, args);
        }

        //查询某报表是否为生成，用于税款确认计算
        private string IFCZ(int bdh)
        {
            // Starts as "N", so an empty list or a missing report gives "N". Every entry is
            // scanned with no early exit, so any visible entry with a matching key yields "Y".
            string qx = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible == true)
                    {
                        qx = "Y";
                    }
                }
            }
            return qx;
        }

        /// <summary>
        /// Returns the smaller value, rounded to two places, as text. On a tie it uses s2. For
        /// example, 3.456 and 5 give "3.46".
        /// </summary>
        private string MinData(decimal s1, decimal s2)
        {
            if (s1 >= s2)
            {
                return Math.Round(s2, 2).ToString();
            }
            else
            {
                return Math.Round(s1, 2).ToString();
            }
        }

        #region 比较开始时间结束时间的大小，用于申报时查询时段构成情况为时间差异返回false可申报 返回true或者异常不可申报
        /// <summary>
        /// 比较开始时间结束时间的大小，用于申报时查询时段构成情况为
        /// 时间差异返回false可申报 返回true或者异常不可申报
        /// </summary>
        /// <param name="kssj">开始时间</param>
        /// <param name="jssj">结束时间</param>
        /// <returns></returns>
        private bool BijiaoTime(string kssj, string jssj)
        {
            try
            {
                bool r = true;
                // Both values present: this returns false only when the first parsed time is
                // strictly later than the second. Equal or earlier times return true.
                if (!string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    DateTime endtime = System.Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(kssj));
                    DateTime starttime = System.Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(jssj));
                    if (endtime > starttime)
                    {
                        r = false;
                    }
                    else
                    {
                        r = true;
                    }

                }
                else if (string.IsNullOrEmpty(kssj) && string.IsNullOrEmpty(jssj))
                {
                    // When either value is missing, r stays true. That covers both empty,
                    // first-only and second-only.
                    r = true;
                }
                else if (string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    r = true;
                }
                return r;
            }
            catch (Exception ex)
            {
                Log.Error("比较时间" + ex);
                // A parse failure is logged and treated as true.
                return true;
            }
        }
        #endregion

        #region 企业境外投资收益表，当修改行或者布局时
        /// <summary>
        /// 企业境外投资收益表，当修改行或者布局时
        /// </summary>
        private void AddlineandDeleteLineJisuan()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            // The sheet Tag must hold an int form key, or this cast throws.
            int bdh = (int)sheetView.Tag;
            if (bdh == 520)
            {
                int hznsfzjg = GetHZNSFZJGFPBIndex();
                if (tsbFormula.Checked)
                {
                    // This runs only while formula mode is checked. It recalculates column 1, two
                    // rows below the index returned by GetHZNSFZJGFPBIndex.
                    changeEventTrigger(hznsfzjg + 2, 1);
                }
            }
        }
        #endregion
        #region 判断国民经济行业代码 是否在指定的范围内如果是返回true
        /// <summary>
        /// 判断国民经济行业代码 是否在指定的范围内如果是返回true
        /// </summary>
        /// <param name="inHydm"></param>
        /// <returns></returns>
        private bool hydmIsin4700to7099(string inHydm)
        {
            try
            {
                // A null or non-numeric code throws here and yields false.
                int int_HydmThis = System.Convert.ToInt32(inHydm.ToString());
                // Both ranges are inclusive. For example, "4850" gives true and "6000" gives
                // false.
                if ((int_HydmThis >= 4700 && int_HydmThis <= 5099) ||
                    (int_HydmThis >= 7000 && int_HydmThis <= 7099))
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
