using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_ZCFZB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_ZCFZB
	{
		public OD_ZZ_ZCFZB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _ncs;
		private decimal _qms;
		private int _type;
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
		/// NCS
		/// </summary>
		public decimal NCS
		{
			set{ _ncs=value;}
			get{return _ncs;}
		}
		/// <summary>
		/// QMS
		/// </summary>
		public decimal QMS
		{
			set{ _qms=value;}
			get{return _qms;}
		}
		/// <summary>
		/// TYPE
		/// </summary>
		public int Type
		{
			set{ _type=value;}
			get{return _type;}
		}
		#endregion Model

	}
}
