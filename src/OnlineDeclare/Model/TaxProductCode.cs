/*
 * Serializable record pairing a tax item code with a product code and name and two decimal values.
 * The product code property is named TaxProductCode2 because C# forbids a member sharing its
 * enclosing class's name.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// 征收品目
	/// </summary>
	[Serializable]
	public class TaxProductCode
	{
		public TaxProductCode()
		{}
		#region Model
		private string _zsxmdm;
		private string _zspmdm;
		private string _zspmmc;
		/// <summary>
		/// Both decimal fields default to 0 when unset.
		/// </summary>
		private decimal _sl;
		private decimal _zsl;
		public string TaxItemCode
		{
			set{ _zsxmdm=value;}
			get{return _zsxmdm;}
		}
		public string TaxProductCode2
		{
			set{ _zspmdm=value;}
			get{return _zspmdm;}
		}
		public string TaxProductName
		{
			set{ _zspmmc=value;}
			get{return _zspmmc;}
		}
		public decimal Quantity
		{
			set{ _sl=value;}
			get{return _sl;}
		}
		public decimal TaxRateAmount
		{
			set{ _zsl=value;}
			get{return _zsl;}
		}
		#endregion Model

	}
}
