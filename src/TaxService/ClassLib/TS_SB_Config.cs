/*
 * Saves one named parameter for the current taxpayer. Registration number and taxpayer id are
 * taken from PublicInfo.Sys_Comp, and the row is passed to the config business object for a
 * delete-then-add write.
 */
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 纳税人申报参数：按登记序号和参数名（EnumTS_SB_Config 的名称）写 TS_SB_Confg 表
    /// </summary>
    public class TS_SB_Config
    {
        /// <summary>
        /// 写当前纳税人的参数值（先删后加）
        /// </summary>
        public void SetValue(EnumTS_SB_Config inName, string inValue)
        {
            // The enum member's name, not its number, is the stored key, so renaming a member
            // leaves earlier rows unread.
            TS_SB_Confg model = new TS_SB_Confg
            {
                DJXH = PublicInfo.Sys_Comp.G3_djxh,
                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                Name = inName.ToString(),
                Value = inValue
            };
            Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_SB_Config().DeleteAddTran(model);
        }
    }
}
