using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_SKWGQYXXBGB_1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_SKWGQYXXBGB_1
	{
		public OD_SD_A_N_SKWGQYXXBGB_1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bgrnsrsbh;
		private string _bgrqymc;
		private DateTime? _clsj;
		private string _fddbr;
		private string _jzbwhb;
		private string _nsndq;
		private string _nsndz;
		private int _skwgqygctj;
		private string _skwgqynsrsbh;
		private string _skwgqyqymc;
		private string _zcdz;
		private string _zhrmbhlxy;
		private string _zyywfw;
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
		/// BGRNSRSBH
		/// </summary>
		public string BGRNSRSBH
		{
			set{ _bgrnsrsbh=value;}
			get{return _bgrnsrsbh;}
		}
		/// <summary>
		/// BGRQYMC
		/// </summary>
		public string BGRQYMC
		{
			set{ _bgrqymc=value;}
			get{return _bgrqymc;}
		}
		/// <summary>
		/// CLSJ
		/// </summary>
		public DateTime? CLSJ
		{
			set{ _clsj=value;}
			get{return _clsj;}
		}
		/// <summary>
		/// FDDBR
		/// </summary>
		public string FDDBR
		{
			set{ _fddbr=value;}
			get{return _fddbr;}
		}
		/// <summary>
		/// JZBWHB
		/// </summary>
		public string JZBWHB
		{
			set{ _jzbwhb=value;}
			get{return _jzbwhb;}
		}
		/// <summary>
		/// NSNDQ
		/// </summary>
		public string NSNDQ
		{
			set{ _nsndq=value;}
			get{return _nsndq;}
		}
		/// <summary>
		/// NSNDZ
		/// </summary>
		public string NSNDZ
		{
			set{ _nsndz=value;}
			get{return _nsndz;}
		}
		/// <summary>
		/// SKWGQYGCTJ
		/// </summary>
		public int SKWGQYGCTJ
		{
			set{ _skwgqygctj=value;}
			get{return _skwgqygctj;}
		}
		/// <summary>
		/// SKWGQYNSRSBH
		/// </summary>
		public string SKWGQYNSRSBH
		{
			set{ _skwgqynsrsbh=value;}
			get{return _skwgqynsrsbh;}
		}
		/// <summary>
		/// SKWGQYQYMC
		/// </summary>
		public string SKWGQYQYMC
		{
			set{ _skwgqyqymc=value;}
			get{return _skwgqyqymc;}
		}
		/// <summary>
		/// ZCDZ
		/// </summary>
		public string ZCDZ
		{
			set{ _zcdz=value;}
			get{return _zcdz;}
		}
		/// <summary>
		/// ZHRMBHLXY
		/// </summary>
		public string ZHRMBHLXY
		{
			set{ _zhrmbhlxy=value;}
			get{return _zhrmbhlxy;}
		}
		/// <summary>
		/// ZYYWFW
		/// </summary>
		public string ZYYWFW
		{
			set{ _zyywfw=value;}
			get{return _zyywfw;}
		}
		#endregion Model

	}
}
