using System;
namespace Pelbevio.eTax.Fpyy.Model
{
	/// <summary>
	/// 最高开票限额查询(纳税人信息)
	/// </summary>
	[Serializable]
	public class FPXE_CX
	{
		public FPXE_CX()
		{}
		#region Model
		private string _dh;
		private string _scjydyzbm;
		private string _sjgsdq;
		private string _sqrlxdm;
		private string _sqrq;
		private string _fddbrxm;
		private string _fdqq;
		private string _fdqz;
		private string _jbr;
		private string _nsrmc;
		private string _nsrsbh;
		private string _zcdz;
		/// <summary>
		/// Dh
		/// </summary>
		public string Dh
		{
			set{ _dh=value;}
			get{return _dh;}
		}
		/// <summary>
		/// Scjydyzbm
		/// </summary>
		public string Scjydyzbm
		{
			set{ _scjydyzbm=value;}
			get{return _scjydyzbm;}
		}
		/// <summary>
		/// Sjgsdq
		/// </summary>
		public string Sjgsdq
		{
			set{ _sjgsdq=value;}
			get{return _sjgsdq;}
		}
		/// <summary>
		/// Sqrlxdm
		/// </summary>
		public string Sqrlxdm
		{
			set{ _sqrlxdm=value;}
			get{return _sqrlxdm;}
		}
		/// <summary>
		/// Sqrq
		/// </summary>
		public string Sqrq
		{
			set{ _sqrq=value;}
			get{return _sqrq;}
		}
		/// <summary>
		/// Fddbrxm
		/// </summary>
		public string Fddbrxm
		{
			set{ _fddbrxm=value;}
			get{return _fddbrxm;}
		}
		/// <summary>
		/// Fdqq
		/// </summary>
		public string Fdqq
		{
			set{ _fdqq=value;}
			get{return _fdqq;}
		}
		/// <summary>
		/// Fdqz
		/// </summary>
		public string Fdqz
		{
			set{ _fdqz=value;}
			get{return _fdqz;}
		}
		/// <summary>
		/// Jbr
		/// </summary>
		public string Jbr
		{
			set{ _jbr=value;}
			get{return _jbr;}
		}
		/// <summary>
		/// Nsrmc
		/// </summary>
		public string Nsrmc
		{
			set{ _nsrmc=value;}
			get{return _nsrmc;}
		}
		/// <summary>
		/// Nsrsbh
		/// </summary>
		public string Nsrsbh
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// Zcdz
		/// </summary>
		public string Zcdz
		{
			set{ _zcdz=value;}
			get{return _zcdz;}
		}
		#endregion Model

	}
}
