using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZDSY_2019JQDCWJB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZDSY_2019JQDCWJB
	{
		public OD_ZDSY_2019JQDCWJB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _qnsj;
		private decimal _qnyc;
		private decimal _sjwc;
		private string _xm1;
		private string _xm2;
		private decimal _yyc;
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
		/// QNSJ
		/// </summary>
		public decimal QNSJ
		{
			set{ _qnsj=value;}
			get{return _qnsj;}
		}
		/// <summary>
		/// QNYC
		/// </summary>
		public decimal QNYC
		{
			set{ _qnyc=value;}
			get{return _qnyc;}
		}
		/// <summary>
		/// SJWC
		/// </summary>
		public decimal SJWC
		{
			set{ _sjwc=value;}
			get{return _sjwc;}
		}
		/// <summary>
		/// XM1
		/// </summary>
		public string XM1
		{
			set{ _xm1=value;}
			get{return _xm1;}
		}
		/// <summary>
		/// XM2
		/// </summary>
		public string XM2
		{
			set{ _xm2=value;}
			get{return _xm2;}
		}
		/// <summary>
		/// YYC
		/// </summary>
		public decimal YYC
		{
			set{ _yyc=value;}
			get{return _yyc;}
		}
		#endregion Model

	}
}
