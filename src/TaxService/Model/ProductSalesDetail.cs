/*
 * Stores one line of a product-level report keyed by bxh and lc. It holds two classifier strings,
 * a unit string, and a set of amount and quantity figures as non-nullable decimals that all start
 * at zero. Each lower-case property reads and writes the field with the same name plus a leading
 * underscore. The class does no arithmetic, so any relation between zsl, zsxse, xse and the other
 * figures has to be kept by whatever fills the object.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// ProductSalesDetail:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TS_ZYS_20703002
	{
		public TS_ZYS_20703002()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _zspm;
		private string _zszm;
		/// <summary>
		/// Each decimal is initialised to zero, so after construction an unset figure and a real
		/// zero look the same.
		/// </summary>
		private decimal _ykxse= 0;
		private decimal _jkxse= 0;
		private decimal _zsl= 0;
		private decimal _zsxse= 0;
		private decimal _kcyzf= 0;
		private decimal _kcwgje= 0;
		private decimal _xse= 0;
		/// <summary>
		/// jsdw, zspm and zszm are strings with no initialiser, so they read null until assigned.
		/// </summary>
		private string _jsdw;
		private decimal _ykxsl= 0;
		private decimal _jkxsl= 0;
		private decimal _xkb= 0;
		private decimal _zsxsl= 0;
		private decimal _xsl= 0;
		/// <summary>
		/// 报表号
		/// </summary>
		public int bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// 行次
		/// </summary>
		public int lc
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// 征收品目
		/// </summary>
		public string zspm
		{
			set{ _zspm=value;}
			get{return _zspm;}
		}
		/// <summary>
		/// 征收子目
		/// </summary>
		public string zszm
		{
			set{ _zszm=value;}
			get{return _zszm;}
		}
		/// <summary>
		/// ykxse, jkxse, kcyzf, kcwgje, ykxsl, jkxsl and xkb follow the same plain get/set pattern
		/// as the other figures, and no value is checked or transformed.
		/// </summary>
		public decimal ykxse
		{
			set{ _ykxse=value;}
			get{return _ykxse;}
		}
		public decimal jkxse
		{
			set{ _jkxse=value;}
			get{return _jkxse;}
		}
		/// <summary>
		/// 征收率
		/// </summary>
		public decimal zsl
		{
			set{ _zsl=value;}
			get{return _zsl;}
		}
		/// <summary>
		/// 征收销售额
		/// </summary>
		public decimal zsxse
		{
			set{ _zsxse=value;}
			get{return _zsxse;}
		}
		public decimal kcyzf
		{
			set{ _kcyzf=value;}
			get{return _kcyzf;}
		}
		public decimal kcwgje
		{
			set{ _kcwgje=value;}
			get{return _kcwgje;}
		}
		/// <summary>
		/// 销售额
		/// </summary>
		public decimal xse
		{
			set{ _xse=value;}
			get{return _xse;}
		}
		/// <summary>
		/// 计税单位
		/// </summary>
		public string jsdw
		{
			set{ _jsdw=value;}
			get{return _jsdw;}
		}
		public decimal ykxsl
		{
			set{ _ykxsl=value;}
			get{return _ykxsl;}
		}
		public decimal jkxsl
		{
			set{ _jkxsl=value;}
			get{return _jkxsl;}
		}
		public decimal xkb
		{
			set{ _xkb=value;}
			get{return _xkb;}
		}
		/// <summary>
		/// 征收销售量
		/// </summary>
		public decimal zsxsl
		{
			set{ _zsxsl=value;}
			get{return _zsxsl;}
		}
		/// <summary>
		/// 销售量
		/// </summary>
		public decimal xsl
		{
			set{ _xsl=value;}
			get{return _xsl;}
		}
		#endregion Model

	}
}
