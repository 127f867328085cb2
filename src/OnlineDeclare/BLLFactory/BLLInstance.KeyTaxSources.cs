/*
 * Static factory methods hand out business-layer objects for a range of IOD_ interfaces, each
 * built from the BLL class of the same name without the leading I. Every method reads
 * PublicInfo.DataSourceType at the moment of the call and switches on it. SqlServer yields a new
 * instance, while Oracle and any other value fall into a shared branch that throws
 * System.Exception. No state is kept between calls, so each call returns a separate object, and
 * the data source setting must already hold SqlServer before any of these factories is used.
 */
using System;

using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLL;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.OnlineDeclare.BLLFactory
{
    /// <summary>
    /// 业务层类别实例全部使用这个类的方法
    /// </summary>
    public sealed partial class BLLInstance
    {
        /// <summary>
        /// Returns the object as IOD_SD_A_N_QYHBBGB3 so callers compile only against the interface
        /// and never name the concrete OD_SD_A_N_QYHBBGB3.
        /// </summary>
        public static IOD_SD_A_N_QYHBBGB3 CreateOD_SD_A_N_QYHBBGB3()
        {
            // The setting is read on every call rather than cached, so changing
            // PublicInfo.DataSourceType affects later calls but not objects already handed out.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_SD_A_N_QYHBBGB3();
                // Oracle has no statement of its own; stacked on default, it shares the throw, so
                // SqlServer is the only value that produces an object.
                case EnumDataSourceType.Oracle:
                default:
                    // The value is appended with no separator, so for Oracle the message reads
                    // "Common.Model.PublicInfo.DataSourceTypeOracle", using the enum member's
                    // name.
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// Never returns null: the result is either a new OD_SD_A_N_QYHBBGB4 or an exception.
        /// </summary>
        public static IOD_SD_A_N_QYHBBGB4 CreateOD_SD_A_N_QYHBBGB4()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    // A new object is built on each call, so two calls give two distinct instances
                    // that share nothing through this factory.
                    return new OD_SD_A_N_QYHBBGB4();
                case EnumDataSourceType.Oracle:
                default:
                    // An enum value with no defined member, for example one cast from 9, prints as
                    // its number, giving "Common.Model.PublicInfo.DataSourceType9".
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        public static IOD_SD_A_N_QYHBBGB5 CreateOD_SD_A_N_QYHBBGB5()
        {
            switch (PublicInfo.DataSourceType)
            {
                // The concrete class needs an accessible parameterless constructor; anything that
                // constructor throws passes straight out of this factory.
                case EnumDataSourceType.SqlServer:
                    return new OD_SD_A_N_QYHBBGB5();
                case EnumDataSourceType.Oracle:
                default:
                    // The thrown type is plain System.Exception, so a caller can only catch it as
                    // Exception and must read the message to see which setting was in force.
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// Static, like every factory here, so no BLLInstance object is needed to call it.
        /// </summary>
        public static IOD_SD_A_N_QYFLBGB1 CreateOD_SD_A_N_QYFLBGB1()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_SD_A_N_QYFLBGB1();
                // Any enum member other than SqlServer, including members added later, lands on
                // these labels until it is given its own case.
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// Same contract as its neighbours: with DataSourceType set to SqlServer it returns a new
        /// OD_SD_A_N_QYFLBGB2, otherwise it throws.
        /// </summary>
        public static IOD_SD_A_N_QYFLBGB2 CreateOD_SD_A_N_QYFLBGB2()
        {
            // Nothing is locked around this read, so concurrent callers each see whatever value
            // the property holds at their own moment of entry.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_SD_A_N_QYFLBGB2();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// Pairs the IOD_SD_A_N_QYFLBGB3 interface with its same-named concrete class; renaming
        /// either side breaks this line at compile time.
        /// </summary>
        public static IOD_SD_A_N_QYFLBGB3 CreateOD_SD_A_N_QYFLBGB3()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_SD_A_N_QYFLBGB3();
                case EnumDataSourceType.Oracle:
                default:
                    // With DataSourceType set to Oracle, calling this method raises the exception
                    // here before any OD_SD_A_N_QYFLBGB3 is constructed.
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// The returned object is owned by the caller; this factory keeps no reference to it.
        /// </summary>
        public static IOD_SD_A_N_QYFLBGB4 CreateOD_SD_A_N_QYFLBGB4()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_SD_A_N_QYFLBGB4();
                case EnumDataSourceType.Oracle:
                default:
                    // The property is read a second time to build the text, so the message shows
                    // its value at the moment of the throw.
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// Behaves like the other factories: SqlServer gives a new OD_SD_A_N_QYFLBGB5, any other
        /// setting throws.
        /// </summary>
        public static IOD_SD_A_N_QYFLBGB5 CreateOD_SD_A_N_QYFLBGB5()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_SD_A_N_QYFLBGB5();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// Interface and class differ only by the leading I, the pattern each factory here follows.
        /// </summary>
        public static IOD_SD_A_N_QYCZSDSTSXSWCLTJB CreateOD_SD_A_N_QYCZSDSTSXSWCLTJB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_SD_A_N_QYCZSDSTSXSWCLTJB();
                case EnumDataSourceType.Oracle:
                default:
                    // Worked case: with DataSourceType equal to Oracle, the caller receives an
                    // Exception whose message ends in "Oracle" and gets no
                    // IOD_SD_A_N_QYCZSDSTSXSWCLTJB.
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// Each numbered variant from 1 to 4 in this group has its own factory; none shares an
        /// instance with another.
        /// </summary>
        public static IOD_SD_A_N_JMQYZCHZTSXSWCLSBB1 CreateOD_SD_A_N_JMQYZCHZTSXSWCLSBB1()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_SD_A_N_JMQYZCHZTSXSWCLSBB1();
                // Oracle is named but does nothing different from default, so setting Oracle fails
                // in the same way as an unknown value.
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// Returns a fresh OD_SD_A_N_JMQYZCHZTSXSWCLSBB2 on SqlServer; callers that need one object
        /// across steps must keep the returned reference.
        /// </summary>
        public static IOD_SD_A_N_JMQYZCHZTSXSWCLSBB2 CreateOD_SD_A_N_JMQYZCHZTSXSWCLSBB2()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_SD_A_N_JMQYZCHZTSXSWCLSBB2();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// With DataSourceType set to SqlServer this call only constructs an object; any further
        /// work happens when the caller uses it.
        /// </summary>
        public static IOD_SD_A_N_JMQYZCHZTSXSWCLSBB3 CreateOD_SD_A_N_JMQYZCHZTSXSWCLSBB3()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_SD_A_N_JMQYZCHZTSXSWCLSBB3();
                case EnumDataSourceType.Oracle:
                default:
                    // Control never leaves the switch normally on this path, so no return
                    // statement follows the switch.
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// Same SqlServer-only contract for OD_SD_A_N_JMQYZCHZTSXSWCLSBB4.
        /// </summary>
        public static IOD_SD_A_N_JMQYZCHZTSXSWCLSBB4 CreateOD_SD_A_N_JMQYZCHZTSXSWCLSBB4()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_SD_A_N_JMQYZCHZTSXSWCLSBB4();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// Typed by IOD_SD_A_N_FHBXZCTZDYNSTZMXB, so a caller can swap in any object implementing
        /// that interface without touching this file.
        /// </summary>
        public static IOD_SD_A_N_FHBXZCTZDYNSTZMXB CreateOD_SD_A_N_FHBXZCTZDYNSTZMXB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_SD_A_N_FHBXZCTZDYNSTZMXB();
                case EnumDataSourceType.Oracle:
                default:
                    // An unsupported setting surfaces here as an exception, so the failure appears
                    // at the first factory call rather than later.
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// A new OD_SD_A_N_HZNSQYFZJGYBAYHSXQD per call; nothing is pooled or reused.
        /// </summary>
        public static IOD_SD_A_N_HZNSQYFZJGYBAYHSXQD CreateOD_SD_A_N_HZNSQYFZJGYBAYHSXQD()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_SD_A_N_HZNSQYFZJGYBAYHSXQD();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// Same dispatch rule applies to the IOD_XF_ pair: SqlServer gives an object, other
        /// settings throw.
        /// </summary>
        public static IOD_XF_CPY_DKSKTZ CreateOD_XF_CPY_DKSKTZ()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_XF_CPY_DKSKTZ();
                case EnumDataSourceType.Oracle:
                default:
                    // Because the message carries only the setting's value, a caller cannot tell
                    // from it which of these factories threw; the stack trace shows that.
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// Yields an OD_XF_CPY_KCBGB behind IOD_XF_CPY_KCBGB when the data source is SqlServer.
        /// </summary>
        public static IOD_XF_CPY_KCBGB CreateOD_XF_CPY_KCBGB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_XF_CPY_KCBGB();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// First of the ZDSY factories; all of them follow the same rule that an instance is
        /// returned only when the setting is SqlServer.
        /// </summary>
        public static IOD_ZDSY_QYJBXXB CreateOD_ZDSY_QYJBXXB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_ZDSY_QYJBXXB();
                case EnumDataSourceType.Oracle:
                default:
                    // Example: an undefined value cast from 5 would give the message
                    // "Common.Model.PublicInfo.DataSourceType5".
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// The object comes back as its interface; a caller needing the concrete type must cast it.
        /// </summary>
        public static IOD_ZDSY_ZDSYQYSSXXB CreateOD_ZDSY_ZDSYQYSSXXB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_ZDSY_ZDSYQYSSXXB();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// The _BY and _LJ classes below are distinct types with separate factories; one cannot
        /// stand in for the other.
        /// </summary>
        public static IOD_ZDSY_ZDSYQYZYCPYSSXXB_BY CreateOD_ZDSY_ZDSYQYZYCPYSSXXB_BY()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_ZDSY_ZDSYQYZYCPYSSXXB_BY();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// Returns a new OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ each time it runs under SqlServer.
        /// </summary>
        public static IOD_ZDSY_ZDSYQYZYCPYSSXXB_LJ CreateOD_ZDSY_ZDSYQYZYCPYSSXXB_LJ()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// Same rule for OD_ZDSY_ZDSYQYCWXXB: SqlServer builds it, any other value throws.
        /// </summary>
        public static IOD_ZDSY_ZDSYQYCWXXB CreateOD_ZDSY_ZDSYQYCWXXB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_ZDSY_ZDSYQYCWXXB();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }

        /// <summary>
        /// Same pattern; with a non-SqlServer setting the call throws before OD_ZDSY_ZDSYQYJQDCWJB
        /// is touched.
        /// </summary>
        public static IOD_ZDSY_ZDSYQYJQDCWJB CreateOD_ZDSY_ZDSYQYJQDCWJB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_ZDSY_ZDSYQYJQDCWJB();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// Covers the IOD_SB_ZDSY_SBSHResult interface; the same SqlServer-only rule holds.
        /// </summary>
        public static IOD_SB_ZDSY_SBSHResult CreateOD_SB_ZDSY_SBSHResult()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_SB_ZDSY_SBSHResult();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }

        /// <summary>
        /// The 2018 and 2019 classes below are separate types from the unnumbered ZDSY ones, each
        /// with its own factory.
        /// </summary>
        public static IOD_ZDSY_2018ZDSYQYSSXXB CreateOD_ZDSY_2018ZDSYQYSSXXB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_ZDSY_2018ZDSYQYSSXXB();
                case EnumDataSourceType.Oracle:
                default:
                    // Oracle reaches this throw exactly as an unrecognised value does.
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }


        /// <summary>
        /// Returns a new OD_ZDSY_2019CWXXB for SqlServer and nothing for any other setting.
        /// </summary>
        public static IOD_ZDSY_2019CWXXB CreateOD_ZDSY_2019CWXXB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_ZDSY_2019CWXXB();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }

        /// <summary>
        /// Same construction for OD_ZDSY_2019JBXXB; repeated calls give independent objects.
        /// </summary>
        public static IOD_ZDSY_2019JBXXB CreateOD_ZDSY_2019JBXXB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_ZDSY_2019JBXXB();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// Returns OD_ZDSY_2019JQDCWJB behind its interface when the setting is SqlServer.
        /// </summary>
        public static IOD_ZDSY_2019JQDCWJB CreateOD_ZDSY_2019JQDCWJB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_ZDSY_2019JQDCWJB();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }

        /// <summary>
        /// Same SqlServer-only rule for OD_ZDSY_2019SBSHResult.
        /// </summary>
        public static IOD_ZDSY_2019SBSHResult CreateOD_ZDSY_2019SBSHResult()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_ZDSY_2019SBSHResult();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// OD_ZDSY_2019SSXXB is built the same way, one new object per call.
        /// </summary>
        public static IOD_ZDSY_2019SSXXB CreateOD_ZDSY_2019SSXXB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_ZDSY_2019SSXXB();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }


        /// <summary>
        /// The 2019 _BY variant has its own factory, separate from the _LJ one below.
        /// </summary>
        public static IOD_ZDSY_2019ZYCPYSSXXB_BY CreateOD_ZDSY_2019ZYCPYSSXXB_BY()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_ZDSY_2019ZYCPYSSXXB_BY();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// Returns a new OD_ZDSY_2019ZYCPYSSXXB_LJ under SqlServer.
        /// </summary>
        public static IOD_ZDSY_2019ZYCPYSSXXB_LJ CreateOD_ZDSY_2019ZYCPYSSXXB_LJ()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_ZDSY_2019ZYCPYSSXXB_LJ();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }

        /// <summary>
        /// The WTDZSK pair below follows the same rule: SqlServer builds the object, any other
        /// setting throws.
        /// </summary>
        public static IOD_WTDZSK_BGB CreateOD_WTDZSK_BGB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_WTDZSK_BGB();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }

        /// <summary>
        /// Returns OD_WTDZSK_MXBGB behind IOD_WTDZSK_MXBGB; other settings throw before
        /// construction.
        /// </summary>
        public static IOD_WTDZSK_MXBGB CreateOD_WTDZSK_MXBGB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_WTDZSK_MXBGB();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }

        /// <summary>
        /// The numbered SDS variants 1 to 4 each have their own factory.
        /// </summary>
        public static IOD_SDS_KJQYSDSBGB1 CreateOD_SDS_KJQYSDSBGB1()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_SDS_KJQYSDSBGB1();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }

        public static IOD_SDS_KJQYSDSBGB2 CreateOD_SDS_KJQYSDSBGB2()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_SDS_KJQYSDSBGB2();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }

        /// <summary>
        /// Same contract for variant 3: a new object under SqlServer, an exception otherwise.
        /// </summary>
        public static IOD_SDS_KJQYSDSBGB3 CreateOD_SDS_KJQYSDSBGB3()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_SDS_KJQYSDSBGB3();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }

        public static IOD_SDS_KJQYSDSBGB4 CreateOD_SDS_KJQYSDSBGB4()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_SDS_KJQYSDSBGB4();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }

        /// <summary>
        /// The two HTBAXX variants each have their own factory.
        /// </summary>
        public static IOD_SDS_KJQYSDSHTBAXX1 CreateOD_SDS_KJQYSDSHTBAXX1()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_SDS_KJQYSDSHTBAXX1();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// Returns a new OD_SDS_KJQYSDSHTBAXX2 each time it is called under SqlServer.
        /// </summary>
        public static IOD_SDS_KJQYSDSHTBAXX2 CreateOD_SDS_KJQYSDSHTBAXX2()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_SDS_KJQYSDSHTBAXX2();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }

        /// <summary>
        /// The FJMQYSDS factories, variants 1 to 3, follow the same SqlServer-only rule.
        /// </summary>
        public static IOD_FJMQYSDS_HDZS_NB_NSSBB1 CreateOD_FJMQYSDS_HDZS_NB_NSSBB1()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_FJMQYSDS_HDZS_NB_NSSBB1();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }

        public static IOD_FJMQYSDS_HDZS_NB_NSSBB2 CreateOD_FJMQYSDS_HDZS_NB_NSSBB2()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_FJMQYSDS_HDZS_NB_NSSBB2();
                case EnumDataSourceType.Oracle:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }

        /// <summary>
        /// Same as the two before it: the call fails at once unless the setting is SqlServer.
        /// </summary>
        public static IOD_FJMQYSDS_HDZS_NB_NSSBB3 CreateOD_FJMQYSDS_HDZS_NB_NSSBB3()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new OD_FJMQYSDS_HDZS_NB_NSSBB3();
                case EnumDataSourceType.Oracle:
                default:
                    // As in every factory above, this throw is where an Oracle or unknown setting
                    // surfaces, with the value appended to the fixed text.
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
    }
}
