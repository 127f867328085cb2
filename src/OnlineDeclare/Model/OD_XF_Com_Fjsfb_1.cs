using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_Com_Fjsfb_1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_Com_Fjsfb_1
	{
		public OD_XF_Com_Fjsfb_1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private int? _djlb;
		private string _djzclxdm;
		private string _dlrqz;
		private string _dlrsfzh;
		private string _lxfs;
		private string _mc;
		private string _nsrqz;
		private string _sfzjhm;
		private string _sfzjlxdm;
		private string _sshydm;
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
		/// DJLB
		/// </summary>
		public int? DJLB
		{
			set{ _djlb=value;}
			get{return _djlb;}
		}
		/// <summary>
		/// DJZCLXDM
		/// </summary>
		public string DJZCLXDM
		{
			set{ _djzclxdm=value;}
			get{return _djzclxdm;}
		}
		/// <summary>
		/// DLRQZ
		/// </summary>
		public string DLRQZ
		{
			set{ _dlrqz=value;}
			get{return _dlrqz;}
		}
		/// <summary>
		/// DLRSFZH
		/// </summary>
		public string DLRSFZH
		{
			set{ _dlrsfzh=value;}
			get{return _dlrsfzh;}
		}
		/// <summary>
		/// LXFS
		/// </summary>
		public string LXFS
		{
			set{ _lxfs=value;}
			get{return _lxfs;}
		}
		/// <summary>
		/// MC
		/// </summary>
		public string MC
		{
			set{ _mc=value;}
			get{return _mc;}
		}
		/// <summary>
		/// NSRQZ
		/// </summary>
		public string NSRQZ
		{
			set{ _nsrqz=value;}
			get{return _nsrqz;}
		}
		/// <summary>
		/// SFZJHM
		/// </summary>
		public string SFZJHM
		{
			set{ _sfzjhm=value;}
			get{return _sfzjhm;}
		}
		/// <summary>
		/// SFZJLXDM
		/// </summary>
		public string SFZJLXDM
		{
			set{ _sfzjlxdm=value;}
			get{return _sfzjlxdm;}
		}
		/// <summary>
		/// SSHYDM
		/// </summary>
		public string SSHYDM
		{
			set{ _sshydm=value;}
			get{return _sshydm;}
		}
		#endregion Model

	}
}
