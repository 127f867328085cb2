/*
 * Process-wide static fields any code can reassign; strings start empty and the flag false.
 */
namespace Pelbevio.eTax.TaxManagement.Model
{
    //公共变量
    public static class PublicClass
    {
        public static string sxsxdm = "";//税务师事务所代码
        public static string swsxmc = "";//税务师事务所名称
        public static string path = "";//打印模版文件路径
        public static bool port = false;//判断端口是否存在
    }
}
