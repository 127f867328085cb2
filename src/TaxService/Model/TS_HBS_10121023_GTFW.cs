using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_HBS_10121023_GTFW:实体类
	/// </summary>
	[Serializable]
	public class TS_HBS_10121023_GTFW
	{
		public TS_HBS_10121023_GTFW()
		{}
		#region Model
		private string _czfs;
		private string _gtfwcsqkuuid;
		private string _gtfwms;
		private string _hbsjcxxuuid;
		private string _sbbz;
		private string _yxbz;
		private string _zspmdm;
		private string _zszmdm;
		/// <summary>
		/// czfs
		/// </summary>
		public string czfs
		{
			set{ _czfs=value;}
			get{return _czfs;}
		}
		/// <summary>
		/// gtfwcsqkuuid
		/// </summary>
		public string gtfwcsqkuuid
		{
			set{ _gtfwcsqkuuid=value;}
			get{return _gtfwcsqkuuid;}
		}
		/// <summary>
		/// gtfwms
		/// </summary>
		public string gtfwms
		{
			set{ _gtfwms=value;}
			get{return _gtfwms;}
		}
		/// <summary>
		/// hbsjcxxuuid
		/// </summary>
		public string hbsjcxxuuid
		{
			set{ _hbsjcxxuuid=value;}
			get{return _hbsjcxxuuid;}
		}
		/// <summary>
		/// sbbz
		/// </summary>
		public string sbbz
		{
			set{ _sbbz=value;}
			get{return _sbbz;}
		}
		/// <summary>
		/// yxbz
		/// </summary>
		public string yxbz
		{
			set{ _yxbz=value;}
			get{return _yxbz;}
		}
		/// <summary>
		/// zspmDm
		/// </summary>
		public string zspmDm
		{
			set{ _zspmdm=value;}
			get{return _zspmdm;}
		}
		/// <summary>
		/// zszmDm
		/// </summary>
		public string zszmDm
		{
			set{ _zszmdm=value;}
			get{return _zszmdm;}
		}
		#endregion Model
	}
}
