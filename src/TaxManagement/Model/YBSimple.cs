/*
 * Holds five strings plus three lists of Ybnsrjybfzs. It has no Serializable attribute, and only
 * Lcslid, Fzr and Jbr start as empty strings.
 */
using System.Collections.Generic;

namespace Pelbevio.eTax.TaxManagement.Model
{
    public class YBSimple
    {

        private string _lcslid = string.Empty;
        /// <summary>
        /// _zgswskfjDm and _zgswskfjMc have no initialiser and read null until set.
        /// </summary>
        private string _zgswskfjDm;
        private string _zgswskfjMc;
        private string _fzr = string.Empty;
        private string _jbr = string.Empty;

        public string Lcslid
        {
            set { _lcslid = value; }
            get { return _lcslid; }
        }

        public string ZgswskfjDm
        {
            set { _zgswskfjDm = value; }
            get { return _zgswskfjDm; }
        }

        public string ZgswskfjMc
        {
            set { _zgswskfjMc = value; }
            get { return _zgswskfjMc; }
        }

        public string Fzr
        {
            set { _fzr = value; }
            get { return _fzr; }
        }
        public string Jbr
        {
            set { _jbr = value; }
            get { return _jbr; }
        }

        /// <summary>
        /// Each instance creates its own three lists, so they start out unshared between objects.
        /// As public fields, though, they can be reassigned, including to null.
        /// </summary>
        public List<Ybnsrjybfzs> insertYbnsrjybfzsGridlb = new List<Ybnsrjybfzs>();
        public List<Ybnsrjybfzs> updateYbnsrjybfzsGridlb = new List<Ybnsrjybfzs>();
        public List<Ybnsrjybfzs> deleteYbnsrjybfzsGridlb = new List<Ybnsrjybfzs>();

    }
}
