using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_CPYGXCMX:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_CPYGXCMX
	{
		public OD_ZZ_CPYGXCMX()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private int _bqckfysdcje;
		private decimal _bqckfysdcsl;
		private decimal _bqckfyszyje;
		private decimal _bqckfyszysl;
		private decimal _bqckysje;
		private decimal _bqckyssl;
		private int _bqrkdcje;
		private decimal _bqrkdcsl;
		private decimal _bqrkzgje;
		private decimal _bqrkzgsl;
		private int _qckcdcje;
		private decimal _qckcdcsl;
		private decimal _qckczgje;
		private decimal _qckczgsl;
		private int _qmkcdcje;
		private decimal _qmkcdcsl;
		private decimal _qmkczgje;
		private decimal _qmkczgsl;
		private int _type;
		private string _ypxhdm;
		private string _ypxhmc;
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
		/// BQCKFYSDCJE
		/// </summary>
		public int BQCKFYSDCJE
		{
			set{ _bqckfysdcje=value;}
			get{return _bqckfysdcje;}
		}
		/// <summary>
		/// BQCKFYSDCSL
		/// </summary>
		public decimal BQCKFYSDCSL
		{
			set{ _bqckfysdcsl=value;}
			get{return _bqckfysdcsl;}
		}
		/// <summary>
		/// BQCKFYSZYJE
		/// </summary>
		public decimal BQCKFYSZYJE
		{
			set{ _bqckfyszyje=value;}
			get{return _bqckfyszyje;}
		}
		/// <summary>
		/// BQCKFYSZYSL
		/// </summary>
		public decimal BQCKFYSZYSL
		{
			set{ _bqckfyszysl=value;}
			get{return _bqckfyszysl;}
		}
		/// <summary>
		/// BQCKYSJE
		/// </summary>
		public decimal BQCKYSJE
		{
			set{ _bqckysje=value;}
			get{return _bqckysje;}
		}
		/// <summary>
		/// BQCKYSSL
		/// </summary>
		public decimal BQCKYSSL
		{
			set{ _bqckyssl=value;}
			get{return _bqckyssl;}
		}
		/// <summary>
		/// BQRKDCJE
		/// </summary>
		public int BQRKDCJE
		{
			set{ _bqrkdcje=value;}
			get{return _bqrkdcje;}
		}
		/// <summary>
		/// BQRKDCSL
		/// </summary>
		public decimal BQRKDCSL
		{
			set{ _bqrkdcsl=value;}
			get{return _bqrkdcsl;}
		}
		/// <summary>
		/// BQRKZGJE
		/// </summary>
		public decimal BQRKZGJE
		{
			set{ _bqrkzgje=value;}
			get{return _bqrkzgje;}
		}
		/// <summary>
		/// BQRKZGSL
		/// </summary>
		public decimal BQRKZGSL
		{
			set{ _bqrkzgsl=value;}
			get{return _bqrkzgsl;}
		}
		/// <summary>
		/// QCKCDCJE
		/// </summary>
		public int QCKCDCJE
		{
			set{ _qckcdcje=value;}
			get{return _qckcdcje;}
		}
		/// <summary>
		/// QCKCDCSL
		/// </summary>
		public decimal QCKCDCSL
		{
			set{ _qckcdcsl=value;}
			get{return _qckcdcsl;}
		}
		/// <summary>
		/// QCKCZGJE
		/// </summary>
		public decimal QCKCZGJE
		{
			set{ _qckczgje=value;}
			get{return _qckczgje;}
		}
		/// <summary>
		/// QCKCZGSL
		/// </summary>
		public decimal QCKCZGSL
		{
			set{ _qckczgsl=value;}
			get{return _qckczgsl;}
		}
		/// <summary>
		/// QMKCDCJE
		/// </summary>
		public int QMKCDCJE
		{
			set{ _qmkcdcje=value;}
			get{return _qmkcdcje;}
		}
		/// <summary>
		/// QMKCDCSL
		/// </summary>
		public decimal QMKCDCSL
		{
			set{ _qmkcdcsl=value;}
			get{return _qmkcdcsl;}
		}
		/// <summary>
		/// QMKCZGJE
		/// </summary>
		public decimal QMKCZGJE
		{
			set{ _qmkczgje=value;}
			get{return _qmkczgje;}
		}
		/// <summary>
		/// QMKCZGSL
		/// </summary>
		public decimal QMKCZGSL
		{
			set{ _qmkczgsl=value;}
			get{return _qmkczgsl;}
		}
		/// <summary>
		/// TYPE
		/// </summary>
		public int Type
		{
			set{ _type=value;}
			get{return _type;}
		}
		/// <summary>
		/// YPXHDM
		/// </summary>
		public string YPXHDM
		{
			set{ _ypxhdm=value;}
			get{return _ypxhdm;}
		}
		/// <summary>
		/// YPXHMC
		/// </summary>
		public string YPXHMC
		{
			set{ _ypxhmc=value;}
			get{return _ypxhmc;}
		}
		#endregion Model

	}
}
