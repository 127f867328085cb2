using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SSQYDC_QYB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SSQYDC_QYB
	{
		public OD_SSQYDC_QYB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _dw;
		private string _hc;
		private decimal _qnljshqcqms;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// DW
		/// </summary>
		public string DW
		{
			set{ _dw=value;}
			get{return _dw;}
		}
		/// <summary>
		/// HC
		/// </summary>
		public string HC
		{
			set{ _hc=value;}
			get{return _hc;}
		}
		/// <summary>
		/// QNLJSHQCQMS
		/// </summary>
		public decimal QNLJSHQCQMS
		{
			set{ _qnljshqcqms=value;}
			get{return _qnljshqcqms;}
		}
		#endregion Model

	}
}
