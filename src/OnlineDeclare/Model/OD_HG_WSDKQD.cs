using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_HG_WSDKQD:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_HG_WSDKQD
	{
		public OD_HG_WSDKQD()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bz;
		private string _djxh;
		private string _jkshm;
		private string _kadm;
		private string _kamc;
		private string _nsrsbh;
		private decimal _skje;
		private DateTime? _tfrq;
		private string _zt;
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
		/// BZ
		/// </summary>
		public string BZ
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		/// <summary>
		/// DJXH
		/// </summary>
		public string DJXH
		{
			set{ _djxh=value;}
			get{return _djxh;}
		}
		/// <summary>
		/// JKSHM
		/// </summary>
		public string JKSHM
		{
			set{ _jkshm=value;}
			get{return _jkshm;}
		}
		/// <summary>
		/// KADM
		/// </summary>
		public string KADM
		{
			set{ _kadm=value;}
			get{return _kadm;}
		}
		/// <summary>
		/// KAMC
		/// </summary>
		public string KAMC
		{
			set{ _kamc=value;}
			get{return _kamc;}
		}
		/// <summary>
		/// NSRSBH
		/// </summary>
		public string NSRSBH
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// SKJE
		/// </summary>
		public decimal SKJE
		{
			set{ _skje=value;}
			get{return _skje;}
		}
		/// <summary>
		/// TFRQ
		/// </summary>
		public DateTime? TFRQ
		{
			set{ _tfrq=value;}
			get{return _tfrq;}
		}
		/// <summary>
		/// ZT
		/// </summary>
		public string ZT
		{
			set{ _zt=value;}
			get{return _zt;}
		}
		#endregion Model

	}
}
