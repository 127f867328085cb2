using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_ZCSGBGB6:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_ZCSGBGB6
	{
		public OD_SD_A_N_ZCSGBGB6()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _gyjz;
		private decimal _jsjc;
		private int _sfczzcsgsjxmsddssyhcj;
		private string _xmmcadl;
		private decimal _yhsynx;
		private decimal _yhyzxnx;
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
		/// GYJZ
		/// </summary>
		public decimal GYJZ
		{
			set{ _gyjz=value;}
			get{return _gyjz;}
		}
		/// <summary>
		/// JSJC
		/// </summary>
		public decimal JSJC
		{
			set{ _jsjc=value;}
			get{return _jsjc;}
		}
		/// <summary>
		/// SFCZZCSGSJXMSDDSSYHCJ
		/// </summary>
		public int SFCZZCSGSJXMSDDSSYHCJ
		{
			set{ _sfczzcsgsjxmsddssyhcj=value;}
			get{return _sfczzcsgsjxmsddssyhcj;}
		}
		/// <summary>
		/// XMMCADL
		/// </summary>
		public string XMMCADL
		{
			set{ _xmmcadl=value;}
			get{return _xmmcadl;}
		}
		/// <summary>
		/// YHSYNX
		/// </summary>
		public decimal YHSYNX
		{
			set{ _yhsynx=value;}
			get{return _yhsynx;}
		}
		/// <summary>
		/// YHYZXNX
		/// </summary>
		public decimal YHYZXNX
		{
			set{ _yhyzxnx=value;}
			get{return _yhyzxnx;}
		}
		#endregion Model

	}
}
