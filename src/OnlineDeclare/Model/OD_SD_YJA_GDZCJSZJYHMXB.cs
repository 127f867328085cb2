using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_YJA_GDZCJSZJYHMXB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_YJA_GDZCJSZJYHMXB
	{
		/// <summary>
		/// Depreciation detail row record. Its nullable amounts start at 0 rather than null.
		/// </summary>
		public OD_SD_YJA_GDZCJSZJYHMXB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// HC is a string kept separately from the int LC, so the form's row code is
		/// preserved as text.
		/// </summary>
		private string _hc;
		private string _xm;
		/// <summary>
		/// The 0M initializers make a new row read 0 instead of null. The setters still accept
		/// null, so a cleared cell can later hold null.
		/// </summary>
		private decimal? _zcyz=0M;
		private decimal? _zzzjje=0M;
		private decimal? _azssgdjsdybzjje=0M;
		private decimal? _xsjszjyhjsdzjje=0M;
		private decimal? _nstjje=0M;
		private decimal? _xsjszjyhje=0M;
		/// <summary>
		/// The three reserved strings start as null and are only carried through.
		/// </summary>
		private string _by1;
		private string _by2;
		private string _by3;
		/// <summary>
		/// 表序号
		///默认值: 
		///0
		///</summary>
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
		/// <summary>
		/// 行次
		///</summary>
		public string HC
		{
			set{ _hc=value;}
			get{return _hc;}
		}
		/// <summary>
		/// 项目
		///</summary>
		public string XM
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		/// <summary>
		///默认值: 0
		///</summary>
		public decimal? ZCYZ
		{
			set{ _zcyz=value;}
			get{return _zcyz;}
		}
		/// <summary>
		///默认值: 0
		///</summary>
		public decimal? ZZZJJE
		{
			set{ _zzzjje=value;}
			get{return _zzzjje;}
		}
		/// <summary>
		///默认值: 0
		///</summary>
		public decimal? AZSSGDJSDYBZJJE
		{
			set{ _azssgdjsdybzjje=value;}
			get{return _azssgdjsdybzjje;}
		}
		/// <summary>
		///默认值: 0
		///</summary>
		public decimal? XSJSZJYHJSDZJJE
		{
			set{ _xsjszjyhjsdzjje=value;}
			get{return _xsjszjyhjsdzjje;}
		}
		/// <summary>
		///默认值: 0
		///</summary>
		public decimal? NSTJJE
		{
			// NSTJJE follows the same rule: it starts at 0 and can be set to null.
			set{ _nstjje=value;}
			get{return _nstjje;}
		}
		/// <summary>
		///默认值: 0
		///</summary>
		public decimal? XSJSZJYHJE
		{
			set{ _xsjszjyhje=value;}
			get{return _xsjszjyhje;}
		}
		public string BY1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		public string BY2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		public string BY3
		{
			set{ _by3=value;}
			get{return _by3;}
		}
		#endregion Model

	}
}
