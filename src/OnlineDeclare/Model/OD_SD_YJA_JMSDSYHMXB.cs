using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_YJA_JMSDSYHMXB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_YJA_JMSDSYHMXB
	{
		public OD_SD_YJA_JMSDSYHMXB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bnljje;
		private decimal _jzfd;
		private int? _jzhmz;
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
		/// BNLJJE
		/// </summary>
		public decimal BNLJJE
		{
			set{ _bnljje=value;}
			get{return _bnljje;}
		}
		/// <summary>
		/// JZFD
		/// </summary>
		public decimal JZFD
		{
			set{ _jzfd=value;}
			get{return _jzfd;}
		}
		/// <summary>
		/// JZHMZ
		/// </summary>
		public int? JZHMZ
		{
			set{ _jzhmz=value;}
			get{return _jzhmz;}
		}
		#endregion Model

	}
}
