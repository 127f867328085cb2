using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_JMQYQSSDS_SBB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_JMQYQSSDS_SBB
	{
		public OD_JMQYQSSDS_SBB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _je;
		private string _sksssq;
		private DateTime? _ssqq1;
		private DateTime? _ssqz1;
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
		/// JE
		/// </summary>
		public decimal JE
		{
			set{ _je=value;}
			get{return _je;}
		}
		/// <summary>
		/// SKSSSQ
		/// </summary>
		public string SKSSSQ
		{
			set{ _sksssq=value;}
			get{return _sksssq;}
		}
		/// <summary>
		/// SSQQ1
		/// </summary>
		public DateTime? SSQQ1
		{
			set{ _ssqq1=value;}
			get{return _ssqq1;}
		}
		/// <summary>
		/// SSQZ1
		/// </summary>
		public DateTime? SSQZ1
		{
			set{ _ssqz1=value;}
			get{return _ssqz1;}
		}
		#endregion Model

	}
}
