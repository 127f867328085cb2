/*
 * Names where data is read from using just two underlying values, DataBase as 0 and WcfService as
 * 1; every other member is an alias equal to one of them.
 */
namespace Pelbevio.eTax.Common.Model
{
	public enum EnumDataSourceType
	{
		/// <summary>
		/// 本地数据库
		/// </summary>
		DataBase,

		/// <summary>
		/// Wcf服务
		/// </summary>
		WcfService,

		// 各工厂的switch中，返回本地BLL的一支读作本地数据库，另一支读作Wcf服务：
		DB = DataBase, Local = DataBase, SQLSERVER = DataBase, SQLServer = DataBase, SQLServerDAL = DataBase, SQLserver = DataBase, SqlServer = DataBase, SQLSERVER2005 = DataBase, SQL = DataBase, Sql = DataBase, EMS = DataBase, FILEWebForms = DataBase, 主数据库 = DataBase, DotNet = DataBase, DAO = DataBase, Elranix = DataBase, SqlDataSource = DataBase,
		/// <summary>
		/// Aliases share their target's value, so Enum.Parse on any listed name returns 0 or 1, and
		/// ToString on such a value may give any of its names.
		/// </summary>
		WebServices = WcfService, WebService = WcfService, Webservice = WcfService, webservice = WcfService, WCF = WcfService, Service = WcfService, Java = WcfService, MSSQL = WcfService, ORACLE = WcfService, Oracle = WcfService, OracleDAL = WcfService, ORC = WcfService, FireBird = WcfService, 备库 = WcfService, SQL2000 = WcfService, SqlSugarDataSource = WcfService, OleDb = WcfService
	}
}
