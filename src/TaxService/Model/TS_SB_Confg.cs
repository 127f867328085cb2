using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SB_Confg:实体类
	/// </summary>
	[Serializable]
	public class TS_SB_Confg
	{
		public TS_SB_Confg()
		{}
		#region Model
		private string _name;
		private string _nsrsbh;
		private string _value;
		private string _djxh;
		/// <summary>
		/// Name
		/// </summary>
		public string Name
		{
			set{ _name=value;}
			get{return _name;}
		}
		/// <summary>
		/// NSRSBH
		/// </summary>
		public string NSRSBH
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// Value
		/// </summary>
		public string Value
		{
			set{ _value=value;}
			get{return _value;}
		}
		/// <summary>
		/// DJXH
		/// </summary>
		public string DJXH
		{
			set{ _djxh=value;}
			get{return _djxh;}
		}
		#endregion Model
	}
}
