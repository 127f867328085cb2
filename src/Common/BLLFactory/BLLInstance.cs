/*
 * Picks, at call time, which implementation stands behind each system-level business interface,
 * based on the global Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType setting. Every factory
 * method uses the same pattern: DataBase builds the class from the Common.BLL namespace,
 * WebServices builds the same-named class from Common.BLLWCF, and any other value throws. Callers
 * depend only on the IBLL interface, so the rest of the program runs unchanged whichever source is
 * configured. The setting must be assigned before the first factory call.
 */
using System;

namespace Pelbevio.eTax.Common.BLLFactory
{
    /// <summary>
    /// Holds only static factory methods and keeps no cache, so each call returns a new object.
    /// </summary>
    public sealed class BLLInstance
    {

        /// <summary>
        /// 创建 Sys_Auth 的实例
        /// </summary>
        public static Pelbevio.eTax.Common.IBLL.ISys_Auth CreateSys_Auth()
        {
            // The setting is read again on every call, so changing it affects only later calls.
            // Objects created earlier keep the implementation they were built with.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DataBase:
                    // Database mode uses the Common.BLL class behind the interface.
                    return new Pelbevio.eTax.Common.BLL.Sys_Auth();
                case Common.Model.EnumDataSourceType.WebServices:
                    // Web-services mode uses the Common.BLLWCF class of the same name, behind the
                    // same interface.
                    return new Pelbevio.eTax.Common.BLLWCF.Sys_Auth();
               default:
                    // This branch is reached by any enum value not listed above, including an
                    // integer cast to the enum that matches no named member. The message is the
                    // setting's name immediately followed by the value's text, with no separator.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }


        /// <summary>
        /// 创建 Sys_Comp 的实例
        /// </summary>
        public static Pelbevio.eTax.Common.IBLL.ISys_Comp CreateSys_Comp()
        {
            // Same dispatch as CreateSys_Auth, for company records.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DataBase:
                    return new Pelbevio.eTax.Common.BLL.Sys_Comp();
                case Common.Model.EnumDataSourceType.WebServices:
                    return new Pelbevio.eTax.Common.BLLWCF.Sys_Comp();
               default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }


        /// <summary>
        /// 创建 Sys_CompTree 的实例
        /// </summary>
        public static Pelbevio.eTax.Common.IBLL.ISys_CompTree CreateSys_CompTree()
        {
            // Same dispatch, for the company tree.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DataBase:
                    return new Pelbevio.eTax.Common.BLL.Sys_CompTree();
                case Common.Model.EnumDataSourceType.WebServices:
                    return new Pelbevio.eTax.Common.BLLWCF.Sys_CompTree();
               default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }


        /// <summary>
        /// 创建 Sys_Log 的实例
        /// </summary>
        public static Pelbevio.eTax.Common.IBLL.ISys_Log CreateSys_Log()
        {
            // Same dispatch, for logs. Each call gives a separate log object.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DataBase:
                    return new Pelbevio.eTax.Common.BLL.Sys_Log();
                case Common.Model.EnumDataSourceType.WebServices:
                    return new Pelbevio.eTax.Common.BLLWCF.Sys_Log();
               default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }


        /// <summary>
        /// 创建 Sys_User 的实例
        /// </summary>
        public static Pelbevio.eTax.Common.IBLL.ISys_User CreateSys_User()
        {
            // Same dispatch, for users.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DataBase:
                    return new Pelbevio.eTax.Common.BLL.Sys_User();
                case Common.Model.EnumDataSourceType.WebServices:
                    return new Pelbevio.eTax.Common.BLLWCF.Sys_User();
               default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }


        /// <summary>
        /// 创建 Sys_UserComp 的实例
        /// </summary>
        public static Pelbevio.eTax.Common.IBLL.ISys_UserComp CreateSys_UserComp()
        {
            // Same dispatch, for the user-to-company association.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DataBase:
                    return new Pelbevio.eTax.Common.BLL.Sys_UserComp();
                case Common.Model.EnumDataSourceType.WebServices:
                    return new Pelbevio.eTax.Common.BLLWCF.Sys_UserComp();
               default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建 Sys_Version 的实例
        /// </summary>
        public static Pelbevio.eTax.Common.IBLL.ISys_Version CreateSys_Version()
        {
            // Same dispatch, for version data.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DataBase:
                    return new Pelbevio.eTax.Common.BLL.Sys_Version();
                case Common.Model.EnumDataSourceType.WebServices:
                    return new Pelbevio.eTax.Common.BLLWCF.Sys_Version();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 创建 Sys_CompYhxx 的实例
        /// </summary>
        public static Pelbevio.eTax.Common.IBLL.ISys_CompYhxx CreateSys_CompYhxx()
        {
            // Unlike the other methods, only the DataBase branch here constructs an object.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DataBase:
                    return new Pelbevio.eTax.Common.BLL.Sys_CompYhxx();
                case Common.Model.EnumDataSourceType.WebServices:
                    return null;
                default:
                    // As in the other methods, an unlisted data-source value throws instead of
                    // returning.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
    }
}
