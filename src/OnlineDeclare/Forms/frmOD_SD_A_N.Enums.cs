/*
 * Holds shared declarations for the form: a flag for sheet switches, integer form numbers matching
 * worksheet tags, an enum of a few table IDs, and a yes/no enum. The extraction handler compares
 * `(int)ActiveSheet.Tag` with plain literals such as 40100000, not with these names, so changing a
 * value here does not change that comparison.
 */
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N
    {
        /// <summary>
        /// 点击工作表标签时置位，工作表切换的处理只在置位后执行
        /// </summary>
        private bool bIsClickSheet;

        /// <summary>
        /// 各表的表单号（工作表 Tag）：T_表单号
        /// </summary>
        private static class FormTag
        {
            /// <summary>
            /// Each name repeats its own value, so a tag cast to int can be compared with these
            /// constants directly.
            /// </summary>
            public const int T_40000001 = 40000001;
            public const int T_40000002 = 40000002;
            public const int T_40000003 = 40000003;
            public const int T_40000009 = 40000009;
            public const int T_40000010 = 40000010;
            public const int T_40000011 = 40000011;
            public const int T_40000012 = 40000012;
            public const int T_40000014 = 40000014;
            public const int T_40000015 = 40000015;
            public const int T_40000018 = 40000018;
            public const int T_40000019 = 40000019;
            public const int T_40000020 = 40000020;
            public const int T_40000021 = 40000021;
            public const int T_40000022 = 40000022;
            public const int T_40000023 = 40000023;
            public const int T_40000024 = 40000024;
            public const int T_40000025 = 40000025;
            public const int T_40000026 = 40000026;
            /// <summary>
            /// Equals the tag of the main sheet, whose extraction pulls from the most schedules.
            /// </summary>
            public const int T_40100000 = 40100000;
            public const int T_40103000 = 40103000;
            public const int T_40105000 = 40105000;
            public const int T_40105010 = 40105010;
            public const int T_40105060 = 40105060;
            public const int T_40105070 = 40105070;
            public const int T_40105080 = 40105080;
            public const int T_40105090 = 40105090;
            public const int T_40106000 = 40106000;
            public const int T_40107011 = 40107011;
            public const int T_40107012 = 40107012;
            public const int T_40107014 = 40107014;
            public const int T_40108000 = 40108000;
            public const int T_40108010 = 40108010;
            public const int T_40108020 = 40108020;
            public const int T_40108030 = 40108030;
            public const int T_40109000 = 40109000;
            public const int T_40109010 = 40109010;
        }

        /// <summary>
        /// 各表的表单号（工作表 Tag）：OD_表单号
        /// </summary>
        private enum EnumOD_TableID
        {
            /// <summary>
            /// OD_40000003 and OD_40000012 share their values with T_40000003 and T_40000012, so
            /// either name matches the same sheet tag.
            /// </summary>
            OD_536 = 536,
            OD_400000 = 400000,
            OD_40000000 = 40000000,
            OD_40000003 = 40000003,
            OD_40000012 = 40000012
        }

        /// <summary>
        /// 是否（表样 SFGSJY 为 1 时公式校验）
        /// </summary>
        private enum EYesOrNo
        {
            /// <summary>
            /// Casting an int other than 0 or 1 to this enum gives an unnamed value instead of
            /// failing.
            /// </summary>
            否 = 0,
            是 = 1
        }
    }
}
