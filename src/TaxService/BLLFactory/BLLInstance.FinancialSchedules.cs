/*
 * Hands out a business-layer object for each financial schedule, chosen by the configured data
 * source kind and returned through its IBLL interface. Every factory method reads
 * PublicInfo.DataSourceType when it is called and switches on it. SQL gives a new instance of the
 * BLL class with the same name, ORC gives null, and any other value throws. The methods share no
 * state except that setting, so they can be called in any order. Changing the setting affects only
 * later calls, not objects already returned.
 */
using System;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxService.BLLFactory
{
    public sealed partial class BLLInstance
    {
        /// <summary>
        /// 创建【现金流量表】的 TS_CW_ZQ_Xjllb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_ZQ_Xjllb CreateTS_CW_ZQ_Xjllb()
        {
            // The setting is read fresh on every call rather than cached, so the same call can
            // return an object on one pass and null on the next if DataSourceType changes in
            // between.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // A new object is built on every call, so two calls return two distinct
                    // instances and state kept on one is not seen through the other.
                    return new BLL.TS_CW_ZQ_Xjllb();
                case EnumDataSourceType.ORC:
                    // Under ORC the caller gets null, and calling any ITS_CW_ZQ_Xjllb member on it
                    // throws NullReferenceException, so code that may run under ORC tests the
                    // result first.
                    return null;
                default:
                    // The literal text is joined to the enum's ToString with no separator; a
                    // setting that holds a number with no named member, say 7, produces the
                    // message "Common.Model.PublicInfo.DataSourceType7".
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }

        /// <summary>
        /// 创建【资产负债表】的 TS_CW_ZQ_Zcfzb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_ZQ_Zcfzb CreateTS_CW_ZQ_Zcfzb()
        {
            // Uses the same three-way dispatch as the method above, with no fallback from ORC to
            // SQL, so only an exact SQL match produces a TS_CW_ZQ_Zcfzb.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // The result is upcast to ITS_CW_ZQ_Zcfzb, so callers reach only interface
                    // members, and swapping the concrete class needs no change at call sites.
                    return new BLL.TS_CW_ZQ_Zcfzb();
                case EnumDataSourceType.ORC:
                    // Null is an ordinary return here, not an error, and no exception tells the
                    // caller that the ORC branch supplied no object.
                    return null;
                default:
                    // Reached for any value other than SQL or ORC; the thrown type is plain
                    // System.Exception, so a catch must name Exception rather than a narrower
                    // type.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }

        /// <summary>
        /// 创建 TS_CW_YH_Yywszmxb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_YH_Yywszmxb CreateTS_CW_YH_Yywszmxb()
        {
            switch (PublicInfo.DataSourceType)
            {
                // C# switch sections do not fall through, so the order of the SQL and ORC cases
                // has no effect on which branch runs.
                case EnumDataSourceType.SQL:
                    // This line compiles only because BLL.TS_CW_YH_Yywszmxb converts implicitly to
                    // ITS_CW_YH_Yywszmxb; removing that interface from the class breaks the build
                    // here.
                    return new BLL.TS_CW_YH_Yywszmxb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    // A newly added enum member lands here and throws until a matching case is
                    // added to this method and to each sibling method in this class.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_YH_Xtywlrb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_YH_Xtywlrb CreateTS_CW_YH_Xtywlrb()
        {
            // No argument is taken, so the chosen branch depends only on the global DataSourceType
            // value at the moment of the call.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // A new TS_CW_YH_Xtywlrb per call means this factory keeps no reference to
                    // what it returns; the caller alone holds the object.
                    return new BLL.TS_CW_YH_Xtywlrb();
                case EnumDataSourceType.ORC:
                    // Null returned for ORC flows to the caller unchanged, so null checks belong
                    // at the call site, not here.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_YH_Xtywzcfzb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_YH_Xtywzcfzb CreateTS_CW_YH_Xtywzcfzb()
        {
            switch (PublicInfo.DataSourceType)
            {
                // The case labels are enum members, so the compiler rejects a label for any value
                // EnumDataSourceType does not define.
                case EnumDataSourceType.SQL:
                    // Returns BLL.TS_CW_YH_Xtywzcfzb typed as ITS_CW_YH_Xtywzcfzb; callers needing
                    // the concrete type must cast, which holds only under SQL.
                    return new BLL.TS_CW_YH_Xtywzcfzb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    // ToString is evaluated only on this path, so building the message costs
                    // nothing on the SQL and ORC paths.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }

        /// <summary>
        /// 创建 TS_CW_DB_Yywszmxb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_DB_Yywszmxb CreateTS_CW_DB_Yywszmxb()
        {
            // Same setting, same three outcomes; a caller that creates several schedule objects in
            // a row sees a consistent source kind only if nothing changes DataSourceType in
            // between.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Under SQL, TS_CW_DB_Yywszmxb is built with its parameterless constructor, so
                    // any setup it needs must happen inside that constructor or later through the
                    // interface.
                    return new BLL.TS_CW_DB_Yywszmxb();
                case EnumDataSourceType.ORC:
                    // ORC gives null for TS_CW_DB_Yywszmxb just as it does for the other schedules
                    // here.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }

        /// <summary>
        /// 创建 TS_CW_BX_Yywszmxb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_BX_Yywszmxb CreateTS_CW_BX_Yywszmxb()
        {
            // Dispatch for TS_CW_BX_Yywszmxb matches the earlier Yywszmxb factories, differing
            // only in the class built.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Each call returns its own TS_CW_BX_Yywszmxb; storing the result is up to the
                    // caller if reuse is wanted.
                    return new BLL.TS_CW_BX_Yywszmxb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    // The exception carries no inner exception or data, only the message text
                    // built from the setting's name.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }

        /// <summary>
        /// 创建 TS_CW_ZQ_Yywszmxb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_ZQ_Yywszmxb CreateTS_CW_ZQ_Yywszmxb()
        {
            // The result for TS_CW_ZQ_Yywszmxb depends solely on DataSourceType, so tests can
            // select a branch by setting that value before calling.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // The concrete class named after the BLL prefix resolves to the business-layer
                    // type, not to the IBLL interface of the same base name.
                    return new BLL.TS_CW_ZQ_Yywszmxb();
                case EnumDataSourceType.ORC:
                    // A null result here means the ORC source was selected, not that construction
                    // failed; a failing constructor would throw instead.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }

        /// <summary>
        /// 创建 TS_CW_XQY_Gdzcplb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_XQY_Gdzcplb CreateTS_CW_XQY_Gdzcplb()
        {
            // Switches on the source kind to choose how TS_CW_XQY_Gdzcplb is supplied.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Only the SQL branch produces a usable ITS_CW_XQY_Gdzcplb.
                    return new BLL.TS_CW_XQY_Gdzcplb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    // Any unexpected value stops the caller with an exception instead of returning
                    // a default object.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }

        /// <summary>
        /// 创建 TS_CW_XQY_Lrfpb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_XQY_Lrfpb CreateTS_CW_XQY_Lrfpb()
        {
            // Reads DataSourceType once per call; the value is not passed in or stored.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // A new TS_CW_XQY_Lrfpb comes back as ITS_CW_XQY_Lrfpb.
                    return new BLL.TS_CW_XQY_Lrfpb();
                case EnumDataSourceType.ORC:
                    // Callers under ORC get null for this schedule and must branch on it.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }

        /// <summary>
        /// 创建 TS_CW_XQY_Yfzgxcmxb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_XQY_Yfzgxcmxb CreateTS_CW_XQY_Yfzgxcmxb()
        {
            // Same rule: SQL builds the object, ORC gives null, and anything else throws.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // One new TS_CW_XQY_Yfzgxcmxb per call, returned through its interface.
                    return new BLL.TS_CW_XQY_Yfzgxcmxb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }

        /// <summary>
        /// 创建 TS_CW_GT_Lclrb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_GT_Lclrb CreateTS_CW_GT_Lclrb()
        {
            // Dispatch for TS_CW_GT_Lclrb follows the shared pattern with no extra checks.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Builds TS_CW_GT_Lclrb; the compiler checks that it implements
                    // ITS_CW_GT_Lclrb.
                    return new BLL.TS_CW_GT_Lclrb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    // The message names the failing setting so logs show which value caused the
                    // throw.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_GT_Yssdb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_GT_Yssdb CreateTS_CW_GT_Yssdb()
        {
            // Selects the TS_CW_GT_Yssdb supplier from the current source kind.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // A new TS_CW_GT_Yssdb per call; instances are never reused.
                    return new BLL.TS_CW_GT_Yssdb();
                case EnumDataSourceType.ORC:
                    // ORC yields null for ITS_CW_GT_Yssdb.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_GT_Zcfzb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_GT_Zcfzb CreateTS_CW_GT_Zcfzb()
        {
            // Same three-way dispatch for TS_CW_GT_Zcfzb.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Returns a new TS_CW_GT_Zcfzb under SQL.
                    return new BLL.TS_CW_GT_Zcfzb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }

        /// <summary>
        /// 创建 TS_CW_SY_Srzcbnb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_SY_Srzcbnb CreateTS_CW_SY_Srzcbnb()
        {
            // Source kind decides whether TS_CW_SY_Srzcbnb is built.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Builds TS_CW_SY_Srzcbnb and returns it as ITS_CW_SY_Srzcbnb.
                    return new BLL.TS_CW_SY_Srzcbnb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    // Any undefined or unhandled value throws here.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }

        /// <summary>
        /// 创建 TS_CW_BX_Jbqkb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_BX_Jbqkb CreateTS_CW_BX_Jbqkb()
        {
            // Dispatch for TS_CW_BX_Jbqkb, read fresh per call.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // New TS_CW_BX_Jbqkb for SQL.
                    return new BLL.TS_CW_BX_Jbqkb();
                case EnumDataSourceType.ORC:
                    // Null for ORC, to be checked by the caller.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_BX_Zcjzzb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_BX_Zcjzzb CreateTS_CW_BX_Zcjzzb()
        {
            // Same dispatch for TS_CW_BX_Zcjzzb.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Builds TS_CW_BX_Zcjzzb under SQL.
                    return new BLL.TS_CW_BX_Zcjzzb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_BX_Zczlqkb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_BX_Zczlqkb CreateTS_CW_BX_Zczlqkb()
        {
            // Source kind selects how TS_CW_BX_Zczlqkb is supplied.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // A new TS_CW_BX_Zczlqkb per call.
                    return new BLL.TS_CW_BX_Zczlqkb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_BX_Sjjnqkb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_BX_Sjjnqkb CreateTS_CW_BX_Sjjnqkb()
        {
            // Dispatch for TS_CW_BX_Sjjnqkb.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Returns a new TS_CW_BX_Sjjnqkb as its interface.
                    return new BLL.TS_CW_BX_Sjjnqkb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }

        /// <summary>
        /// 创建 TS_CW_DB_Jbqkb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_DB_Jbqkb CreateTS_CW_DB_Jbqkb()
        {
            // The TS_CW_DB_Jbqkb factory reads DataSourceType on each call.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // A new TS_CW_DB_Jbqkb under SQL.
                    return new BLL.TS_CW_DB_Jbqkb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_DB_Zcqkb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_DB_Zcqkb CreateTS_CW_DB_Zcqkb()
        {
            // Same three outcomes for TS_CW_DB_Zcqkb.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Builds TS_CW_DB_Zcqkb.
                    return new BLL.TS_CW_DB_Zcqkb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_DB_Zcjzzb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_DB_Zcjzzb CreateTS_CW_DB_Zcjzzb()
        {
            // Dispatch for TS_CW_DB_Zcjzzb.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // A new TS_CW_DB_Zcjzzb per SQL call.
                    return new BLL.TS_CW_DB_Zcjzzb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_DB_Zczlqkb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_DB_Zczlqkb CreateTS_CW_DB_Zczlqkb()
        {
            // Source kind decides the TS_CW_DB_Zczlqkb result.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Builds TS_CW_DB_Zczlqkb.
                    return new BLL.TS_CW_DB_Zczlqkb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_DB_Sjjnqkb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_DB_Sjjnqkb CreateTS_CW_DB_Sjjnqkb()
        {
            // Dispatch for TS_CW_DB_Sjjnqkb.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Returns a new TS_CW_DB_Sjjnqkb.
                    return new BLL.TS_CW_DB_Sjjnqkb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }

        /// <summary>
        /// 创建 TS_CW_YH_Jbqkb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_YH_Jbqkb CreateTS_CW_YH_Jbqkb()
        {
            // The TS_CW_YH_Jbqkb factory uses the shared switch.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // A new TS_CW_YH_Jbqkb under SQL.
                    return new BLL.TS_CW_YH_Jbqkb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_YH_Zcqkb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_YH_Zcqkb CreateTS_CW_YH_Zcqkb()
        {
            // Same dispatch for TS_CW_YH_Zcqkb.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Builds TS_CW_YH_Zcqkb.
                    return new BLL.TS_CW_YH_Zcqkb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_YH_Zcjzzb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_YH_Zcjzzb CreateTS_CW_YH_Zcjzzb()
        {
            // Dispatch for TS_CW_YH_Zcjzzb.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // A new TS_CW_YH_Zcjzzb per call.
                    return new BLL.TS_CW_YH_Zcjzzb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_YH_Zczlqkb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_YH_Zczlqkb CreateTS_CW_YH_Zczlqkb()
        {
            // Source kind selects the TS_CW_YH_Zczlqkb result.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Builds TS_CW_YH_Zczlqkb.
                    return new BLL.TS_CW_YH_Zczlqkb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_YH_Sjjnqkb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_YH_Sjjnqkb CreateTS_CW_YH_Sjjnqkb()
        {
            // Dispatch for TS_CW_YH_Sjjnqkb.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Returns a new TS_CW_YH_Sjjnqkb.
                    return new BLL.TS_CW_YH_Sjjnqkb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }

        /// <summary>
        /// 创建 TS_CW_ZQ_Jbqkb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_ZQ_Jbqkb CreateTS_CW_ZQ_Jbqkb()
        {
            // The TS_CW_ZQ_Jbqkb factory reads the setting on each call.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // A new TS_CW_ZQ_Jbqkb under SQL.
                    return new BLL.TS_CW_ZQ_Jbqkb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_ZQ_Zcqkb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_ZQ_Zcqkb CreateTS_CW_ZQ_Zcqkb()
        {
            // Same dispatch for TS_CW_ZQ_Zcqkb.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Builds TS_CW_ZQ_Zcqkb.
                    return new BLL.TS_CW_ZQ_Zcqkb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_ZQ_Zcjzzb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_ZQ_Zcjzzb CreateTS_CW_ZQ_Zcjzzb()
        {
            // Dispatch for TS_CW_ZQ_Zcjzzb.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // A new TS_CW_ZQ_Zcjzzb per call.
                    return new BLL.TS_CW_ZQ_Zcjzzb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_ZQ_Zczlqkb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_ZQ_Zczlqkb CreateTS_CW_ZQ_Zczlqkb()
        {
            // Source kind decides the TS_CW_ZQ_Zczlqkb result.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Builds TS_CW_ZQ_Zczlqkb.
                    return new BLL.TS_CW_ZQ_Zczlqkb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_ZQ_Sjjnqkb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_ZQ_Sjjnqkb CreateTS_CW_ZQ_Sjjnqkb()
        {
            // Dispatch for TS_CW_ZQ_Sjjnqkb.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Returns a new TS_CW_ZQ_Sjjnqkb.
                    return new BLL.TS_CW_ZQ_Sjjnqkb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }

        /// <summary>
        /// 创建 TS_CW_BX_Zcqkb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_BX_Zcqkb CreateTS_CW_BX_Zcqkb()
        {
            // The TS_CW_BX_Zcqkb factory uses the shared switch.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // A new TS_CW_BX_Zcqkb under SQL.
                    return new BLL.TS_CW_BX_Zcqkb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }

        /// <summary>
        /// 创建 TS_CW_NMHZS_Qybdb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_NMHZS_Qybdb CreateTS_CW_NMHZS_Qybdb()
        {
            // Dispatch for TS_CW_NMHZS_Qybdb.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Builds TS_CW_NMHZS_Qybdb.
                    return new BLL.TS_CW_NMHZS_Qybdb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_NMHZS_Zcfzb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_NMHZS_Zcfzb CreateTS_CW_NMHZS_Zcfzb()
        {
            // Same dispatch for TS_CW_NMHZS_Zcfzb.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // A new TS_CW_NMHZS_Zcfzb per call.
                    return new BLL.TS_CW_NMHZS_Zcfzb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_NMHZS_Yjfpb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_NMHZS_Yjfpb CreateTS_CW_NMHZS_Yjfpb()
        {
            // Dispatch for TS_CW_NMHZS_Yjfpb.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Returns a new TS_CW_NMHZS_Yjfpb.
                    return new BLL.TS_CW_NMHZS_Yjfpb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }

        /// <summary>
        /// 创建 TS_CW_QYKJZD_Zcfzb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_QYKJZD_Zcfzb CreateTS_CW_QYKJZD_Zcfzb()
        {
            // The TS_CW_QYKJZD_Zcfzb factory reads the setting on each call.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Builds TS_CW_QYKJZD_Zcfzb.
                    return new BLL.TS_CW_QYKJZD_Zcfzb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_QYKJZD_Xjllb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_QYKJZD_Xjllb CreateTS_CW_QYKJZD_Xjllb()
        {
            // Dispatch for TS_CW_QYKJZD_Xjllb.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // A new TS_CW_QYKJZD_Xjllb under SQL.
                    return new BLL.TS_CW_QYKJZD_Xjllb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_QYKJZD_Syzqy 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_QYKJZD_Syzqy CreateTS_CW_QYKJZD_Syzqy()
        {
            // Same dispatch for TS_CW_QYKJZD_Syzqy.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Builds TS_CW_QYKJZD_Syzqy.
                    return new BLL.TS_CW_QYKJZD_Syzqy();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_QYKJZD_Lrb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_QYKJZD_Lrb CreateTS_CW_QYKJZD_Lrb()
        {
            // Dispatch for TS_CW_QYKJZD_Lrb.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Returns a new TS_CW_QYKJZD_Lrb.
                    return new BLL.TS_CW_QYKJZD_Lrb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }

        /// <summary>
        /// 创建 TS_CW_KJZZ_SY_Lrb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_KJZZ_SY_Lrb CreateTS_CW_KJZZ_SY_Lrb()
        {
            // The TS_CW_KJZZ_SY_Lrb factory uses the shared switch.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Builds TS_CW_KJZZ_SY_Lrb.
                    return new BLL.TS_CW_KJZZ_SY_Lrb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_KJZZ_SY_Xjllb 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_KJZZ_SY_Xjllb CreateTS_CW_KJZZ_SY_Xjllb()
        {
            // Dispatch for TS_CW_KJZZ_SY_Xjllb.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // A new TS_CW_KJZZ_SY_Xjllb per call.
                    return new BLL.TS_CW_KJZZ_SY_Xjllb();
                case EnumDataSourceType.ORC:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }
        /// <summary>
        /// 创建 TS_CW_KJZZ_SY_Syzqy 实例
        /// </summary>
        /// <returns></returns>
        public static ITS_CW_KJZZ_SY_Syzqy CreateTS_CW_KJZZ_SY_Syzqy()
        {
            // Same dispatch for TS_CW_KJZZ_SY_Syzqy, the last factory in this class.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQL:
                    // Builds TS_CW_KJZZ_SY_Syzqy under SQL.
                    return new BLL.TS_CW_KJZZ_SY_Syzqy();
                case EnumDataSourceType.ORC:
                    // ORC gives null here as well, so every factory in this class needs the same
                    // null check under that source kind.
                    return null;
                default:
                    // Unhandled values throw with the same message format used throughout this
                    // class.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());

            }

        }

    }
}
