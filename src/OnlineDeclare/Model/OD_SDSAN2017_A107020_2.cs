using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SDSAN2017_A107020_2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SDSAN2017_A107020_2
	{
		public OD_SDSAN2017_A107020_2()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _jmsde;
		private decimal _nstze;
		private decimal _xgsf;
		private decimal _xmcb;
		private string _xmmc;
		private decimal _xmsdjbxm;
		private decimal _xmsdmsxm;
		private decimal _xmsr;
		private decimal _yftqjfy;
		private string _yhfs;
		private string _yhsxmc;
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
		/// JMSDE
		/// </summary>
		public decimal JMSDE
		{
			set{ _jmsde=value;}
			get{return _jmsde;}
		}
		/// <summary>
		/// NSTZE
		/// </summary>
		public decimal NSTZE
		{
			set{ _nstze=value;}
			get{return _nstze;}
		}
		/// <summary>
		/// XGSF
		/// </summary>
		public decimal XGSF
		{
			set{ _xgsf=value;}
			get{return _xgsf;}
		}
		/// <summary>
		/// XMCB
		/// </summary>
		public decimal XMCB
		{
			set{ _xmcb=value;}
			get{return _xmcb;}
		}
		/// <summary>
		/// XMMC
		/// </summary>
		public string XMMC
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		/// <summary>
		/// XMSDJBXM
		/// </summary>
		public decimal XMSDJBXM
		{
			set{ _xmsdjbxm=value;}
			get{return _xmsdjbxm;}
		}
		/// <summary>
		/// XMSDMSXM
		/// </summary>
		public decimal XMSDMSXM
		{
			set{ _xmsdmsxm=value;}
			get{return _xmsdmsxm;}
		}
		/// <summary>
		/// XMSR
		/// </summary>
		public decimal XMSR
		{
			set{ _xmsr=value;}
			get{return _xmsr;}
		}
		/// <summary>
		/// YFTQJFY
		/// </summary>
		public decimal YFTQJFY
		{
			set{ _yftqjfy=value;}
			get{return _yftqjfy;}
		}
		/// <summary>
		/// YHFS
		/// </summary>
		public string YHFS
		{
			set{ _yhfs=value;}
			get{return _yhfs;}
		}
		/// <summary>
		/// YHSXMC
		/// </summary>
		public string YHSXMC
		{
			set{ _yhsxmc=value;}
			get{return _yhsxmc;}
		}
		#endregion Model

	}
}
