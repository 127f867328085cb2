using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_QYKJZD_MHViewPresenter:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_QYKJZD_MHViewPresenter
	{
		public TS_CW_QYKJZD_MHViewPresenter()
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
