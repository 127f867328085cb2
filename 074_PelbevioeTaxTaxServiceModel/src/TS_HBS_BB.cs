using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_HBS_BB:实体类
	/// </summary>
	[Serializable]
	public class TS_HBS_BB
	{
		public TS_HBS_BB()
		{}
		#region Model
		private int _表_产排污系数基础信息采集表;
		private int _表_噪声基础信息采集表;
		private int _表_环保税申报_噪声排放环境保护税申报表;
		private int _表_环保税申报_噪声源强核定计算附表;
		/// <summary>
		/// 表_产排污系数基础信息采集表
		/// </summary>
		public int 表_产排污系数基础信息采集表
		{
			set{ _表_产排污系数基础信息采集表=value;}
			get{return _表_产排污系数基础信息采集表;}
		}
		/// <summary>
		/// 表_噪声基础信息采集表
		/// </summary>
		public int 表_噪声基础信息采集表
		{
			set{ _表_噪声基础信息采集表=value;}
			get{return _表_噪声基础信息采集表;}
		}
		/// <summary>
		/// 表_环保税申报_噪声排放环境保护税申报表
		/// </summary>
		public int 表_环保税申报_噪声排放环境保护税申报表
		{
			set{ _表_环保税申报_噪声排放环境保护税申报表=value;}
			get{return _表_环保税申报_噪声排放环境保护税申报表;}
		}
		/// <summary>
		/// 表_环保税申报_噪声源强核定计算附表
		/// </summary>
		public int 表_环保税申报_噪声源强核定计算附表
		{
			set{ _表_环保税申报_噪声源强核定计算附表=value;}
			get{return _表_环保税申报_噪声源强核定计算附表;}
		}
		#endregion Model
	}
}
