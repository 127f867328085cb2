using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_Com_Fjsfb_1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_Com_Fjsfb_1
	{
		/// <summary>
		/// Identity and signature block of a return, one row per BXH and LC.
		/// </summary>
		public OD_ZZ_Com_Fjsfb_1()
		{}
		#region Model
		private int _bxh;
		private int  _lc;
		private string _mc;
		/// <summary>
		/// DJLB is a nullable int while the registration type name and code are
		/// strings; nothing here keeps the three consistent.
		/// </summary>
		private int? _djlb;
		private string _djzclxmc;
		private string _djzclxdm;
		private string _sshymc;
		/// <summary>
		/// Names and codes are stored side by side, as for industry and ID type, and a change to
		/// one is not reflected in the other.
		/// </summary>
		private string _sshydm;
		private string _sfzjlxmc;
		private string _sfzjlxdm;
		/// <summary>
		/// SFZJHM and DLRSFZH are strings so leading zeros and letter check characters are
		/// preserved.
		/// </summary>
		private string _sfzjhm;
		private string _lxfs;
		private string _nsrqz;
		private string _dlrqz;
		private string _dlrsfzh;
		/// <summary>
		/// Seven reserved string slots with no rule attached in this class.
		/// </summary>
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
		private string _by5;
		private string _by6;
		private string _by7;
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string MC
		{
			set{ _mc=value;}
			get{return _mc;}
		}
		public int? DJLB
		{
			set{ _djlb=value;}
			get{return _djlb;}
		}
		public string DJZCLXMC
		{
			set{ _djzclxmc=value;}
			get{return _djzclxmc;}
		}
		public string DJZCLXDM
		{
			set{ _djzclxdm=value;}
			get{return _djzclxdm;}
		}
		public string SSHYMC
		{
			set{ _sshymc=value;}
			get{return _sshymc;}
		}
		public string SSHYDM
		{
			set{ _sshydm=value;}
			get{return _sshydm;}
		}
		public string SFZJLXMC
		{
			set{ _sfzjlxmc=value;}
			get{return _sfzjlxmc;}
		}
		public string SFZJLXDM
		{
			set{ _sfzjlxdm=value;}
			get{return _sfzjlxdm;}
		}
		public string SFZJHM
		{
			set{ _sfzjhm=value;}
			get{return _sfzjhm;}
		}
		public string LXFS
		{
			set{ _lxfs=value;}
			get{return _lxfs;}
		}
		public string NSRQZ
		{
			set{ _nsrqz=value;}
			get{return _nsrqz;}
		}
		public string DLRQZ
		{
			set{ _dlrqz=value;}
			get{return _dlrqz;}
		}
		public string DLRSFZH
		{
			set{ _dlrsfzh=value;}
			get{return _dlrsfzh;}
		}
		public string BY1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		public string BY2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		public string BY3
		{
			set{ _by3=value;}
			get{return _by3;}
		}
		public string BY4
		{
			set{ _by4=value;}
			get{return _by4;}
		}
		public string BY5
		{
			set{ _by5=value;}
			get{return _by5;}
		}
		public string BY6
		{
			set{ _by6=value;}
			get{return _by6;}
		}
		public string BY7
		{
			set{ _by7=value;}
			get{return _by7;}
		}

		#endregion Model

	}
}
