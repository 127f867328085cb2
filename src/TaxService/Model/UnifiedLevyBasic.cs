using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// UnifiedLevyBasic:实体类
	/// </summary>
	[Serializable]
	public class UnifiedLevyBasic
	{
		public UnifiedLevyBasic()
		{}
		#region Model
		private string _nsrsbh;
		private string _nsrmc;
		private string _skssqq;
		private string _skssqz;
		private string _sbrq1;
		private string _sbsxdm1;
		private string _blrysfzjlxdm;
		private string _blrysfzjhm;
		/// <summary>
		/// nsrsbh
		/// </summary>
		public string nsrsbh
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// nsrmc
		/// </summary>
		public string nsrmc
		{
			set{ _nsrmc=value;}
			get{return _nsrmc;}
		}
		/// <summary>
		/// skssqq
		/// </summary>
		public string skssqq
		{
			set{ _skssqq=value;}
			get{return _skssqq;}
		}
		/// <summary>
		/// skssqz
		/// </summary>
		public string skssqz
		{
			set{ _skssqz=value;}
			get{return _skssqz;}
		}
		/// <summary>
		/// sbrq1
		/// </summary>
		public string sbrq1
		{
			set{ _sbrq1=value;}
			get{return _sbrq1;}
		}
		/// <summary>
		/// sbsxDm1
		/// </summary>
		public string sbsxDm1
		{
			set{ _sbsxdm1=value;}
			get{return _sbsxdm1;}
		}
		/// <summary>
		/// blrysfzjlxDm
		/// </summary>
		public string blrysfzjlxDm
		{
			set{ _blrysfzjlxdm=value;}
			get{return _blrysfzjlxdm;}
		}
		/// <summary>
		/// blrysfzjhm
		/// </summary>
		public string blrysfzjhm
		{
			set{ _blrysfzjhm=value;}
			get{return _blrysfzjhm;}
		}
		#endregion Model
	}
}
