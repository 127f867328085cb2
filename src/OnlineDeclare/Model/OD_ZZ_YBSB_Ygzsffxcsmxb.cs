/*
 * Holds one row as plain get/set properties: two int fields, two text fields and seven amounts
 * typed decimal?. Because the amounts are nullable, a value that was never entered stays null and
 * is kept apart from a real 0. No constructor logic or validation runs, and the class is marked
 * Serializable.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_YBSB_Ygzsffxcsmxb:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_YBSB_Ygzsffxcsmxb
	{
		public OD_ZZ_YBSB_Ygzsffxcsmxb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Each decimal? amount starts as null. In C#, adding null to a number gives null, so 100m
		/// + BQFSE is null while BQFSE is unset; totals need BQFSE ?? 0 or GetValueOrDefault().
		/// </summary>
		private decimal? _bhsxse;
		private decimal? _bqfse;
		private string _dyzzsbbdh;
		private decimal? _fwbdchwxzckcxmbqsjkcje;
		private decimal? _qcye;
		private decimal? _xxynse;
		private string _ysxmdmjmc;
		private decimal? _yyssl;
		private decimal? _zzsslhzsl;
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
		/// BHSXSE
		/// </summary>
		public decimal? BHSXSE
		{
			set{ _bhsxse=value;}
			get{return _bhsxse;}
		}
		/// <summary>
		/// BQFSE
		/// </summary>
		public decimal? BQFSE
		{
			set{ _bqfse=value;}
			get{return _bqfse;}
		}
		/// <summary>
		/// DYZZSBBDH
		/// </summary>
		public string DYZZSBBDH
		{
			set{ _dyzzsbbdh=value;}
			get{return _dyzzsbbdh;}
		}
		/// <summary>
		/// FWBDCHWXZCKCXMBQSJKCJE
		/// </summary>
		public decimal? FWBDCHWXZCKCXMBQSJKCJE
		{
			set{ _fwbdchwxzckcxmbqsjkcje=value;}
			get{return _fwbdchwxzckcxmbqsjkcje;}
		}
		/// <summary>
		/// QCYE
		/// </summary>
		public decimal? QCYE
		{
			set{ _qcye=value;}
			get{return _qcye;}
		}
		/// <summary>
		/// XXYNSE
		/// </summary>
		public decimal? XXYNSE
		{
			set{ _xxynse=value;}
			get{return _xxynse;}
		}
		/// <summary>
		/// YSXMDMJMC
		/// </summary>
		public string YSXMDMJMC
		{
			set{ _ysxmdmjmc=value;}
			get{return _ysxmdmjmc;}
		}
		/// <summary>
		/// YYSSL
		/// </summary>
		public decimal? YYSSL
		{
			set{ _yyssl=value;}
			get{return _yyssl;}
		}
		/// <summary>
		/// ZZSSLHZSL
		/// </summary>
		public decimal? ZZSSLHZSL
		{
			set{ _zzsslhzsl=value;}
			get{return _zzsslhzsl;}
		}
		#endregion Model

	}
}
