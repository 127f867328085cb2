using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SB_HKXX:实体类
	/// </summary>
	[Serializable]
	public class TS_SB_HKXX
	{
		public TS_SB_HKXX()
		{}
		#region Model
		private string _dzsphm;
		private string _hkrq;
		private string _kkfhdm;
		private string _kkfhmc;
		private decimal _sjse;
		private string _skgkdm;
		private string _skssqq;
		private string _skssqz;
		private decimal _ybtse;
		private string _yzpzmxxh;
		private string _yzpzxh;
		private string _zspmdm;
		private string _zsswjgdm;
		private string _zsxmdm;
		/// <summary>
		/// dzsphm
		/// </summary>
		public string dzsphm
		{
			set{ _dzsphm=value;}
			get{return _dzsphm;}
		}
		/// <summary>
		/// hkrq
		/// </summary>
		public string hkrq
		{
			set{ _hkrq=value;}
			get{return _hkrq;}
		}
		/// <summary>
		/// kkfhDm
		/// </summary>
		public string kkfhDm
		{
			set{ _kkfhdm=value;}
			get{return _kkfhdm;}
		}
		/// <summary>
		/// kkfhmc
		/// </summary>
		public string kkfhmc
		{
			set{ _kkfhmc=value;}
			get{return _kkfhmc;}
		}
		/// <summary>
		/// sjse
		/// </summary>
		public decimal sjse
		{
			set{ _sjse=value;}
			get{return _sjse;}
		}
		/// <summary>
		/// skgkDm
		/// </summary>
		public string skgkDm
		{
			set{ _skgkdm=value;}
			get{return _skgkdm;}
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
		/// ybtse
		/// </summary>
		public decimal ybtse
		{
			set{ _ybtse=value;}
			get{return _ybtse;}
		}
		/// <summary>
		/// yzpzmxxh
		/// </summary>
		public string yzpzmxxh
		{
			set{ _yzpzmxxh=value;}
			get{return _yzpzmxxh;}
		}
		/// <summary>
		/// yzpzxh
		/// </summary>
		public string yzpzxh
		{
			set{ _yzpzxh=value;}
			get{return _yzpzxh;}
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
		/// zsswjgDm
		/// </summary>
		public string zsswjgDm
		{
			set{ _zsswjgdm=value;}
			get{return _zsswjgdm;}
		}
		/// <summary>
		/// zsxmDm
		/// </summary>
		public string zsxmDm
		{
			set{ _zsxmdm=value;}
			get{return _zsxmdm;}
		}
		#endregion Model
	}
}
