/*
 * Eleven string properties, each reading and writing its own field, with no constructor logic,
 * attributes or checks, so every value is null until set.
 */
namespace Pelbevio.eTax.Fpyy.Model
{
    public class PzhdSqSpGpr
    {

        #region Model



        private string _sfzjhm;
        private string _lxdh;
        private string _fppzhdczlxDm;
        private string _gprxm;
        private string _sfzjzlDm;
        private string _xgrDm;
        private string _lrrDm;
        private string _sjgsdq;
        private string _gpruuid;
        private string _gprqcuuid;
        private string _sqspuuid;
        public string Sfzjhm
        {
            // Kept as text with no trimming, length or digit check.
            set { _sfzjhm = value; }
            get { return _sfzjhm; }
        }
        public string Lxdh
        {
            set { _lxdh = value; }
            get { return _lxdh; }
        }
        public string FppzhdczlxDm
        {
            set { _fppzhdczlxDm = value; }
            get { return _fppzhdczlxDm; }
        }
        public string Gprxm
        {
            set { _gprxm = value; }
            get { return _gprxm; }
        }
        public string SfzjzlDm
        {
            set { _sfzjzlDm = value; }
            get { return _sfzjzlDm; }
        }
        public string XgrDm
        {
            set { _xgrDm = value; }
            get { return _xgrDm; }
        }
        public string LrrDm
        {
            // LrrDm and XgrDm are separate fields, and setting one leaves the other unchanged.
            set { _lrrDm = value; }
            get { return _lrrDm; }
        }
        public string Sjgsdq
        {
            set { _sjgsdq = value; }
            get { return _sjgsdq; }
        }
        public string Gpruuid
        {
            // Gpruuid, Gprqcuuid and Sqspuuid are three independent strings. Nothing in this class
            // generates or relates them, so callers must fill each one.
            set { _gpruuid = value; }
            get { return _gpruuid; }
        }
        public string Gprqcuuid
        {
            set { _gprqcuuid = value; }
            get { return _gprqcuuid; }
        }
        public string Sqspuuid
        {
            set { _sqspuuid = value; }
            get { return _sqspuuid; }
        }
        #endregion Model

    }
}
