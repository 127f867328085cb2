using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_GDXXViewPresenter:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_GDXXViewPresenter
	{
		public TS_CW_GDXXViewPresenter()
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
