using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZDSY_2019SBSHResult:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZDSY_2019SBSHResult
	{
		/// <summary>
		/// One review result row; every field except BXH is a string, so item and line
		/// numbers are compared as text, not numbers.
		/// </summary>
		public OD_ZDSY_2019SBSHResult()
		{}
		#region Model
		private int _bxh;
		private string _xh;
		/// <summary>
		/// LC is a string here while most other records use int; converting between them
		/// needs a parse that can fail on empty or non-numeric text.
		/// </summary>
		private string _lc;
		private string _bbmc;
		private string _bsm;
		private string _shgx;
		private string _gzms;
		private string _shgs;
		/// <summary>
		/// ISMUST, IsSaved and SHtag are free strings; this class enforces no set of allowed
		/// values.
		/// </summary>
		private string _ismust;
		private string _wtgshsm;
		private string _ljgx;
		private string _nsrsbh;
		/// <summary>
		/// BDHLeft and BDHRight are kept as the two sides of a relation and are not checked against
		/// each other here.
		/// </summary>
		private string _bdhleft;
		private string _bdhright;
		private string _issaved;
		private string _shtag;
		private string _shqksm;
		private string _shtsxx;
		/// <summary>
		/// The five flag fields carry no meaning fixed by this class.
		/// </summary>
		private string _flag1;
		private string _flag2;
		private string _flag3;
		private string _flag4;
		private string _flag5;
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public string XH
		{
			set{ _xh=value;}
			get{return _xh;}
		}
		public string LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string BBMC
		{
			set{ _bbmc=value;}
			get{return _bbmc;}
		}
		public string BSM
		{
			set{ _bsm=value;}
			get{return _bsm;}
		}
		public string SHGX
		{
			set{ _shgx=value;}
			get{return _shgx;}
		}
		public string GZMS
		{
			set{ _gzms=value;}
			get{return _gzms;}
		}
		public string SHGS
		{
			set{ _shgs=value;}
			get{return _shgs;}
		}
		public string ISMUST
		{
			set{ _ismust=value;}
			get{return _ismust;}
		}
		public string WTGSHSM
		{
			set{ _wtgshsm=value;}
			get{return _wtgshsm;}
		}
		public string LJGX
		{
			set{ _ljgx=value;}
			get{return _ljgx;}
		}
		public string NSRSBH
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		public string BDHLeft
		{
			set{ _bdhleft=value;}
			get{return _bdhleft;}
		}
		public string BDHRight
		{
			set{ _bdhright=value;}
			get{return _bdhright;}
		}
		public string IsSaved
		{
			set{ _issaved=value;}
			get{return _issaved;}
		}
		public string SHtag
		{
			set{ _shtag=value;}
			get{return _shtag;}
		}
		public string SHQKSM
		{
			set{ _shqksm=value;}
			get{return _shqksm;}
		}
		public string SHTSXX
		{
			set{ _shtsxx=value;}
			get{return _shtsxx;}
		}
		public string Flag1
		{
			set{ _flag1=value;}
			get{return _flag1;}
		}
		public string Flag2
		{
			set{ _flag2=value;}
			get{return _flag2;}
		}
		public string Flag3
		{
			set{ _flag3=value;}
			get{return _flag3;}
		}
		public string Flag4
		{
			set{ _flag4=value;}
			get{return _flag4;}
		}
		public string Flag5
		{
			set{ _flag5=value;}
			get{return _flag5;}
		}

		private decimal _index;
		/// <summary>
		/// INDEX
		/// </summary>
		public decimal INDEX
		{
			set{ _index=value;}
			get{return _index;}
		}
		#endregion Model

	}
}
