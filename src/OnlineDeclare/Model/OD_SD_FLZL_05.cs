/*
 * Serializable record of two integers, an optional amount and a string, each kept in a private
 * field behind a plain get/set property with no checks.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_FLZL_05:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_FLZL_05
	{
		public OD_SD_FLZL_05()
		{}
		#region Model
		private int _bxh;
		private int  _lc;
		/// <summary>
		/// Nullable, so JE reads null until set, unlike the non-null decimal amounts in the other
		/// models here.
		/// </summary>
		private decimal? _je;
		private string _qy;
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
		public decimal? JE
		{
			set{ _je=value;}
			get{return _je;}
		}
		public string QY
		{
			set{ _qy=value;}
			get{return _qy;}
		}

		#endregion Model

	}
}
