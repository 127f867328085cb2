using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_FSSRSB_SYTBSYJSBB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_FSSRSB_SYTBSYJSBB
	{
		public OD_FSSRSB_SYTBSYJSBB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bkjhxsqymc;
		private string _bkjhxsqysbm;
		private decimal _bqybtfe;
		private decimal _bqyjfe;
		private decimal _bqynfe;
		private string _dljgqz;
		private decimal _dyjqpjxsjg;
		private string _jbrqz;
		private string _jbrsfzh;
		private string _jfrmc;
		private string _jfrsbh;
		private decimal _jmfe;
		private string _jmxzdm;
		private string _jmxzmc;
		private decimal _sskcs;
		private decimal _xssl;
		private string _yf1;
		private decimal _ypjmyhl;
		private decimal _zsbz;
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
		/// BKJHXSQYMC
		/// </summary>
		public string BKJHXSQYMC
		{
			set{ _bkjhxsqymc=value;}
			get{return _bkjhxsqymc;}
		}
		/// <summary>
		/// BKJHXSQYSBM
		/// </summary>
		public string BKJHXSQYSBM
		{
			set{ _bkjhxsqysbm=value;}
			get{return _bkjhxsqysbm;}
		}
		/// <summary>
		/// BQYBTFE
		/// </summary>
		public decimal BQYBTFE
		{
			set{ _bqybtfe=value;}
			get{return _bqybtfe;}
		}
		/// <summary>
		/// BQYJFE
		/// </summary>
		public decimal BQYJFE
		{
			set{ _bqyjfe=value;}
			get{return _bqyjfe;}
		}
		/// <summary>
		/// BQYNFE
		/// </summary>
		public decimal BQYNFE
		{
			set{ _bqynfe=value;}
			get{return _bqynfe;}
		}
		/// <summary>
		/// DLJGQZ
		/// </summary>
		public string DLJGQZ
		{
			set{ _dljgqz=value;}
			get{return _dljgqz;}
		}
		/// <summary>
		/// DYJQPJXSJG
		/// </summary>
		public decimal DYJQPJXSJG
		{
			set{ _dyjqpjxsjg=value;}
			get{return _dyjqpjxsjg;}
		}
		/// <summary>
		/// JBRQZ
		/// </summary>
		public string JBRQZ
		{
			set{ _jbrqz=value;}
			get{return _jbrqz;}
		}
		/// <summary>
		/// JBRSFZH
		/// </summary>
		public string JBRSFZH
		{
			set{ _jbrsfzh=value;}
			get{return _jbrsfzh;}
		}
		/// <summary>
		/// JFRMC
		/// </summary>
		public string JFRMC
		{
			set{ _jfrmc=value;}
			get{return _jfrmc;}
		}
		/// <summary>
		/// JFRSBH
		/// </summary>
		public string JFRSBH
		{
			set{ _jfrsbh=value;}
			get{return _jfrsbh;}
		}
		/// <summary>
		/// JMFE
		/// </summary>
		public decimal JMFE
		{
			set{ _jmfe=value;}
			get{return _jmfe;}
		}
		/// <summary>
		/// JMXZDM
		/// </summary>
		public string JMXZDM
		{
			set{ _jmxzdm=value;}
			get{return _jmxzdm;}
		}
		/// <summary>
		/// JMXZMC
		/// </summary>
		public string JMXZMC
		{
			set{ _jmxzmc=value;}
			get{return _jmxzmc;}
		}
		/// <summary>
		/// SSKCS
		/// </summary>
		public decimal SSKCS
		{
			set{ _sskcs=value;}
			get{return _sskcs;}
		}
		/// <summary>
		/// XSSL
		/// </summary>
		public decimal XSSL
		{
			set{ _xssl=value;}
			get{return _xssl;}
		}
		/// <summary>
		/// YF1
		/// </summary>
		public string YF1
		{
			set{ _yf1=value;}
			get{return _yf1;}
		}
		/// <summary>
		/// YPJMYHL
		/// </summary>
		public decimal YPJMYHL
		{
			set{ _ypjmyhl=value;}
			get{return _ypjmyhl;}
		}
		/// <summary>
		/// ZSBZ
		/// </summary>
		public decimal ZSBZ
		{
			set{ _zsbz=value;}
			get{return _zsbz;}
		}
		#endregion Model

	}
}
