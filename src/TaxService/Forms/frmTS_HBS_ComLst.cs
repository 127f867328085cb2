/*
 * Code picker that reuses the base list dialog for a given code type and exposes the chosen
 * entry's code and name as strings.
 */
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 环保税代码选择：列出代码表中指定类型的项（同 frmTS_BB_ComLst），确定后 ls_code / ls_name 为所选代码和名称
    /// </summary>
    public class frmTS_HBS_ComLst : frmTS_BB_ComLst
    {
        public frmTS_HBS_ComLst(string inType) : base(inType)
        {
        }

        /// <summary>
        /// Gives an empty string rather than null when CodeName is null, so callers can compare
        /// without a null check.
        /// </summary>
        public string ls_code
        {
            get { return CodeName == null ? "" : CodeName.Code; }
        }

        public string ls_name
        {
            get { return CodeName == null ? "" : CodeName.Name; }
        }
    }
}
