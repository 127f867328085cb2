/*
 * Reuses the prepayment project picker against the construction project table DALNEREN_XM_JAXMDJ.
 * It overrides only the service name, row tag, nature tag and query, so the base form's load and
 * OK paths fill the same public fields.
 */
namespace Pelbevio.eTax.Dalneren.Forms
{
    /// <summary>
    /// 选择中标项目：列出本纳税人已登记完成的建安项目（DALNEREN_XM_JAXMDJ），确定后返回项目代码、名称、项目性质类型
    /// </summary>
    public class BiddingProjectSelectForm : PrepaymentProjectSelectForm
    {
        public BiddingProjectSelectForm()
        {
            this.Text = "选择中标项目";
        }

        protected override string ServiceId { get { return "SJJZ.DALNEREN.JAXMDJCX.Commom"; } }
        protected override string RowTag { get { return "jaxmGridlb"; } }
        protected override string NatureTag { get { return "xmxzlx"; } }

        protected override string QuerySql(string djxh)
        {
            return "select A.XMDM,A.XMMC,A.XMXZLX from DALNEREN_XM_JAXMDJ A where A.DJXH='" + djxh.Replace("'", "''") + "' and A.ZT = 'wc' and A.YXBZ='Y' order by xmdm ";
        }
    }
}
