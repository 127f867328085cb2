using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_YINGYSViewPresenter:实体类
	/// </summary>
	[Serializable]
	public class TS_YINGYSViewPresenter
	{
		public TS_YINGYSViewPresenter()
		{}
		#region Model
		private decimal _view;
		/// <summary>
		/// View
		/// </summary>
		public decimal View
		{
			set{ _view=value;}
			get{return _view;}
		}
		#endregion Model
	}
}
