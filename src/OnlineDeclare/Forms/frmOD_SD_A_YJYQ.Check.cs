/*
 * Delegates the pre-save check to frmOD_SD_A_YJ.Check_Data, passing this form's sheet, formula
 * toggle, period values, and its IFCZ and GetHZNSFZJGFPBIndex methods.
 */
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 所得税月（季）度预缴逾期申报（A类）：保存前的数据检查，两窗体的表相同，用 frmOD_SD_A_YJ 的检查
    /// </summary>
    public partial class frmOD_SD_A_YJYQ
    {
        private bool Check_Data(SheetView sv)
        {
            return frmOD_SD_A_YJ.Check_Data(fpSpread1, tsbFormula.Checked, pubMonthSeasonYear, pubSQ, IFCZ, GetHZNSFZJGFPBIndex, sv);
        }
    }
}
