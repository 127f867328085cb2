/*
 * Reports whether a report, matched by its BDH number, is marked visible in the form's list of XML
 * file entries, returning "Y" or "N". Both lookups scan the whole XMLList in a straight line.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using AxCryp_Ctl;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Ionic.Zip;
using Pelbevio.eTax.Common.Model;
using System.Xml.Serialization;
using TS_BB_BXX = Pelbevio.eTax.TaxService.Model.TS_BB_BXX;

namespace Pelbevio.eTax.TaxService.Forms
{
	public partial class frmTS_SB_Declare : Form
	{
        #region 属性
        /// <summary>
        /// Must be assigned before either lookup runs, because both read its Count.
        /// </summary>
        public IList<TS_XMLFileInfoEx> XMLList { get; set; }
        private string GetVisibilityFlag(TS_BB_BXX bxx)
        {
            string strResult = "N";
            // The loop does not stop at a match, so with duplicate BDH entries any visible one
            // gives "Y". An empty list gives "N".
            for (int i = 0; i < XMLList.Count; i++)
            {
                if (bxx.BDH == XMLList[i].TS_BB_BXX.BDH)
                {
                    if (XMLList[i].IsVisible)
                        strResult = "Y";
                }
            }
            return strResult;
        }
        /// <summary>
        /// Uses the same rule as GetVisibilityFlag, keyed by a bare BDH. For example, bdh 3 with
        /// entries (3, hidden) and (3, visible) returns "Y".
        /// </summary>
        private string GetVisibilityFlagByBdh(int bdh)
        {
            string strResult = "N";
            for (int i = 0; i < XMLList.Count; i++)
            {
                if (bdh == XMLList[i].TS_BB_BXX.BDH)
                {
                    if (XMLList[i].IsVisible)
                        strResult = "Y";
                }
            }
            return strResult;
        }
        #endregion
    }
}
