/*
 * Supplies fixed XML template strings as internal static read-only properties, each returning the
 * same verbatim literal on every read. Most are taxML documents in the dataspec default namespace
 * whose elements are empty, so a caller can find each element by name and set its text; FpYjXml
 * and fp_PZHDxml carry ---name--- marker text instead. Any element a caller looks up must keep its
 * exact name and nesting here.
 */
namespace Pelbevio.eTax.Fpyy.ClassLib.Properties
{
    /// <summary>
    /// Resources of this part: images are blank placeholders and Excel templates empty workbooks (no image or
    /// template file of the project exists); XML templates are the plainest documents the code reads.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// The only template without a namespace: a plain root holding the swjg, djxh and rq
        /// markers.
        /// </summary>
        internal static string FpYjXml { get { return @"<root><swjg>---swjg---</swjg><djxh>---djxh---</djxh><rq>---rq---</rq></root>"; } }
        internal static string Fp_FpLG { get { return @"<taxML xmlns=""http://www.chinatax.gov.cn/dataspec/""><FP_FPXS_SQD><sqdh /><nsrsbh /><djxh /><nsrmc /><gpry /><zjlx /><zjmc /><zjhm /><lpdt /><lqfs /><sjdz /><sjryzbm /><sjrxm /><sjdh /><sqrq /><lrrq /><xgrq /><nsr_swjg_dm /><sjhm /></FP_FPXS_SQD></taxML>"; } }
        /// <summary>
        /// Every FP_FPDK_SQD child starts empty, and their order here is the order the document
        /// keeps when serialized.
        /// </summary>
        internal static string Fp_Fpdk { get { return @"<taxML xmlns=""http://www.chinatax.gov.cn/dataspec/""><FP_FPDK_SQD><sqdh /><ghfdjxh /><ghfnsrsbh /><ghfnsrmc /><ghfkhyh_dm /><ghfyhyywdmc /><ghfyhzh /><ghfdz /><ghflxdh /><sfdkhzfp /><kjhzzzszyfptzdhm /><fpdm /><fphm /><lqfs /><lpdt /><xhfdjxh /><xhfnsrsbh /><xhfnsrmc /><xhfdz /><xhfkhyh_dm /><xhfyhyywdmc /><xhfyhzh /><xhflxdh /><jbr /><kpfs /><sfhyp /><kpdl /><bdcxxdz /><skr /><fhr /><hjje /><hjse /><jshj /><bz /><lrrq /><xgrq /><slrq /><sprq /><tjsj /><fksj /><blqx /><bjsj /><sfzf /><fpzt /></FP_FPDK_SQD></taxML>"; } }
        internal static string Fp_Jgxe { get { return @"<taxML xmlns=""http://www.chinatax.gov.cn/dataspec/""><FP_KPXE_SQD><sqdh /><nsrsbh /><nsrmc /><sqrlx_dm /><sqsx /><sqrq /><fddbr /><lxdh /><dz /><yzbm /><dlrmc /><dlrsfzjzl_dm /><dlrsfzjhm /><dlrlxdh /><dlrzz /><zrrsqr /><zrrsfzjlx /><zrrsfzjhm /><zrrlxdh /><zrryzbm /><zrrzz /><sqly /><jbr /><glrqq /><glrqz /><gprxm /><gprsfzjlx /><gprsfzjhm /></FP_KPXE_SQD></taxML>"; } }
        internal static string Fp_YLG { get { return @"<taxML xmlns=""http://www.chinatax.gov.cn/dataspec/""><djxh /><sssqq /><sssqz /></taxML>"; } }
        /// <summary>
        /// Same text as fp_ZGXE_Body, but the two are separate properties, so editing one leaves
        /// the other unchanged.
        /// </summary>
        internal static string fp_PZHD_Body { get { return @"<taxML xmlns=""http://www.chinatax.gov.cn/dataspec/""><qdywshRequestVO><lcslid /><request /><djxh /><qxswjgDm /><xzqhDm /><nsrmc /><nsrsbh /><procStartOrgID /><procStartPerformer /></qdywshRequestVO></taxML>"; } }
        /// <summary>
        /// Besides the pzhdsqsp record, five flag elements sit directly under taxML as its
        /// siblings.
        /// </summary>
        internal static string fp_PZHD_Request { get { return @"<taxML xmlns=""http://www.chinatax.gov.cn/dataspec/""><pzhdsqsp><sjgsdq /><djxh /><lcslid /><sqrxm /><sqrq /><lrrDm /><ljgpje /><swjgDm /><slrq /><slrDm /></pzhdsqsp><isQdFpdblc /><isQdZgkpxelc /><sfts /><hjbz /><sfwbnsr /></taxML>"; } }
        /// <summary>
        /// djxh appears twice, inside FP_PZHDSQB and at top level, so a lookup by tag name alone
        /// finds the inner, empty one first.
        /// </summary>
        internal static string fp_PZHDxml { get { return @"<taxML xmlns=""http://www.chinatax.gov.cn/dataspec/""><FP_PZHDSQB><sqdh /><nsrsbh /><nsrmc /><djxh /><sqrxm /><ljgpje /><sqrq /></FP_PZHDSQB><sjgsdq>---sjgsdq---</sjgsdq><djxh>---djxh---</djxh><rq>---rq---</rq></taxML>"; } }
        internal static string fp_ZGXE_Body { get { return @"<taxML xmlns=""http://www.chinatax.gov.cn/dataspec/""><qdywshRequestVO><lcslid /><request /><djxh /><qxswjgDm /><xzqhDm /><nsrmc /><nsrsbh /><procStartOrgID /><procStartPerformer /></qdywshRequestVO></taxML>"; } }
        /// <summary>
        /// The application record is nested two levels deep, and sfybc sits outside it directly
        /// under taxML.
        /// </summary>
        internal static string fp_ZGXE_Request { get { return @"<taxML xmlns=""http://www.chinatax.gov.cn/dataspec/""><fpSwxzxkSqVO><fpSwxzxkSqxxVO><sjgsdq /><sqdbh /><djxh /><bjjzrq /><dz /><wtdlrzz /><dlrsfzjhm1 /><xzxkuuid /><qrjdrq /><lcslid /><lxdh /><dlrsfzjzlDm1 /><swxzxkxmDm /><yzbm /><dlrmc /><slswjgDm /><lrrDm /><sqrlxDm /><xgrDm /><dlrlxdh /><slrq /><slrDm /></fpSwxzxkSqxxVO></fpSwxzxkSqVO><sfybc /></taxML>"; } }
    }
}
