using System;
namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// 征税核定信息
    /// </summary>
    [Serializable]
    public class CX_SZHDXX
    {
        /// <summary>
        /// 序号
        /// </summary>
        private string _xh;
        /// <summary>
        /// 征收项目
        /// </summary>
        private string _zsxm;
        /// <summary>
        /// 征收品目
        /// </summary>
        private string _zspm;
        /// <summary>
        /// 征收子目
        /// </summary>
        private string _zszm;
        /// <summary>
        /// 认定有效期起
        /// </summary>
        private string _rdyxqq;
        /// <summary>
        /// 认定有效期止
        /// </summary>
        private string _rdyxqz;
        private string _sbxq;
        /// <summary>
        /// 期限
        /// </summary>
        private string _nsqx;
        /// <summary>
        /// 征税率
        /// </summary>
        private string _zsl;
        private string _zsdlfs;
        /// <summary>
        /// All members start as null; the period bounds, rate and deadline are unparsed strings, so
        /// consumers must parse them and handle missing values.
        /// </summary>
        public CX_SZHDXX() { }
        /// <summary>
        /// 序号
        /// </summary>
        public string XH
        {
            get { return _xh; }
            set { _xh = value; }
        }
        /// <summary>
        /// 征收项目
        /// </summary>
        public string ZSXM
        {
            get { return _zsxm; }
            set { _zsxm = value; }
        }
        /// <summary>
        /// 征收品目
        /// </summary>
        public string ZSPM
        {
            get { return _zspm; }
            set { _zspm = value; }
        }
        /// <summary>
        /// 征收子目
        /// </summary>
        public string ZSZM
        {
            get { return _zszm; }
            set { _zszm = value; }
        }
        /// <summary>
        /// 认定有效期起
        /// </summary>
        public string RDYXQQ
        {
            get { return _rdyxqq; }
            set { _rdyxqq = value; }
        }
        /// <summary>
        /// 认定有效期止
        /// </summary>
        public string RDYXQZ
        {
            get { return _rdyxqz; }
            set { _rdyxqz = value; }
        }
        public string SBXQ
        {
            get { return _sbxq; }
            set { _sbxq = value; }
        }
        /// <summary>
        /// 期限
        /// </summary>
        public string NSQX
        {
            get { return _nsqx; }
            set { _nsqx = value; }
        }
        /// <summary>
        /// 征税率
        /// </summary>
        public string ZSL
        {
            // The rate is kept as text with no range check, so a caller that reads it must parse
            // it itself.
            get { return _zsl; }
            set { _zsl = value; }
        }
        public string ZSDLFS
        {
            get { return _zsdlfs; }
            set { _zsdlfs = value; }
        }
    }
}
