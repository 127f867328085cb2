/*
 * Serializable rule row that locates a report cell by number, row and column, with a category and
 * two formula strings kept as raw text.
 */
namespace Pelbevio.eTax.TaxService.Model
{
using System;
	/// <summary>
	/// 自定义报表项目抽取规则表
	/// </summary>
	[Serializable]
	public class TS_BB_ExtractRule
	{		
		public TS_BB_ExtractRule()
		{}
		#region Model
		private int _bdh;
		private int _zb_row=0;
		private int _zb_col=0;
		/// <summary>
		/// Defaults to 1, so a rule built with new TS_BB_ExtractRule() reports DataCategory 1,
		/// while ZB_Row and ZB_Col start at 0.
		/// </summary>
		private int _szlb=1;
		private string _formulasm;
		private string _formulavalue;
		public int ReportNumber
		{
			set{ _bdh=value;}
			get{return _bdh;}
		}
		public int ZB_Row
		{
			set{ _zb_row=value;}
			get{return _zb_row;}
		}
		public int ZB_Col
		{
			set{ _zb_col=value;}
			get{return _zb_col;}
		}
		public int DataCategory
		{
			set{ _szlb=value;}
			get{return _szlb;}
		}
		public string FormulaSM
		{
			set{ _formulasm=value;}
			get{return _formulasm;}
		}
		public string FormulaValue
		{
			set{ _formulavalue=value;}
			get{return _formulavalue;}
		}
		#endregion Model
	}
}
