using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CCS_21401003:实体类
	/// </summary>
	[Serializable]
	public class TS_CCS_21401003
	{
		public TS_CCS_21401003()
		{}
		#region Model
		private string _bs;
		private int _bxh;
		private string _cbdjh;
		private string _cbsbh;
		private string _cbzl;
		private string _ccdjhm;
		private string _cjg;
		private decimal _cscd;
		private string _fzrq;
		private string _jcrq;
		private decimal _jdw;
		private int _lc;
		private string _qdrq;
		private decimal _zjgl;
		private string _zjzl;
		private string _zwcm;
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
		/// cbdjh
		/// </summary>
		public string cbdjh
		{
			set{ _cbdjh=value;}
			get{return _cbdjh;}
		}
		/// <summary>
		/// cbsbh
		/// </summary>
		public string cbsbh
		{
			set{ _cbsbh=value;}
			get{return _cbsbh;}
		}
		/// <summary>
		/// cbzl
		/// </summary>
		public string cbzl
		{
			set{ _cbzl=value;}
			get{return _cbzl;}
		}
		/// <summary>
		/// ccdjhm
		/// </summary>
		public string ccdjhm
		{
			set{ _ccdjhm=value;}
			get{return _ccdjhm;}
		}
		/// <summary>
		/// cjg
		/// </summary>
		public string cjg
		{
			set{ _cjg=value;}
			get{return _cjg;}
		}
		/// <summary>
		/// cscd
		/// </summary>
		public decimal cscd
		{
			set{ _cscd=value;}
			get{return _cscd;}
		}
		/// <summary>
		/// fzrq
		/// </summary>
		public string fzrq
		{
			set{ _fzrq=value;}
			get{return _fzrq;}
		}
		/// <summary>
		/// jcrq
		/// </summary>
		public string jcrq
		{
			set{ _jcrq=value;}
			get{return _jcrq;}
		}
		/// <summary>
		/// jdw
		/// </summary>
		public decimal jdw
		{
			set{ _jdw=value;}
			get{return _jdw;}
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
		/// qdrq
		/// </summary>
		public string qdrq
		{
			set{ _qdrq=value;}
			get{return _qdrq;}
		}
		/// <summary>
		/// zjgl
		/// </summary>
		public decimal zjgl
		{
			set{ _zjgl=value;}
			get{return _zjgl;}
		}
		/// <summary>
		/// zjzl
		/// </summary>
		public string zjzl
		{
			set{ _zjzl=value;}
			get{return _zjzl;}
		}
		/// <summary>
		/// zwcm
		/// </summary>
		public string zwcm
		{
			set{ _zwcm=value;}
			get{return _zwcm;}
		}
		#endregion Model
	}
}
