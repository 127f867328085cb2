/*
 * Holds one row of a form table as seven nullable decimals ITEM1 to ITEM7 plus int keys, with no
 * logic beyond get and set. RowIndex and BXH both read and write the single _bxh field, so they
 * are two names for one value and field serialization stores it once.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// OD_ZZ_DKSEJSB:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class OD_ZZ_DKSEJSB
    {
        public OD_ZZ_DKSEJSB()
        { }
        #region Model
        /// <summary>
        /// Shared by RowIndex and BXH; changing either property changes both.
        /// </summary>
        private int _bxh;
        private int _lc;
        private decimal? _item1;
        private decimal? _item2;
        private decimal? _item3;
        private decimal? _item4;
        private decimal? _item5;
        private decimal? _item6;
        private decimal? _item7;
        /// <summary>
        ///默认值: 
        ///0
        ///0
        ///</summary>
        public int RowIndex
        {
            // RowIndex and LC are plain ints, so an unset row reads as 0, not as missing.
            set { _bxh = value; }
            get { return _bxh; }
        }
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// ITEM1 to ITEM7 start as null and take any decimal, negatives included; no column is
        /// derived from another here.
        /// </summary>
        public decimal? ITEM1
        {
            set { _item1 = value; }
            get { return _item1; }
        }
        public decimal? ITEM2
        {
            set { _item2 = value; }
            get { return _item2; }
        }
        public decimal? ITEM3
        {
            set { _item3 = value; }
            get { return _item3; }
        }
        public decimal? ITEM4
        {
            set { _item4 = value; }
            get { return _item4; }
        }
        public decimal? ITEM5
        {
            set { _item5 = value; }
            get { return _item5; }
        }
        public decimal? ITEM6
        {
            set { _item6 = value; }
            get { return _item6; }
        }
        public decimal? ITEM7
        {
            set { _item7 = value; }
            get { return _item7; }
        }
        /// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			// Setting BXH = 4 after RowIndex = 1 leaves RowIndex reading 4.
			set{ _bxh=value;}
			get{return _bxh;}
		}
		#endregion Model

    }
}
