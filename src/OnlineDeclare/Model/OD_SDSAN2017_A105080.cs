using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SDSAN2017_A105080:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SDSAN2017_A105080
	{
		public OD_SDSAN2017_A105080()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bnzjtxe;
		private string _by1;
		private string _by10;
		private string _by11;
		private string _by12;
		private string _by13;
		private string _by14;
		private string _by2;
		private string _by3;
		private string _by4;
		private string _by5;
		private string _by6;
		private string _by7;
		private string _by8;
		private string _by9;
		private decimal _jszjtje;
		private decimal _nstzje;
		private decimal _ssjeljzjtxe;
		private decimal _sszje;
		private string _xmmc;
		private decimal _xsjszjzczjsdjetxe;
		private decimal _zcjsjc;
		private decimal _zcyz;
		private decimal _zzjeljzjtxe;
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
		/// BNZJTXE
		/// </summary>
		public decimal BNZJTXE
		{
			set{ _bnzjtxe=value;}
			get{return _bnzjtxe;}
		}
		/// <summary>
		/// BY1
		/// </summary>
		public string BY1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		/// <summary>
		/// BY10
		/// </summary>
		public string BY10
		{
			set{ _by10=value;}
			get{return _by10;}
		}
		/// <summary>
		/// BY11
		/// </summary>
		public string BY11
		{
			set{ _by11=value;}
			get{return _by11;}
		}
		/// <summary>
		/// BY12
		/// </summary>
		public string BY12
		{
			set{ _by12=value;}
			get{return _by12;}
		}
		/// <summary>
		/// BY13
		/// </summary>
		public string BY13
		{
			set{ _by13=value;}
			get{return _by13;}
		}
		/// <summary>
		/// BY14
		/// </summary>
		public string BY14
		{
			set{ _by14=value;}
			get{return _by14;}
		}
		/// <summary>
		/// BY2
		/// </summary>
		public string BY2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		/// <summary>
		/// BY3
		/// </summary>
		public string BY3
		{
			set{ _by3=value;}
			get{return _by3;}
		}
		/// <summary>
		/// BY4
		/// </summary>
		public string BY4
		{
			set{ _by4=value;}
			get{return _by4;}
		}
		/// <summary>
		/// BY5
		/// </summary>
		public string BY5
		{
			set{ _by5=value;}
			get{return _by5;}
		}
		/// <summary>
		/// BY6
		/// </summary>
		public string BY6
		{
			set{ _by6=value;}
			get{return _by6;}
		}
		/// <summary>
		/// BY7
		/// </summary>
		public string BY7
		{
			set{ _by7=value;}
			get{return _by7;}
		}
		/// <summary>
		/// BY8
		/// </summary>
		public string BY8
		{
			set{ _by8=value;}
			get{return _by8;}
		}
		/// <summary>
		/// BY9
		/// </summary>
		public string BY9
		{
			set{ _by9=value;}
			get{return _by9;}
		}
		/// <summary>
		/// JSZJTJE
		/// </summary>
		public decimal JSZJTJE
		{
			set{ _jszjtje=value;}
			get{return _jszjtje;}
		}
		/// <summary>
		/// NSTZJE
		/// </summary>
		public decimal NSTZJE
		{
			set{ _nstzje=value;}
			get{return _nstzje;}
		}
		/// <summary>
		/// SSJELJZJTXE
		/// </summary>
		public decimal SSJELJZJTXE
		{
			set{ _ssjeljzjtxe=value;}
			get{return _ssjeljzjtxe;}
		}
		/// <summary>
		/// SSZJE
		/// </summary>
		public decimal SSZJE
		{
			set{ _sszje=value;}
			get{return _sszje;}
		}
		/// <summary>
		/// XMMC
		/// </summary>
		public string XMMC
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		/// <summary>
		/// XSJSZJZCZJSDJETXE
		/// </summary>
		public decimal XSJSZJZCZJSDJETXE
		{
			set{ _xsjszjzczjsdjetxe=value;}
			get{return _xsjszjzczjsdjetxe;}
		}
		/// <summary>
		/// ZCJSJC
		/// </summary>
		public decimal ZCJSJC
		{
			set{ _zcjsjc=value;}
			get{return _zcjsjc;}
		}
		/// <summary>
		/// ZCYZ
		/// </summary>
		public decimal ZCYZ
		{
			set{ _zcyz=value;}
			get{return _zcyz;}
		}
		/// <summary>
		/// ZZJELJZJTXE
		/// </summary>
		public decimal ZZJELJZJTXE
		{
			set{ _zzjeljzjtxe=value;}
			get{return _zzjeljzjtxe;}
		}
		#endregion Model

	}
}
