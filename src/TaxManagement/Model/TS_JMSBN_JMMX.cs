/*
 * Holds one relief detail row as plain string fields, each exposed through a property that reads
 * or writes its backing field with no check or conversion. The class is marked Serializable, so
 * the runtime serializer copies the private fields and their names become part of the serialized
 * form.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// Tax relief detail row. Each item is held as a pair: _mc for the display name and _dm for the
    /// code.
    /// </summary>
    [Serializable]
    public class ReliefFilingDetail
    {
        #region Private Variables
        /// <summary>
        /// Pairs are not linked to each other, so changing only the code leaves a stale name
        /// behind.
        /// </summary>
        private string _jmbn_mc;
        private string _jmbn_dm;
        private string _zsxm_mc;
        private string _zsxm_dm;
        private string _zspm_mc;
        private string _zspm_dm;
        /// <summary>
        /// The validity period is two strings with no ordering check.
        /// </summary>
        private string _yxqq;
        /// <summary>
        /// _yxqz ends the period begun by _yxqq; because both are text, comparing them as strings
        /// only orders correctly when both use one fixed-width format, as "9" sorts after "10".
        /// </summary>
        private string _yxqz;
        private string _jmxz_mc;
        private string _jmxz_dm;
        private string _jmdl_mc;
        private string _jmdl_dm;
        private string _jmxl_mc;
        private string _jmxl_dm;
        private string _jmlx_mc;
        private string _jmlx_dm;
        /// <summary>
        /// These three relief values are strings. Parse them before doing any calculation, because
        /// a null or blank value will not parse.
        /// </summary>
        private string _jzl;
        /// <summary>
        /// _jzfd and _jzed are stored the same way as _jzl, so null and blank come back exactly as
        /// they were set and any parse must handle both.
        /// </summary>
        private string _jzfd;
        private string _jzed;
        /// <summary>
        /// The remaining fields keep the same name and code pairing; each pair must be set together
        /// by the caller, since nothing here fills one from the other.
        /// </summary>
        private string _jmyhlx_mc;
        private string _jmyhlx_dm;
        private string _jmzlx_mc;
        private string _jmzlx_dm;
        private string _jmfs_mc;
        private string _jmfs_dm;
        #endregion 
 
        #region Constructors
        /// <summary>
        /// The constructor assigns nothing, so every property starts as null until a caller sets
        /// it.
        /// </summary>
        public ReliefFilingDetail()
        {
        }
        #endregion Constructors 
 
        #region Public Properties
        /// <summary>
        /// Every property below works the same way: set stores the given reference, null included,
        /// and get returns it unchanged, so no property trims, validates or defaults a value.
        /// </summary>
        public string jmbn_mc
        {
            get { return _jmbn_mc; }
            set { _jmbn_mc = value; }
        }
        public string jmbn_dm
        {
            get { return _jmbn_dm; }
            set { _jmbn_dm = value; }
        }
        public string zsxm_mc
        {
            get { return _zsxm_mc; }
            set { _zsxm_mc = value; }
        }
        public string zsxm_dm
        {
            get { return _zsxm_dm; }
            set { _zsxm_dm = value; }
        }
        public string zspm_mc
        {
            get { return _zspm_mc; }
            set { _zspm_mc = value; }
        }
        public string zspm_dm
        {
            get { return _zspm_dm; }
            set { _zspm_dm = value; }
        }
        public string yxqq
        {
            get { return _yxqq; }
            set { _yxqq = value; }
        }
        public string yxqz
        {
            get { return _yxqz; }
            set { _yxqz = value; }
        }
        public string jmxz_mc
        {
            get { return _jmxz_mc; }
            set { _jmxz_mc = value; }
        }
        public string jmxz_dm
        {
            get { return _jmxz_dm; }
            set { _jmxz_dm = value; }
        }
        public string jmdl_mc
        {
            get { return _jmdl_mc; }
            set { _jmdl_mc = value; }
        }
        public string jmdl_dm
        {
            get { return _jmdl_dm; }
            set { _jmdl_dm = value; }
        }
        public string jmxl_mc
        {
            get { return _jmxl_mc; }
            set { _jmxl_mc = value; }
        }
        public string jmxl_dm
        {
            get { return _jmxl_dm; }
            set { _jmxl_dm = value; }
        }
        public string jmlx_mc
        {
            get { return _jmlx_mc; }
            set { _jmlx_mc = value; }
        }
        public string jmlx_dm
        {
            get { return _jmlx_dm; }
            set { _jmlx_dm = value; }
        }
        /// <summary>
        /// jzl returns raw text; culture-sensitive parsing can read "0,5" and "0.5" differently, so
        /// parse it with a fixed culture.
        /// </summary>
        public string jzl
        {
            get { return _jzl; }
            set { _jzl = value; }
        }
        public string jzfd
        {
            get { return _jzfd; }
            set { _jzfd = value; }
        }
        public string jzed
        {
            get { return _jzed; }
            set { _jzed = value; }
        }
        public string jmyhlx_mc
        {
            get { return _jmyhlx_mc; }
            set { _jmyhlx_mc = value; }
        }
        public string jmyhlx_dm
        {
            get { return _jmyhlx_dm; }
            set { _jmyhlx_dm = value; }
        }
        public string jmzlx_mc
        {
            get { return _jmzlx_mc; }
            set { _jmzlx_mc = value; }
        }
        public string jmzlx_dm
        {
            get { return _jmzlx_dm; }
            set { _jmzlx_dm = value; }
        }
        public string jmfs_mc
        {
            get { return _jmfs_mc; }
            set { _jmfs_mc = value; }
        }
        /// <summary>
        /// jmfs_dm is the last pair; a new item needs a private field plus a matching property
        /// written in this same pattern.
        /// </summary>
        public string jmfs_dm
        {
            get { return _jmfs_dm; }
            set { _jmfs_dm = value; }
        }
        #endregion 
    }
}
