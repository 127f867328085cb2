using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SDS_YB_AViewPresenter:实体类
	/// </summary>
	[Serializable]
	public class TS_SDS_YB_AViewPresenter
	{
		public TS_SDS_YB_AViewPresenter()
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
