using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_CPY_XFSKSPZMX:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_CPY_XFSKSPZMX
	{
		public OD_XF_CPY_XFSKSPZMX()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _je;
		private string _kprq;
		private string _pzhm;
		private string _pzlbdm;
		private string _pzlbmc;
		private decimal _sl;
		private decimal _sysl;
		private decimal _xfsse;
		private string _ysxfpdm;
		private string _ysxfpmc;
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
		/// JE
		/// </summary>
		public decimal JE
		{
			set{ _je=value;}
			get{return _je;}
		}
		/// <summary>
		/// KPRQ
		/// </summary>
		public string KPRQ
		{
			set{ _kprq=value;}
			get{return _kprq;}
		}
		/// <summary>
		/// PZHM
		/// </summary>
		public string PZHM
		{
			set{ _pzhm=value;}
			get{return _pzhm;}
		}
		/// <summary>
		/// PZLBDM
		/// </summary>
		public string PZLBDM
		{
			set{ _pzlbdm=value;}
			get{return _pzlbdm;}
		}
		/// <summary>
		/// PZLBMC
		/// </summary>
		public string PZLBMC
		{
			set{ _pzlbmc=value;}
			get{return _pzlbmc;}
		}
		/// <summary>
		/// SL
		/// </summary>
		public decimal SL
		{
			set{ _sl=value;}
			get{return _sl;}
		}
		/// <summary>
		/// SYSL
		/// </summary>
		public decimal SYSL
		{
			set{ _sysl=value;}
			get{return _sysl;}
		}
		/// <summary>
		/// XFSSE
		/// </summary>
		public decimal XFSSE
		{
			set{ _xfsse=value;}
			get{return _xfsse;}
		}
		/// <summary>
		/// YSXFPDM
		/// </summary>
		public string YSXFPDM
		{
			set{ _ysxfpdm=value;}
			get{return _ysxfpdm;}
		}
		/// <summary>
		/// YSXFPMC
		/// </summary>
		public string YSXFPMC
		{
			set{ _ysxfpmc=value;}
			get{return _ysxfpmc;}
		}
		#endregion Model

	}
}
