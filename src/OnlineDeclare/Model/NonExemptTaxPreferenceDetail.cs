/*
 * Holds one row of tax-preference detail data as a plain mutable record. Each public property
 * reads and writes one private field, with no validation or derived values, so whatever a caller
 * sets comes back unchanged.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// 实体类NonExemptTaxPreferenceDetail 。
	/// </summary>
	[Serializable]
	public class NonExemptTaxPreferenceDetail
	{
		public NonExemptTaxPreferenceDetail()
		{}
		#region Model
		/// <summary>
		/// The class is marked Serializable, so runtime serializers such as BinaryFormatter record
		/// these private field names, and renaming a field changes the serialized shape.
		/// </summary>
		private int _bxh;
		private int _lc;
		private string _hc;
		private string _xm;
		private string _xmbh;
		private string _qtjmxmmc;
		private string _qtjmxmjmxzdm;
		/// <summary>
		/// Both amounts are nullable, so an amount that was never set stays null rather than 0; in
		/// C# lifted arithmetic, 5m + null yields null.
		/// </summary>
		private decimal? _bqje;
		private decimal? _ljje;
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
		/// <summary>
		/// RowNumber and LineNumber read 0 until they are set, because their int fields cannot be
		/// null.
		/// </summary>
		public int RowNumber
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LineNumber
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string RowCode
		{
			set{ _hc=value;}
			get{return _hc;}
		}
		public string ItemName
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		public string ItemCode
		{
			set{ _xmbh=value;}
			get{return _xmbh;}
		}
		public string OtherExemptionItemName
		{
			set{ _qtjmxmmc=value;}
			get{return _qtjmxmmc;}
		}
		public string OtherExemptionItemCode
		{
			set{ _qtjmxmjmxzdm=value;}
			get{return _qtjmxmjmxzdm;}
		}
		public decimal? CurrentPeriodAmount
		{
			set{ _bqje=value;}
			get{return _bqje;}
		}
		public decimal? CumulativeAmount
		{
			set{ _ljje=value;}
			get{return _ljje;}
		}
		/// <summary>
		/// Nothing in this class reads or interprets the four reserved strings.
		/// </summary>
		public string Reserved1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		public string Reserved2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		public string Reserved3
		{
			set{ _by3=value;}
			get{return _by3;}
		}
		public string Reserved4
		{
			set{ _by4=value;}
			get{return _by4;}
		}
		#endregion Model

	}
}
