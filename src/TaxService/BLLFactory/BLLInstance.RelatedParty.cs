/*
 * Picks the concrete business-logic object behind each interface from the IBLL namespace, deciding
 * by the process-wide PublicInfo.DataSourceType value at the moment of the call. Every factory
 * method runs the same three-way switch: SqlServer yields a fresh instance from the BLL namespace,
 * WebService yields null, and any other value throws. The class keeps no fields, so nothing is
 * cached or shared between callers, and each call allocates its own object. The setting should
 * hold its intended value before any factory is called, because each call acts on whatever value
 * it reads at that moment.
 */
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.IBLL;
using System;

namespace Pelbevio.eTax.TaxService.BLLFactory
{
    /// <summary>
    /// BLL工厂
    /// </summary>
    public sealed partial class BLLInstance
    {
        /// <summary>
        /// 创建宣传税费缴款信息成交表BLL
        /// </summary>
        public static ITS_CXS_FYXXCJB CreateTS_CXS_FYXXCJB()
        {
            // The data source is read from the static PublicInfo.DataSourceType on every call
            // rather than once, so changing that setting at run time changes what later calls
            // return, while objects already handed out keep their concrete type.
            switch (PublicInfo.DataSourceType)
            {
                // Each call constructs a new TS_CXS_FYXXCJB and nothing is pooled, so two calls
                // give two distinct objects; any state a caller needs to keep must stay in the
                // object it holds.
                case EnumDataSourceType.SqlServer: return new TS_CXS_FYXXCJB();
                // WebService is a recognised value but yields null instead of an object; a caller
                // that uses the result without checking gets a NullReferenceException where it is
                // used, not here.
                case EnumDataSourceType.WebService: return null;
                // Any value not matched above lands here, including a number cast into the enum
                // that names no member; for example a stored 7 prints as "7" through ToString(),
                // so the message reads "Common.Model.PublicInfo.DataSourceType7".
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建城镇土地使用税缴款书信息成交表BLL
        /// </summary>
        public static ITS_CXS_TDSYXXCJB CreateTS_CXS_TDSYXXCJB()
        {
            // Like every factory in this class, this switch repeats the same three branches, so a
            // new EnumDataSourceType member has to be added to each switch or it falls through to
            // the throwing default.
            switch (PublicInfo.DataSourceType)
            {
                // Callers see only the ITS_CXS_TDSYXXCJB interface, so swapping the concrete class
                // for this table means changing this one line.
                case EnumDataSourceType.SqlServer: return new TS_CXS_TDSYXXCJB();
                case EnumDataSourceType.WebService: return null;
                // The thrown type is plain System.Exception, so a caller can only catch it broadly
                // or tell it apart by the message text.
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建城镇土地使用税优属信息成交表BLL
        /// </summary>
        public static ITS_CXS_TDSYYSXX CreateTS_CXS_TDSYYSXX()
        {
            // The switch has no side effects before a branch is chosen, so a throw from the
            // default leaves nothing half-built.
            switch (PublicInfo.DataSourceType)
            {
                // The object is created with its parameterless constructor; whatever setup it
                // needs has to happen inside that constructor or after the caller receives it.
                case EnumDataSourceType.SqlServer: return new TS_CXS_TDSYYSXX();
                // A null here is the normal result for WebService, not a failure, so code that
                // must run under both settings needs its own fallback.
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建印花税缴纳方式信息成交表BLL
        /// </summary>
        public static ITS_CXS_YSJMXZXX CreateTS_CXS_YSJMXZXX()
        {
            // With the setting at SqlServer, this returns the TS_CXS_YSJMXZXX implementation; with
            // WebService, null.
            switch (PublicInfo.DataSourceType)
            {
                // Returned through ITS_CXS_YSJMXZXX, so members that only exist on the concrete
                // class are out of reach without a cast.
                case EnumDataSourceType.SqlServer: return new TS_CXS_YSJMXZXX();
                case EnumDataSourceType.WebService: return null;
                // The exception is thrown while the method runs, so a bad setting shows up on the
                // first call to any factory, not at startup.
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建申报记录表(对应表名:	TS_HBS_10121000)BLL
        /// </summary>
        public static ITS_HBS_10121000 CreateTS_HBS_10121000()
        {
            // Serves the declaration-record table named in the summary; the choice again rests
            // only on the current data source setting.
            switch (PublicInfo.DataSourceType)
            {
                // A fresh TS_HBS_10121000 per call means two callers working on the same record
                // each hold their own object.
                case EnumDataSourceType.SqlServer: return new TS_HBS_10121000();
                // Under WebService even this core record table has no object, so every caller must
                // be ready for null.
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建企业基本信息(对应表名:	TS_HBS_10121001)BLL
        /// </summary>
        public static ITS_HBS_10121001 CreateTS_HBS_10121001()
        {
            // Same dispatch as above for the company basic-information table TS_HBS_10121001.
            switch (PublicInfo.DataSourceType)
            {
                // Instances are not disposed or tracked here; the caller owns the returned object
                // for as long as it keeps it.
                case EnumDataSourceType.SqlServer: return new TS_HBS_10121001();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建应交印花税申报抄报表(对应表名:	TS_HBS_10121002)BLL
        /// </summary>
        public static ITS_HBS_10121002 CreateTS_HBS_10121002()
        {
            // Factory for TS_HBS_10121002; a caller that gets null can tell the WebService case
            // apart from an unknown setting, since the unknown setting throws.
            switch (PublicInfo.DataSourceType)
            {
                // The interface and class share the table name apart from the leading I, which
                // pairs them one to one.
                case EnumDataSourceType.SqlServer: return new TS_HBS_10121002();
                case EnumDataSourceType.WebService: return null;
                // The message joins the property path and the enum name with no space, so a
                // SqlServer-like typo would print as one run-on word.
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建应交印花税申报抄报表(对应表名:	TS_HBS_10121003)BLL
        /// </summary>
        public static ITS_HBS_10121003 CreateTS_HBS_10121003()
        {
            // Factory for TS_HBS_10121003, following the same switch rule.
            switch (PublicInfo.DataSourceType)
            {
                // New object per call; pooling it here would make callers share whatever state it
                // carries.
                case EnumDataSourceType.SqlServer: return new TS_HBS_10121003();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建从价计征计算(货物运输合同)(对应表名:	TS_HBS_10121004)BLL
        /// </summary>
        public static ITS_HBS_10121004 CreateTS_HBS_10121004()
        {
            // Returns the object for TS_HBS_10121004, the ad valorem calculation table for freight
            // contracts named in the summary.
            switch (PublicInfo.DataSourceType)
            {
                // Constructed only when the setting is SqlServer; no other branch touches the BLL
                // namespace.
                case EnumDataSourceType.SqlServer: return new TS_HBS_10121004();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建从量计征计算(对应表名:	TS_HBS_10121005)BLL
        /// </summary>
        public static ITS_HBS_10121005 CreateTS_HBS_10121005()
        {
            // Factory for the quantity-based calculation table TS_HBS_10121005.
            switch (PublicInfo.DataSourceType)
            {
                // Each call yields its own TS_HBS_10121005, so repeated calls inside a loop
                // allocate once per iteration.
                case EnumDataSourceType.SqlServer: return new TS_HBS_10121005();
                case EnumDataSourceType.WebService: return null;
                // An unlisted setting stops the calling code here with an exception instead of
                // returning a value.
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建代征税金适用的征免税性质(对应表名:	TS_HBS_10121006)BLL
        /// </summary>
        public static ITS_HBS_10121006 CreateTS_HBS_10121006()
        {
            // Factory for TS_HBS_10121006, chosen by the same data source setting.
            switch (PublicInfo.DataSourceType)
            {
                // The concrete type is fixed at compile time; no reflection or configuration
                // decides which class is built.
                case EnumDataSourceType.SqlServer: return new TS_HBS_10121006();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建应交印花税报表_期初发生额(对应表名:	TS_HBS_10121021)BLL
        /// </summary>
        public static ITS_HBS_10121021 CreateTS_HBS_10121021()
        {
            // Factory for TS_HBS_10121021; WebService gives null and any unlisted value throws.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_HBS_10121021();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建应交印花税报表_收款信息(对应表名:	TS_HBS_10121022)BLL
        /// </summary>
        public static ITS_HBS_10121022 CreateTS_HBS_10121022()
        {
            // Factory for TS_HBS_10121022, same three-branch rule as the rest.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_HBS_10121022();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建应纳印花税计算_期初发生额(对应表名:	TS_HBS_10121023)BLL
        /// </summary>
        public static ITS_HBS_10121023 CreateTS_HBS_10121023()
        {
            // Factory for TS_HBS_10121023; the SqlServer branch builds a new object on each call.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_HBS_10121023();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建应纳印花税计算_交易信息(对应表名:	TS_HBS_10121024)BLL
        /// </summary>
        public static ITS_HBS_10121024 CreateTS_HBS_10121024()
        {
            // Factory for TS_HBS_10121024; callers get the interface, never the class.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_HBS_10121024();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建应纳印花税计算_未付缴款书信息(对应表名:	TS_HBS_10121025)BLL
        /// </summary>
        public static ITS_HBS_10121025 CreateTS_HBS_10121025()
        {
            // Factory for TS_HBS_10121025; a null result means the setting is WebService.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_HBS_10121025();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建欠费申报信息表ITS_SI_QFSB实体类
        /// </summary>
        public static ITS_SI_QFSB CreateITS_SI_QFSB()
        {
            // The method name carries the interface prefix ITS_SI_QFSB while the object built is
            // TS_SI_QFSB, so callers search for this factory by the interface name.
            switch (PublicInfo.DataSourceType)
            {
                // Builds TS_SI_QFSB behind the ITS_SI_QFSB interface.
                case EnumDataSourceType.SqlServer: return new TS_SI_QFSB();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建印花税申报业务导出主表
        /// </summary>
        public static ITS_GL_GFM0000 CreateTS_GL_GFM0000()
        {
            // Factory for TS_GL_GFM0000; the TS_GL_ factories from here on follow the same switch
            // without change.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_GFM0000();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建印花税申报业务导出子表
        /// </summary>
        public static ITS_GL_G000000_1 CreateTS_GL_G000000_1()
        {
            // Factory for TS_GL_G000000_1; the numbered variants _1 to _4 each get their own
            // method and class.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G000000_1();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建印花税申报业务导出子表
        /// </summary>
        public static ITS_GL_G000000_2 CreateTS_GL_G000000_2()
        {
            // Factory for TS_GL_G000000_2, one of the four sibling variants, each built
            // separately.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G000000_2();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建印花税申报业务导出子表
        /// </summary>
        public static ITS_GL_G000000_3 CreateTS_GL_G000000_3()
        {
            // Factory for TS_GL_G000000_3, chosen by the same setting.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G000000_3();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建印花税申报业务导出子表
        /// </summary>
        public static ITS_GL_G000000_4 CreateTS_GL_G000000_4()
        {
            // Factory for TS_GL_G000000_4, last of this group.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G000000_4();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建印花税申报业务导出主表
        /// </summary>
        public static ITS_GL_G100000_1 CreateTS_GL_G100000_1()
        {
            // Factory for TS_GL_G100000_1, first of four G100000 variants.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G100000_1();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建印花税申报业务导出子表
        /// </summary>
        public static ITS_GL_G100000_2 CreateTS_GL_G100000_2()
        {
            // Factory for TS_GL_G100000_2.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G100000_2();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建印花税申报业务导出子表
        /// </summary>
        public static ITS_GL_G100000_3 CreateTS_GL_G100000_3()
        {
            // Factory for TS_GL_G100000_3.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G100000_3();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建印花税申报业务导出子表
        /// </summary>
        public static ITS_GL_G100000_4 CreateTS_GL_G100000_4()
        {
            // Factory for TS_GL_G100000_4.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G100000_4();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建印花税申报业务导出子表
        /// </summary>
        public static ITS_GL_G101000 CreateTS_GL_G101000()
        {
            // Factory for TS_GL_G101000; returns null under WebService.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G101000();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建印花税申报业务导出子表
        /// </summary>
        public static ITS_GL_G102000 CreateTS_GL_G102000()
        {
            // Factory for TS_GL_G102000.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G102000();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建印花税申报业务导出子表
        /// </summary>
        public static ITS_GL_G103000 CreateTS_GL_G103000()
        {
            // Factory for TS_GL_G103000.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G103000();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建印花税申报业务导出子表
        /// </summary>
        public static ITS_GL_G104000 CreateTS_GL_G104000()
        {
            // Factory for TS_GL_G104000.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G104000();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建印花税申报业务导出子表
        /// </summary>
        public static ITS_GL_G105000 CreateTS_GL_G105000()
        {
            // Factory for TS_GL_G105000.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G105000();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Returns a new TS_GL_G106000 as ITS_GL_G106000 when the setting is SqlServer, null for
        /// WebService, and throws for any other value, the same as the documented factories above.
        /// </summary>
        public static ITS_GL_G106000 CreateTS_GL_G106000()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G106000();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Returns the ITS_GL_G107000_1 object for the active data source; it and its _2 sibling
        /// are built by separate methods.
        /// </summary>
        public static ITS_GL_G107000_1 CreateTS_GL_G107000_1()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G107000_1();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Returns the ITS_GL_G107000_2 object under the same three-branch rule.
        /// </summary>
        public static ITS_GL_G107000_2 CreateTS_GL_G107000_2()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G107000_2();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Returns ITS_GL_G108000 for SqlServer, null for WebService, and throws otherwise.
        /// </summary>
        public static ITS_GL_G108000 CreateTS_GL_G108000()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G108000();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// First of three G109000 variants; each is built by its own method.
        /// </summary>
        public static ITS_GL_G109000_1 CreateTS_GL_G109000_1()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G109000_1();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Second G109000 variant, under the same switch rule.
        /// </summary>
        public static ITS_GL_G109000_2 CreateTS_GL_G109000_2()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G109000_2();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Third G109000 variant; null under WebService.
        /// </summary>
        public static ITS_GL_G109000_3 CreateTS_GL_G109000_3()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G109000_3();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// First of three G110000 variants, built per call.
        /// </summary>
        public static ITS_GL_G110000_1 CreateTS_GL_G110000_1()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G110000_1();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Second G110000 variant.
        /// </summary>
        public static ITS_GL_G110000_2 CreateTS_GL_G110000_2()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G110000_2();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Third G110000 variant; an unknown setting throws here too.
        /// </summary>
        public static ITS_GL_G110000_3 CreateTS_GL_G110000_3()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G110000_3();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Returns ITS_GL_G111000 following the shared dispatch.
        /// </summary>
        public static ITS_GL_G111000 CreateTS_GL_G111000()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G111000();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Returns ITS_GL_G112000 following the shared dispatch.
        /// </summary>
        public static ITS_GL_G112000 CreateTS_GL_G112000()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G112000();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Returns ITS_GL_G113010; the G113 codes split into 010 and 020 variants, each with its
        /// own method.
        /// </summary>
        public static ITS_GL_G113010 CreateTS_GL_G113010()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G113010();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Returns ITS_GL_G113020 under the same setting check.
        /// </summary>
        public static ITS_GL_G113020 CreateTS_GL_G113020()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G113020();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Returns ITS_GL_G114010, first of three G114 variants.
        /// </summary>
        public static ITS_GL_G114010 CreateTS_GL_G114010()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G114010();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Returns ITS_GL_G114020, second G114 variant.
        /// </summary>
        public static ITS_GL_G114020 CreateTS_GL_G114020()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G114020();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Returns ITS_GL_G114030, last of the G114 variants and the final factory in this class;
        /// it uses the same switch as every other method here.
        /// </summary>
        public static ITS_GL_G114030 CreateTS_GL_G114030()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer: return new TS_GL_G114030();
                case EnumDataSourceType.WebService: return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    }
}
