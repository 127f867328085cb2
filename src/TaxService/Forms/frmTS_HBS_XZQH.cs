using Pelbevio.eTax.TaxManagement.Forms;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 环保税排放口的行政区划和街道乡镇选择，与涉税事项的行政区划选择（frmSX_DWZFBA_XZQH）相同
    /// </summary>
    public class frmTS_HBS_XZQH : frmSX_DWZFBA_XZQH
    {
    }
}
