/*
 * Pairs a string Code with a string Name, both null until set. Nothing here enforces uniqueness of
 * Code or keeps the pair consistent.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// 地税征收用途代码：BB_DM_QSQSZYYT
	/// </summary>
	[Serializable]
	public class TaxCodeLookup
	{
		#region Model
		private string _dm;
		private string _mc;
		public TaxCodeLookup()
		{}
		public string Code
		{
			set{ _dm=value;}
			get{return _dm;}
		}
		public string Name
		{
			set{ _mc=value;}
			get{return _mc;}
		}
		#endregion Model
	}
}
