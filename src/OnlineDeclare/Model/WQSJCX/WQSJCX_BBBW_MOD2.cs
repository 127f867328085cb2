using System.Xml;
namespace Pelbevio.eTax.OnlineDeclare.Model.WQSJCX
{
	/// <summary>
	/// 实体类WQSJCX_BBBW_MOD2 (属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class WQSJCX_BBBW_MOD2
	{
        /// <summary>
        /// 报表号
        /// </summary>
        private int? _bdh;

        /// <summary>
        /// djxh
		///</summary>
		private string _djxh; 

        /// <summary>
        /// JDG3ZWMC
		///</summary>
        private string _jdg3zwmc; 

        /// <summary>
        /// pzxh
		///</summary>
        private string _pzxh;

        /// <summary>
        /// zsxmdm
		///</summary>
        private string _zsxmdm;
        
        /// <summary>
        /// skssqq
		///</summary>
        private string _skssqq; 

        /// <summary>
        /// skssqz
		///</summary>
        private string _skssqz; 

        /// <summary>
        /// yzpzzldm
		///</summary>
        private string _yzpzzldm;

        /// <summary>
        /// Jdname
        /// </summary>
        private string _jdname = "aa";

        /// <summary>
        /// jdzwmc
		///</summary>
        private string _jdzwmc;

        /// <summary>
        /// jdg3sjkzdmc
		///</summary>
        private string _jdg3sjkzdmc;

        /// <summary>
        /// jdinnertext
		///</summary>
        private string _jdinnertext;

        /// <summary>
        /// XmlnodeFather
        /// </summary>
        private XmlNode _xmlnodeFather;

        /// <summary>
        /// XmlnodeChild
        /// </summary>
        private XmlNode _xmlnodeChild;

        /// <summary>
        /// 序号
        /// </summary>
        private string _xh;

        /// <summary>
        /// 独立栏次行序号
        /// </summary>
        private string _bylinexh;

        /// <summary>
        /// 独立栏次行名称
        /// </summary>
        private string _bylinenname;

        /// <summary>
        /// 独立栏次行标记
        /// </summary>
        private string _bylinebj;

        /// <summary>
        /// 独立栏次列序号
        /// </summary>
        private string _bycolumnxh;

        /// <summary>
        /// 独立栏次列名称
        /// </summary>
        private string _bycolumnname;

        /// <summary>
        /// 独立栏次列标记
        /// </summary>
        private string _bycolumnbj;

        /// <summary>
        /// G3chaxunbz
        /// </summary>
        private string _G3chaxunbz;

        /// <summary>
        /// BY1
        /// </summary>
        private string _by1;
        
        /// <summary>
        /// BY2
        /// </summary>
        private string _by2;

        /// <summary>
        /// BY3
        /// </summary>
        private string _by3;

        /// <summary>
        /// BY4
        /// </summary>
        private string _by4;

        /// <summary>
        /// BY5
        /// </summary>
        private string _by5;

        /// <summary>
        /// 报表号
        /// </summary>
        public int? BDH
        {
            // Query record tying a form field to its XML nodes. Unlike the row records, this class
            // has no [Serializable] attribute. BDH is nullable, so an unset report number stays
            // null.
            get { return _bdh; }
            set { _bdh = value; }
        }

		/// <summary>
		/// djxh
		///</summary>
		public string djxh
		{
			// These identifiers and the period bounds are plain strings. Nothing here parses them
			// as dates or numbers, so format checks fall to the caller.
			set{ _djxh=value;}
			get{return _djxh;}
		}

		/// <summary>
		/// JDG3ZWMC
		///</summary>
		public string JDG3ZWMC
		{
			set{ _jdg3zwmc=value;}
			get{return _jdg3zwmc;}
		}

		/// <summary>
		/// pzxh
		///</summary>
		public string pzxh
		{
			set{ _pzxh=value;}
			get{return _pzxh;}
		}

		/// <summary>
		/// zsxmdm
		///</summary>
		public string zsxmdm
		{
			set{ _zsxmdm=value;}
			get{return _zsxmdm;}
		}

		/// <summary>
		/// skssqq
		///</summary>
		public string skssqq
		{
			// skssqq and skssqz are kept as text, so comparing them orders them as strings, not as
			// dates.
			set{ _skssqq=value;}
			get{return _skssqq;}
		}

		/// <summary>
		/// skssqz
		///</summary>
		public string skssqz
		{
			set{ _skssqz=value;}
			get{return _skssqz;}
		}

		/// <summary>
		/// yzpzzldm
		///</summary>
		public string yzpzzldm
		{
			set{ _yzpzzldm=value;}
			get{return _yzpzzldm;}
		}

        /// <summary>
        /// Jdname
        /// </summary>
        public string JdName
        {
            // JdName starts as the fixed text "aa" rather than null, so a null check will not
            // detect a name that was never set.
            get { return _jdname; }
            set { _jdname = value; }
        }

		/// <summary>
		/// jdzwmc
		///</summary>
		public string JDZWMC
		{
			set{ _jdzwmc=value;}
			get{return _jdzwmc;}
		}

		/// <summary>
		/// jdg3sjkzdmc
		///</summary>
		public string JDG3SJKZDMC
		{
			set{ _jdg3sjkzdmc=value;}
			get{return _jdg3sjkzdmc;}
		}

		/// <summary>
		/// jdinnertext
		///</summary>
		public string JDInnerText
		{
			// The inner text is a copy held in a string field. Setting it does not write into
			// XmlnodeChild; any sync must be done by the caller.
			set{ _jdinnertext=value;}
			get{return _jdinnertext;}
		}

        /// <summary>
        /// XmlnodeFather
        /// </summary>
        public XmlNode XmlnodeFather
        {
            // These properties hand back the same XmlNode instances that were stored, not copies.
            // Edits made through them change the owning XmlDocument directly.
            get { return _xmlnodeFather; }
            set { _xmlnodeFather = value; }
        }

        /// <summary>
        /// XmlnodeChild
        /// </summary>
        public XmlNode XmlnodeChild
        {
            // The child node is stored independently of the father node. Nothing here checks that
            // it is actually a child of XmlnodeFather.
            get { return _xmlnodeChild; }
            set { _xmlnodeChild = value; }
        }

        /// <summary>
        /// 序号
        /// </summary>
        public string XH
        {
            get { return _xh; }
            set { _xh = value; }
        }

        /// <summary>
        /// 独立栏次行序号
        /// </summary>
        public string BylineXh
        {
            // The standalone row and column fields come in number, name and flag sets. Each is a
            // separate string with no consistency checks.
            get { return _bylinexh; }
            set { _bylinexh = value; }
        }

        /// <summary>
        /// 独立栏次行名称
        /// </summary>
        public string BylinenName
        {
            get { return _bylinenname; }
            set { _bylinenname = value; }
        }

        /// <summary>
        /// 独立栏次列序号
        /// </summary>
        public string ByColumnXh
        {
            get { return _bycolumnxh; }
            set { _bycolumnxh = value; }
        }

        /// <summary>
        /// 独立栏次列名称
        /// </summary>
        public string ByColumnName
        {
            get { return _bycolumnname; }
            set { _bycolumnname = value; }
        }

        /// <summary>
        /// 独立栏次行标记
        /// </summary>
        public string BylineBJ
        {
            get { return _bylinebj; }
            set { _bylinebj = value; }
        }

        /// <summary>
        /// 独立栏次列标记
        /// </summary>
        public string ByColumnBJ
        {
            get { return _bycolumnbj; }
            set { _bycolumnbj = value; }
        }

        /// <summary>
        /// G3chaxunbz
        /// </summary>
        public string G3ChaxunBZ
        {
            // This flag is kept as an unvalidated string, so any value a caller assigns is passed
            // through as is.
            get { return _G3chaxunbz; }
            set { _G3chaxunbz = value; }
        }

        /// <summary>
        /// BY1
        /// </summary>
        public string BY1
        {
            // BY1 to BY5 are spare strings that this class never reads.
            get { return _by1; }
            set { _by1 = value; }
        }

        /// <summary>
        /// BY2
        /// </summary>
        public string BY2
        {
            get { return _by2; }
            set { _by2 = value; }
        }

        /// <summary>
        /// BY3
        /// </summary>
        public string BY3
        {
            get { return _by3; }
            set { _by3 = value; }
        }

        /// <summary>
        /// BY4
        /// </summary>
        public string BY4
        {
            get { return _by4; }
            set { _by4 = value; }
        }

        /// <summary>
        /// BY5
        /// </summary>
        public string BY5
        {
            get { return _by5; }
            set { _by5 = value; }
        }
	}
}
