using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_DKDJViewPresenter:实体类
	/// </summary>
	[Serializable]
	public class TS_DKDJViewPresenter
	{
		public TS_DKDJViewPresenter()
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
