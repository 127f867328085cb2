using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_JJJJ_BQDSDJSEJSB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_JJJJ_BQDSDJSEJSB
	{
		public OD_XF_JJJJ_BQDSDJSEJSB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _hj;
		private decimal _huangj;
		private decimal _jj;
		private decimal _lsbj;
		private decimal _pj220;
		private decimal _pj250;
		private decimal _qtj;
		private decimal _slbj;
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
		/// HJ
		/// </summary>
		public decimal HJ
		{
			set{ _hj=value;}
			get{return _hj;}
		}
		/// <summary>
		/// HUANGJ
		/// </summary>
		public decimal HUANGJ
		{
			set{ _huangj=value;}
			get{return _huangj;}
		}
		/// <summary>
		/// JJ
		/// </summary>
		public decimal JJ
		{
			set{ _jj=value;}
			get{return _jj;}
		}
		/// <summary>
		/// LSBJ
		/// </summary>
		public decimal LSBJ
		{
			set{ _lsbj=value;}
			get{return _lsbj;}
		}
		/// <summary>
		/// PJ220
		/// </summary>
		public decimal PJ220
		{
			set{ _pj220=value;}
			get{return _pj220;}
		}
		/// <summary>
		/// PJ250
		/// </summary>
		public decimal PJ250
		{
			set{ _pj250=value;}
			get{return _pj250;}
		}
		/// <summary>
		/// QTJ
		/// </summary>
		public decimal QTJ
		{
			set{ _qtj=value;}
			get{return _qtj;}
		}
		/// <summary>
		/// SLBJ
		/// </summary>
		public decimal SLBJ
		{
			set{ _slbj=value;}
			get{return _slbj;}
		}
		#endregion Model

	}
}
