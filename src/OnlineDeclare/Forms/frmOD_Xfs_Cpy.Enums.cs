using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_Cpy
    {
        /// <summary>
        /// 成品油消费税界面的税种代码
        /// </summary>
        private static class ScreenTypeCPY
        {
            /// <summary>
            /// 选择报表时的界面税种代码
            /// </summary>
            public const EnumOD_SB_UISZDM SelReport = EnumOD_SB_UISZDM.XFS_CPY;
        }
    }
}
