using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_XGM_FB01:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_XGM_FB01
	{
		public OD_ZZ_XGM_FB01()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bhsxse;
		private decimal _bqfse;
		private decimal _bqkce1;
		private decimal _bqkce2;
		private decimal _hsxse;
		private decimal _l10bqfse;
		private decimal _l11bqkce;
		private decimal _l12qmye;
		private decimal _l13qbhssr;
		private decimal _l14bqkce;
		private decimal _l15hsxse;
		private decimal _l16bhsxse;
		private decimal _l9qcye;
		private decimal _qbsr;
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
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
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
		/// L10BQFSE
		/// </summary>
		public decimal L10Bqfse
		{
			set{ _l10bqfse=value;}
			get{return _l10bqfse;}
		}
		/// <summary>
		/// L11BQKCE
		/// </summary>
		public decimal L11Bqkce
		{
			set{ _l11bqkce=value;}
			get{return _l11bqkce;}
		}
		/// <summary>
		/// L12QMYE
		/// </summary>
		public decimal L12Qmye
		{
			set{ _l12qmye=value;}
			get{return _l12qmye;}
		}
		/// <summary>
		/// L13QBHSSR
		/// </summary>
		public decimal L13Qbhssr
		{
			set{ _l13qbhssr=value;}
			get{return _l13qbhssr;}
		}
		/// <summary>
		/// L14BQKCE
		/// </summary>
		public decimal L14Bqkce
		{
			set{ _l14bqkce=value;}
			get{return _l14bqkce;}
		}
		/// <summary>
		/// L15HSXSE
		/// </summary>
		public decimal L15Hsxse
		{
			set{ _l15hsxse=value;}
			get{return _l15hsxse;}
		}
		/// <summary>
		/// L16BHSXSE
		/// </summary>
		public decimal L16Bhsxse
		{
			set{ _l16bhsxse=value;}
			get{return _l16bhsxse;}
		}
		/// <summary>
		/// L9QCYE
		/// </summary>
		public decimal L9Qcye
		{
			set{ _l9qcye=value;}
			get{return _l9qcye;}
		}
		/// <summary>
		/// QBSR
		/// </summary>
		public decimal QBSR
		{
			set{ _qbsr=value;}
			get{return _qbsr;}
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
