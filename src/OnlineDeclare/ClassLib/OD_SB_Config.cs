/*
 * Reads and writes per-taxpayer declaration settings through the OD_SB_Config business object,
 * keyed by taxpayer number and the enum member's name.
 */
using System;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 纳税人申报参数：按纳税人识别号和参数名（EnumOD_SB_Config 的名称）存取 OD_SB_Confg 表。
    /// </summary>
    public class OD_SB_Config
    {
        /// <summary>
        /// 当前纳税人的参数值；没有这条参数时为空串
        /// </summary>
        public string GetValue(EnumOD_SB_Config inName)
        {
            OD_SB_Confg model = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH, inName.ToString());
            // A missing row and a stored null both come back as an empty string, so callers cannot
            // tell the two apart.
            if (model == null || model.Value == null) return string.Empty;
            return model.Value;
        }

        /// <summary>
        /// 写当前纳税人的参数值（先删后加）
        /// </summary>
        public void SetValue(EnumOD_SB_Config inName, string inValue)
        {
            // Uses the taxpayer number of the current PublicInfo.Sys_Comp.
            SetValue(PublicInfo.Sys_Comp.NSRSBH, inName, inValue);
        }

        /// <summary>
        /// 写指定纳税人的参数值（先删后加）
        /// </summary>
        public void SetValue(string inNSRSBH, EnumOD_SB_Config inName, string inValue)
        {
            // Name is the enum member's name, the same key GetValue looks up, so renaming a member
            // leaves rows saved under the old name unread.
            OD_SB_Confg model = new OD_SB_Confg { NSRSBH = inNSRSBH, Name = inName.ToString(), Value = inValue };
            Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SB_Config().DeleteAddTran(model);
        }
    }
}
