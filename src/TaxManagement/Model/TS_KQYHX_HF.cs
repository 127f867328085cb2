/*
 * Holds one line of goods, amount and item strings behind pass-through properties and is marked
 * serializable. Every amount is text and no member computes another, so the class never checks
 * that its amounts add up, and unset values read as null.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class TS_KQYHX_HF
    {
        
        private string _mc;
        /// <summary>
        ///mc
        /// </summary>
        public string mc
        {
            get { return _mc; }
            set { _mc = value; }
        }
        private string _sl;
        /// <summary>
        ///sl
        /// </summary>
        public string sl
        {
            get { return _sl; }
            set { _sl = value; }
        }
        /// <summary>
        /// yjje, zkje, dkje and ybtje are independent strings: setting one does not change the
        /// others, and none is parsed, so "100" and "100.00" stay different strings.
        /// </summary>
        private string _yjje;
        /// <summary>
        ///yjje
        /// </summary>
        public string yjje
        {
            get { return _yjje; }
            set { _yjje = value; }
        }
        private string _sjht;
        /// <summary>
        ///sjht
        /// </summary>
        public string sjht
        {
            get { return _sjht; }
            set { _sjht = value; }
        }
        
        private string _zkje;
        /// <summary>
        ///zkje
        /// </summary>
        public string zkje
        {
            get { return _zkje; }
            set { _zkje = value; }
        }
        private string _dkje;
        /// <summary>
        ///dkje
        /// </summary>
        public string dkje
        {
            get { return _dkje; }
            set { _dkje = value; }
        }
        private string _ybtje;
        /// <summary>
        ///ybtje
        /// </summary>
        public string ybtje
        {
            get { return _ybtje; }
            set { _ybtje = value; }
        }
        /// <summary>
        /// hwuuid shares its name and type with ChangeGoodsRecord.hwuuid, but any link between the
        /// two records is made by callers comparing the strings.
        /// </summary>
        private string _hwuuid;
        /// <summary>
        ///hwuuid
        /// </summary>
        public string hwuuid
        {
            get { return _hwuuid; }
            set { _hwuuid = value; }
        }
        /// <summary>
        /// zsxm and zsxm_dm are set separately; nothing keeps the name in step with the code.
        /// </summary>
        private string _zsxm;
        /// <summary>
        ///zsxm
        /// </summary>
        public string zsxm
        {
            get { return _zsxm; }
            set { _zsxm = value; }
        }
        private string _zsxm_dm;
        /// <summary>
        ///zsxm_dm
        /// </summary>
        public string zsxm_dm
        {
            get { return _zsxm_dm; }
            set { _zsxm_dm = value; }
        }

    }
}
