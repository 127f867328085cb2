/*
 * Reuses the securities statement form, changing only the form name, the caption and the report
 * category that BBLB returns.
 */
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 保险类财务报表：与证券类同一套表样和操作，报表类别 94（表 941–950）
    /// </summary>
    public class frmTS_CW_BX : frmTS_CW_ZQ
    {
        public frmTS_CW_BX()
        {
            this.Name = "frmTS_CW_BX";
            this.Text = "财务报表保险类";
        }

        protected override int BBLB
        {
            get { return (int)EnumTS_SB_UISZDM.CW_BX; }
        }
    }
}
