/*
 * Holds one row of a form table: two int keys, two string columns YSXFPMC and YSXFPDM, and six
 * nullable decimal columns, with plain get and set only. Nothing links the name to the code or
 * checks any column against another; each holds whatever the caller assigns. Both strings and
 * every decimal start as null, so an untouched record has only BXH and LC set, at 0.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// OD_XF_QT_SCJYQKB:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class OD_XF_QT_SCJYQKB
    {
        public OD_XF_QT_SCJYQKB()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        private string _ysxfpmc;
        private string _ysxfpdm;
        /// <summary>
        /// Nullable decimal, so a blank cell stays null; code summing these columns must handle
        /// null before adding, since a lifted sum with a null operand is null.
        /// </summary>
        private decimal? _scsl;
        private decimal? _xssl;
        private decimal? _wtjgshxssl;
        private decimal? _wtjgshxse;
        private decimal? _ckmsxssl;
        private decimal? _ckmsxse;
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
        public string YSXFPMC
        {
            set { _ysxfpmc = value; }
            get { return _ysxfpmc; }
        }
        public string YSXFPDM
        {
            set { _ysxfpdm = value; }
            get { return _ysxfpdm; }
        }
        public decimal? SCSL
        {
            set { _scsl = value; }
            get { return _scsl; }
        }
        public decimal? XSSL
        {
            set { _xssl = value; }
            get { return _xssl; }
        }
        public decimal? WTJGSHXSSL
        {
            set { _wtjgshxssl = value; }
            get { return _wtjgshxssl; }
        }
        public decimal? WTJGSHXSE
        {
            set { _wtjgshxse = value; }
            get { return _wtjgshxse; }
        }
        public decimal? CKMSXSSL
        {
            set { _ckmsxssl = value; }
            get { return _ckmsxssl; }
        }
        public decimal? CKMSXSE
        {
            set { _ckmsxse = value; }
            get { return _ckmsxse; }
        }
        #endregion Model
    }
}
