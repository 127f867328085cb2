using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_BB_ComLstItem:实体类
	/// </summary>
	[Serializable]
	public class TS_BB_ComLstItem
	{
		public TS_BB_ComLstItem()
		{}
		#region Model
		private string _code;
		private int _id;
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
		/// ID
		/// </summary>
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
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
