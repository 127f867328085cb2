using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// OD_GL_G109000_1:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class OD_GL_G109000_1
    {
        /// <summary>
        /// Row record with a public parameterless constructor that sets nothing, so BXH and
        /// LC start at 0 and every amount starts as null.
        /// </summary>
        public OD_GL_G109000_1()
        { }

        #region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// The amounts are nullable, so an empty cell stays null rather than reading as 0. Check
        /// HasValue before doing arithmetic on them.
        /// </summary>
        private decimal? _syzqyje;
        private decimal? _sszbje;
        private decimal? _zbgjje;
        private decimal? _pjqytzje;
        /// <summary>
        ///默认值: 
        ///0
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
        public decimal? SYZQYJE
        {
            set { _syzqyje = value; }
            get { return _syzqyje; }
        }
        public decimal? SSZBJE
        {
            set { _sszbje = value; }
            get { return _sszbje; }
        }
        public decimal? ZBGJJE
        {
            set { _zbgjje = value; }
            get { return _zbgjje; }
        }
        public decimal? PJQYTZJE
        {
            set { _pjqytzje = value; }
            get { return _pjqytzje; }
        }
        #endregion Model
    }
}
