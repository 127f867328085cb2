/*
 * Holds one row of a form table: two int keys, three named string columns and four spare strings
 * BY1 to BY4, with nothing beyond get and set. RowIndex and BXH are two names for the same _bxh
 * field, so writing either one changes what the other returns, and field serialization stores that
 * value once.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// OD_SD_A_N_ZWCZBGB2:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class OD_SD_A_N_ZWCZBGB2
    {
        public OD_SD_A_N_ZWCZBGB2()
        { }
        #region Model
        /// <summary>
        /// Backing store shared by both RowIndex and BXH; neither property has a field of its own.
        /// </summary>
        private int _bxh;
        private int _lc;
        private string _zqrmc;
        private string _zqrnssbh;
        private string _zqrsszgswjg;
        private string _by1;
        private string _by2;
        private string _by3;
        private string _by4;
        /// <summary>
        ///默认值: 
        ///0
        ///0
        ///</summary>
        public int RowIndex
        {
            // RowIndex and LC default to 0, so an unset row looks the same as one numbered
            // 0.
            set { _bxh = value; }
            get { return _bxh; }
        }
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        public string ZQRMC
        {
            set { _zqrmc = value; }
            get { return _zqrmc; }
        }
        public string ZQRNSSBH
        {
            set { _zqrnssbh = value; }
            get { return _zqrnssbh; }
        }
        public string ZQRSSZGSWJG
        {
            set { _zqrsszgswjg = value; }
            get { return _zqrsszgswjg; }
        }
        /// <summary>
        /// BY1 to BY4 are untyped spare strings that start as null; this class attaches no meaning
        /// to them.
        /// </summary>
        public string BY1
        {
            set { _by1 = value; }
            get { return _by1; }
        }
        public string BY2
        {
            set { _by2 = value; }
            get { return _by2; }
        }
        public string BY3
        {
            set { _by3 = value; }
            get { return _by3; }
        }
        public string BY4
        {
            set { _by4 = value; }
            get { return _by4; }
        }
        /// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			// Same field as RowIndex: setting BXH to 3 makes RowIndex read 3 as well.
			set{ _bxh=value;}
			get{return _bxh;}
		}
		#endregion Model
    }
}
