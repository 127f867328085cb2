/*
 * Holds one detail row as five string properties over private fields, all null until set and
 * stored without any check.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{   [Serializable]
    public class SW_SX_SWSWSBG_MX
    {
        private string _lc;
        private string _bgxm;
        private string _bgqxx;
        private string _bghxx;
        private string _gsdjbgrq;


        /// <summary>
        /// Does no work, so all five fields stay null until the expression-bodied setters assign
        /// them.
        /// </summary>
        public SW_SX_SWSWSBG_MX()
		{
		}

        public string lc { get => _lc; set => _lc = value; }
        public string bgxm { get => _bgxm; set => _bgxm = value; }
        public string bgqxx { get => _bgqxx; set => _bgqxx = value; }

        public string bghxx { get => _bghxx; set => _bghxx = value; }
        public string gsdjbgrq { get => _gsdjbgrq; set => _gsdjbgrq = value; }
	}


}
