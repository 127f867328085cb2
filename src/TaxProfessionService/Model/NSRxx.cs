/*
 * Holds six string values behind plain get/set properties with no checks. ProInfo repeats these
 * six names twice, once with a Wtr prefix and once with a Str prefix, so one NSRxx lines up field
 * for field with either group.
 */
namespace Pelbevio.eTax.TaxProfessionService.Model
{
    public class NSRxx
    {
        #region 变量
        private string _tyshxydm;
        private string _mc;
        private string _djxh;
        private string _xzqhDm;
        private string _zgswjgDm;
        private string _zgswjgMc;
        #endregion
        public string tyshxydm { get => _tyshxydm; set => _tyshxydm = value; }
        public string mc { get => _mc; set => _mc = value; }
        public string djxh { get => _djxh; set => _djxh = value; }
        public string xzqhDm { get => _xzqhDm; set => _xzqhDm = value; }
        public string zgswjgDm { get => _zgswjgDm; set => _zgswjgDm = value; }
        public string zgswjgMc { get => _zgswjgMc; set => _zgswjgMc = value; }
    }
}
