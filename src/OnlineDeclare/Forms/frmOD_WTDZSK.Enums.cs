namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_WTDZSK
    {
        /// <summary>
        /// 委托代征各表的表单号：1501 报告表，1502 明细报告表（工作表 Tag）
        /// </summary>
        private enum EnumOD_BB_BXX
        {
            委托代征税款报告表 = 1501,
            委托代征税款明细报告表 = 1502
        }
    }
}
