using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CCS_21401002:实体类
	/// </summary>
	[Serializable]
	public class TS_CCS_21401002
	{
		public TS_CCS_21401002()
		{}
		#region Model
		private string _bs;
		private int _bxh;
		private string _cllx;
		private string _clsbh;
		private string _djrq;
		private string _fdjhm;
		private decimal _hdzk;
		private string _hphm;
		private int _lc;
		private string _ppxh;
		private decimal _pql;
		private string _rlzl;
		private string _syxz;
		private decimal _zbzl;
		/// <summary>
		/// bs
		/// </summary>
		public string bs
		{
			set{ _bs=value;}
			get{return _bs;}
		}
		/// <summary>
		/// bxh
		/// </summary>
		public int bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// cllx
		/// </summary>
		public string cllx
		{
			set{ _cllx=value;}
			get{return _cllx;}
		}
		/// <summary>
		/// clsbh
		/// </summary>
		public string clsbh
		{
			set{ _clsbh=value;}
			get{return _clsbh;}
		}
		/// <summary>
		/// djrq
		/// </summary>
		public string djrq
		{
			set{ _djrq=value;}
			get{return _djrq;}
		}
		/// <summary>
		/// fdjhm
		/// </summary>
		public string fdjhm
		{
			set{ _fdjhm=value;}
			get{return _fdjhm;}
		}
		/// <summary>
		/// hdzk
		/// </summary>
		public decimal hdzk
		{
			set{ _hdzk=value;}
			get{return _hdzk;}
		}
		/// <summary>
		/// hphm
		/// </summary>
		public string hphm
		{
			set{ _hphm=value;}
			get{return _hphm;}
		}
		/// <summary>
		/// lc
		/// </summary>
		public int lc
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// ppxh
		/// </summary>
		public string ppxh
		{
			set{ _ppxh=value;}
			get{return _ppxh;}
		}
		/// <summary>
		/// pql
		/// </summary>
		public decimal pql
		{
			set{ _pql=value;}
			get{return _pql;}
		}
		/// <summary>
		/// rlzl
		/// </summary>
		public string rlzl
		{
			set{ _rlzl=value;}
			get{return _rlzl;}
		}
		/// <summary>
		/// syxz
		/// </summary>
		public string syxz
		{
			set{ _syxz=value;}
			get{return _syxz;}
		}
		/// <summary>
		/// zbzl
		/// </summary>
		public decimal zbzl
		{
			set{ _zbzl=value;}
			get{return _zbzl;}
		}
		#endregion Model
	}
}
