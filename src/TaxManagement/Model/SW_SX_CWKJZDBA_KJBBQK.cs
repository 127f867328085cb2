/*
 * Carries one report entry as paired name and code strings, each kept in a private field behind a
 * pass-through property. There is no validation or logic, so a name and its code are set
 * independently and can disagree, and unset members read as null. Serializable lets runtime
 * formatters store the private fields by name, so renaming one changes the serialized form.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    ///财务会计制度备案
    /// </summary>
    [Serializable]
    public class AccountingReportRecord
    {
        /// <summary>
        /// Each _mc field has a _dm partner; the class never looks one up from the other, so a
        /// caller that changes a code has to change its name too.
        /// </summary>
        private string _kjbb_mc;
        /// <summary>
        ///kjbb_mc
        /// </summary>
        public string kjbb_mc
        {
            get { return _kjbb_mc; }
            set { _kjbb_mc = value; }
        }
        private string _kjbb_dm;
        /// <summary>
        ///kjbb_dm
        /// </summary>
        public string kjbb_dm
        {
            get { return _kjbb_dm; }
            set { _kjbb_dm = value; }
        }
        private string _bssj_mc;
        /// <summary>
        ///bssj_mc
        /// </summary>
        public string bssj_mc
        {
            get { return _bssj_mc; }
            set { _bssj_mc = value; }
        }
        private string _bssj_dm;
        /// <summary>
        ///bssj_dm
        /// </summary>
        public string bssj_dm
        {
            get { return _bssj_dm; }
            set { _bssj_dm = value; }
        }
        private string _bsqx_mc;
        /// <summary>
        ///bsqx_mc
        /// </summary>
        public string bsqx_mc
        {
            get { return _bsqx_mc; }
            set { _bsqx_mc = value; }
        }
        private string _bsqx_dm;
        /// <summary>
        ///bsqx_dm
        /// </summary>
        public string bsqx_dm
        {
            get { return _bsqx_dm; }
            set { _bsqx_dm = value; }
        }
        private string _kjbblx_mc;
        /// <summary>
        ///kjbblx_mc
        /// </summary>
        public string kjbblx_mc
        {
            get { return _kjbblx_mc; }
            set { _kjbblx_mc = value; }
        }
        private string _kjbblx_dm;
        /// <summary>
        ///kjbblx_dm
        /// </summary>
        public string kjbblx_dm
        {
            get { return _kjbblx_dm; }
            set { _kjbblx_dm = value; }
        }
        private string _bz;
        /// <summary>
        ///bz
        /// </summary>
        public string bz
        {
            get { return _bz; }
            set { _bz = value; }
        }

    }
}
