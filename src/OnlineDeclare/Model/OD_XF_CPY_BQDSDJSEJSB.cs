using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_CPY_BQDSDJSEJSB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_CPY_BQDSDJSEJSB
	{
		public OD_XF_CPY_BQDSDJSEJSB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _cy;
		private decimal _hj;
		private decimal _hkmy;
		private decimal _hqy;
		private decimal _rhy;
		private decimal _rjy;
		private decimal _rly;
		private decimal _sny;
		private decimal _wqy;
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
		/// CY
		/// </summary>
		public decimal CY
		{
			set{ _cy=value;}
			get{return _cy;}
		}
		/// <summary>
		/// HJ
		/// </summary>
		public decimal HJ
		{
			set{ _hj=value;}
			get{return _hj;}
		}
		/// <summary>
		/// HKMY
		/// </summary>
		public decimal HKMY
		{
			set{ _hkmy=value;}
			get{return _hkmy;}
		}
		/// <summary>
		/// HQY
		/// </summary>
		public decimal HQY
		{
			set{ _hqy=value;}
			get{return _hqy;}
		}
		/// <summary>
		/// RHY
		/// </summary>
		public decimal RHY
		{
			set{ _rhy=value;}
			get{return _rhy;}
		}
		/// <summary>
		/// RJY
		/// </summary>
		public decimal RJY
		{
			set{ _rjy=value;}
			get{return _rjy;}
		}
		/// <summary>
		/// RLY
		/// </summary>
		public decimal RLY
		{
			set{ _rly=value;}
			get{return _rly;}
		}
		/// <summary>
		/// SNY
		/// </summary>
		public decimal SNY
		{
			set{ _sny=value;}
			get{return _sny;}
		}
		/// <summary>
		/// WQY
		/// </summary>
		public decimal WQY
		{
			set{ _wqy=value;}
			get{return _wqy;}
		}
		#endregion Model

	}
}
