using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_CDD_HK1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_CDD_HK1
	{
		public OD_ZZ_CDD_HK1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bjse;
		private string _bz;
		private decimal _xse;
		private decimal _yjse;
		private decimal _yzl;
		private string _zsxm;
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
		/// BJSE
		/// </summary>
		public decimal BJSE
		{
			set{ _bjse=value;}
			get{return _bjse;}
		}
		/// <summary>
		/// BZ
		/// </summary>
		public string BZ
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		/// <summary>
		/// XSE
		/// </summary>
		public decimal XSE
		{
			set{ _xse=value;}
			get{return _xse;}
		}
		/// <summary>
		/// YJSE
		/// </summary>
		public decimal YJSE
		{
			set{ _yjse=value;}
			get{return _yjse;}
		}
		/// <summary>
		/// YZL
		/// </summary>
		public decimal YZL
		{
			set{ _yzl=value;}
			get{return _yzl;}
		}
		/// <summary>
		/// ZSXM
		/// </summary>
		public string ZSXM
		{
			set{ _zsxm=value;}
			get{return _zsxm;}
		}
		#endregion Model

	}
}
