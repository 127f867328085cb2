/*
 * Three code-table pickers for deed tax transfers; each passes only its table name, the fixed "1"
 * and the target cell to frmTS_BB_ComLstset, which supplies all of the behaviour.
 */
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 契税权属转移对象选择：从代码表 qs_qszydx 选定后把代码写回表格单元格
    /// </summary>
    public class frmTS_BB_DM_QSZYDX : frmTS_BB_ComLstset
    {
        public frmTS_BB_DM_QSZYDX(FpSpread spread, int row, int column) : base("qs_qszydx", "1", spread, row, column)
        {
        }
    }

    /// <summary>
    /// 契税权属转移用途选择：从代码表 qs_qszyyt 选定后把代码写回表格单元格
    /// </summary>
    public class frmTS_BB_DM_QSQSZYYT : frmTS_BB_ComLstset
    {
        public frmTS_BB_DM_QSQSZYYT(FpSpread spread, int row, int column) : base("qs_qszyyt", "1", spread, row, column)
        {
        }
    }

    /// <summary>
    /// 契税权属转移方式选择：从代码表 qs_qszyfs 选定后把代码写回表格单元格
    /// </summary>
    public class frmTS_BB_DM_QSQSZYFS : frmTS_BB_ComLstset
    {
        public frmTS_BB_DM_QSQSZYFS(FpSpread spread, int row, int column) : base("qs_qszyfs", "1", spread, row, column)
        {
        }
    }
}
