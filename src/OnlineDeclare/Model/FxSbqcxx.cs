using System;
using System.Collections.Generic;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// FxSbqcxx:申报清册信息
	/// </summary>
	[Serializable]
	public class FxSbqcxx
	{
		public FxSbqcxx()
		{}
		#region Model
		private string _djxh;
		private int _gdslxdm;
		private string _kkbz;
		private decimal _kkje;
		private string _nsqxdm;
		private string _nsrsbh;
		private string _sbresult;
		private string _skssqq;
		private string _skssqz;
		private string _yzpzzldm;
		private string _yzpzzlmc;
		private string _zspmdm;
		private string _zspmmc;
		private string _zsxmdm;
		/// <summary>
		/// DJXH
		/// </summary>
		public string Djxh
		{
			set{ _djxh=value;}
			get{return _djxh;}
		}
		/// <summary>
		/// GDSLXDM
		/// </summary>
		public int GDSLXDM
		{
			set{ _gdslxdm=value;}
			get{return _gdslxdm;}
		}
		/// <summary>
		/// KKBZ
		/// </summary>
		public string KKBZ
		{
			set{ _kkbz=value;}
			get{return _kkbz;}
		}
		/// <summary>
		/// KKJE
		/// </summary>
		public decimal KKJE
		{
			set{ _kkje=value;}
			get{return _kkje;}
		}
		/// <summary>
		/// NSQXDM
		/// </summary>
		public string NsqxDm
		{
			set{ _nsqxdm=value;}
			get{return _nsqxdm;}
		}
		/// <summary>
		/// NSRSBH
		/// </summary>
		public string Nsrsbh
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// SBRESULT
		/// </summary>
		public string SbResult
		{
			set{ _sbresult=value;}
			get{return _sbresult;}
		}
		/// <summary>
		/// SKSSQQ
		/// </summary>
		public string Skssqq
		{
			set{ _skssqq=value;}
			get{return _skssqq;}
		}
		/// <summary>
		/// SKSSQZ
		/// </summary>
		public string Skssqz
		{
			set{ _skssqz=value;}
			get{return _skssqz;}
		}
		/// <summary>
		/// YZPZZLDM
		/// </summary>
		public string YzpzzlDm
		{
			set{ _yzpzzldm=value;}
			get{return _yzpzzldm;}
		}
		/// <summary>
		/// YZPZZLMC
		/// </summary>
		public string YzpzzlMc
		{
			set{ _yzpzzlmc=value;}
			get{return _yzpzzlmc;}
		}
		/// <summary>
		/// ZSPMDM
		/// </summary>
		public string ZspmDm
		{
			set{ _zspmdm=value;}
			get{return _zspmdm;}
		}
		/// <summary>
		/// ZSPMMC
		/// </summary>
		public string ZspmMc
		{
			set{ _zspmmc=value;}
			get{return _zspmmc;}
		}
		/// <summary>
		/// ZSXMDM
		/// </summary>
		public string ZsxmDm
		{
			set{ _zsxmdm=value;}
			get{return _zsxmdm;}
		}
		#endregion Model

	}
}
