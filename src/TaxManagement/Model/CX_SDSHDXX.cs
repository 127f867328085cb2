/*
 * Holds one income-tax assessment record as eight string properties over private fields. Nothing
 * is parsed or checked, so each value starts as null and comes back exactly as it was set.
 * [Serializable] lets field-based formatters such as BinaryFormatter copy the private fields under
 * their own names.
 */
using System;
namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// 所得税核定信息
    /// </summary>
    [Serializable]
    public class CX_SDSHDXX
    {
        private string _xh;
        private string _nsrmc;
        private string _zsfs;
        private string _slv;
        private string _nhdsdse;
        private string _hdqxq;
        private string _hdqxz;
        /// <summary>
        /// Its property, sjqxqz, is lower-case, unlike the others. Name-based serializers write the
        /// name as spelled, so changing its case changes the output key.
        /// </summary>
        private string _sjqxqz;
        public CX_SDSHDXX() { }
        public string XH
        {
            get { return _xh; }
            set { _xh = value; }
        }
        public string NSRMC
        {
            get { return _nsrmc; }
            set { _nsrmc = value; }
        }
        public string ZSFS
        {
            get { return _zsfs; }
            set { _zsfs = value; }
        }
        public string SLV
        {
            get { return _slv; }
            set { _slv = value; }
        }
        public string NHDSDSE
        {
            get { return _nhdsdse; }
            set { _nhdsdse = value; }
        }
        public string HDQXQ
        {
            get { return _hdqxq; }
            set { _hdqxq = value; }
        }
        public string HDQXZ
        {
            get { return _hdqxz; }
            set { _hdqxz = value; }
        }
        public string sjqxqz
        {
            get { return _sjqxqz; }
            set { _sjqxqz = value; }
        }
    }
}
