using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_Com_Jmmxb:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_Com_Jmmxb
	{
		public OD_XF_Com_Jmmxb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _jmje;
		private string _jmlxdm;
		private string _jmlxmc;
		private decimal _jmse;
		private decimal _jmsl;
		private string _jmxmdm;
		private string _jmxmmc;
		private string _jmxzdm;
		private string _jmxzmc;
		private decimal _sysl_cj;
		private decimal _sysl_cl;
		private string _ysxfpdm;
		private string _ysxfpmc;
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
		/// JMJE
		/// </summary>
		public decimal JMJE
		{
			set{ _jmje=value;}
			get{return _jmje;}
		}
		/// <summary>
		/// JMLXDM
		/// </summary>
		public string JmlxDM
		{
			set{ _jmlxdm=value;}
			get{return _jmlxdm;}
		}
		/// <summary>
		/// JMLXMC
		/// </summary>
		public string JmlxMC
		{
			set{ _jmlxmc=value;}
			get{return _jmlxmc;}
		}
		/// <summary>
		/// JMSE
		/// </summary>
		public decimal JMSE
		{
			set{ _jmse=value;}
			get{return _jmse;}
		}
		/// <summary>
		/// JMSL
		/// </summary>
		public decimal JMSL
		{
			set{ _jmsl=value;}
			get{return _jmsl;}
		}
		/// <summary>
		/// JMXMDM
		/// </summary>
		public string JmxmDM
		{
			set{ _jmxmdm=value;}
			get{return _jmxmdm;}
		}
		/// <summary>
		/// JMXMMC
		/// </summary>
		public string JmxmMC
		{
			set{ _jmxmmc=value;}
			get{return _jmxmmc;}
		}
		/// <summary>
		/// JMXZDM
		/// </summary>
		public string JmxzDM
		{
			set{ _jmxzdm=value;}
			get{return _jmxzdm;}
		}
		/// <summary>
		/// JMXZMC
		/// </summary>
		public string JmxzMC
		{
			set{ _jmxzmc=value;}
			get{return _jmxzmc;}
		}
		/// <summary>
		/// SYSL_CJ
		/// </summary>
		public decimal SYSL_CJ
		{
			set{ _sysl_cj=value;}
			get{return _sysl_cj;}
		}
		/// <summary>
		/// SYSL_CL
		/// </summary>
		public decimal SYSL_CL
		{
			set{ _sysl_cl=value;}
			get{return _sysl_cl;}
		}
		/// <summary>
		/// YSXFPDM
		/// </summary>
		public string YSXFPDM
		{
			set{ _ysxfpdm=value;}
			get{return _ysxfpdm;}
		}
		/// <summary>
		/// YSXFPMC
		/// </summary>
		public string YSXFPMC
		{
			set{ _ysxfpmc=value;}
			get{return _ysxfpmc;}
		}
		#endregion Model

	}
}
