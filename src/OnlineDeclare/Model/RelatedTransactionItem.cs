/*
 * Holds one related-party transaction row: two int keys, the party name and transaction content as
 * text, and a nullable amount and ratio.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// RelatedTransactionItem:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class RelatedTransactionItem
	{
		public RelatedTransactionItem()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _glfmc;
		private string _gljynr;
		private decimal? _jyje;
		private decimal? _bl;
		public int RowSerial
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LineNumber
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string RelatedPartyName
		{
			set{ _glfmc=value;}
			get{return _glfmc;}
		}
		public string RelatedTransactionContent
		{
			set{ _gljynr=value;}
			get{return _gljynr;}
		}
		public decimal? TransactionAmount
		{
			set{ _jyje=value;}
			get{return _jyje;}
		}
		/// <summary>
		/// Ratio is stored exactly as assigned. Nothing checks its range or derives it from
		/// TransactionAmount, so a value such as 0.25 or 25 passes through unchanged.
		/// </summary>
		public decimal? Ratio
		{
			set{ _bl=value;}
			get{return _bl;}
		}
		#endregion Model

	}
}
