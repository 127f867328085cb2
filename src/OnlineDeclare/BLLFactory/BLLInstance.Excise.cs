/*
 * Maps the configured data-source kind to an object behind each of a set of interfaces, with one
 * static factory method per interface. Every method reads the shared PublicInfo.DataSourceType
 * setting when it is called, so changing that setting affects all later calls. Results are never
 * cached: the SQL Server kind gets a freshly constructed object each time. The Oracle kind gets
 * null, and any other value raises a plain System.Exception, so callers must handle both a null
 * return and a throw. This part of the class declares no fields and keeps no state between calls.
 */
using System;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLL;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.OnlineDeclare.BLLFactory
{
    public sealed partial class BLLInstance
    {
        #region CreateInstance
        /// <summary>
        /// 从数据源中创建OD_XF_CPY_BQDSDJSEJSB实例
        /// </summary>
        public static IOD_XF_CPY_BQDSDJSEJSB CreateOD_XF_CPY_BQDSDJSEJSB()
        {
            // Reads the shared setting again on every call rather than once, so what this returns
            // always matches whatever PublicInfo.DataSourceType holds at that instant.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    // Builds a new object on each call, so two calls give two distinct instances
                    // and state held in one is not seen through the other.
                    return new OD_XF_CPY_BQDSDJSEJSB();
                case EnumDataSourceType.OracleDAL:
                    // For the Oracle kind the caller gets null. Calling a member of
                    // IOD_XF_CPY_BQDSDJSEJSB on that result throws a NullReferenceException at the
                    // call site, not inside this factory.
                    return null;
                default:
                    // Any value other than the two listed kinds ends here. The enum text is
                    // appended with no separator, so an undefined value such as 7 cast to the enum
                    // gives the message Common.Model.PublicInfo.DataSourceType7.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_CPY_BQZYKCSEJSB实例
        /// </summary>
        public static IOD_XF_CPY_BQZYKCSEJSB CreateOD_XF_CPY_BQZYKCSEJSB()
        {
            // Uses the same dispatch as its neighbours: the branch taken decides whether the
            // caller gets an IOD_XF_CPY_BQZYKCSEJSB object, null, or an exception.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_CPY_BQZYKCSEJSB();
                case EnumDataSourceType.OracleDAL:
                    // Null means the Oracle setting gives no IOD_XF_CPY_BQZYKCSEJSB through this
                    // factory, so callers must test the result before use.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_CPY_JMJSB实例
        /// </summary>
        public static IOD_XF_CPY_JMJSB CreateOD_XF_CPY_JMJSB()
        {
            // Because the switch covers only two named kinds, adding a new enum member without a
            // case here makes this method throw for it.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    // The concrete object is handed back only as IOD_XF_CPY_JMJSB, so callers see
                    // just the members that interface declares.
                    return new OD_XF_CPY_JMJSB();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_CPY_NSBB实例
        /// </summary>
        public static IOD_XF_CPY_NSBB CreateOD_XF_CPY_NSBB()
        {
            // Reads the static setting on each call. A caller that caches the returned
            // IOD_XF_CPY_NSBB keeps the kind chosen at the time of the call, even if the setting
            // changes later.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_CPY_NSBB();
                case EnumDataSourceType.OracleDAL:
                    // Returns without constructing anything, so no SQL Server object is created
                    // when the Oracle kind is configured.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_CPY_XFSKSPZMX实例
        /// </summary>
        public static IOD_XF_CPY_XFSKSPZMX CreateOD_XF_CPY_XFSKSPZMX()
        {
            // The branches are checked by enum value. Only the SQL Server kind yields a usable
            // object from this method.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_CPY_XFSKSPZMX();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    // The thrown exception is the base Exception type, so a catch block must catch
                    // Exception itself to handle it here.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_CPY_XSMXB实例
        /// </summary>
        public static IOD_XF_CPY_XSMXB CreateOD_XF_CPY_XSMXB()
        {
            // Reads the setting once per call. With the SQL Server kind set, three calls give
            // three separate IOD_XF_CPY_XSMXB instances.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_CPY_XSMXB();
                case EnumDataSourceType.OracleDAL:
                    // Callers that chain a member call directly onto this factory fail when the
                    // Oracle kind is active, because the result is null.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_CPY_BQWTJGQKBGB_1实例
        /// </summary>
        public static IOD_XF_CPY_BQWTJGQKBGB_1 CreateOD_XF_CPY_BQWTJGQKBGB_1()
        {
            // This and the two methods that follow differ only in their numeric suffix. Each
            // returns its own interface, and their results are not interchangeable.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    // Creates the object for suffix 1. The suffix 2 and 3 factories below each
                    // construct their own type.
                    return new OD_XF_CPY_BQWTJGQKBGB_1();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_CPY_BQWTJGQKBGB_2实例
        /// </summary>
        public static IOD_XF_CPY_BQWTJGQKBGB_2 CreateOD_XF_CPY_BQWTJGQKBGB_2()
        {
            // Uses the same selection rule as the suffix 1 factory, applied to
            // IOD_XF_CPY_BQWTJGQKBGB_2.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_CPY_BQWTJGQKBGB_2();
                case EnumDataSourceType.OracleDAL:
                    // The null result is the same for every suffix, so all three of these
                    // factories need a null check under the Oracle kind.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_CPY_BQWTJGQKBGB_3实例
        /// </summary>
        public static IOD_XF_CPY_BQWTJGQKBGB_3 CreateOD_XF_CPY_BQWTJGQKBGB_3()
        {
            // The last of the numbered set, with the same dispatch as its siblings.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_CPY_BQWTJGQKBGB_3();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    // An unlisted kind throws before any object is built, so nothing is left
                    // half-created.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_CPY_BQZYKCSEJSBNew实例
        /// </summary>
        public static IOD_XF_CPY_BQZYKCSEJSBNew CreateOD_XF_CPY_BQZYKCSEJSBNew()
        {
            // Returns IOD_XF_CPY_BQZYKCSEJSBNew, a separate interface from the one returned by
            // CreateOD_XF_CPY_BQZYKCSEJSB. Callers choose between them by calling the factory they
            // need.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    // Constructs the type whose name carries the New suffix. It is not the object
                    // built by CreateOD_XF_CPY_BQZYKCSEJSB above.
                    return new OD_XF_CPY_BQZYKCSEJSBNew();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_JJJJ_BJZBSBB实例
        /// </summary>
        public static IOD_XF_JJJJ_BJZBSBB CreateOD_XF_JJJJ_BJZBSBB()
        {
            // This method begins the JJJJ-named group, which follows the same three-way dispatch
            // as the CPY group.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_JJJJ_BJZBSBB();
                case EnumDataSourceType.OracleDAL:
                    // The Oracle branch yields null here just as in the CPY group, so the null
                    // check applies across groups.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_JJJJ_BQDSDJSEJSB实例
        /// </summary>
        public static IOD_XF_JJJJ_BQDSDJSEJSB CreateOD_XF_JJJJ_BQDSDJSEJSB()
        {
            // The setting is read at call time. With SQL Server configured, this returns a new
            // IOD_XF_JJJJ_BQDSDJSEJSB on every invocation.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_JJJJ_BQDSDJSEJSB();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    // The message carries the offending setting's text, which shows which
                    // unexpected kind reached this factory.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_JJJJ_BQZYDJSEJSB实例
        /// </summary>
        public static IOD_XF_JJJJ_BQZYDJSEJSB CreateOD_XF_JJJJ_BQZYDJSEJSB()
        {
            // Three outcomes are possible: an instance, null, or an exception. A caller wrapping
            // this in try/catch still has to test for null.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    // A freshly built object, owned by the caller from the moment it is returned.
                    return new OD_XF_JJJJ_BQZYDJSEJSB();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_JJJJ_JSJGBJQD实例
        /// </summary>
        public static IOD_XF_JJJJ_JSJGBJQD CreateOD_XF_JJJJ_JSJGBJQD()
        {
            // Returns IOD_XF_JJJJ_JSJGBJQD, chosen by the same enum check as the rest of the
            // class.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_JJJJ_JSJGBJQD();
                case EnumDataSourceType.OracleDAL:
                    // Code that stores this result in a field keeps null for the Oracle kind until
                    // it calls the factory again.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_JJJJ_NSSB实例
        /// </summary>
        public static IOD_XF_JJJJ_NSSB CreateOD_XF_JJJJ_NSSB()
        {
            // Depends only on the static setting and takes no parameters, so its result cannot be
            // steered per call.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    // Each call makes a new IOD_XF_JJJJ_NSSB. Reusing one instance is up to the
                    // caller.
                    return new OD_XF_JJJJ_NSSB();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_JJJJ_SCJYQKB实例
        /// </summary>
        public static IOD_XF_JJJJ_SCJYQKB CreateOD_XF_JJJJ_SCJYQKB()
        {
            // Uses the same switch as elsewhere. The JJJJ group ends after this method.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_JJJJ_SCJYQKB();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    // Throws for any kind outside the two cases, including values cast from
                    // integers that match no enum member.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_JYPF_NSSBPF实例
        /// </summary>
        public static IOD_XF_JYPF_NSSBPF CreateOD_XF_JYPF_NSSBPF()
        {
            // This method starts the JYPF-named pair, which uses identical selection logic.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_JYPF_NSSBPF();
                case EnumDataSourceType.OracleDAL:
                    // Null here leaves callers of IOD_XF_JYPF_NSSBPF without an object under the
                    // Oracle kind.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_JYPF_NSSBPFMXB实例
        /// </summary>
        public static IOD_XF_JYPF_NSSBPFMXB CreateOD_XF_JYPF_NSSBPFMXB()
        {
            // The second JYPF factory returns the MXB variant, a separate interface from
            // IOD_XF_JYPF_NSSBPF.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    // Gives a fresh instance, independent of any object returned by
                    // CreateOD_XF_JYPF_NSSBPF.
                    return new OD_XF_JYPF_NSSBPFMXB();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_QT_BQDSDJSEJSB实例
        /// </summary>
        public static IOD_XF_QT_BQDSDJSEJSB CreateOD_XF_QT_BQDSDJSEJSB()
        {
            // The QT-named factories are spread through the class. This one returns
            // IOD_XF_QT_BQDSDJSEJSB.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_QT_BQDSDJSEJSB();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    // For example, if the setting holds an undefined value 9, the text after the
                    // fixed prefix is 9.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_XQC_NSSB实例
        /// </summary>
        public static IOD_XF_XQC_NSSB CreateOD_XF_XQC_NSSB()
        {
            // This method begins the XQC-named entries and follows the same rule: SQL Server
            // yields an object, Oracle yields null, and anything else throws.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_XQC_NSSB();
                case EnumDataSourceType.OracleDAL:
                    // Returns null without touching the data source, so the failure only shows
                    // when the caller uses the result.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_XQC_SCJYQKB实例
        /// </summary>
        public static IOD_XF_XQC_SCJYQKB CreateOD_XF_XQC_SCJYQKB()
        {
            // Reads PublicInfo.DataSourceType anew, so switching the setting between two calls can
            // change the result from an object to null.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    // Each SQL Server call yields a new IOD_XF_XQC_SCJYQKB.
                    return new OD_XF_XQC_SCJYQKB();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_YL_BQDSDJSEJSB实例
        /// </summary>
        public static IOD_XF_YL_BQDSDJSEJSB CreateOD_XF_YL_BQDSDJSEJSB()
        {
            // This method starts the YL-named group, which contains five factories with identical
            // selection logic.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_YL_BQDSDJSEJSB();
                case EnumDataSourceType.OracleDAL:
                    // The Oracle outcome is null for every YL factory, and callers need the same
                    // guard for each one.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_YL_BQZYKCSEJSB实例
        /// </summary>
        public static IOD_XF_YL_BQZYKCSEJSB CreateOD_XF_YL_BQZYKCSEJSB()
        {
            // Returns IOD_XF_YL_BQZYKCSEJSB, which is separate from the CPY and QT interfaces with
            // similar name endings.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_YL_BQZYKCSEJSB();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    // As in every factory here, an exception is raised only for kinds outside the
                    // two handled cases, never for Oracle.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_YL_GPHJSJG实例
        /// </summary>
        public static IOD_XF_YL_GPHJSJG CreateOD_XF_YL_GPHJSJG()
        {
            // Dispatches on the same setting. Nothing in the method depends on earlier calls.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    // A new IOD_XF_YL_GPHJSJG is constructed for each request.
                    return new OD_XF_YL_GPHJSJG();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_YL_NSSB实例
        /// </summary>
        public static IOD_XF_YL_NSSB CreateOD_XF_YL_NSSB()
        {
            // Uses the same three-way switch, here for the YL NSSB interface.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_YL_NSSB();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    // The prefix names the setting's location, and the appended text names its
                    // value, for example Common.Model.PublicInfo.DataSourceType7 for an undefined
                    // 7.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_YL_XSMXB实例
        /// </summary>
        public static IOD_XF_YL_XSMXB CreateOD_XF_YL_XSMXB()
        {
            // This is the final YL factory. It returns IOD_XF_YL_XSMXB, which differs from
            // IOD_XF_CPY_XSMXB.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_YL_XSMXB();
                case EnumDataSourceType.OracleDAL:
                    // Null for Oracle, consistent with the rest of the YL group.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_DC_ZB实例
        /// </summary>
        public static IOD_XF_DC_ZB CreateOD_XF_DC_ZB()
        {
            // This method begins the DC-named trio: ZB, JM and DSDJ, each with its own interface.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    // Builds the DC ZB object. Its JM and DSDJ siblings are separate instances,
                    // created only through their own factories.
                    return new OD_XF_DC_ZB();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_DC_JM实例
        /// </summary>
        public static IOD_XF_DC_JM CreateOD_XF_DC_JM()
        {
            // Uses the same dispatch rule for IOD_XF_DC_JM.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_DC_JM();
                case EnumDataSourceType.OracleDAL:
                    // Under Oracle no DC object is produced here either.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_DC_DSDJ实例
        /// </summary>
        public static IOD_XF_DC_DSDJ CreateOD_XF_DC_DSDJ()
        {
            // Completes the DC trio with the same switch.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_DC_DSDJ();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    // Thrown for an unlisted kind before any construction, just like the other DC
                    // factories.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_TL_ZB实例
        /// </summary>
        public static IOD_XF_TL_ZB CreateOD_XF_TL_ZB()
        {
            // This method begins the TL-named trio, which mirrors the DC trio with its own
            // interfaces.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    // Returns a new IOD_XF_TL_ZB for each call, with nothing shared with the DC ZB
                    // object.
                    return new OD_XF_TL_ZB();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_TL_JM实例
        /// </summary>
        public static IOD_XF_TL_JM CreateOD_XF_TL_JM()
        {
            // Reads the setting at call time, like every factory in the class.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_TL_JM();
                case EnumDataSourceType.OracleDAL:
                    // Callers of IOD_XF_TL_JM need a null check under the Oracle kind.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_TL_DSDJ实例
        /// </summary>
        public static IOD_XF_TL_DSDJ CreateOD_XF_TL_DSDJ()
        {
            // The last TL factory, using the same selection logic.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_TL_DSDJ();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    // An unrecognised setting makes this throw rather than return a default
                    // object.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_QT_BQZYKCSEJSB实例
        /// </summary>
        public static IOD_XF_QT_BQZYKCSEJSB CreateOD_XF_QT_BQZYKCSEJSB()
        {
            // Another QT factory, separate from CreateOD_XF_QT_BQDSDJSEJSB earlier in the class.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    // Creates a fresh IOD_XF_QT_BQZYKCSEJSB each time the SQL Server kind is set.
                    return new OD_XF_QT_BQZYKCSEJSB();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_QT_NSSB实例
        /// </summary>
        public static IOD_XF_QT_NSSB CreateOD_XF_QT_NSSB()
        {
            // Uses the same three-way dispatch, here returning IOD_XF_QT_NSSB.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_QT_NSSB();
                case EnumDataSourceType.OracleDAL:
                    // For the Oracle kind, null is returned here just as it is for the other QT
                    // factories.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_QT_SCJYQKB实例
        /// </summary>
        public static IOD_XF_QT_SCJYQKB CreateOD_XF_QT_SCJYQKB()
        {
            // Returns IOD_XF_QT_SCJYQKB. The JJJJ and XQC groups each have a SCJYQKB interface of
            // their own.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_QT_SCJYQKB();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    // Throws the base Exception with the setting's text appended.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_QT_ZYKCXFSPZMXB实例
        /// </summary>
        public static IOD_XF_QT_ZYKCXFSPZMXB CreateOD_XF_QT_ZYKCXFSPZMXB()
        {
            // This is the last QT factory, and it uses the same selection rule.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    // Builds a new IOD_XF_QT_ZYKCXFSPZMXB on each call.
                    return new OD_XF_QT_ZYKCXFSPZMXB();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_XQC_BQDSDJSEJSB实例
        /// </summary>
        public static IOD_XF_XQC_BQDSDJSEJSB CreateOD_XF_XQC_BQDSDJSEJSB()
        {
            // A second XQC factory, placed after the QT group but with the same logic as
            // CreateOD_XF_XQC_NSSB.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_XQC_BQDSDJSEJSB();
                case EnumDataSourceType.OracleDAL:
                    // Null under Oracle, like the other XQC entries.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_Com_Fjsfb_1实例
        /// </summary>
        public static IOD_XF_Com_Fjsfb_1 CreateOD_XF_Com_Fjsfb_1()
        {
            // This method begins the Com-named factories, whose names end in a suffix or a
            // lower-case name.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    // Constructs the suffix 1 object. The suffix 2 object comes only from the next
                    // factory.
                    return new OD_XF_Com_Fjsfb_1();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_Com_Fjsfb_2实例
        /// </summary>
        public static IOD_XF_Com_Fjsfb_2 CreateOD_XF_Com_Fjsfb_2()
        {
            // Uses the same dispatch for IOD_XF_Com_Fjsfb_2.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_Com_Fjsfb_2();
                case EnumDataSourceType.OracleDAL:
                    // Returning null here means code that expects both Fjsfb objects gets neither
                    // under Oracle.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_XF_Com_dqdezxsbb实例
        /// </summary>
        public static IOD_XF_Com_dqdezxsbb CreateOD_XF_Com_dqdezxsbb()
        {
            // The final Com factory, with the same three-way dispatch.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_XF_Com_dqdezxsbb();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    // Throws for kinds outside the two cases, the same as all the factories above.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_SD_FLZL_01JR实例
        /// </summary>
        public static IOD_SD_FLZL_01JR CreateOD_SD_FLZL_01JR()
        {
            // This method begins the SD-named FLZL factories, which use the same switch as the
            // XF-named ones.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    // Builds a new IOD_SD_FLZL_01JR per call.
                    return new OD_SD_FLZL_01JR();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_SD_FLZL_01SY实例
        /// </summary>
        public static IOD_SD_FLZL_01SY CreateOD_SD_FLZL_01SY()
        {
            // Reads the setting at call time for IOD_SD_FLZL_01SY.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_SD_FLZL_01SY();
                case EnumDataSourceType.OracleDAL:
                    // Null under Oracle, so callers of this SD interface must guard for it too.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_SD_FLZL_01YB实例
        /// </summary>
        public static IOD_SD_FLZL_01YB CreateOD_SD_FLZL_01YB()
        {
            // Uses the same dispatch for the 01YB interface.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    return new OD_SD_FLZL_01YB();
                case EnumDataSourceType.OracleDAL:
                    return null;
                default:
                    // An unlisted kind throws here with the same message format.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// 从数据源中创建OD_SD_FLZL_02JR实例
        /// </summary>
        public static IOD_SD_FLZL_02JR CreateOD_SD_FLZL_02JR()
        {
            // The last factory in this part, returning IOD_SD_FLZL_02JR under the same rule.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServerDAL:
                    // Each call yields a separate IOD_SD_FLZL_02JR instance.
                    return new OD_SD_FLZL_02JR();
                case EnumDataSourceType.OracleDAL:
                    // Null for Oracle, matching every other factory in this part.
                    return null;
                default:
                    // An unlisted kind throws here as in every method above. Adding an enum member
                    // means each factory needs its own new case.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
    }
}
