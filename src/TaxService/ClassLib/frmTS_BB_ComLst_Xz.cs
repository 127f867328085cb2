/*
 * Lets the user pick one code from a caller-supplied list, optionally with the tax type shown in
 * the title.
 */
using System.Collections.Generic;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 在给定的几个代码（如企业的几个纳税期限代码）中选一个
    /// </summary>
    public class frmTS_BB_ComLst_Xz : frmTS_BB_ComLst_Only
    {
        public frmTS_BB_ComLst_Xz(List<string> codes) : base(codes)
        {
        }

        /// <param name="codes">可选的代码</param>
        /// <param name="inSZ">所为的税种（显示在标题上）</param>
        public frmTS_BB_ComLst_Xz(List<string> codes, string inSZ) : base(codes)
        {
            // inSZ is concatenated as given, so a null shows empty brackets.
            this.Text = "代码选择（" + inSZ + "）";
        }
    }
}
