/*
 * Distinct integer codes: 0 and 1, then 100 through 132 in declaration order, which leaves 2 to 99
 * unassigned.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 财务会计制度类别（Sys_Comp.CW_LB的值）。界面以整数比较，故为常数。
    /// 除前两项与在线申报的财务报表分支（0 一般企业，1 小企业）一致外，其余值无处可定，各取不同的值。
    /// </summary>
    public static class EnumCW_LB
    {
        public const int 企业会计准则 = 0;
        public const int 小企业会计准则 = 1;
        /// <summary>
        /// The jump from 1 to 100 keeps the remaining categories clear of the two values shared
        /// with online declaration.
        /// </summary>
        public const int 企业会计制度 = 100;
        public const int 民间非营利组织会计制度 = 101;
        public const int 政府会计制度 = 102;
        public const int 医院会计制度 = 103;
        public const int 企业师范行业会计核算办法 = 104;
        public const int 企业铁路运输行业会计核算办法 = 105;
        public const int 商业银行会计核算办法 = 106;
        public const int 金融企业会计核算办法 = 107;
        public const int 证券行业会计核算办法 = 108;
        public const int 期货行业会计核算办法 = 109;
        public const int 保险行业会计核算办法 = 110;
        public const int 投资基金公司行业会计核算办法 = 111;
        public const int 贷款公司行业会计核算办法 = 112;
        public const int 典当行行业会计核算办法 = 113;
        public const int 融资担保企业会计核算办法 = 114;
        public const int 小额贷款公司会计核算办法 = 115;
        public const int 农村信用社会计核算办法 = 116;
        public const int 村镇银行会计核算办法 = 117;
        public const int 商业保理企业会计核算办法 = 118;
        public const int 对外经济合作企业财务会计制度 = 119;
        public const int 担保企业会计处理规定 = 120;
        public const int 盐业管理企业会计核算办法 = 121;
        public const int 节能服务公司会计核算办法 = 122;
        public const int 全球金融行业会计核算办法 = 123;
        /// <summary>
        /// Values must stay unique, because the interface compares plain integers and two equal
        /// constants could not be told apart.
        /// </summary>
        public const int 新准则银行 = 124;
        public const int 新准则证券 = 125;
        public const int 财政所会计制度 = 126;
        public const int 专业合作社会计准则 = 127;
        public const int 小额贷款公司会计准则 = 128;
        public const int 小额贷款公司章程 = 129;
        public const int 担保企业会计准则 = 130;
        public const int 典当行会计准则 = 131;
        /// <summary>
        /// 132 is the highest code in use. A new category needs an unused value, such as 133, to
        /// stay distinct.
        /// </summary>
        public const int 企业类医院 = 132;
    }
}
