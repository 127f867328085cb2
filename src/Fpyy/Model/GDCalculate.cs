using System;
namespace Pelbevio.eTax.Fpyy.Model
{
	/// <summary>
	/// 一段连号发票的开票金额、税额合计和开票日期起止
	/// </summary>
	[Serializable]
	public class GDCalculate
	{
		public GDCalculate()
		{}
		#region Model
		private decimal _fpje;
		private decimal _fpse;
		private string _kprqq;
		private string _kprqz;
		/// <summary>
		/// Fpje
		/// </summary>
		public decimal Fpje
		{
			set{ _fpje=value;}
			get{return _fpje;}
		}
		/// <summary>
		/// Fpse
		/// </summary>
		public decimal Fpse
		{
			set{ _fpse=value;}
			get{return _fpse;}
		}
		/// <summary>
		/// Kprqq
		/// </summary>
		public string Kprqq
		{
			set{ _kprqq=value;}
			get{return _kprqq;}
		}
		/// <summary>
		/// Kprqz
		/// </summary>
		public string Kprqz
		{
			set{ _kprqz=value;}
			get{return _kprqz;}
		}
		#endregion Model

	}
}
