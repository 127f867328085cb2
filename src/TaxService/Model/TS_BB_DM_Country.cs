/*
 * Serializable lookup row with five strings, an optional integer order and a long id, all stored
 * and returned unchanged.
 */
namespace Pelbevio.eTax.TaxService.Model
{
using System;
	/// <summary>
	/// 国家地区代码表
	/// </summary>
	[Serializable]
	public class TS_BB_DM_Country
	{		
		public TS_BB_DM_Country()
		{}
		#region Model
		private string _gjmc;
		private string _gjdm;
		private string _gjjc;
		private string _pyjc;
		private string _pyjm;
		/// <summary>
		/// Nullable, so an absent order is null rather than 0, and Comparer&lt;int?&gt;.Default
		/// sorts null before any value.
		/// </summary>
		private int? _ordernum;
		/// <summary>
		/// A long, so id reads 0 when never assigned.
		/// </summary>
		private long _id;
		public string gjmc
		{
			set{ _gjmc=value;}
			get{return _gjmc;}
		}
		public string gjdm
		{
			set{ _gjdm=value;}
			get{return _gjdm;}
		}
		public string gjjc
		{
			set{ _gjjc=value;}
			get{return _gjjc;}
		}
		public string PinyinAbbreviation
		{
			set{ _pyjc=value;}
			get{return _pyjc;}
		}
		public string PinyinFullName
		{
			set{ _pyjm=value;}
			get{return _pyjm;}
		}
		public int? ordernum
		{
			set{ _ordernum=value;}
			get{return _ordernum;}
		}
		public long id
		{
			set{ _id=value;}
			get{return _id;}
		}
		#endregion Model
	}
}
