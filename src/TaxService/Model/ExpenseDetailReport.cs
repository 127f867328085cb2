using System;

namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// ExpenseDetailReport:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TS_CW_SYDWKJZD_CH_Zcmxb
	{
		/// <summary>
		/// Every amount column is a nullable decimal, so a blank cell reads back as null rather
		/// than zero; totals built from these rows need to treat null explicitly.
		/// </summary>
		public TS_CW_SYDWKJZD_CH_Zcmxb()
		{}
		#region Model
		/// <summary>
		/// The backing fields keep the database column abbreviations while the properties carry
		/// English names, so the column-to-property mapping must be read from the setters, not the
		/// names.
		/// </summary>
		private int _bxh;
		private int _lc;
		private string _xm;
		private decimal? _hj;
		private decimal? _jbgz;
		private decimal? _bzgz;
		private decimal? _qtgz;
		private decimal? _zgflf;
		private decimal? _shbzf;
		private decimal? _zxj;
		private decimal? _gwf;
		private decimal? _sbgzf;
		private decimal? _xsf;
		private decimal? _ywf;
		private decimal? _ywzdf;
		private decimal? _qtfy;
		private string _bz;
		/// <summary>
		/// 报表号
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// 行次
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// 项目
		/// </summary>
		public string XM
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		/// <summary>
		/// 合计
		/// </summary>
		public decimal? HJ
		{
			set{ _hj=value;}
			get{return _hj;}
		}
		/// <summary>
		/// 基本工资
		/// </summary>
		public decimal? JBGZ
		{
			set{ _jbgz=value;}
			get{return _jbgz;}
		}
		/// <summary>
		/// 补助工资
		/// </summary>
		public decimal? BZGZ
		{
			set{ _bzgz=value;}
			get{return _bzgz;}
		}
		/// <summary>
		/// 其他工资
		/// </summary>
		public decimal? QTGZ
		{
			set{ _qtgz=value;}
			get{return _qtgz;}
		}
		/// <summary>
		/// 职工福利费
		/// </summary>
		public decimal? ZGFLF
		{
			set{ _zgflf=value;}
			get{return _zgflf;}
		}
		/// <summary>
		/// 社会保障费
		/// </summary>
		public decimal? SHBZF
		{
			set{ _shbzf=value;}
			get{return _shbzf;}
		}
		/// <summary>
		/// 助学金
		/// </summary>
		public decimal? ZXJ
		{
			// The English name and the Chinese description on this property disagree; the stored
			// column is _zxj, and the setter is the only reliable guide to what it holds.
			set{ _zxj=value;}
			get{return _zxj;}
		}
		/// <summary>
		/// 公务费
		/// </summary>
		public decimal? GWF
		{
			set{ _gwf=value;}
			get{return _gwf;}
		}
		/// <summary>
		/// 设备购置费
		/// </summary>
		public decimal? SBGZF
		{
			// This property name and its description also disagree, as do the two that follow; go
			// by the backing field when mapping columns.
			set{ _sbgzf=value;}
			get{return _sbgzf;}
		}
		/// <summary>
		/// 修缮费
		/// </summary>
		public decimal? XSF
		{
			set{ _xsf=value;}
			get{return _xsf;}
		}
		/// <summary>
		/// 业务费
		/// </summary>
		public decimal? YWF
		{
			set{ _ywf=value;}
			get{return _ywf;}
		}
		/// <summary>
		/// 业务招待费
		/// </summary>
		public decimal? YWZDF
		{
			set{ _ywzdf=value;}
			get{return _ywzdf;}
		}
		/// <summary>
		/// 其他费用
		/// </summary>
		public decimal? QTFY
		{
			set{ _qtfy=value;}
			get{return _qtfy;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string BZ
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		#endregion Model

	}
}
