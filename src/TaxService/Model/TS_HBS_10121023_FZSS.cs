using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_HBS_10121023_FZSS:实体类
	/// </summary>
	[Serializable]
	public class TS_HBS_10121023_FZSS
	{
		public TS_HBS_10121023_FZSS()
		{}
		#region Model
		private string _cshssmc;
		private string _csssjbqk;
		private string _czfs;
		private string _fzssuuid;
		private string _gtfwlydm;
		private string _gtfwwrfzsslbdm;
		private string _hbsjcxxuuid;
		private string _ssbm;
		private string _yxbz;
		private string _zhlycw;
		private string _zhlyhczhccrlnl;
		private string _zhlyzyfssdm;
		private string _zspmdm;
		private string _zszmdm;
		/// <summary>
		/// cshssmc
		/// </summary>
		public string cshssmc
		{
			set{ _cshssmc=value;}
			get{return _cshssmc;}
		}
		/// <summary>
		/// csssjbqk
		/// </summary>
		public string csssjbqk
		{
			set{ _csssjbqk=value;}
			get{return _csssjbqk;}
		}
		/// <summary>
		/// czfs
		/// </summary>
		public string czfs
		{
			set{ _czfs=value;}
			get{return _czfs;}
		}
		/// <summary>
		/// fzssuuid
		/// </summary>
		public string fzssuuid
		{
			set{ _fzssuuid=value;}
			get{return _fzssuuid;}
		}
		/// <summary>
		/// gtfwlyDm
		/// </summary>
		public string gtfwlyDm
		{
			set{ _gtfwlydm=value;}
			get{return _gtfwlydm;}
		}
		/// <summary>
		/// gtfwwrfzsslbdm
		/// </summary>
		public string gtfwwrfzsslbdm
		{
			set{ _gtfwwrfzsslbdm=value;}
			get{return _gtfwwrfzsslbdm;}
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
		/// ssbm
		/// </summary>
		public string ssbm
		{
			set{ _ssbm=value;}
			get{return _ssbm;}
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
		/// zhlycw
		/// </summary>
		public string zhlycw
		{
			set{ _zhlycw=value;}
			get{return _zhlycw;}
		}
		/// <summary>
		/// zhlyhczhccrlnl
		/// </summary>
		public string zhlyhczhccrlnl
		{
			set{ _zhlyhczhccrlnl=value;}
			get{return _zhlyhczhccrlnl;}
		}
		/// <summary>
		/// zhlyzyfssDm
		/// </summary>
		public string zhlyzyfssDm
		{
			set{ _zhlyzyfssdm=value;}
			get{return _zhlyzyfssdm;}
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
