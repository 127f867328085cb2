/*
 * Holds one row of a form table as seven nullable decimal columns plus two int keys, with no
 * computation or validation. RowIndex and BXH read and write the same _bxh field, so they are
 * interchangeable names for one value. Each decimal column starts as null, which lets a blank cell
 * be told apart from an entered zero.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// OD_XF_JJJJ_SCJYQKB:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class OD_XF_JJJJ_SCJYQKB
    {
        public OD_XF_JJJJ_SCJYQKB()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// Each column is an independent value. JJ is stored as given, not summed from
        /// the other columns here.
        /// </summary>
        private decimal? _lsbj;
        private decimal? _slbj;
        private decimal? _pj250;
        private decimal? _pj220;
        private decimal? _huangj;
        private decimal? _qtj;
        private decimal? _jj;
        /// <summary>
        ///默认值: 
        ///0
        ///0
        ///</summary>
        public int RowIndex
        {
            // Any int is accepted here, including 0 and negatives; nothing ties it to the row's
            // position.
            set { _bxh = value; }
            get { return _bxh; }
        }
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        public decimal? LSBJ
        {
            set { _lsbj = value; }
            get { return _lsbj; }
        }
        public decimal? SLBJ
        {
            set { _slbj = value; }
            get { return _slbj; }
        }
        public decimal? PJ250
        {
            set { _pj250 = value; }
            get { return _pj250; }
        }
        public decimal? PJ220
        {
            set { _pj220 = value; }
            get { return _pj220; }
        }
        public decimal? HUANGJ
        {
            set { _huangj = value; }
            get { return _huangj; }
        }
        public decimal? QTJ
        {
            set { _qtj = value; }
            get { return _qtj; }
        }
        public decimal? JJ
        {
            set { _jj = value; }
            get { return _jj; }
        }
        /// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			// Writes the same field as RowIndex, so assigning RowIndex = 2 and then BXH = 5 leaves
			// both reading 5.
			set{ _bxh=value;}
			get{return _bxh;}
		}
		#endregion Model
    }
}
