using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_YJA_ZB_YJNSSBB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_YJA_ZB_YJNSSBB
	{
		public OD_SD_YJA_ZB_YJNSSBB()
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
		private string _by6;
		private decimal _czjzfpbl;
		private decimal _fzjgbqfpbl;
		private decimal _fzjgbqybtse;
		private int _gjxzhjzhy;
		private int? _gxjsqy;
		private string _hc;
		private decimal _jccyrs;
		private decimal _jczcze;
		private decimal _jmcyrs;
		private decimal _jmzcze;
		private int _jsrgdynssx;
		private int _kjxzxqy;
		private decimal _qbfzjgftbl;
		private decimal _qmcyes;
		private int? _qylx;
		private string _xm;
		private int? _xxwlqy;
		private int? _yjfs;
		private decimal _zjgftbl;
		private decimal _zjgjyztscjyznbmftbl;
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
		/// BY6
		/// </summary>
		public string BY6
		{
			set{ _by6=value;}
			get{return _by6;}
		}
		/// <summary>
		/// CZJZFPBL
		/// </summary>
		public decimal CZJZFPBL
		{
			set{ _czjzfpbl=value;}
			get{return _czjzfpbl;}
		}
		/// <summary>
		/// FZJGBQFPBL
		/// </summary>
		public decimal FZJGBQFPBL
		{
			set{ _fzjgbqfpbl=value;}
			get{return _fzjgbqfpbl;}
		}
		/// <summary>
		/// FZJGBQYBTSE
		/// </summary>
		public decimal FZJGBQYBTSE
		{
			set{ _fzjgbqybtse=value;}
			get{return _fzjgbqybtse;}
		}
		/// <summary>
		/// GJXZHJZHY
		/// </summary>
		public int Gjxzhjzhy
		{
			set{ _gjxzhjzhy=value;}
			get{return _gjxzhjzhy;}
		}
		/// <summary>
		/// GXJSQY
		/// </summary>
		public int? GXJSQY
		{
			set{ _gxjsqy=value;}
			get{return _gxjsqy;}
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
		/// JSRGDYNSSX
		/// </summary>
		public int JSRGDYNSSX
		{
			set{ _jsrgdynssx=value;}
			get{return _jsrgdynssx;}
		}
		/// <summary>
		/// KJXZXQY
		/// </summary>
		public int KJXZXQY
		{
			set{ _kjxzxqy=value;}
			get{return _kjxzxqy;}
		}
		/// <summary>
		/// QBFZJGFTBL
		/// </summary>
		public decimal QBFZJGFTBL
		{
			set{ _qbfzjgftbl=value;}
			get{return _qbfzjgftbl;}
		}
		/// <summary>
		/// QMCYES
		/// </summary>
		public decimal QMCYES
		{
			set{ _qmcyes=value;}
			get{return _qmcyes;}
		}
		/// <summary>
		/// QYLX
		/// </summary>
		public int? QYLX
		{
			set{ _qylx=value;}
			get{return _qylx;}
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
		public int? XXWLQY
		{
			set{ _xxwlqy=value;}
			get{return _xxwlqy;}
		}
		/// <summary>
		/// YJFS
		/// </summary>
		public int? YJFS
		{
			set{ _yjfs=value;}
			get{return _yjfs;}
		}
		/// <summary>
		/// ZJGFTBL
		/// </summary>
		public decimal ZJGFTBL
		{
			set{ _zjgftbl=value;}
			get{return _zjgftbl;}
		}
		/// <summary>
		/// ZJGJYZTSCJYZNBMFTBL
		/// </summary>
		public decimal ZJGJYZTSCJYZNBMFTBL
		{
			set{ _zjgjyztscjyznbmftbl=value;}
			get{return _zjgjyztscjyznbmftbl;}
		}
		#endregion Model

	}
}
