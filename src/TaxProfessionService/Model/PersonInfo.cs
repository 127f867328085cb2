/*
 * Holds a set of string values behind get/set properties, plus one public field, Gjdm.
 */
namespace Pelbevio.eTax.TaxProfessionService.Model
{
    public  class PersonInfo
    {
        #region 变量
        private string _ryxh;
        private string _XM;
        private string _SfzjzlDm;
        private string _Zjhm;
        private string _Cssszyfwsj;
        private string _Yddh;
        private string _XlDm;
        private string _ZzmmDm;
        private string _rzrq2;
        /// <summary>
        /// Gjdm is a public field, not a property, and every new instance starts with "158"; code
        /// that lists only properties, such as Type.GetProperties, does not see it.
        /// </summary>
        public string Gjdm = "158";
        #endregion
        /// <summary>
        /// These properties only pass values through to their fields; unset ones read null.
        /// </summary>
        public string ryxh { get => _ryxh; set => _ryxh = value; }
        public string XM { get => _XM; set => _XM = value; }
        public string SfzjzlDm { get => _SfzjzlDm; set => _SfzjzlDm = value; }
        public string Zjhm { get => _Zjhm; set => _Zjhm = value; }
        public string Cssszyfwsj { get => _Cssszyfwsj; set => _Cssszyfwsj = value; }
        public string Yddh { get => _Yddh; set => _Yddh = value; }
        public string XlDm { get => _XlDm; set => _XlDm = value; }
        public string ZzmmDm { get => _ZzmmDm; set => _ZzmmDm = value; }
        public string rzrq2 { get => _rzrq2; set => _rzrq2 = value; }
    }
}
