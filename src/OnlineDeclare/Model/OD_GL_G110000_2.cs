/*
 * A serializable row record whose properties only store and return their fields. Three groups each
 * pair a string ending in BZ with two decimal amounts sharing its stem. Alongside them sit three
 * spare strings, two nullable dates and several free text fields. The class never derives one
 * value from another, so the caller must fill every group.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_G110000_2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_G110000_2
	{
		/// <summary>
		/// Sets nothing, so the ints and decimals start at 0, and the strings and dates start at
		/// null.
		/// </summary>
		public OD_GL_G110000_2()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bndjrzfjebz;
		private decimal _bndjrzfjeembje;
		/// <summary>
		/// Within a group, neither amount is computed from the other. For example, setting
		/// BNDTCBCJEJE to 100 leaves BNDTCBCJERMBJE at 0 until it is set itself.
		/// </summary>
		private decimal _bndjrzfjeje;
		private string _bndsjftcbjebz;
		private decimal _bndsjftcbjeje;
		private decimal _bndsjftcbjermbje;
		private string _bndtcbcjebz;
		private decimal _bndtcbcjeje;
		private decimal _bndtcbcjermbje;
		/// <summary>
		/// BY1 to BY3 are plain strings with no rule attached, so any value, including null, is
		/// kept as given.
		/// </summary>
		private string _by1;
		private string _by2;
		private string _by3;
		private string _cbftxymc;
		/// <summary>
		/// Both dates are nullable and are not ordered against each other.
		/// </summary>
		private DateTime? _cyxyjzrq;
		private DateTime? _cyxyqsrq;
		private string _gj;
		private string _glgxlx;
		private string _xygfcymc;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// BNDJRZFJEBZ
		/// </summary>
		public string BNDJRZFJEBZ
		{
			set{ _bndjrzfjebz=value;}
			get{return _bndjrzfjebz;}
		}
		/// <summary>
		/// BNDJRZFJEEMBJE
		/// </summary>
		public decimal BNDJRZFJEEMBJE
		{
			// This property's name ends in EMBJE, while the matching members of the other two
			// groups end in RMBJE. Code that binds by name must use it exactly as spelled.
			set{ _bndjrzfjeembje=value;}
			get{return _bndjrzfjeembje;}
		}
		/// <summary>
		/// BNDJRZFJEJE
		/// </summary>
		public decimal BNDJRZFJEJE
		{
			set{ _bndjrzfjeje=value;}
			get{return _bndjrzfjeje;}
		}
		/// <summary>
		/// BNDSJFTCBJEBZ
		/// </summary>
		public string BNDSJFTCBJEBZ
		{
			set{ _bndsjftcbjebz=value;}
			get{return _bndsjftcbjebz;}
		}
		/// <summary>
		/// BNDSJFTCBJEJE
		/// </summary>
		public decimal BNDSJFTCBJEJE
		{
			set{ _bndsjftcbjeje=value;}
			get{return _bndsjftcbjeje;}
		}
		/// <summary>
		/// BNDSJFTCBJERMBJE
		/// </summary>
		public decimal BNDSJFTCBJERMBJE
		{
			set{ _bndsjftcbjermbje=value;}
			get{return _bndsjftcbjermbje;}
		}
		/// <summary>
		/// BNDTCBCJEBZ
		/// </summary>
		public string BNDTCBCJEBZ
		{
			set{ _bndtcbcjebz=value;}
			get{return _bndtcbcjebz;}
		}
		/// <summary>
		/// BNDTCBCJEJE
		/// </summary>
		public decimal BNDTCBCJEJE
		{
			set{ _bndtcbcjeje=value;}
			get{return _bndtcbcjeje;}
		}
		/// <summary>
		/// BNDTCBCJERMBJE
		/// </summary>
		public decimal BNDTCBCJERMBJE
		{
			set{ _bndtcbcjermbje=value;}
			get{return _bndtcbcjermbje;}
		}
		/// <summary>
		/// BY1
		/// </summary>
		public string BY1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		/// <summary>
		/// BY2
		/// </summary>
		public string BY2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		/// <summary>
		/// BY3
		/// </summary>
		public string BY3
		{
			set{ _by3=value;}
			get{return _by3;}
		}
		/// <summary>
		/// CBFTXYMC
		/// </summary>
		public string CBFTXYMC
		{
			set{ _cbftxymc=value;}
			get{return _cbftxymc;}
		}
		/// <summary>
		/// CYXYJZRQ
		/// </summary>
		public DateTime? CYXYJZRQ
		{
			set{ _cyxyjzrq=value;}
			get{return _cyxyjzrq;}
		}
		/// <summary>
		/// CYXYQSRQ
		/// </summary>
		public DateTime? CYXYQSRQ
		{
			set{ _cyxyqsrq=value;}
			get{return _cyxyqsrq;}
		}
		/// <summary>
		/// GJ
		/// </summary>
		public string GJ
		{
			set{ _gj=value;}
			get{return _gj;}
		}
		/// <summary>
		/// GLGXLX
		/// </summary>
		public string GLGXLX
		{
			set{ _glgxlx=value;}
			get{return _glgxlx;}
		}
		/// <summary>
		/// XYGFCYMC
		/// </summary>
		public string XYGFCYMC
		{
			set{ _xygfcymc=value;}
			get{return _xygfcymc;}
		}
		#endregion Model

	}
}
