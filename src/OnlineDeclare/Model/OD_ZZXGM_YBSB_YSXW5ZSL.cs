using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZXGM_YBSB_YSXW5ZSL:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZXGM_YBSB_YSXW5ZSL
	{
		public OD_ZZXGM_YBSB_YSXW5ZSL()
		{}
		#region Model
		private int _bxh;
		private decimal _bhsxse;
		private decimal _bqfse;
		private decimal _bqkce1;
		private decimal _bqkce2;
		private decimal _hsxse;
		private decimal _qbhssr;
		private decimal _qcye;
		private decimal _qmye;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// BHSXSE
		/// </summary>
		public decimal BHSXSE
		{
			set{ _bhsxse=value;}
			get{return _bhsxse;}
		}
		/// <summary>
		/// BQFSE
		/// </summary>
		public decimal BQFSE
		{
			set{ _bqfse=value;}
			get{return _bqfse;}
		}
		/// <summary>
		/// BQKCE1
		/// </summary>
		public decimal BQKCE1
		{
			set{ _bqkce1=value;}
			get{return _bqkce1;}
		}
		/// <summary>
		/// BQKCE2
		/// </summary>
		public decimal BQKCE2
		{
			set{ _bqkce2=value;}
			get{return _bqkce2;}
		}
		/// <summary>
		/// HSXSE
		/// </summary>
		public decimal HSXSE
		{
			set{ _hsxse=value;}
			get{return _hsxse;}
		}
		/// <summary>
		/// QBHSSR
		/// </summary>
		public decimal QBHSSR
		{
			set{ _qbhssr=value;}
			get{return _qbhssr;}
		}
		/// <summary>
		/// QCYE
		/// </summary>
		public decimal QCYE
		{
			set{ _qcye=value;}
			get{return _qcye;}
		}
		/// <summary>
		/// QMYE
		/// </summary>
		public decimal QMYE
		{
			set{ _qmye=value;}
			get{return _qmye;}
		}
		#endregion Model

	}
}
