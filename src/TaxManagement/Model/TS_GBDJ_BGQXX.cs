/*
 * Holds four string values, two of which, dm and mc, form a pair stored independently. Setting one
 * never changes the other, so the caller keeps them matched. All properties pass straight through
 * to their fields and read as null until set.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class TS_GBDJ_BGQXX
    {
        string _nsrmc;
        string _nsrsbh;
        string _dm;
        string _mc;

        /// <summary>
        /// Parameterless; all four fields start null.
        /// </summary>
        public TS_GBDJ_BGQXX()
        { }

        public string nsrmc
        {
            get
            {
                return _nsrmc;
            }
            set
            {
                _nsrmc = value;
            }
        }
        public string nsrsbh
        {
            get
            {
                return _nsrsbh;
            }
            set
            {
                _nsrsbh = value;
            }
        }
        public string dm
        {
            get
            {
                return _dm;
            }
            set
            {
                _dm = value;
            }
        }
        public string mc
        {
            get
            {
                return _mc;
            }
            set
            {
                _mc = value;
            }
        }
    }
}
