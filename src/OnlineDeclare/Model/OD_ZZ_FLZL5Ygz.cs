using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_FLZL5Ygz:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_FLZL5Ygz
	{
		public OD_ZZ_FLZL5Ygz()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bqjxzj;
		private decimal _bqkdk;
		private decimal _bqzcddk;
		private decimal _bqzrddk;
		private decimal _qcddk;
		private decimal _qmddk;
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
		/// BQJXZJ
		/// </summary>
		public decimal BQJXZJ
		{
			set{ _bqjxzj=value;}
			get{return _bqjxzj;}
		}
		/// <summary>
		/// BQKDK
		/// </summary>
		public decimal BQKDK
		{
			set{ _bqkdk=value;}
			get{return _bqkdk;}
		}
		/// <summary>
		/// BQZCDDK
		/// </summary>
		public decimal BQZCDDK
		{
			set{ _bqzcddk=value;}
			get{return _bqzcddk;}
		}
		/// <summary>
		/// BQZRDDK
		/// </summary>
		public decimal BQZRDDK
		{
			set{ _bqzrddk=value;}
			get{return _bqzrddk;}
		}
		/// <summary>
		/// QCDDK
		/// </summary>
		public decimal QCDDK
		{
			set{ _qcddk=value;}
			get{return _qcddk;}
		}
		/// <summary>
		/// QMDDK
		/// </summary>
		public decimal QMDDK
		{
			set{ _qmddk=value;}
			get{return _qmddk;}
		}
		#endregion Model

	}
}
