using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_CDD_DL2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_CDD_DL2
	{
		public OD_ZZ_CDD_DL2()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _deslhzsl;
		private decimal _dj;
		private decimal _qzbzsejwfy;
		private decimal _sdsr;
		private decimal _xsdl;
		private decimal _ysjwfy;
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
		/// DESLHZSL
		/// </summary>
		public decimal DESLHZSL
		{
			set{ _deslhzsl=value;}
			get{return _deslhzsl;}
		}
		/// <summary>
		/// DJ
		/// </summary>
		public decimal DJ
		{
			set{ _dj=value;}
			get{return _dj;}
		}
		/// <summary>
		/// QZBZSEJWFY
		/// </summary>
		public decimal QZBZSEJWFY
		{
			set{ _qzbzsejwfy=value;}
			get{return _qzbzsejwfy;}
		}
		/// <summary>
		/// SDSR
		/// </summary>
		public decimal SDSR
		{
			set{ _sdsr=value;}
			get{return _sdsr;}
		}
		/// <summary>
		/// XSDL
		/// </summary>
		public decimal XSDL
		{
			set{ _xsdl=value;}
			get{return _xsdl;}
		}
		/// <summary>
		/// YSJWFY
		/// </summary>
		public decimal YSJWFY
		{
			set{ _ysjwfy=value;}
			get{return _ysjwfy;}
		}
		#endregion Model

	}
}
