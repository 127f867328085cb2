using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// OD_GL_G101000:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class OD_GL_G101000
    {
        /// <summary>
        /// Row record whose constructor sets nothing: BXH and LC start at 0, and every
        /// string and both dates start as null.
        /// </summary>
        public OD_GL_G101000()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// The name, type, country and ID fields are kept exactly as given. Nothing here trims,
        /// validates or maps codes.
        /// </summary>
        private string _glfmc;
        private string _glflx;
        private string _gj;
        private string _zjzl;
        private string _nsrsbhhsfzhm;
        private string _glgxlx;
        /// <summary>
        /// Nullable dates let an unfilled or open-ended period stay null. Nothing here checks that
        /// QSRQ falls before JZRQ.
        /// </summary>
        private DateTime? _qsrq;
        private DateTime? _jzrq;
        /// <summary>
        ///默认值: 
        ///0
        ///</summary>
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        public string GLFMC
        {
            set { _glfmc = value; }
            get { return _glfmc; }
        }
        public string GLFLX
        {
            set { _glflx = value; }
            get { return _glflx; }
        }
        public string GJ
        {
            set { _gj = value; }
            get { return _gj; }
        }
        public string ZJZL
        {
            set { _zjzl = value; }
            get { return _zjzl; }
        }
        public string NSRSBHHSFZHM
        {
            set { _nsrsbhhsfzhm = value; }
            get { return _nsrsbhhsfzhm; }
        }
        public string GLGXLX
        {
            set { _glgxlx = value; }
            get { return _glgxlx; }
        }
        public DateTime? QSRQ
        {
            set { _qsrq = value; }
            get { return _qsrq; }
        }
        public DateTime? JZRQ
        {
            set { _jzrq = value; }
            get { return _jzrq; }
        }
        #endregion Model
    }
}
