using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    #region 增值税
    public partial class SB_PackData_ZZNew : ISB_PackData
    {
    }
    #endregion
}
