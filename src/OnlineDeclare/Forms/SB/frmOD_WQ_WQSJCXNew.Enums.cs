/*
 * Holds the private enums and constant groups this form uses for form numbers, tax and statement
 * categories, report types and yes/no flags. It also exposes the current taxpayer through a
 * read-only property. None of these members keep state of their own.
 */
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew
    {
        /// <summary>
        /// 当前纳税人
        /// </summary>
        private Sys_Comp Sys_Comp
        {
            // The getter reads PublicInfo.Sys_Comp on every access, so it always reflects whatever
            // taxpayer PublicInfo holds at that moment.
            get { return PublicInfo.Sys_Comp; }
        }

        /// <summary>
        /// 是/否
        /// </summary>
        private enum YesOrNoMode
        {
            /// <summary>
            /// These values equal YESORNO.NO and YESORNO.YES, so casting between this enum and
            /// those integer constants keeps the same meaning.
            /// </summary>
            No = 0,
            Yes = 1
        }

        /// <summary>
        /// 是/否（整型字段取值）
        /// </summary>
        private static class YESORNO
        {
            public const int NO = 0;
            public const int YES = 1;
        }

        /// <summary>
        /// 征收品目所属税种
        /// </summary>
        private enum EnumOD_XF_SFZLX_LB
        {
            /// <summary>
            /// No values are given, so they count up from 0: 增值税 is 0, 营业税 is 1 and 消费税 is 2.
            /// Reordering these members changes their numbers.
            /// </summary>
            增值税,
            营业税,
            消费税
        }

        /// <summary>
        /// 表格（Sheet.Tag 为表单号）
        /// </summary>
        private enum Taxfp
        {
            Jmmxb = 114,                        //增值税减免税申报明细表（一般纳税人）
            JmsmxbTwo = 123,                    //增值税减免税申报明细表（小规模纳税人）
            /// <summary>
            /// ZzsJmsmxbHK shares 123 with JmsmxbTwo, as do other pairs here, so paired names
            /// compare equal. A switch cannot list both names of a pair as separate cases, and
            /// ToString on 123 may return either name.
            /// </summary>
            ZzsJmsmxbHK = 123,
            JxseffmxbOne = 116,
            YbjxseffmxbYB = 116,
            Ygzsffx = 117,                      //营改增税负分析测算明细表
            YgzsffxYB = 117,
            Hznsqyfpb = 118,                    //汇总纳税企业增值税分配表
            HZ = 118,
            DL = 132,
            OneCJSFJJYFFJJDFJJYFJSFQKYB = 119,  //附加税费情况表（一般纳税人）
            Twocjsfjjyffjjdfjyfjssfmjqk = 130   //附加税费情况表（小规模纳税人）
        }

        /// <summary>
        /// 卷烟消费税各表的表单号
        /// </summary>
        private static class PageType_SB
        {
            /// <summary>
            /// These are int constants rather than enum members, so they compare with form numbers
            /// directly without a cast.
            /// </summary>
            public const int 卷烟手工台账 = 251;
            public const int 卷烟定额税额计算申报表 = 252;
            public const int 卷烟生产经营情况表 = 253;
            public const int 白沙集团计算表 = 254;
            public const int 卷烟自定价税额计算申报 = 255;
            public const int 卷烟减免税明细表 = 256;
        }

        /// <summary>
        /// 代码
        /// </summary>
        private static class DM
        {
            /// <summary>
            /// 报表种类（表单号）
            /// </summary>
            public enum BBZLDM
            {
                SYZQYBDB_ZQSBJKB = 952,
                XJLLB_ZQSBJKB = 953,
                WHKJSY_JKWBJYEB_ZQSBJKJC = 310,
                WHKJSY_JWHKSYJGC_ZQSBJKJC = 311,
                WHKJSY_JWJZKJSYJGC_ZQSBJKJC = 320,
                FQ_JWTZSYQYSDSDMJSSDB = 410,
                ZDSYBB_ZLQYJBXXJYQKFYHB = 801,
                ZDSYBB_ZDSYQYSSXXB = 807
            }
        }

        /// <summary>
        /// 财务报表类别（Sys_Comp.CW_LB）
        /// </summary>
        private enum 财务报表类别
        {
            /// <summary>
            /// No member has the value 2, so a CW_LB of 2 still casts to this type but matches no
            /// named case.
            /// </summary>
            一般企业 = 0,
            小企业 = 1,
            银行行业 = 3,
            保险行业 = 4,
            证券行业 = 5,
            担保行业 = 6,
            小企业附注 = 7,
            事业单位 = 8
        }

        /// <summary>
        /// 消费税类别（Sys_Comp.XF_LB）
        /// </summary>
        private enum 消费税主表类别
        {
            成品油表LB = 0,
            小汽车表LB = 1,
            酒及酒精表LB = 2,
            烟类应税消费品表LB = 3,
            其他 = 4,
            卷烟批发表LB = 5,
            /// <summary>
            /// The value 6 is skipped, so an XF_LB of 6 matches no member here.
            /// </summary>
            电池表LB = 7,
            涂料表LB = 8
        }

        /// <summary>
        /// 申报类型
        /// </summary>
        private enum UISZDM
        {
            /// <summary>
            /// Only 全部 has an explicit value, and each later member adds one. For example,
            /// 企业所得税A类年度纳税申报表 is 8 and 城建税 is 36. Inserting a member shifts every value after it.
            /// </summary>
            全部 = 0,
            增值税一般,
            增值税小规模,
            增值税一般纳税人_0161,
            增值税小规模纳税人_0161,
            增值税及附加税费申报表一般纳税人,
            增值税及附加税费申报表小规模纳税人,
            建筑企业异地增值税,
            企业所得税A类年度纳税申报表,
            企业所得税B类年度纳税申报表,
            企业所得税月季度纳税申报表A类,
            企业所得税月季度纳税申报表B类,
            企业所得税年度汇总分支机构纳税申报表新,
            企业所得税汇总纳税分支机构所得税分配表,
            固定资产加速折旧优惠年报,
            特别纳税调整月季报税务机关用填报,
            财务一般企业,
            财务小企业,
            财务证券类,
            财务保险类,
            财务银行类,
            财务事业类,
            消费税成品油,
            消费税小汽车,
            消费税烟类,
            消费税卷烟批发,
            消费税酒及酒精,
            消费税电池,
            消费税涂料,
            消费税其他,
            文化事业建设费缴纳情况月度报告,
            文化事业建设费扣缴情况月度报告,
            电子产品生产企业销售收入申报,
            重点税源调查月报重新设计版表,
            委托代征,
            非征管范围代征税款,
            城建税
        }
    }
}
