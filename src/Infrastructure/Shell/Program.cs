/*
 * Starts the program. It reads the configuration file into the shared static settings, then reads
 * the connection file and places the connection string and database type in PubConstant. Both are
 * set before the database upgrade runs. The shell application is built and run only after that
 * upgrade reports success.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Infrastructure.Shell
{
    /// <summary>
    /// 程序入口：读取 eTaxConfig.xml 与 eTaxConn.xml，升级数据库，建立外壳（其构造函数进行登录）并加载各模块
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            eTaxConfig.LoadFormXML();
            PublicInfo.VersionType = eTaxConfig.VersionType;
            PublicInfo.AssemblyVersion = Pelbevio.eTax.BootModule.AssemblyInfo.AssemblyVersion;
            PublicInfo.RunAsMode = eTaxConfig.RunAsMode;
            WatchDog.SecMax = eTaxConfig.WatchDogSecMax;

            eTaxConn.LoadFormXML();
            PubConstant.ConnectionString = eTaxConn.conn0;
            PubConstant.DbType = (EnumDBType)eTaxConn.type0;

            // A false result from the upgrade ends Main without ever creating the shell or its
            // login.
            if (!UpdateTool.DbUpdate.DoUpdate())
            {
                return;
            }

            new ShellApplication().Run();
        }
    }
}
