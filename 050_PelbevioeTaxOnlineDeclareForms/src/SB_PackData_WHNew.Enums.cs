namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class SB_PackData_WHNew
    {
        /// <summary>
        /// 企业设置的申报方式（OD_SB_SBFS）：1 IC卡，2 IC卡IP
        /// </summary>
        private enum EnumSB_SBFS
        {
            IC卡 = 1,
            IC卡IP = 2
        }
    }
}
