/*
 * Static factory methods that hand out business-logic objects typed only by their IBLL interfaces,
 * choosing the implementation from the process-wide PublicInfo.DataSourceType setting. Every
 * method follows one pattern: read the setting, construct a new BLL object for SQLSERVER2005,
 * return null for ORACLE, and throw for any other value. The class keeps no state of its own, so
 * the setting must be assigned before the first call, and each call reflects its value at that
 * moment. Callers work through the returned interface and never see which concrete BLL type was
 * chosen here.
 */
using System;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxService.BLLFactory
{
    /// <summary>
    /// 业务逻辑类的简单工厂类
    /// </summary>
    public sealed partial class BLLInstance
    {
        /// <summary>
        /// 创建TS_CW_KJZD_YY_Xjllb类的实例
        /// </summary>
        /// <returns>TS_CW_KJZD_YY_Xjllb类的实例</returns>
        public static ITS_CW_KJZD_YY_Xjllb CreateTS_CW_KJZD_YY_Xjllb()
        {
            // The setting is read afresh on every call rather than cached, so changing
            // PublicInfo.DataSourceType at runtime changes what the next call returns.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    // Constructed with new on each call, so two calls yield two separate
                    // TS_CW_KJZD_YY_Xjllb objects, and this factory keeps no reference to either.
                    return new BLL.TS_CW_KJZD_YY_Xjllb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_KJZD_YY_Fymxb类的实例
        /// </summary>
        /// <returns>TS_CW_KJZD_YY_Fymxb类的实例</returns>
        public static ITS_CW_KJZD_YY_Fymxb CreateTS_CW_KJZD_YY_Fymxb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_KJZD_YY_Fymxb();
                case EnumDataSourceType.ORACLE:
                    // With ORACLE selected the caller receives null, so any member call on the
                    // returned ITS_CW_KJZD_YY_Fymxb throws NullReferenceException unless the
                    // caller checks first.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_KJZD_YY_Czbzszqkb类的实例
        /// </summary>
        /// <returns>TS_CW_KJZD_YY_Czbzszqkb类的实例</returns>
        public static ITS_CW_KJZD_YY_Czbzszqkb CreateTS_CW_KJZD_YY_Czbzszqkb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_KJZD_YY_Czbzszqkb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    // Any value other than the two named arms lands here, including an integer
                    // cast to the enum that has no named member. The thrown type is the base
                    // System.Exception, so only a catch of Exception itself will catch it.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_KX_Zcfzb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_KX_Zcfzb类的实例</returns>
        public static ITS_CW_SYDWKJZD_KX_Zcfzb CreateTS_CW_SYDWKJZD_KX_Zcfzb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    // The declared return type is the interface, so TS_CW_SYDWKJZD_KX_Zcfzb must
                    // implement ITS_CW_SYDWKJZD_KX_Zcfzb for this line to compile, and callers
                    // depend only on that contract.
                    return new BLL.TS_CW_SYDWKJZD_KX_Zcfzb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_KX_Srzcb_yb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_KX_Srzcb_yb类的实例</returns>
        public static ITS_CW_SYDWKJZD_KX_Srzcb_yb CreateTS_CW_SYDWKJZD_KX_Srzcb_yb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_SYDWKJZD_KX_Srzcb_yb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    // The message joins the property path and the value with no separator: for an
                    // undefined value 7 the text is "Common.Model.PublicInfo.DataSourceType7".
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_KX_Srzcb_nb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_KX_Srzcb_nb类的实例</returns>
        public static ITS_CW_SYDWKJZD_KX_Srzcb_nb CreateTS_CW_SYDWKJZD_KX_Srzcb_nb()
        {
            // No parameters are taken, so the result depends only on the global setting and is the
            // same kind of outcome for every caller at a given moment.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_SYDWKJZD_KX_Srzcb_nb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_KX_Czbzsrzcb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_KX_Czbzsrzcb类的实例</returns>
        public static ITS_CW_SYDWKJZD_KX_Czbzsrzcb CreateTS_CW_SYDWKJZD_KX_Czbzsrzcb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    // BLL here resolves through the enclosing Pelbevio.eTax.TaxService namespace
                    // to the same BLL namespace the using directive imports, naming the concrete
                    // class rather than the ITS_ interface from IBLL.
                    return new BLL.TS_CW_SYDWKJZD_KX_Czbzsrzcb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_CH_Zcfzb_nb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_CH_Zcfzb_nb类的实例</returns>
        public static ITS_CW_SYDWKJZD_CH_Zcfzb_nb CreateTS_CW_SYDWKJZD_CH_Zcfzb_nb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    // This is the one arm where the method returns a non-null object; callers that
                    // need a working ITS_CW_SYDWKJZD_CH_Zcfzb_nb depend on the SQLSERVER2005
                    // setting.
                    return new BLL.TS_CW_SYDWKJZD_CH_Zcfzb_nb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_CH_Zcfzb_yb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_CH_Zcfzb_yb类的实例</returns>
        public static ITS_CW_SYDWKJZD_CH_Zcfzb_yb CreateTS_CW_SYDWKJZD_CH_Zcfzb_yb()
        {
            // Each arm either returns or throws, which C# requires because switch sections cannot
            // fall through, so no path reaches the end of the method.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_SYDWKJZD_CH_Zcfzb_yb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_CH_Srzcb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_CH_Srzcb类的实例</returns>
        public static ITS_CW_SYDWKJZD_CH_Srzcb CreateTS_CW_SYDWKJZD_CH_Srzcb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    // Any exception raised by the TS_CW_SYDWKJZD_CH_Srzcb constructor propagates
                    // straight to the caller, since nothing in this method catches it.
                    return new BLL.TS_CW_SYDWKJZD_CH_Srzcb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_CH_Jzcbdb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_CH_Jzcbdb类的实例</returns>
        public static ITS_CW_SYDWKJZD_CH_Jzcbdb CreateTS_CW_SYDWKJZD_CH_Jzcbdb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_SYDWKJZD_CH_Jzcbdb();
                case EnumDataSourceType.ORACLE:
                    // Unlike the default arm this branch returns quietly, so a null
                    // ITS_CW_SYDWKJZD_CH_Jzcbdb tells the caller the setting was ORACLE rather
                    // than an unrecognised value.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_CH_Zcmxb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_CH_Zcmxb类的实例</returns>
        public static ITS_CW_SYDWKJZD_CH_Zcmxb CreateTS_CW_SYDWKJZD_CH_Zcmxb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_SYDWKJZD_CH_Zcmxb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    // On this path PublicInfo.DataSourceType is read a second time to build the
                    // message, after the switch has already read it once.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_WH_Zcfzb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_WH_Zcfzb类的实例</returns>
        public static ITS_CW_SYDWKJZD_WH_Zcfzb CreateTS_CW_SYDWKJZD_WH_Zcfzb()
        {
            // Because the class is sealed and the method static, the choice of implementation
            // cannot be overridden; swapping the TS_CW_SYDWKJZD_WH_Zcfzb implementation means
            // editing this switch.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_SYDWKJZD_WH_Zcfzb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_WH_Srzcb_yb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_WH_Srzcb_yb类的实例</returns>
        public static ITS_CW_SYDWKJZD_WH_Srzcb_yb CreateTS_CW_SYDWKJZD_WH_Srzcb_yb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    // The concrete object is built with its parameterless constructor, so any
                    // setup it needs happens inside that constructor and nothing is configured
                    // here.
                    return new BLL.TS_CW_SYDWKJZD_WH_Srzcb_yb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_WH_Czbzsrzcb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_WH_Czbzsrzcb类的实例</returns>
        public static ITS_CW_SYDWKJZD_WH_Czbzsrzcb CreateTS_CW_SYDWKJZD_WH_Czbzsrzcb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_SYDWKJZD_WH_Czbzsrzcb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    // Enum ToString gives a named member's name and an unnamed value's number, so
                    // the message shows the member name when the setting is a defined value that
                    // simply has no arm here.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_GB_Zcfzb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_GB_Zcfzb类的实例</returns>
        public static ITS_CW_SYDWKJZD_GB_Zcfzb CreateTS_CW_SYDWKJZD_GB_Zcfzb()
        {
            // A new EnumDataSourceType member added without an arm here falls to the default and
            // throws; every factory method in this class needs its own arm for it.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_SYDWKJZD_GB_Zcfzb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_GB_Srzcb_yb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_GB_Srzcb_yb类的实例</returns>
        public static ITS_CW_SYDWKJZD_GB_Srzcb_yb CreateTS_CW_SYDWKJZD_GB_Srzcb_yb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    // The pairing of interface and concrete class is written by hand in each
                    // method; the compiler checks only that TS_CW_SYDWKJZD_GB_Srzcb_yb implements
                    // ITS_CW_SYDWKJZD_GB_Srzcb_yb, not that the names match.
                    return new BLL.TS_CW_SYDWKJZD_GB_Srzcb_yb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_GB_Czbzsrzcb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_GB_Czbzsrzcb类的实例</returns>
        public static ITS_CW_SYDWKJZD_GB_Czbzsrzcb CreateTS_CW_SYDWKJZD_GB_Czbzsrzcb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_SYDWKJZD_GB_Czbzsrzcb();
                case EnumDataSourceType.ORACLE:
                    // Returning null instead of throwing moves any failure to the caller's first
                    // use of the result, away from this method.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_TY_Zcfzb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_TY_Zcfzb类的实例</returns>
        public static ITS_CW_SYDWKJZD_TY_Zcfzb CreateTS_CW_SYDWKJZD_TY_Zcfzb()
        {
            // The order of the case arms has no effect: a switch on enum constants goes straight
            // to the matching label, and the compiler rejects duplicate labels.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_SYDWKJZD_TY_Zcfzb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_TY_Srzcb_yb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_TY_Srzcb_yb类的实例</returns>
        public static ITS_CW_SYDWKJZD_TY_Srzcb_yb CreateTS_CW_SYDWKJZD_TY_Srzcb_yb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    // No instance is stored in the class, so any lifetime handling or reuse of the
                    // returned TS_CW_SYDWKJZD_TY_Srzcb_yb is up to the caller.
                    return new BLL.TS_CW_SYDWKJZD_TY_Srzcb_yb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_TY_Czbzsrzcb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_TY_Czbzsrzcb类的实例</returns>
        public static ITS_CW_SYDWKJZD_TY_Czbzsrzcb CreateTS_CW_SYDWKJZD_TY_Czbzsrzcb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_SYDWKJZD_TY_Czbzsrzcb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    // The thrown exception carries no inner exception and no separate property for
                    // the offending value; the value can be recovered only from the message text.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_WW_Zcfzb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_WW_Zcfzb类的实例</returns>
        public static ITS_CW_SYDWKJZD_WW_Zcfzb CreateTS_CW_SYDWKJZD_WW_Zcfzb()
        {
            // Called before PublicInfo.DataSourceType is assigned, the switch sees whatever value
            // the property holds by default, and if that value has no arm here the call throws.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_SYDWKJZD_WW_Zcfzb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_WW_Srzcb_yb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_WW_Srzcb_yb类的实例</returns>
        public static ITS_CW_SYDWKJZD_WW_Srzcb_yb CreateTS_CW_SYDWKJZD_WW_Srzcb_yb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    // Returned through the ITS_CW_SYDWKJZD_WW_Srzcb_yb interface, so members the
                    // concrete class adds beyond that interface are reachable only by casting.
                    return new BLL.TS_CW_SYDWKJZD_WW_Srzcb_yb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_WW_Czbzsrzcb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_WW_Czbzsrzcb类的实例</returns>
        public static ITS_CW_SYDWKJZD_WW_Czbzsrzcb CreateTS_CW_SYDWKJZD_WW_Czbzsrzcb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_SYDWKJZD_WW_Czbzsrzcb();
                case EnumDataSourceType.ORACLE:
                    // For ORACLE no object is constructed at all, so no constructor side effects
                    // happen on this path.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_RKJH_Zcfzb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_RKJH_Zcfzb类的实例</returns>
        public static ITS_CW_SYDWKJZD_RKJH_Zcfzb CreateTS_CW_SYDWKJZD_RKJH_Zcfzb()
        {
            // Control takes exactly one of three outcomes, a new TS_CW_SYDWKJZD_RKJH_Zcfzb, null,
            // or an exception, decided solely by PublicInfo.DataSourceType.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_SYDWKJZD_RKJH_Zcfzb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_RKJH_Srzcb_yb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_RKJH_Srzcb_yb类的实例</returns>
        public static ITS_CW_SYDWKJZD_RKJH_Srzcb_yb CreateTS_CW_SYDWKJZD_RKJH_Srzcb_yb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    // Two successive calls return two distinct objects, so state set on one is not
                    // seen through the other.
                    return new BLL.TS_CW_SYDWKJZD_RKJH_Srzcb_yb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_SYDWKJZD_RKJH_Czbzsrzcb类的实例
        /// </summary>
        /// <returns>TS_CW_SYDWKJZD_RKJH_Czbzsrzcb类的实例</returns>
        public static ITS_CW_SYDWKJZD_RKJH_Czbzsrzcb CreateTS_CW_SYDWKJZD_RKJH_Czbzsrzcb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_SYDWKJZD_RKJH_Czbzsrzcb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    // Since this path never returns normally, callers that already test for null
                    // must also be ready to catch Exception to handle every outcome of this
                    // method.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_KJZD_NCJT_Zcfzb类的实例
        /// </summary>
        /// <returns>TS_CW_KJZD_NCJT_Zcfzb类的实例</returns>
        public static ITS_CW_KJZD_NCJT_Zcfzb CreateTS_CW_KJZD_NCJT_Zcfzb()
        {
            // The result is not kept in a static field, so each call pays for one construction;
            // callers that need the object repeatedly can hold on to the one they received.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_KJZD_NCJT_Zcfzb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_KJZD_NCJT_Syfpb类的实例
        /// </summary>
        /// <returns>TS_CW_KJZD_NCJT_Syfpb类的实例</returns>
        public static ITS_CW_KJZD_NCJT_Syfpb CreateTS_CW_KJZD_NCJT_Syfpb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    // Only under SQLSERVER2005 does a caller get an ITS_CW_KJZD_NCJT_Syfpb
                    // implementation from this factory; under ORACLE there is none to use.
                    return new BLL.TS_CW_KJZD_NCJT_Syfpb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_JRQYKJ_ZCGL_Zcfzb类的实例
        /// </summary>
        /// <returns>TS_CW_JRQYKJ_ZCGL_Zcfzb类的实例</returns>
        public static ITS_CW_JRQYKJ_ZCGL_Zcfzb CreateTS_CW_JRQYKJ_ZCGL_Zcfzb()
        {
            // Because the return type is ITS_CW_JRQYKJ_ZCGL_Zcfzb, a different implementation
            // could be returned from an arm here without changing any caller.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_JRQYKJ_ZCGL_Zcfzb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_JRQYKJ_ZCGL_Gdzcqkb类的实例
        /// </summary>
        /// <returns>TS_CW_JRQYKJ_ZCGL_Gdzcqkb类的实例</returns>
        public static ITS_CW_JRQYKJ_ZCGL_Gdzcqkb CreateTS_CW_JRQYKJ_ZCGL_Gdzcqkb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    // The new object is handed back at once; the factory does nothing to it
                    // between construction and return.
                    return new BLL.TS_CW_JRQYKJ_ZCGL_Gdzcqkb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_JRQYKJ_ZCGL_Jbqkb类的实例
        /// </summary>
        /// <returns>TS_CW_JRQYKJ_ZCGL_Jbqkb类的实例</returns>
        public static ITS_CW_JRQYKJ_ZCGL_Jbqkb CreateTS_CW_JRQYKJ_ZCGL_Jbqkb()
        {
            // Example trace: with PublicInfo.DataSourceType set to
            // EnumDataSourceType.SQLSERVER2005, control goes to the first arm and returns a new
            // TS_CW_JRQYKJ_ZCGL_Jbqkb; set to ORACLE, it returns null.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_JRQYKJ_ZCGL_Jbqkb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_JRQYKJ_ZCGL_Lrb类的实例
        /// </summary>
        /// <returns>TS_CW_JRQYKJ_ZCGL_Lrb类的实例</returns>
        public static ITS_CW_JRQYKJ_ZCGL_Lrb CreateTS_CW_JRQYKJ_ZCGL_Lrb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_JRQYKJ_ZCGL_Lrb();
                case EnumDataSourceType.ORACLE:
                    // Callers of CreateTS_CW_JRQYKJ_ZCGL_Lrb need to test the result against null
                    // before use whenever the ORACLE setting is possible.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_JRQYKJ_ZCGL_Sjjshbxf类的实例
        /// </summary>
        /// <returns>TS_CW_JRQYKJ_ZCGL_Sjjshbxf类的实例</returns>
        public static ITS_CW_JRQYKJ_ZCGL_Sjjshbxf CreateTS_CW_JRQYKJ_ZCGL_Sjjshbxf()
        {
            // A separate factory with the same pattern exists for the KGJT variant of this
            // statement; the two return different interfaces and are not interchangeable.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_JRQYKJ_ZCGL_Sjjshbxf();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_JRQYKJ_ZCGL_Syzqy类的实例
        /// </summary>
        /// <returns>TS_CW_JRQYKJ_ZCGL_Syzqy类的实例</returns>
        public static ITS_CW_JRQYKJ_ZCGL_Syzqy CreateTS_CW_JRQYKJ_ZCGL_Syzqy()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    // Construction happens only after the setting matches SQLSERVER2005, so
                    // nothing is allocated on the null or throwing paths.
                    return new BLL.TS_CW_JRQYKJ_ZCGL_Syzqy();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_JRQYKJ_ZCGL_Xjllb类的实例
        /// </summary>
        /// <returns>TS_CW_JRQYKJ_ZCGL_Xjllb类的实例</returns>
        public static ITS_CW_JRQYKJ_ZCGL_Xjllb CreateTS_CW_JRQYKJ_ZCGL_Xjllb()
        {
            // This factory and CreateTS_CW_KJZD_YY_Xjllb both end in Xjllb but return different
            // interfaces, so callers must pick the one whose interface they need.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_JRQYKJ_ZCGL_Xjllb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_JRQYKJ_ZCGL_Ywglmxb类的实例
        /// </summary>
        /// <returns>TS_CW_JRQYKJ_ZCGL_Ywglmxb类的实例</returns>
        public static ITS_CW_JRQYKJ_ZCGL_Ywglmxb CreateTS_CW_JRQYKJ_ZCGL_Ywglmxb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    // Reaching this return guarantees a non-null ITS_CW_JRQYKJ_ZCGL_Ywglmxb, since
                    // new never yields null.
                    return new BLL.TS_CW_JRQYKJ_ZCGL_Ywglmxb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_JRQYKJ_ZCGL_Zcjzzb类的实例
        /// </summary>
        /// <returns>TS_CW_JRQYKJ_ZCGL_Zcjzzb类的实例</returns>
        public static ITS_CW_JRQYKJ_ZCGL_Zcjzzb CreateTS_CW_JRQYKJ_ZCGL_Zcjzzb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_JRQYKJ_ZCGL_Zcjzzb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    // A try block around a call to this method sees the failure here immediately,
                    // before any business-logic object exists.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_JRQYKJ_KGJT_Zcfzb类的实例
        /// </summary>
        /// <returns>TS_CW_JRQYKJ_KGJT_Zcfzb类的实例</returns>
        public static ITS_CW_JRQYKJ_KGJT_Zcfzb CreateTS_CW_JRQYKJ_KGJT_Zcfzb()
        {
            // The KGJT methods follow the same three-way rule as the ZCGL ones, and because each
            // method has its own switch, a change to how data sources are handled has to be
            // repeated in every one.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_JRQYKJ_KGJT_Zcfzb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_JRQYKJ_KGJT_Jbqkb类的实例
        /// </summary>
        /// <returns>TS_CW_JRQYKJ_KGJT_Jbqkb类的实例</returns>
        public static ITS_CW_JRQYKJ_KGJT_Jbqkb CreateTS_CW_JRQYKJ_KGJT_Jbqkb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    // Under SQLSERVER2005 the result is always a fresh TS_CW_JRQYKJ_KGJT_Jbqkb and
                    // never null.
                    return new BLL.TS_CW_JRQYKJ_KGJT_Jbqkb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_JRQYKJ_KGJT_Lrb类的实例
        /// </summary>
        /// <returns>TS_CW_JRQYKJ_KGJT_Lrb类的实例</returns>
        public static ITS_CW_JRQYKJ_KGJT_Lrb CreateTS_CW_JRQYKJ_KGJT_Lrb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_JRQYKJ_KGJT_Lrb();
                case EnumDataSourceType.ORACLE:
                    // Any code that stores this result for later use keeps a null reference under
                    // ORACLE, so the null surfaces wherever the stored value is first used.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 创建TS_CW_JRQYKJ_KGJT_Sjjshbxf类的实例
        /// </summary>
        /// <returns>TS_CW_JRQYKJ_KGJT_Sjjshbxf类的实例</returns>
        public static ITS_CW_JRQYKJ_KGJT_Sjjshbxf CreateTS_CW_JRQYKJ_KGJT_Sjjshbxf()
        {
            // Like the others, this method gives a caller a new object, null or an Exception,
            // chosen only by the value of PublicInfo.DataSourceType at the moment of the call.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER2005:
                    return new BLL.TS_CW_JRQYKJ_KGJT_Sjjshbxf();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    }
}
