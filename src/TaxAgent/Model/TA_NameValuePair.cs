/*
 * Holds one name and one value as plain strings, forming a row in an agent information list. It is
 * marked Serializable so instances can be serialized.
 */
using System;
namespace Pelbevio.eTax.TaxAgent.Model
{
	/// <summary>
	/// 代理信息列表中的一行(名称、值)
	/// </summary>
	[Serializable]
	public class TA_NameValuePair
	{
		public TA_NameValuePair()
		{}
		#region Model
		private string _name;
		private string _value;
		/// <summary>
		/// Name
		/// </summary>
		public string Name
		{
			set{ _name=value;}
			get{return _name;}
		}
		/// <summary>
		/// Value
		/// </summary>
		public string Value
		{
			set{ _value=value;}
			get{return _value;}
		}
		#endregion Model

	}
}
