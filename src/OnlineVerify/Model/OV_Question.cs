using System;
namespace Pelbevio.eTax.OnlineVerify.Model
{
	/// <summary>
	/// 问题发票
	/// </summary>
	[Serializable]
	public class OV_Question
	{
		public OV_Question()
		{}
		#region Model
		private int _code;
		private DateTime _lrrq;
		private string _txwj;
		private string _gd;
		private string _nsr;
		private string _czy;
		private string _qkind;
		/// <summary>
		/// Code
		/// </summary>
		public int Code
		{
			set{ _code=value;}
			get{return _code;}
		}
		/// <summary>
		/// LRRQ
		/// </summary>
		public DateTime LRRQ
		{
			set{ _lrrq=value;}
			get{return _lrrq;}
		}
		/// <summary>
		/// TXWJ
		/// </summary>
		public string TXWJ
		{
			set{ _txwj=value;}
			get{return _txwj;}
		}
		/// <summary>
		/// GD
		/// </summary>
		public string GD
		{
			set{ _gd=value;}
			get{return _gd;}
		}
		/// <summary>
		/// NSR
		/// </summary>
		public string NSR
		{
			set{ _nsr=value;}
			get{return _nsr;}
		}
		/// <summary>
		/// CZY
		/// </summary>
		public string CZY
		{
			set{ _czy=value;}
			get{return _czy;}
		}
		/// <summary>
		/// QKIND
		/// </summary>
		public string QKIND
		{
			set{ _qkind=value;}
			get{return _qkind;}
		}
		#endregion Model

	}
}
