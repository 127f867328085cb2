using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_TL_JM:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_TL_JM
	{
		public OD_XF_TL_JM()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bqjmse;
		private decimal _bqjmsl;
		private decimal _bqjmxse;
		private decimal _sysl;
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
		/// BQJMSE
		/// </summary>
		public decimal BQJMSE
		{
			set{ _bqjmse=value;}
			get{return _bqjmse;}
		}
		/// <summary>
		/// BQJMSL
		/// </summary>
		public decimal BQJMSL
		{
			set{ _bqjmsl=value;}
			get{return _bqjmsl;}
		}
		/// <summary>
		/// BQJMXSE
		/// </summary>
		public decimal BQJMXSE
		{
			set{ _bqjmxse=value;}
			get{return _bqjmxse;}
		}
		/// <summary>
		/// SYSL
		/// </summary>
		public decimal SYSL
		{
			set{ _sysl=value;}
			get{return _sysl;}
		}
		#endregion Model

	}
}
