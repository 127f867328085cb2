using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Common.Model
{
	/// <summary>
	/// Free and Common share the value 0, so they cannot be told apart once stored. Values 4 to 6
	/// are not defined.
	/// </summary>
	public enum EnumVersionType {
		Common = 0,

		/// <summary>
		/// 大企业版
		/// </summary>
		Lage = 1,

		CommonAgent = 2,

		/// <summary>
		/// 办税大厅版
		/// </summary>
		Hall = 3,

		NC = 7,

		YgzAgent = 8,

		Ygz = 9,

		/// <summary>
		/// 免费版
		/// </summary>
		Free = 0
	}

    /// <summary>
    /// Add is 0, so an unset field of this type reads as Add.
    /// </summary>
    public enum EnumEditState { Add = 0, Modify = 1, Delete = 2, View=3}
   
}
