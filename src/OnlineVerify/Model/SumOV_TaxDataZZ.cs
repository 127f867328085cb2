using System;
namespace Pelbevio.eTax.OnlineVerify.Model
{
	/// <summary>
	/// 一个数据包的发票合计
	/// </summary>
	[Serializable]
	public class SumOV_TaxDataZZ
	{
		public SumOV_TaxDataZZ()
		{}
		#region Model
		private string _scount;
		private decimal _sje;
		private decimal _sse;
		/// <summary>
		/// SCount
		/// </summary>
		public string SCount
		{
			set{ _scount=value;}
			get{return _scount;}
		}
		/// <summary>
		/// SJE
		/// </summary>
		public decimal SJE
		{
			set{ _sje=value;}
			get{return _sje;}
		}
		/// <summary>
		/// SSE
		/// </summary>
		public decimal SSE
		{
			set{ _sse=value;}
			get{return _sse;}
		}
		#endregion Model

	}
}
