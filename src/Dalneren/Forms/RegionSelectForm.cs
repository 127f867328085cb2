/*
 * Specializes the inherited selection form through two overrides: which code type to list, and
 * where the accepted name is stored.
 */
namespace Pelbevio.eTax.Dalneren.Forms
{
    /// <summary>
    /// 选择行政区划：列出代码表中 Type 为 DM_GY_XZQH 的项，确定后返回区划名称
    /// </summary>
    public class RegionSelectForm : TaxBureauSelectForm
    {
        /// <summary>
        /// Stays empty until Accept runs; only the name is kept, and the code is dropped.
        /// </summary>
        public string ls_xzqhmc = "";

        public RegionSelectForm()
        {
            this.Text = "选择行政区划";
        }

        protected override string CodeType { get { return "DM_GY_XZQH"; } }

        protected override void Accept(string code, string name)
        {
            ls_xzqhmc = name;
        }
    }
}
