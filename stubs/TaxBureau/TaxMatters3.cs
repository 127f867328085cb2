// Answers of the tax-matter screens (涉税办理) that TaxMatters.cs and TaxMatters2.cs do not take: 外部涉税人员信息登记,
// 外出经营活动税收管理证明申请, 延期缴纳税款申请 (its taxes due are the taxpayer's zs_yjsf rows),
// 开具红字增值税专用发票申请, 注销税务登记 (税务登记证件缴销; the certificates it lists are the taxpayer's dj_swzjxx rows),
// 注销扣缴税款登记 (跨界税款登记; the 扣缴税款登记 it needs are the taxpayer's dj_kjskdjxx rows).
// A matter filed is accepted as FileMatter does (its row in TaxMatterCodes' dm_dzswj_swsx names its service), so the
// progress, notice and record queries find it again.
namespace TaxBureau
{
    internal partial class Bureau
    {
        /// <summary>外部涉税人员信息登记 (外埠纳税人经营地报验登记); the certificate it names is then listed by
        /// SJJZ.DJ.CXNSRBYDJXXBYDJXH.Commom as registered</summary>
        [Service("SJJZ.DJ.BCWBNSRJYDBYDJBXX.SP")]
        [Service("SJJZ.ZM.BCWCJYBY.SP")]
        [Service("SJJZ.DJ.BCYQJNSKSQ.SP")]
        [Service("SJJZ.FP.HZZZSZYFPKJSQ.Commom")]
        [Service("SJJZ.DJ.ZXDJ.SP")]
        [Service("SJJZ.DJ.ZXDJKJSKDJ.SP")]
        private string FileMatter3(Call call)
        {
            return FileMatter(call);
        }

        /// <summary>查询纳税人有效税务登记证件 (证件缴销): the taxpayer's certificates (dj_swzjxx), fields in taxML names</summary>
        [Service("SJJZ.DJ.CXNSRYXSWDJZXX.Commom")]
        private string TaxCertificates(Call call)
        {
            return TableGrid("dj_swzjxx", DjxhOf(Taxpayer(call.Nsrsbh)), "nsrzjjcxxGrid", "nsrzjjcxxGridlb", call.Lsh);
        }

        /// <summary>查询纳税人扣缴税款登记信息 (注销扣缴税款登记): the taxpayer's 扣缴税款登记 (dj_kjskdjxx)</summary>
        [Service("SJJZ.DJ.CXNSRKJSKXX.Commom")]
        private string WithholdingRegistrations(Call call)
        {
            return TableGrid("dj_kjskdjxx", DjxhOf(Taxpayer(call.Nsrsbh)), string.Empty, "bgcxDJKjskdjxxVO", call.Lsh);
        }

        /// <summary>停业登记初始化 (注销扣缴税款登记's certificates): the taxpayer's certificates (dj_swzjxx)</summary>
        [Service("SJJZ.DJ.TYDJCSH.Commom")]
        private string SuspensionCertificates(Call call)
        {
            return TableGrid("dj_swzjxx", DjxhOf(Taxpayer(call.Nsrsbh)), "swzjzlGrid", "swzjzlGridlb", call.Lsh);
        }
    }
}
