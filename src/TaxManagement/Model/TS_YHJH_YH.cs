/*
 * Holds two string values, yhmc and yhbh, in a serializable object whose properties read and write
 * their fields without checks. Both start as null.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class TS_YHJH_YH
    {
        string _yhmc;
        string _yhbh;

        public TS_YHJH_YH()
        { }

        public string yhmc
        {
            get
            {
                return _yhmc;
            }
            set
            {
                _yhmc = value;
            }
        }
        public string yhbh
        {
            get
            {
                return _yhbh;
            }
            set
            {
                _yhbh = value;
            }
        }
    }
}
