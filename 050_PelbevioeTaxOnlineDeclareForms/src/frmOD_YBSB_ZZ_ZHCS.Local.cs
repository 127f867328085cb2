using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_YBSB_ZZ_ZHCS
    {
        /// <summary>
        /// 报表标签：增值税组合测算表（表单号 1002，EnumOD_SB_BDH.OD_ZZ_YBSB_ZHCS）
        /// </summary>
        private static class BBTag
        {
            public const int ZZSZHCS = (int)EnumOD_SB_BDH.OD_ZZ_YBSB_ZHCS;
        }

        /// <summary>
        /// 1 while the form is open, 2 once it is closing (the general return checks it before
        /// acting on a save or declare raised here).
        /// </summary>
        public int IsCloseflag;

        private SaveAndDeclare avo;

        /// <summary>
        /// Raised by 保存 and 申报 with Kind telling which; the general return does the work.
        /// </summary>
        public event SaveAndDeclare IsClickSave
        {
            add { avo += value; }
            remove { avo -= value; }
        }

        /// <summary>
        /// 所属期：与增值税一般纳税人申报表相同，按季申报（SBZQLX_DM_SR 为 "30"）取季度，否则取月份。
        /// </summary>
        private string GetSq()
        {
            if ((new OD_SB_Config()).GetValue(EnumOD_SB_Config.SBZQLX_DM_SR) == "30")
            {
                return OD_SB_Date.SeasonString;
            }
            else
            {
                return OD_SB_Date.MonthString;
            }
        }
    }
}
