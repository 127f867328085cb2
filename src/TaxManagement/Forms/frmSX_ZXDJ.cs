/*
 * Holds three public lists of cancellation-registration records (certificates, other documents and
 * basic information), each created empty with the form so other code can fill or read them without
 * null checks.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 内容摘要：特别纳税调整——注销登记
    /// </summary>
    public partial class frmSX_ZXDJ : Form
    {
        /// <summary>
        /// These are public fields, so any caller can replace a whole list as well as change its
        /// items.
        /// </summary>
        public List<CancelRegCertificate> lst_zxdj_zjzl = new List<CancelRegCertificate>();
        public List<CancelRegOtherDocument> lst_zxdj_qtzj = new List<CancelRegOtherDocument>();
        public List<CancelRegBasicInfo> lst_zxdj_jbxx = new List<CancelRegBasicInfo>();

    }
}
