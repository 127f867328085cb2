using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_FJMQYSDS_HDZS_NB_NSSBB1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_FJMQYSDS_HDZS_NB_NSSBB1
	{
		public OD_FJMQYSDS_HDZS_NB_NSSBB1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private int _hyhlx;
		private string _jmgdqdm;
		private string _jmgdqmc;
		private string _nsrmc;
		private int _sfxsxddy_f;
		private int _sfxsxddy_s;
		private int _sfxsxddy_xdlx;
		private string _xdmc;
		private string _xmbh;
		private string _xmmc;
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
		/// HYHLX
		/// </summary>
		public int HYHLX
		{
			set{ _hyhlx=value;}
			get{return _hyhlx;}
		}
		/// <summary>
		/// JMGDQDM
		/// </summary>
		public string JMGDQDM
		{
			set{ _jmgdqdm=value;}
			get{return _jmgdqdm;}
		}
		/// <summary>
		/// JMGDQMC
		/// </summary>
		public string JMGDQMC
		{
			set{ _jmgdqmc=value;}
			get{return _jmgdqmc;}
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
		/// SFXSXDDY_F
		/// </summary>
		public int SFXSXDDY_F
		{
			set{ _sfxsxddy_f=value;}
			get{return _sfxsxddy_f;}
		}
		/// <summary>
		/// SFXSXDDY_S
		/// </summary>
		public int SFXSXDDY_S
		{
			set{ _sfxsxddy_s=value;}
			get{return _sfxsxddy_s;}
		}
		/// <summary>
		/// SFXSXDDY_XDLX
		/// </summary>
		public int SFXSXDDY_XDLX
		{
			set{ _sfxsxddy_xdlx=value;}
			get{return _sfxsxddy_xdlx;}
		}
		/// <summary>
		/// XDMC
		/// </summary>
		public string XDMC
		{
			set{ _xdmc=value;}
			get{return _xdmc;}
		}
		/// <summary>
		/// XMBH
		/// </summary>
		public string XMBH
		{
			set{ _xmbh=value;}
			get{return _xmbh;}
		}
		/// <summary>
		/// XMMC
		/// </summary>
		public string XMMC
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		#endregion Model

	}
}
