/*
 * Holds one process-wide connection string and database type in static fields, so every caller
 * reads whatever value was last assigned.
 */
namespace Pelbevio.eTax.Common.DBUtility
{
    public class PubConstant
    {
        private static string pubConnectionString = string.Empty;
        /// <summary>
        /// Until a value is assigned, this holds the enum's zero value.
        /// </summary>
        private static EnumDBType pubDbType;
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public static string ConnectionString
        {
            get { return pubConnectionString; }
            set { pubConnectionString = value; }
        }

        /// <summary>
        /// 连接数据库类型
        /// </summary>
        public static EnumDBType DbType
        {
            get { return pubDbType; }
            set { pubDbType = value; }
        } 
    }
}
