using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SD_B_YJN
    {
        /// <summary>
        /// 申报锁定用的税种类别（所得税 B 类按 "2" 锁定，与 UpdateSBState 相同）
        /// </summary>
        private enum LockType
        {
            TS_SD_B = 2
        }

        /// <summary>
        /// 是否（企业设置中 1 为是）
        /// </summary>
        private enum EnumBoolType
        {
            False = 0,
            True = 1
        }

        /// <summary>
        /// 所得税 B 类预缴方式（Sys_Comp.QYSDSYJ_B_YJFS）
        /// </summary>
        private enum EnumYjfs
        {
            按实际利润额预缴 = 1,
            按上一纳税年度应纳税所得额平均额预缴 = 2,
            按照税务机关确定的其他办法预缴 = 3
        }

        /// <summary>
        /// 各版本主表的表单号（工作表 Tag）
        /// </summary>
        private enum EnumTableType
        {
            TaxType_2010_A_Jitua = (int)EnumTS_SB_BDH.TS_SD_YJNB_HDZS,
            TaxType_2018_B_Jitua = (int)EnumTS_SB_BDH.TS_SD_HDZS,
            TaxType_2019_B_Jitua = (int)EnumTS_SB_BDH.TS_SD_YJNB_HDZS2018jiu
        }
    }
}
