using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_YSFP:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_YSFP
	{
		public OD_ZZ_YSFP()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _fpdm;
		private string _fphm;
		private string _fpzl;
		private int _gdzcxm;
		private decimal _jxse;
		private decimal _kpje;
		private DateTime? _kprq;
		private string _mc;
		private string _sbh;
		private string _swjdm;
		private string _swjmc;
		private decimal _yfje;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// FPDM
		/// </summary>
		public string Fpdm
		{
			set{ _fpdm=value;}
			get{return _fpdm;}
		}
		/// <summary>
		/// FPHM
		/// </summary>
		public string Fphm
		{
			set{ _fphm=value;}
			get{return _fphm;}
		}
		/// <summary>
		/// FPZL
		/// </summary>
		public string Fpzl
		{
			set{ _fpzl=value;}
			get{return _fpzl;}
		}
		/// <summary>
		/// GDZCXM
		/// </summary>
		public int Gdzcxm
		{
			set{ _gdzcxm=value;}
			get{return _gdzcxm;}
		}
		/// <summary>
		/// JXSE
		/// </summary>
		public decimal Jxse
		{
			set{ _jxse=value;}
			get{return _jxse;}
		}
		/// <summary>
		/// KPJE
		/// </summary>
		public decimal Kpje
		{
			set{ _kpje=value;}
			get{return _kpje;}
		}
		/// <summary>
		/// KPRQ
		/// </summary>
		public DateTime? Kprq
		{
			set{ _kprq=value;}
			get{return _kprq;}
		}
		/// <summary>
		/// MC
		/// </summary>
		public string Mc
		{
			set{ _mc=value;}
			get{return _mc;}
		}
		/// <summary>
		/// SBH
		/// </summary>
		public string Sbh
		{
			set{ _sbh=value;}
			get{return _sbh;}
		}
		/// <summary>
		/// SWJDM
		/// </summary>
		public string Swjdm
		{
			set{ _swjdm=value;}
			get{return _swjdm;}
		}
		/// <summary>
		/// SWJMC
		/// </summary>
		public string Swjmc
		{
			set{ _swjmc=value;}
			get{return _swjmc;}
		}
		/// <summary>
		/// YFJE
		/// </summary>
		public decimal Yfje
		{
			set{ _yfje=value;}
			get{return _yfje;}
		}
		#endregion Model

	}
}
