/*
 * Names the single local database type; all three members share value 0 and compare equal.
 */
namespace Pelbevio.eTax.Common.DBUtility
{
    /// <summary>
    /// 数据库类型。本地库只有SQLite一种；调用处写作SQLite、SQLITE、SQLiteDb，三个名字是同一个值。
    /// </summary>
    public enum EnumDBType
    {
        /// <summary>
        /// SQLite（eTaxConn.xml中type0为0）
        /// </summary>
        SQLite = 0,
        SQLITE = SQLite,
        SQLiteDb = SQLite
    }
}
