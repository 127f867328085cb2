/*
 * Holds four text values, djxh, zgswjg, zzsrd and xfsrd, each behind a lower-case property spelled
 * like its field; unlike the row models beside it there is no integer bxh/lc pair and no amount.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    [Serializable]
    public class TS_CJS_20901001_RD
    {
        public TS_CJS_20901001_RD()
        { }
        #region Model
        /// <summary>
        /// All four are strings with no format check, so null, empty and any text are stored as
        /// given.
        /// </summary>
        private string _djxh;
        private string _zgswjg;
        private string _zzsrd;
        private string _xfsrd;
        /// <summary>
        /// djxh
        /// </summary>
        public string djxh
        {
            set { _djxh = value; }
            get { return _djxh; }
        }
        /// <summary>
        /// zgswjg
        /// </summary>
        public string zgswjg
        {
            set { _zgswjg = value; }
            get { return _zgswjg; }
        }
        /// <summary>
        /// zzsrd
        /// </summary>
        public string zzsrd
        {
            set { _zzsrd = value; }
            get { return _zzsrd; }
        }
        /// <summary>
        /// xfsrd
        /// </summary>
        public string xfsrd
        {
            set { _xfsrd = value; }
            get { return _xfsrd; }
        }
        #endregion Model

    }
}
