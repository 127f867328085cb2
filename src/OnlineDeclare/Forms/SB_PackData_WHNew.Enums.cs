namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class SB_PackData_WHNew
    {
        /// <summary>
        /// 申报方式（Sys_Comp.OD_SB_SBFS）：1 IC卡（报文 sbfsDm 32），2 IC卡IP（34）
        /// </summary>
        private enum EnumSB_SBFS
        {
            IC卡 = 1,
            IC卡IP = 2
        }
    }
}
