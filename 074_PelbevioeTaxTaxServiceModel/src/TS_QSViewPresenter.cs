using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_QSViewPresenter:实体类
	/// </summary>
	[Serializable]
	public class TS_QSViewPresenter
	{
		public TS_QSViewPresenter()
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
