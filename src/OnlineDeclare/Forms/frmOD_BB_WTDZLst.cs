using FarPoint.Win.Spread;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 委托代征减免代码选择：与 frmOD_BB_ComLst 是同一个选择框（按 Type 列出 XML_OD_BB_ComLst.xml 中的代码，
    /// 选中的 "代码 名称" 写回单元格），委托代征表用这个名字调用。
    /// </summary>
    public class frmOD_BB_WTDZLst : frmOD_BB_ComLst
    {
        public frmOD_BB_WTDZLst(FpSpread inFpSpread, int inRow, int inCol)
            : base(inFpSpread, inRow, inCol)
        {
        }
    }
}
