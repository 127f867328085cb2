namespace Pelbevio.eTax.Common.Model
{
	/// <summary>
	/// No values are given, so DataBase is 0 and is the default when nothing is set.
	/// </summary>
	public enum EnumDataSourceType
	{
		/// <summary>
		/// 本地数据库
		/// </summary>
		DataBase,

		/// <summary>
		/// Wcf服务
		/// </summary>
		WcfService
	}
}
