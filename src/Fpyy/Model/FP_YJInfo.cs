using System;
namespace Pelbevio.eTax.Fpyy.Model
{
	/// <summary>
	/// 发票验旧信息
	/// </summary>
	[Serializable]
	public class FP_YJInfo
	{
		public FP_YJInfo()
		{}
		#region Model
		private decimal _fs;
		private DateTime _grrq;
		private DateTime _kpqsrq;
		private DateTime _kpzzrq;
		private double _kpje;
		private double _kpse;
		private string _mbfs;
		private string _slh;
		private string _strdjxh;
		private string _strfpqshm;
		private string _strfpstate;
		private string _strfpdm;
		private string _strfpkjqkdm;
		private string _strfpyjjgdm;
		private string _strfpzldm;
		private string _strfpzzhm;
		private string _strnote;
		private string _strsh;
		private DateTime _yjrqq;
		private DateTime _yjrqz;
		private string _zfbz;
		private string _zgswjgdm;
		/// <summary>
		/// Fs
		/// </summary>
		public decimal Fs
		{
			set{ _fs=value;}
			get{return _fs;}
		}
		/// <summary>
		/// Grrq
		/// </summary>
		public DateTime Grrq
		{
			set{ _grrq=value;}
			get{return _grrq;}
		}
		/// <summary>
		/// KpQsRq
		/// </summary>
		public DateTime KpQsRq
		{
			set{ _kpqsrq=value;}
			get{return _kpqsrq;}
		}
		/// <summary>
		/// KpZzRq
		/// </summary>
		public DateTime KpZzRq
		{
			set{ _kpzzrq=value;}
			get{return _kpzzrq;}
		}
		/// <summary>
		/// Kpje
		/// </summary>
		public double Kpje
		{
			set{ _kpje=value;}
			get{return _kpje;}
		}
		/// <summary>
		/// Kpse
		/// </summary>
		public double Kpse
		{
			set{ _kpse=value;}
			get{return _kpse;}
		}
		/// <summary>
		/// Mbfs
		/// </summary>
		public string Mbfs
		{
			set{ _mbfs=value;}
			get{return _mbfs;}
		}
		/// <summary>
		/// Slh
		/// </summary>
		public string Slh
		{
			set{ _slh=value;}
			get{return _slh;}
		}
		/// <summary>
		/// StrDjxh
		/// </summary>
		public string StrDjxh
		{
			set{ _strdjxh=value;}
			get{return _strdjxh;}
		}
		/// <summary>
		/// StrFpQshm
		/// </summary>
		public string StrFpQshm
		{
			set{ _strfpqshm=value;}
			get{return _strfpqshm;}
		}
		/// <summary>
		/// StrFpState
		/// </summary>
		public string StrFpState
		{
			set{ _strfpstate=value;}
			get{return _strfpstate;}
		}
		/// <summary>
		/// StrFpdm
		/// </summary>
		public string StrFpdm
		{
			set{ _strfpdm=value;}
			get{return _strfpdm;}
		}
		/// <summary>
		/// StrFpkjqkdm
		/// </summary>
		public string StrFpkjqkdm
		{
			set{ _strfpkjqkdm=value;}
			get{return _strfpkjqkdm;}
		}
		/// <summary>
		/// StrFpyjjgdm
		/// </summary>
		public string StrFpyjjgdm
		{
			set{ _strfpyjjgdm=value;}
			get{return _strfpyjjgdm;}
		}
		/// <summary>
		/// StrFpzldm
		/// </summary>
		public string StrFpzldm
		{
			set{ _strfpzldm=value;}
			get{return _strfpzldm;}
		}
		/// <summary>
		/// StrFpzzhm
		/// </summary>
		public string StrFpzzhm
		{
			set{ _strfpzzhm=value;}
			get{return _strfpzzhm;}
		}
		/// <summary>
		/// StrNote
		/// </summary>
		public string StrNote
		{
			set{ _strnote=value;}
			get{return _strnote;}
		}
		/// <summary>
		/// StrSh
		/// </summary>
		public string StrSh
		{
			set{ _strsh=value;}
			get{return _strsh;}
		}
		/// <summary>
		/// Yjrqq
		/// </summary>
		public DateTime Yjrqq
		{
			set{ _yjrqq=value;}
			get{return _yjrqq;}
		}
		/// <summary>
		/// Yjrqz
		/// </summary>
		public DateTime Yjrqz
		{
			set{ _yjrqz=value;}
			get{return _yjrqz;}
		}
		/// <summary>
		/// Zfbz
		/// </summary>
		public string Zfbz
		{
			set{ _zfbz=value;}
			get{return _zfbz;}
		}
		/// <summary>
		/// Zgswjgdm
		/// </summary>
		public string Zgswjgdm
		{
			set{ _zgswjgdm=value;}
			get{return _zgswjgdm;}
		}
		#endregion Model

	}
}
