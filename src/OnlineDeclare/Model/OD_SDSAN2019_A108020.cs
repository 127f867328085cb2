/*
 * Carries one row of values behind plain get and set accessors, with no computation. The eight
 * decimal amounts are never summed or compared here, so any total or cross-check between them
 * lives outside this class. Being Serializable, it is written field by field under the private
 * names.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SDSAN2019_A108020:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SDSAN2019_A108020
	{
		/// <summary>
		/// The constructor sets nothing, so each decimal starts at 0 and both strings at null.
		/// </summary>
		public OD_SDSAN2019_A108020()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// These decimals are non-nullable, so a value that was never set cannot be told apart from
		/// a real zero.
		/// </summary>
		private decimal _fsjksedmb2;
		private decimal _fsjksedmb3;
		private decimal _fsjksedmb4;
		private decimal _fsjksedmb5;
		/// <summary>
		/// Name and code are separate strings, and setting one never updates the other.
		/// </summary>
		private string _gjdq;
		private string _gjdqdm;
		private decimal _sjksedmb6;
		private decimal _sjksedmb7;
		private decimal _sjksedmb8;
		private decimal _sjksedmb9;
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
		/// FSJKSEDMB2
		/// </summary>
		public decimal FSJKSEDMB2
		{
			set{ _fsjksedmb2=value;}
			get{return _fsjksedmb2;}
		}
		/// <summary>
		/// FSJKSEDMB3
		/// </summary>
		public decimal FSJKSEDMB3
		{
			set{ _fsjksedmb3=value;}
			get{return _fsjksedmb3;}
		}
		/// <summary>
		/// FSJKSEDMB4
		/// </summary>
		public decimal FSJKSEDMB4
		{
			set{ _fsjksedmb4=value;}
			get{return _fsjksedmb4;}
		}
		/// <summary>
		/// FSJKSEDMB5
		/// </summary>
		public decimal FSJKSEDMB5
		{
			set{ _fsjksedmb5=value;}
			get{return _fsjksedmb5;}
		}
		/// <summary>
		/// GJDQ
		/// </summary>
		public string GJDQ
		{
			set{ _gjdq=value;}
			get{return _gjdq;}
		}
		/// <summary>
		/// GJDQDM
		/// </summary>
		public string GJDQDM
		{
			set{ _gjdqdm=value;}
			get{return _gjdqdm;}
		}
		/// <summary>
		/// SJKSEDMB6
		/// </summary>
		public decimal SJKSEDMB6
		{
			set{ _sjksedmb6=value;}
			get{return _sjksedmb6;}
		}
		/// <summary>
		/// SJKSEDMB7
		/// </summary>
		public decimal SJKSEDMB7
		{
			set{ _sjksedmb7=value;}
			get{return _sjksedmb7;}
		}
		/// <summary>
		/// SJKSEDMB8
		/// </summary>
		public decimal SJKSEDMB8
		{
			set{ _sjksedmb8=value;}
			get{return _sjksedmb8;}
		}
		/// <summary>
		/// SJKSEDMB9
		/// </summary>
		public decimal SJKSEDMB9
		{
			set{ _sjksedmb9=value;}
			get{return _sjksedmb9;}
		}
		#endregion Model

	}
}
