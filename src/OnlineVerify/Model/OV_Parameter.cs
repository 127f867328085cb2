/*
 * Holds a single name/value pair of strings as a serializable property bag; both properties start
 * as null and nothing checks what is stored.
 */
using System;
namespace Pelbevio.eTax.OnlineVerify.Model
{
	/// <summary>
	/// 认证参数
	/// </summary>
	[Serializable]
	public class OV_Parameter
	{
		public OV_Parameter()
		{}
		#region Model
		private string _name;
		private string _strvalue;
		/// <summary>
		/// Name
		/// </summary>
		public string Name
		{
			set{ _name=value;}
			get{return _name;}
		}
		/// <summary>
		/// StrValue
		/// </summary>
		public string StrValue
		{
			set{ _strvalue=value;}
			get{return _strvalue;}
		}
		#endregion Model

	}
}
