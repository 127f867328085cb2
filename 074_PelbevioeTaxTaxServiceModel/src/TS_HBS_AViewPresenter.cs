using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_HBS_AViewPresenter:实体类
	/// </summary>
	[Serializable]
	public class TS_HBS_AViewPresenter
	{
		public TS_HBS_AViewPresenter()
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
