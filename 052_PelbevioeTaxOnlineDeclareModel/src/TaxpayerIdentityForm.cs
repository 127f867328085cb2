using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// TaxpayerIdentityForm:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TaxpayerIdentityForm
	{
		/// <summary>
		/// Identity and signature block of a return, one row per SerialNumber and LineNumber.
		/// </summary>
		public TaxpayerIdentityForm()
		{}
		#region Model
		private int _bxh;
		private int  _lc;
		private string _mc;
		/// <summary>
		/// RegistrationType is a nullable int while the registration type name and code are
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
		/// IdNumber and AgentIdNumber are strings so leading zeros and letter check characters are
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
		public int SerialNumber
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LineNumber
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string TaxpayerName
		{
			set{ _mc=value;}
			get{return _mc;}
		}
		public int? RegistrationType
		{
			set{ _djlb=value;}
			get{return _djlb;}
		}
		public string RegistrationTypeName
		{
			set{ _djzclxmc=value;}
			get{return _djzclxmc;}
		}
		public string RegistrationTypeCode
		{
			set{ _djzclxdm=value;}
			get{return _djzclxdm;}
		}
		public string SSHYMC
		{
			set{ _sshymc=value;}
			get{return _sshymc;}
		}
		public string IndustryCode
		{
			set{ _sshydm=value;}
			get{return _sshydm;}
		}
		public string IdTypeName
		{
			set{ _sfzjlxmc=value;}
			get{return _sfzjlxmc;}
		}
		public string IdTypeCode
		{
			set{ _sfzjlxdm=value;}
			get{return _sfzjlxdm;}
		}
		public string IdNumber
		{
			set{ _sfzjhm=value;}
			get{return _sfzjhm;}
		}
		public string ContactInfo
		{
			set{ _lxfs=value;}
			get{return _lxfs;}
		}
		public string TaxpayerSignature
		{
			set{ _nsrqz=value;}
			get{return _nsrqz;}
		}
		public string AgentSignature
		{
			set{ _dlrqz=value;}
			get{return _dlrqz;}
		}
		public string AgentIdNumber
		{
			set{ _dlrsfzh=value;}
			get{return _dlrsfzh;}
		}
		public string Reserved1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		public string Reserved2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		public string Reserved3
		{
			set{ _by3=value;}
			get{return _by3;}
		}
		public string Reserved4
		{
			set{ _by4=value;}
			get{return _by4;}
		}
		public string Reserved5
		{
			set{ _by5=value;}
			get{return _by5;}
		}
		public string Reserved6
		{
			set{ _by6=value;}
			get{return _by6;}
		}
		public string Reserved7
		{
			set{ _by7=value;}
			get{return _by7;}
		}

		#endregion Model

	}
}
