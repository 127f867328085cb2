using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_BB_BXXSel:实体类
	/// </summary>
	[Serializable]
	public class TS_BB_BXXSel
	{
		public TS_BB_BXXSel()
		{}
		#region Model
		private int _bdh;
		private string _nsrsbh;
		private int _orderno;
		private string _sssq;
		private int _uiszdm;
		/// <summary>
		/// BDH
		/// </summary>
		public int BDH
		{
			set{ _bdh=value;}
			get{return _bdh;}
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
		/// OrderNo
		/// </summary>
		public int OrderNo
		{
			set{ _orderno=value;}
			get{return _orderno;}
		}
		/// <summary>
		/// SSSQ
		/// </summary>
		public string SSSQ
		{
			set{ _sssq=value;}
			get{return _sssq;}
		}
		/// <summary>
		/// UISZDM
		/// </summary>
		public int UISZDM
		{
			set{ _uiszdm=value;}
			get{return _uiszdm;}
		}
		#endregion Model
	}
}
