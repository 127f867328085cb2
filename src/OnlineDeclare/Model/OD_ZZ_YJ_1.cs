using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_YJ_1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_YJ_1
	{
		public OD_ZZ_YJ_1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _kcje;
		private decimal _xse;
		private decimal _yzl;
		private decimal _yzse;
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
		/// KCJE
		/// </summary>
		public decimal KCJE
		{
			set{ _kcje=value;}
			get{return _kcje;}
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
		/// YZL
		/// </summary>
		public decimal YZL
		{
			set{ _yzl=value;}
			get{return _yzl;}
		}
		/// <summary>
		/// YZSE
		/// </summary>
		public decimal YZSE
		{
			set{ _yzse=value;}
			get{return _yzse;}
		}
		#endregion Model

	}
}
