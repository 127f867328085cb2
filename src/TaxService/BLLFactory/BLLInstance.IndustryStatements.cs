/*
 * Creates the business-logic object for one financial statement table per static method and
 * returns it through its IBLL interface, so callers depend only on that interface and not on the
 * concrete BLL class. Every method switches on the shared setting PublicInfo.DataSourceType at the
 * moment it is called. Sql gives a freshly constructed instance, Oracle gives null, and any other
 * value throws. The class keeps no state of its own, and the methods need no call order and do not
 * depend on each other.
 */
using System;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxService.BLLFactory
{
    public sealed partial class BLLInstance
    {
        /// <summary>
        /// 资产负债表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_KJZZ_SY_Zcfzb CreateTS_CW_KJZZ_SY_Zcfzb()
        {
            // The static setting is read anew on each call and never cached here, so changing the
            // configured data source at run time changes what the next call returns.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                // Only the Sql case yields a usable object. Each factory in this class pairs an
                // interface named ITS_… with the concrete TS_… class that has the same remaining
                // name.
                case EnumDataSourceType.Sql:
                    // A new instance is built on every call, so two callers never share one object
                    // through this method.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_KJZZ_SY_Zcfzb();
                case EnumDataSourceType.Oracle:
                    // Oracle yields null instead of an instance or an error. A caller that calls
                    // through the result without checking it will get a NullReferenceException.
                    return null;
                // Any value other than Sql and Oracle lands here. The message is the literal text
                // with the value appended and no separator. An enum value 7 with no named member
                // would read "Common.Model.PublicInfo.DataSourceType7", while a named member shows
                // its name.
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 利润表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_KJZZ_ZQ_Lrb CreateTS_CW_KJZZ_ZQ_Lrb()
        {
            // Every case ends in return or throw, so no break is needed. The end of the switch is
            // unreachable, which is why the method needs no return statement after it.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // The declared return type is ITS_CW_KJZZ_ZQ_Lrb, so TS_CW_KJZZ_ZQ_Lrb must
                    // implement that interface for this line to compile. Callers see only the
                    // interface members.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_KJZZ_ZQ_Lrb();
                case EnumDataSourceType.Oracle:
                    return null;
                // The thrown type is plain System.Exception, so a caller cannot single out this
                // case by catch type. It must catch Exception broadly or inspect the message.
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 现金流量表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_KJZZ_ZQ_Xjllb CreateTS_CW_KJZZ_ZQ_Xjllb()
        {
            // The switch reads the same shared property as every other factory here, so all of
            // them resolve against one setting.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // The object is built with its parameterless constructor, and this factory
                    // passes nothing into it.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_KJZZ_ZQ_Xjllb();
                case EnumDataSourceType.Oracle:
                    // Under Oracle this table gets no object. Code that takes the interface result
                    // must be ready for null.
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 所有者权益表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_KJZZ_ZQ_Syzqy CreateTS_CW_KJZZ_ZQ_Syzqy()
        {
            // Case order does not matter in a C# switch on an enum. Sql and Oracle are distinct
            // constants, and each value selects exactly one branch.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // The new object is handed straight back and not stored in this class, so its
                    // lifetime belongs to the caller.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_KJZZ_ZQ_Syzqy();
                case EnumDataSourceType.Oracle:
                    return null;
                // PublicInfo here resolves through the using directive for the Common.Model
                // namespace. It is the same property the switch names by its full path.
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 资产负债表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_KJZZ_ZQ_Zcfzb CreateTS_CW_KJZZ_ZQ_Zcfzb()
        {
            // Several methods carry the same summary text. The return type and the class
            // constructed, here the ZQ variant rather than the SY one, decide which object a
            // caller gets.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // Each call yields a distinct object, so state set on one result never shows
                    // up in another.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_KJZZ_ZQ_Zcfzb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 利润表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_KJZZ_BX_Lrb CreateTS_CW_KJZZ_BX_Lrb()
        {
            // This method opens the factories whose types share the BX segment. They dispatch
            // exactly like the others.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // Putting another class in place of this one would only require that it
                    // implement ITS_CW_KJZZ_BX_Lrb, because callers receive the interface type.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_KJZZ_BX_Lrb();
                case EnumDataSourceType.Oracle:
                    // Null for Oracle, with the same null check needed by the caller as elsewhere
                    // in this class.
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 现金流量表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_KJZZ_BX_Xjllb CreateTS_CW_KJZZ_BX_Xjllb()
        {
            // The method has exactly three outcomes: an object for Sql, null for Oracle, or an
            // exception for everything else.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // A new TS_CW_KJZZ_BX_Xjllb is built per call.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_KJZZ_BX_Xjllb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 所有者权益表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_KJZZ_BX_Syzqy CreateTS_CW_KJZZ_BX_Syzqy()
        {
            // Reading the setting before any construction means that an unsupported value throws
            // without creating any object.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // The concrete type must have an accessible parameterless constructor for this
                    // expression to compile.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_KJZZ_BX_Syzqy();
                case EnumDataSourceType.Oracle:
                    return null;
                // The message carries no table name, so it reads identically whichever factory
                // threw. Only the stack trace shows which method failed.
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 资产负债表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_KJZZ_BX_Zcfzb CreateTS_CW_KJZZ_BX_Zcfzb()
        {
            // Same dispatch as the other BX methods, with the result typed as
            // ITS_CW_KJZZ_BX_Zcfzb.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // The result converts implicitly to the interface return type, so no cast is
                    // involved.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_KJZZ_BX_Zcfzb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 利润表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_KJZZ_DD_Lrb CreateTS_CW_KJZZ_DD_Lrb()
        {
            // This method opens the DD group of factories, which follow the same three-way switch.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // The caller receives a fresh object on every Sql call.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_KJZZ_DD_Lrb();
                case EnumDataSourceType.Oracle:
                    // Oracle gives null, so the caller gets no object for this table under that
                    // setting.
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 现金流量表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_KJZZ_DD_Xjllb CreateTS_CW_KJZZ_DD_Xjllb()
        {
            // The switch compares enum constants, so an out-of-range value cast into
            // EnumDataSourceType still reaches the default branch rather than matching a case.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // Sql returns a new instance of the concrete DD cash-flow type.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_KJZZ_DD_Xjllb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 所有者权益表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_KJZZ_DD_Syzqy CreateTS_CW_KJZZ_DD_Syzqy()
        {
            // The setting is read once per call, so the whole decision rests on that single read.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // The object is created only on this branch, so no work is done under Oracle
                    // or on the error path.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_KJZZ_DD_Syzqy();
                case EnumDataSourceType.Oracle:
                    return null;
                // The value is appended through string concatenation, which calls the enum's
                // ToString to produce its name or number.
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 资产负债表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_KJZZ_DD_Zcfzb CreateTS_CW_KJZZ_DD_Zcfzb()
        {
            // The DD group has three factories and ends with this one, which dispatches the same
            // way.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // The new instance is returned as ITS_CW_KJZZ_DD_Zcfzb.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_KJZZ_DD_Zcfzb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 利润表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_KJZZ_DB_Lrb CreateTS_CW_KJZZ_DB_Lrb()
        {
            // This method opens the DB group, which has three factories in this class.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // Sql creates TS_CW_KJZZ_DB_Lrb with no arguments.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_KJZZ_DB_Lrb();
                case EnumDataSourceType.Oracle:
                    // Oracle returns null, so callers under that data source get nothing to call.
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 所有者权益表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_KJZZ_DB_Syzqy CreateTS_CW_KJZZ_DB_Syzqy()
        {
            // The dispatch is identical to the Lrb factory just above. Only the interface and the
            // concrete type differ.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // One new object per call, owned by the caller.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_KJZZ_DB_Syzqy();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 资产负债表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_KJZZ_DB_Zcfzb CreateTS_CW_KJZZ_DB_Zcfzb()
        {
            // This is the last of the KJZZ factories. The next methods switch to QYKJZD-prefixed
            // types.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // The declared return type ITS_CW_KJZZ_DB_Zcfzb must be implemented by the
                    // class created here.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_KJZZ_DB_Zcfzb();
                case EnumDataSourceType.Oracle:
                    return null;
                // Any unrecognised data source throws here before any object is created.
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 资产负债表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_QYKJZD_MH_Zcfzb CreateTS_CW_QYKJZD_MH_Zcfzb()
        {
            // This method opens the QYKJZD_MH group of four factories, all using the same setting.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // Sql builds a fresh TS_CW_QYKJZD_MH_Zcfzb.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_QYKJZD_MH_Zcfzb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 利润表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_QYKJZD_MH_Lrb CreateTS_CW_QYKJZD_MH_Lrb()
        {
            // Each MH factory reads the setting independently, so results from successive calls
            // can differ if the setting changes between them.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // Only the Sql path constructs the concrete class.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_QYKJZD_MH_Lrb();
                case EnumDataSourceType.Oracle:
                    // Oracle yields null.
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 现金流量表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_QYKJZD_MH_Xjllb CreateTS_CW_QYKJZD_MH_Xjllb()
        {
            // The same three outcomes hold here: object, null, or exception.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // The new object is exposed only through ITS_CW_QYKJZD_MH_Xjllb.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_QYKJZD_MH_Xjllb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// Creates the Ysjnbkxb object for the MH group with the same switch as its neighbours. Sql
        /// gives a new instance, Oracle gives null, and any other value throws with the
        /// appended-value message.
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_QYKJZD_MH_Ysjnbkxb CreateTS_CW_QYKJZD_MH_Ysjnbkxb()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_QYKJZD_MH_Ysjnbkxb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 资产负债表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_QYKJZD_BX_Zcfzb CreateTS_CW_QYKJZD_BX_Zcfzb()
        {
            // This method opens the QYKJZD_BX pair of factories, which are distinct from the
            // KJZZ_BX ones above because both their interfaces and their classes differ.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // A new TS_CW_QYKJZD_BX_Zcfzb is created per call.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_QYKJZD_BX_Zcfzb();
                case EnumDataSourceType.Oracle:
                    // Null is returned under Oracle.
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 利润表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_QYKJZD_BX_Lrb CreateTS_CW_QYKJZD_BX_Lrb()
        {
            // Same dispatch. The result type is ITS_CW_QYKJZD_BX_Lrb.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // The returned object is not cached, so repeated calls allocate repeatedly.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_QYKJZD_BX_Lrb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 资产负债表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_HYKJZD_YS_Zcfzb CreateTS_CW_HYKJZD_YS_Zcfzb()
        {
            // This method opens the HYKJZD_YS group of five factories.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // Sql builds TS_CW_HYKJZD_YS_Zcfzb.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_HYKJZD_YS_Zcfzb();
                case EnumDataSourceType.Oracle:
                    return null;
                // The exception text is the same fixed prefix plus the value, whichever table was
                // requested.
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 收益表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_HYKJZD_YS_Syb CreateTS_CW_HYKJZD_YS_Syb()
        {
            // The setting is read at call time, just as in every other factory here.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // Each call returns an object distinct from earlier ones.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_HYKJZD_YS_Syb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 财务状况变动表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_HYKJZD_YS_Cwzkbdb CreateTS_CW_HYKJZD_YS_Cwzkbdb()
        {
            // The three-way switch is repeated unchanged for this table.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // Sql gives a new TS_CW_HYKJZD_YS_Cwzkbdb.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_HYKJZD_YS_Cwzkbdb();
                case EnumDataSourceType.Oracle:
                    // Oracle gives null, so callers need a null check.
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 利润分配表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_HYKJZD_YS_Lrfpb CreateTS_CW_HYKJZD_YS_Lrfpb()
        {
            // This factory follows the same pattern, typed as ITS_CW_HYKJZD_YS_Lrfpb.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // The object is constructed without arguments.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_HYKJZD_YS_Lrfpb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// Creates the Zyywszmxb object for the HYKJZD_YS group. Sql yields a new instance, Oracle
        /// yields null, and other values throw.
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_HYKJZD_YS_Zyywszmxb CreateTS_CW_HYKJZD_YS_Zyywszmxb()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_HYKJZD_YS_Zyywszmxb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 资产负债表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_QYKJZD_KC_Zcfzb CreateTS_CW_QYKJZD_KC_Zcfzb()
        {
            // This method opens the QYKJZD_KC group of four factories.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // A fresh TS_CW_QYKJZD_KC_Zcfzb is created per call.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_QYKJZD_KC_Zcfzb();
                case EnumDataSourceType.Oracle:
                    return null;
                // An unknown data source throws here, naming the value but not the table.
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 收益表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_QYKJZD_KC_Syb CreateTS_CW_QYKJZD_KC_Syb()
        {
            // Same switch. The KC Syb type is returned as its interface.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // Each call builds a new object.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_QYKJZD_KC_Syb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 利润分配表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_QYKJZD_KC_Lrfpb CreateTS_CW_QYKJZD_KC_Lrfpb()
        {
            // Dispatch matches the other KC factories.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // The concrete TS_CW_QYKJZD_KC_Lrfpb is created only for Sql.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_QYKJZD_KC_Lrfpb();
                case EnumDataSourceType.Oracle:
                    // Oracle yields null.
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 财务状况变动表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_QYKJZD_KC_Cwzkbdb CreateTS_CW_QYKJZD_KC_Cwzkbdb()
        {
            // This is the last KC factory, with the same three outcomes.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // A new instance is returned as ITS_CW_QYKJZD_KC_Cwzkbdb.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_QYKJZD_KC_Cwzkbdb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 资产负债表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_MJFYL_Zcfzb CreateTS_CW_MJFYL_Zcfzb()
        {
            // This method opens the MJFYL group of three factories.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // Sql constructs TS_CW_MJFYL_Zcfzb.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_MJFYL_Zcfzb();
                case EnumDataSourceType.Oracle:
                    return null;
                // Any other data source throws with the concatenated message.
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 现金流量表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_MJFYL_Xjllb CreateTS_CW_MJFYL_Xjllb()
        {
            // The setting is read per call, and nothing is cached.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // Each call yields a fresh cash-flow object for this group.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_MJFYL_Xjllb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// Creates the Ywhdb object for the MJFYL group. Sql yields a new instance, Oracle yields
        /// null, and other values throw.
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_MJFYL_Ywhdb CreateTS_CW_MJFYL_Ywhdb()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_MJFYL_Ywhdb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 资产负债表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_ZXXX_Zcfzb CreateTS_CW_ZXXX_Zcfzb()
        {
            // This method opens the ZXXX group of four factories.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // A new TS_CW_ZXXX_Zcfzb is created per call.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_ZXXX_Zcfzb();
                case EnumDataSourceType.Oracle:
                    // Oracle returns null here as well.
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// Creates the ZXXX Srzcb_yb object, with the same three-way dispatch as the other
        /// factories.
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_ZXXX_Srzcb_yb CreateTS_CW_ZXXX_Srzcb_yb()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_ZXXX_Srzcb_yb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// Creates the ZXXX Srzcb_nb object. This is a separate interface and class from the _yb
        /// pair just above, though the dispatch is the same.
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_ZXXX_Srzcb_nb CreateTS_CW_ZXXX_Srzcb_nb()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_ZXXX_Srzcb_nb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// Creates the ZXXX Czbzsrzcb object. Sql yields a new instance, Oracle yields null, and
        /// other values throw.
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_ZXXX_Czbzsrzcb CreateTS_CW_ZXXX_Czbzsrzcb()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_ZXXX_Czbzsrzcb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 资产负债表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_GDXX_Zcfzb CreateTS_CW_GDXX_Zcfzb()
        {
            // This method opens the GDXX group, whose four factories mirror the ZXXX ones but
            // return different types.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // Sql builds a fresh TS_CW_GDXX_Zcfzb.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_GDXX_Zcfzb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// Creates the GDXX Srzcb_yb object, which is separate from the ZXXX type of the same
        /// suffix. The dispatch is the same.
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_GDXX_Srzcb_yb CreateTS_CW_GDXX_Srzcb_yb()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_GDXX_Srzcb_yb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// Creates the GDXX Srzcb_nb object. Sql yields a new instance, Oracle yields null, and
        /// other values throw.
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_GDXX_Srzcb_nb CreateTS_CW_GDXX_Srzcb_nb()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_GDXX_Srzcb_nb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// Creates the GDXX Czbzsrzcb object using the same setting-driven switch.
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_GDXX_Czbzsrzcb CreateTS_CW_GDXX_Czbzsrzcb()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_GDXX_Czbzsrzcb();
                case EnumDataSourceType.Oracle:
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 资产负债表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_KJZD_YY_Zcfzb CreateTS_CW_KJZD_YY_Zcfzb()
        {
            // This method opens the final pair of factories, for types with the KJZD_YY segment.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // A new TS_CW_KJZD_YY_Zcfzb is returned per call.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_KJZD_YY_Zcfzb();
                case EnumDataSourceType.Oracle:
                    // Null is returned under Oracle.
                    return null;
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 收入费用表
        /// </summary>
        public static Pelbevio.eTax.TaxService.IBLL.ITS_CW_KJZD_YY_Srfy CreateTS_CW_KJZD_YY_Srfy()
        {
            // This last factory follows the same three-way dispatch, typed as ITS_CW_KJZD_YY_Srfy.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Sql:
                    // Sql constructs a fresh TS_CW_KJZD_YY_Srfy.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CW_KJZD_YY_Srfy();
                case EnumDataSourceType.Oracle:
                    return null;
                // Any unsupported data source ends here with the same message format as every
                // other factory in this class.
                default: throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
    }
}
