using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_108010:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_108010
	{
		public OD_SD_A_N_108010()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _cc7;
		private decimal _fzjg2;
		private string _gjdq1;
		private decimal _gx3;
		private decimal _jj11;
		private decimal _jw14;
		private decimal _jw15;
		private decimal _jw16;
		private decimal _jw17;
		private decimal _jw18;
		private decimal _lxsd4;
		private decimal _qt8;
		private decimal _txq6;
		private decimal _xj13;
		private decimal _xj9;
		private decimal _xs12;
		private decimal _zj10;
		private decimal _zjsd5;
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
		/// CC7
		/// </summary>
		public decimal CC7
		{
			set{ _cc7=value;}
			get{return _cc7;}
		}
		/// <summary>
		/// FZJG2
		/// </summary>
		public decimal FZJG2
		{
			set{ _fzjg2=value;}
			get{return _fzjg2;}
		}
		/// <summary>
		/// GJDQ1
		/// </summary>
		public string GJDQ1
		{
			set{ _gjdq1=value;}
			get{return _gjdq1;}
		}
		/// <summary>
		/// GX3
		/// </summary>
		public decimal GX3
		{
			set{ _gx3=value;}
			get{return _gx3;}
		}
		/// <summary>
		/// JJ11
		/// </summary>
		public decimal JJ11
		{
			set{ _jj11=value;}
			get{return _jj11;}
		}
		/// <summary>
		/// JW14
		/// </summary>
		public decimal JW14
		{
			set{ _jw14=value;}
			get{return _jw14;}
		}
		/// <summary>
		/// JW15
		/// </summary>
		public decimal JW15
		{
			set{ _jw15=value;}
			get{return _jw15;}
		}
		/// <summary>
		/// JW16
		/// </summary>
		public decimal JW16
		{
			set{ _jw16=value;}
			get{return _jw16;}
		}
		/// <summary>
		/// JW17
		/// </summary>
		public decimal JW17
		{
			set{ _jw17=value;}
			get{return _jw17;}
		}
		/// <summary>
		/// JW18
		/// </summary>
		public decimal JW18
		{
			set{ _jw18=value;}
			get{return _jw18;}
		}
		/// <summary>
		/// LXSD4
		/// </summary>
		public decimal LXSD4
		{
			set{ _lxsd4=value;}
			get{return _lxsd4;}
		}
		/// <summary>
		/// QT8
		/// </summary>
		public decimal QT8
		{
			set{ _qt8=value;}
			get{return _qt8;}
		}
		/// <summary>
		/// TXQ6
		/// </summary>
		public decimal TXQ6
		{
			set{ _txq6=value;}
			get{return _txq6;}
		}
		/// <summary>
		/// XJ13
		/// </summary>
		public decimal XJ13
		{
			set{ _xj13=value;}
			get{return _xj13;}
		}
		/// <summary>
		/// XJ9
		/// </summary>
		public decimal XJ9
		{
			set{ _xj9=value;}
			get{return _xj9;}
		}
		/// <summary>
		/// XS12
		/// </summary>
		public decimal XS12
		{
			set{ _xs12=value;}
			get{return _xs12;}
		}
		/// <summary>
		/// ZJ10
		/// </summary>
		public decimal ZJ10
		{
			set{ _zj10=value;}
			get{return _zj10;}
		}
		/// <summary>
		/// ZJSD5
		/// </summary>
		public decimal ZJSD5
		{
			set{ _zjsd5=value;}
			get{return _zjsd5;}
		}
		#endregion Model

	}
}
