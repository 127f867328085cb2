using System;
namespace Pelbevio.eTax.Fpyy.Model
{
	/// <summary>
	/// 票种核定申请主信息
	/// </summary>
	[Serializable]
	public class FP_PZHDMain
	{
		public FP_PZHDMain()
		{}
		#region Model
		private string _lcslid;
		private string _lrrdm;
		private string _nsrmc;
		private string _nsrsbh;
		private string _swjgdm;
		/// <summary>
		/// Lcslid
		/// </summary>
		public string Lcslid
		{
			set{ _lcslid=value;}
			get{return _lcslid;}
		}
		/// <summary>
		/// LrrDM
		/// </summary>
		public string LrrDM
		{
			set{ _lrrdm=value;}
			get{return _lrrdm;}
		}
		/// <summary>
		/// NsrMc
		/// </summary>
		public string NsrMc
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
		/// SwjgDM
		/// </summary>
		public string SwjgDM
		{
			set{ _swjgdm=value;}
			get{return _swjgdm;}
		}
		#endregion Model

	}
}
