/*
 * A code picker that keeps the base dialog's behaviour; when the base reports a chosen code, it
 * copies that code and name into two public strings for the caller to read.
 */
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 经营方式代码选择：确定后ls_code、ls_name为所选的代码和名称
    /// </summary>
    public class frmTS_SX_ComLst_jyfs : frmTS_SX_ComLst
    {
        public string ls_code = "";
        public string ls_name = "";

        public frmTS_SX_ComLst_jyfs(string inType)
            : base(inType)
        {
        }

        protected override void OnCodeChosen()
        {
            ls_code = CodeName.Code;
            ls_name = CodeName.Name;
        }
    }
}
