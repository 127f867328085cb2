/*
 * CacheFPSFormula fills a list of these, so EnableFormula can later restore each formula to its
 * cell.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 表格单元格公式：行、列、公式
    /// </summary>
    public class FPSFormula
    {
        public int Row { get; set; }
        public int Col { get; set; }
        public string Formula { get; set; }
    }
}
