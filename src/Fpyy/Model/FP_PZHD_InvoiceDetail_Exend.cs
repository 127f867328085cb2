/*
 * Extends FP_PZHD_InvoiceDetail with five more string codes, so an instance can be used wherever
 * the base type is expected. The added fields are null until set, and their setters perform no
 * checks.
 */
namespace Pelbevio.eTax.Fpyy.Model
{
    public class FP_PZHD_InvoiceDetail_Exend : FP_PZHD_InvoiceDetail
    {
        private string _dffpzgkpxeDm;
        private string _fpgpfsDm;
        private string _lrrDm;
        private string _defpbz;
        private string _jldwDm;

        public string DffpzgkpxeDm
        {
            set { _dffpzgkpxeDm = value; }
            get { return _dffpzgkpxeDm; }
        }

        public string FpgpfsDm
        {
            set { _fpgpfsDm = value; }
            get { return _fpgpfsDm; }
        }

        public string LrrDm
        {
            set { _lrrDm = value; }
            get { return _lrrDm; }
        }


        public string Defpbz
        {
            set { _defpbz = value; }
            get { return _defpbz; }
        }

        public string JldwDm
        {
            set { _jldwDm = value; }
            get { return _jldwDm; }
        }


    }
}
