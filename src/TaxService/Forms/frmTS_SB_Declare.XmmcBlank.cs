/*
 * Blank checks used by the declaration form on the tax-reduction project rows of three related
 * table types. Each check reports whether the row's XMMC field holds no visible text.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Public;
using TS_SDSAN2017_A107020_4 = Pelbevio.eTax.TaxService.Model.TS_SDSAN2017_A107020_4;
using TS_SDSAN2017_A107020_5 = Pelbevio.eTax.TaxService.Model.TS_SDSAN2017_A107020_5;
using TS_SDSAN2017_A107020_6 = Pelbevio.eTax.TaxService.Model.TS_SDSAN2017_A107020_6;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SB_Declare : Form
    {
        #region...
        #region

        /// <summary>
        /// 减免税项目：项目名称是否为空
        /// </summary>
        private static bool IsXmmcBlank4(TS_SDSAN2017_A107020_4 r)
        {
            // Trim makes whitespace-only values count as blank, so "  " returns true. A null XMMC
            // throws rather than returning true.
            return r.XMMC.Trim() == "";
        }

        /// <summary>
        /// 减免税项目：项目名称是否为空
        /// </summary>
        private static bool IsXmmcBlank5(TS_SDSAN2017_A107020_5 r)
        {
            // Same rule as IsXmmcBlank4, applied to this row type.
            return r.XMMC.Trim() == "";
        }

        /// <summary>
        /// 减免税项目：项目名称是否为空
        /// </summary>
        private static bool IsXmmcBlank6(TS_SDSAN2017_A107020_6 r)
        {
            // Same rule again, for the third row type.
            return r.XMMC.Trim() == "";
        }

        #endregion
        #endregion
    }
}
