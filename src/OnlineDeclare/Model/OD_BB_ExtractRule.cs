using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_BB_ExtractRule:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_BB_ExtractRule
	{
		/// <summary>
		/// Each rule points at one cell of one report by table number, row and column.
		/// </summary>
		public OD_BB_ExtractRule()
		{}
		#region Model
		private int _bdh;
        /// <summary>
        /// Row and column start at 0, so a rule never given coordinates points at cell (0,0).
        /// </summary>
        private int _zb_row=0;
        private int _zb_col=0;
        /// <summary>
        /// Category starts at 1, which by the comment on SZLB means tax amount, unless it
        /// is set to another value.
        /// </summary>
        private int _szlb=1;
        private string _formulasm;
        /// <summary>
        /// The formula text and its parsed form are stored separately, and nothing here keeps them
        /// in step.
        /// </summary>
        private string _formulavalue;
		/// <summary>
		/// 报表号
		/// </summary>
		public int BDH
		{
			set{ _bdh=value;}
			get{return _bdh;}
		}
		/// <summary>
		/// 坐标行
		/// </summary>
		public int ZB_Row
		{
			set{ _zb_row=value;}
			get{return _zb_row;}
		}
		/// <summary>
		/// 坐标列
		/// </summary>
		public int ZB_Col
		{
			set{ _zb_col=value;}
			get{return _zb_col;}
		}
		/// <summary>
		/// 1税额2免税收入3不征税收入
		/// </summary>
		public int SZLB
		{
			set{ _szlb=value;}
			get{return _szlb;}
		}
		/// <summary>
		/// 计算公式
		/// </summary>
		public string FormulaSM
		{
			set{ _formulasm=value;}
			get{return _formulasm;}
		}
		/// <summary>
		/// 公式解析
		/// </summary>
		public string FormulaValue
		{
			set{ _formulavalue=value;}
			get{return _formulavalue;}
		}
		#endregion Model

	}
}
