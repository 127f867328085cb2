using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 代码表选择：列出XML_TS_BB_ComLst.xml中指定类型的代码和名称，确定后CodeName为所选项
    /// （与 frmTS_BB_ComLst_Only 按类型选择时是同一个选择框）
    /// </summary>
    public class frmTS_BB_ComLst : frmTS_BB_ComLst_Only
    {
        /// <param name="inType">代码表类型（XML节点的Type属性）</param>
        public frmTS_BB_ComLst(string inType) : base(inType == null ? string.Empty : inType)
        {
        }
    }
}
