using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SB_HKViewPresenter:实体类
	/// </summary>
	[Serializable]
	public class TS_SB_HKViewPresenter
	{
		public TS_SB_HKViewPresenter()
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
