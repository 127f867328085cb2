// More answers of the tax-matter screens (涉税办理): the matters whose filing TaxMatters.cs does not take yet.
// A matter filed is accepted as FileMatter does (its row in TaxMatterCodes' dm_dzswj_swsx names its service), so the
// progress, notice and record queries find it again.

namespace TaxBureau
{
    internal partial class Bureau
    {
        /// <summary>纳税人合并（分立）情况报告; 欠税纳税人处置不动产或者大额资产报告</summary>
        [Service("SJJZ.DJ.NSRHBFL.SP")]
        [Service("SJJZ.TY.BCQSRCZBDCDEZCBG.SP")]
        private string FileMatter2(Call call)
        {
            return FileMatter(call);
        }

        /// <summary>欠税查询 of a taxpayer before its merger: the rows of zs_qsxx (欠税信息) under its 登记序号, under their
        /// taxML names.</summary>
        [Service("SJJZ.DJ.CXZXSWDJZSQBXXQSDJRDYH.Commom")]
        private string ArrearsOf(Call call)
        {
            return TableGrid("zs_qsxx", FirstText(Business(call.Content), "djxh"), "qsxxGrid", "qsxxGridcxlb", call.Lsh);
        }
    }
}
