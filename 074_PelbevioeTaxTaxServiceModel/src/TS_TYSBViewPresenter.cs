using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_TYSBViewPresenter:实体类
	/// </summary>
	[Serializable]
	public class TS_TYSBViewPresenter
	{
		public TS_TYSBViewPresenter()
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
