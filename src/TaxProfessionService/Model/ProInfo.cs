/*
 * Holds one record of twenty-nine string values, each behind a public property over a private
 * field, with no checks or conversion; unset values read null. Two groups of six mirror NSRxx's
 * property names, one prefixed Wtr and one prefixed Str, so a pair of NSRxx records maps onto them
 * field for field. ProtocolInfo pairs one ProInfo with a list of ProProjectInfo rows, which repeat
 * Wtxyxxcjbh, Wtrdjxh, Strdjxh and xyuuid; nothing here keeps those copies equal.
 */
namespace Pelbevio.eTax.TaxProfessionService.Model
{
    public class ProInfo
    {
        #region 变
        private string _Wtxyxxcjbh;
        private string _Htbh;
        private string _Wtrtyshxydm;
        private string _Wtrmc;
        private string _Wtrdjxh;
        private string _WtrxzqhDm;
        private string _WtrzgswjgDm;
        private string _Wtrzgswjgmc;
        private string _Strtyshxydm;
        private string _Strmc;
        private string _Strdjxh;
        private string _StrxzqhDm;
        private string _StrzgswjgDm;
        private string _Strzgswjgmc;
        private string _SszyfwxyzxqkDm;
        private string _Fwqxq;
        private string _Fwqxz;
        private string _Htje;
        private string _Sftynwwtrtgsjfw;
        private string _Wtnr;
        private string _Jbr;
        private string _JsrDm;
        private string _Jsrmc;
        private string _Jsrq;
        private string _JsswjgDm;
        private string _Jsswjgmc;
        private string _Fjuuid;
        private string _Lrrq;
        private string _xyuuid;
        #endregion
        public string Wtxyxxcjbh { get => _Wtxyxxcjbh; set => _Wtxyxxcjbh = value; }
        public string Htbh { get => _Htbh; set => _Htbh = value; }
        /// <summary>
        /// Wtrtyshxydm through Wtrzgswjgmc follow NSRxx's order, but the last one ends in a
        /// lower-case mc where NSRxx has zgswjgMc, so matching by exact property name does not pair
        /// them.
        /// </summary>
        public string Wtrtyshxydm { get => _Wtrtyshxydm; set => _Wtrtyshxydm = value; }
        public string Wtrmc { get => _Wtrmc; set => _Wtrmc = value; }
        public string Wtrdjxh { get => _Wtrdjxh; set => _Wtrdjxh = value; }
        public string WtrxzqhDm { get => _WtrxzqhDm; set => _WtrxzqhDm = value; }
        public string WtrzgswjgDm { get => _WtrzgswjgDm; set => _WtrzgswjgDm = value; }
        public string Wtrzgswjgmc { get => _Wtrzgswjgmc; set => _Wtrzgswjgmc = value; }
        /// <summary>
        /// The Str group repeats the same six-name pattern and casing as the Wtr group.
        /// </summary>
        public string Strtyshxydm { get => _Strtyshxydm; set => _Strtyshxydm = value; }
        public string Strmc { get => _Strmc; set => _Strmc = value; }
        public string Strdjxh { get => _Strdjxh; set => _Strdjxh = value; }
        public string StrxzqhDm { get => _StrxzqhDm; set => _StrxzqhDm = value; }
        public string StrzgswjgDm { get => _StrzgswjgDm; set => _StrzgswjgDm = value; }
        public string Strzgswjgmc { get => _Strzgswjgmc; set => _Strzgswjgmc = value; }
        public string SszyfwxyzxqkDm { get => _SszyfwxyzxqkDm; set => _SszyfwxyzxqkDm = value; }
        /// <summary>
        /// Fwqxq, Fwqxz and Htje are plain strings like the rest, so nothing here compares, orders
        /// or parses them.
        /// </summary>
        public string Fwqxq { get => _Fwqxq; set => _Fwqxq = value; }
        public string Fwqxz { get => _Fwqxz; set => _Fwqxz = value; }
        public string Htje { get => _Htje; set => _Htje = value; }
        public string Sftynwwtrtgsjfw { get => _Sftynwwtrtgsjfw; set => _Sftynwwtrtgsjfw = value; }
        public string Wtnr { get => _Wtnr; set => _Wtnr = value; }
        public string Jbr { get => _Jbr; set => _Jbr = value; }
        public string JsrDm { get => _JsrDm; set => _JsrDm = value; }
        public string Jsrmc { get => _Jsrmc; set => _Jsrmc = value; }
        public string Jsrq { get => _Jsrq; set => _Jsrq = value; }
        public string JsswjgDm { get => _JsswjgDm; set => _JsswjgDm = value; }
        public string Jsswjgmc { get => _Jsswjgmc; set => _Jsswjgmc = value; }
        public string Fjuuid { get => _Fjuuid; set => _Fjuuid = value; }
        public string Lrrq { get => _Lrrq; set => _Lrrq = value; }
        /// <summary>
        /// xyuuid starts with a lower-case letter, unlike the other properties here; ProProjectInfo
        /// uses the same name, and ProtocolInfo holds the two side by side without linking them.
        /// </summary>
        public string xyuuid { get => _xyuuid; set => _xyuuid = value; }
    }
}
