/*
 * Converts EnumPzState values to display names, and names back to numeric code strings.
 */
using System;
using Pelbevio.eTax.Fpyy.Model;

namespace Pelbevio.eTax.Fpyy.ClassLib
{
    /// <summary>
    /// 代开申请状态的代码与名称互转
    /// </summary>
    public static class TransformEnum
    {
        /// <summary>
        /// 状态的中文名称
        /// </summary>
        public static string FpStateChinese(EnumPzState state)
        {
            // The member names are the display names; an undefined numeric value prints as its
            // number.
            return state.ToString();
        }

        /// <summary>
        /// 状态名称对应的代码；局端列出的申请名称不在其中时按已提交
        /// </summary>
        public static string FpStateEnum(string name)
        {
            EnumPzState state;
            // TryParse is case-sensitive and also accepts numeric text such as "3"; anything it
            // cannot parse becomes 已提交 before the integer is returned.
            if (!Enum.TryParse(name, out state))
            {
                state = EnumPzState.已提交;
            }
            return ((int)state).ToString();
        }
    }
}
