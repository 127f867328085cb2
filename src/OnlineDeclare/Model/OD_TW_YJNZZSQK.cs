/*
 * Holds one record keyed by the integers BXH and LC, with nullable decimal amounts and a string
 * BZ. Every property only reads or writes its backing field, and no member checks or derives any
 * value.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_TW_YJNZZSQK:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_TW_YJNZZSQK
	{
		public OD_TW_YJNZZSQK()
		{}
		#region Model
		/// <summary>
		/// BXH and LC are non-nullable ints, so an object that never had them set reports 0 for
		/// both rather than null.
		/// </summary>
		private int _bxh;
		private int  _lc;
		private decimal? _xse;
		private decimal? _ysk;
		/// <summary>
		/// YZL is stored as given, with no range check, and YJSE is not
		/// computed from it and XSE here.
		/// </summary>
		private decimal? _yzl;
		private decimal? _yjse;
		private decimal? _cbxse;
		private decimal? _sysl;
		private decimal? _cbse;
		private string _bz;
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public decimal? XSE
		{
			set{ _xse=value;}
			get{return _xse;}
		}
		public decimal? YSK
		{
			set{ _ysk=value;}
			get{return _ysk;}
		}
		public decimal? YZL
		{
			set{ _yzl=value;}
			get{return _yzl;}
		}
		public decimal? YJSE
		{
			set{ _yjse=value;}
			get{return _yjse;}
		}
		public decimal? CBXSE
		{
			set{ _cbxse=value;}
			get{return _cbxse;}
		}
		public decimal? SYSL
		{
			set{ _sysl=value;}
			get{return _sysl;}
		}
		public decimal? CBSE
		{
			set{ _cbse=value;}
			get{return _cbse;}
		}
		public string BZ
		{
			set{ _bz=value;}
			get{return _bz;}
		}

		#endregion Model

	}
}
