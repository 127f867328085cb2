/*
 * Serializable record of five string codes; TS_HBS_Solid_10121023 holds one instance of it beside
 * its GTFW, FZSS and JSWT row lists, and its hbsjcxxuuid also names a field on the GTFW and FZSS
 * rows.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_HBS_10121023_MAIN:实体类
	/// </summary>
	[Serializable]
	public class TS_HBS_10121023_MAIN
	{
		public TS_HBS_10121023_MAIN()
		{}
		#region Model
		private string _gjhbjgdm;
		private string _hbsjcxxuuid;
		private string _jdxzdm;
		private string _xzqhszdm;
		private string _zgswskfjdm;
		/// <summary>
		/// gjhbjgDm
		/// </summary>
		public string gjhbjgDm
		{
			set{ _gjhbjgdm=value;}
			get{return _gjhbjgdm;}
		}
		/// <summary>
		/// hbsjcxxuuid
		/// </summary>
		public string hbsjcxxuuid
		{
			// The setter stores null or empty values as given, with no check.
			set{ _hbsjcxxuuid=value;}
			get{return _hbsjcxxuuid;}
		}
		/// <summary>
		/// jdxzDm
		/// </summary>
		public string jdxzDm
		{
			set{ _jdxzdm=value;}
			get{return _jdxzdm;}
		}
		/// <summary>
		/// xzqhszDm
		/// </summary>
		public string xzqhszDm
		{
			set{ _xzqhszdm=value;}
			get{return _xzqhszdm;}
		}
		/// <summary>
		/// zgswskfjDm
		/// </summary>
		public string zgswskfjDm
		{
			set{ _zgswskfjdm=value;}
			get{return _zgswskfjdm;}
		}
		#endregion Model
	}
}
