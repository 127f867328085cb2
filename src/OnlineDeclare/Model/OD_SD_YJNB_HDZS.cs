using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_YJNB_HDZS:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_YJNB_HDZS
	{
		public OD_SD_YJNB_HDZS()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bnljje;
		private decimal _bqje;
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
		private string _by5;
		private string _cyrs;
		private int _gjxzhjzhy;
		private string _hc;
		private int _hdzsfs;
		private decimal _jccyrs;
		private decimal _jczcze;
		private decimal _jmcyrs;
		private decimal _jmzcze;
		private decimal _qmcyrs;
		private string _sshymxdm;
		private string _xm;
		private int _xxwlqy;
		private int _xxwlqy1;
		private int _xxwlqy2;
		private decimal _zcze;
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
		/// BNLJJE
		/// </summary>
		public decimal BNLJJE
		{
			set{ _bnljje=value;}
			get{return _bnljje;}
		}
		/// <summary>
		/// BQJE
		/// </summary>
		public decimal BQJE
		{
			set{ _bqje=value;}
			get{return _bqje;}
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
		/// CYRS
		/// </summary>
		public string CYRS
		{
			set{ _cyrs=value;}
			get{return _cyrs;}
		}
		/// <summary>
		/// GJXZHJZHY
		/// </summary>
		public int GJXZHJZHY
		{
			set{ _gjxzhjzhy=value;}
			get{return _gjxzhjzhy;}
		}
		/// <summary>
		/// HC
		/// </summary>
		public string HC
		{
			set{ _hc=value;}
			get{return _hc;}
		}
		/// <summary>
		/// HDZSFS
		/// </summary>
		public int HDZSFS
		{
			set{ _hdzsfs=value;}
			get{return _hdzsfs;}
		}
		/// <summary>
		/// JCCYRS
		/// </summary>
		public decimal Jccyrs
		{
			set{ _jccyrs=value;}
			get{return _jccyrs;}
		}
		/// <summary>
		/// JCZCZE
		/// </summary>
		public decimal Jczcze
		{
			set{ _jczcze=value;}
			get{return _jczcze;}
		}
		/// <summary>
		/// JMCYRS
		/// </summary>
		public decimal Jmcyrs
		{
			set{ _jmcyrs=value;}
			get{return _jmcyrs;}
		}
		/// <summary>
		/// JMZCZE
		/// </summary>
		public decimal Jmzcze
		{
			set{ _jmzcze=value;}
			get{return _jmzcze;}
		}
		/// <summary>
		/// QMCYRS
		/// </summary>
		public decimal QMCYRS
		{
			set{ _qmcyrs=value;}
			get{return _qmcyrs;}
		}
		/// <summary>
		/// SSHYMXDM
		/// </summary>
		public string SSHYMXDM
		{
			set{ _sshymxdm=value;}
			get{return _sshymxdm;}
		}
		/// <summary>
		/// XM
		/// </summary>
		public string XM
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		/// <summary>
		/// XXWLQY
		/// </summary>
		public int XXWLQY
		{
			set{ _xxwlqy=value;}
			get{return _xxwlqy;}
		}
		/// <summary>
		/// XXWLQY1
		/// </summary>
		public int Xxwlqy1
		{
			set{ _xxwlqy1=value;}
			get{return _xxwlqy1;}
		}
		/// <summary>
		/// XXWLQY2
		/// </summary>
		public int Xxwlqy2
		{
			set{ _xxwlqy2=value;}
			get{return _xxwlqy2;}
		}
		/// <summary>
		/// ZCZE
		/// </summary>
		public decimal ZCZE
		{
			set{ _zcze=value;}
			get{return _zcze;}
		}
		#endregion Model

	}
}
