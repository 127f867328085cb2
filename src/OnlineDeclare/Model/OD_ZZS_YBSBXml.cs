using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// 增值税一般申报取数规则（OnlineDeclare\XMLDB 下的规则文件一条，Xml_Cfg_Reader 读入）
	/// </summary>
	[Serializable]
	public class OD_ZZS_YBSBXml
	{
		public OD_ZZS_YBSBXml()
		{}
		/// <summary>取数来源表单号</summary>
		public int YBSB_BDH { get; set; }
		/// <summary>来源行</summary>
		public int YBSB_Row { get; set; }
		/// <summary>来源列</summary>
		public int YBSB_Col { get; set; }
		/// <summary>来源税种类别</summary>
		public string YBSB_SZLB { get; set; }
		/// <summary>目标表单号</summary>
		public int OrigionBDH { get; set; }
		/// <summary>目标行</summary>
		public int OrigionRow { get; set; }
		/// <summary>目标列</summary>
		public int Origion_Col { get; set; }
		/// <summary>目标税种类别</summary>
		public string Origion_SZLB { get; set; }
		/// <summary>公式说明</summary>
		public string FormulaSM { get; set; }
		/// <summary>公式值（所取主表栏次名）</summary>
		public string FormulaValue { get; set; }
		/// <summary>来源数据名（与主表 HZFPBZ 对应）</summary>
		public string OrigionDataName { get; set; }
		/// <summary>期初或本年累计金额栏次（与主表 ZBC 对应）</summary>
		public int OrigionQCOrYCJE { get; set; }
	}
}
