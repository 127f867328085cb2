using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_BB_ComLst:实体类
	/// </summary>
	[Serializable]
	public class TS_BB_ComLst
	{
		public TS_BB_ComLst()
		{}
		#region Model
		private string _code;
		private string _name;
		private string _type;
		/// <summary>
		/// Code
		/// </summary>
		public string Code
		{
			set{ _code=value;}
			get{return _code;}
		}
		/// <summary>
		/// Name
		/// </summary>
		public string Name
		{
			set{ _name=value;}
			get{return _name;}
		}
		/// <summary>
		/// Type
		/// </summary>
		public string Type
		{
			set{ _type=value;}
			get{return _type;}
		}
		#endregion Model
	}
}
