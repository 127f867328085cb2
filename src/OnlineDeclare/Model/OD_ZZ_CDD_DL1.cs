using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_CDD_DL1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_CDD_DL1
	{
		public OD_ZZ_CDD_DL1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _fddbr;
		private string _khyh;
		private string _lxdh;
		private string _nsrdjh;
		private string _nsrmc;
		private string _qylx;
		private string _scjyd;
		private string _slsdljt;
		private string _yhzh;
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
		/// FDDBR
		/// </summary>
		public string FDDBR
		{
			set{ _fddbr=value;}
			get{return _fddbr;}
		}
		/// <summary>
		/// KHYH
		/// </summary>
		public string KHYH
		{
			set{ _khyh=value;}
			get{return _khyh;}
		}
		/// <summary>
		/// LXDH
		/// </summary>
		public string LXDH
		{
			set{ _lxdh=value;}
			get{return _lxdh;}
		}
		/// <summary>
		/// NSRDJH
		/// </summary>
		public string NSRDJH
		{
			set{ _nsrdjh=value;}
			get{return _nsrdjh;}
		}
		/// <summary>
		/// NSRMC
		/// </summary>
		public string NSRMC
		{
			set{ _nsrmc=value;}
			get{return _nsrmc;}
		}
		/// <summary>
		/// QYLX
		/// </summary>
		public string QYLX
		{
			set{ _qylx=value;}
			get{return _qylx;}
		}
		/// <summary>
		/// SCJYD
		/// </summary>
		public string SCJYD
		{
			set{ _scjyd=value;}
			get{return _scjyd;}
		}
		/// <summary>
		/// SLSDLJT
		/// </summary>
		public string SLSDLJT
		{
			set{ _slsdljt=value;}
			get{return _slsdljt;}
		}
		/// <summary>
		/// YHZH
		/// </summary>
		public string YHZH
		{
			set{ _yhzh=value;}
			get{return _yhzh;}
		}
		#endregion Model

	}
}
