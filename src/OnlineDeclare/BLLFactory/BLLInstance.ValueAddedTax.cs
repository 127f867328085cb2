/*
 * Hands out the business-logic objects for the value-added-tax declaration forms. Each static
 * Create method chooses an implementation from the process-wide PublicInfo.DataSourceType setting.
 * Callers get an interface from the IBLL namespace, and the concrete class comes from the BLL
 * namespace, so callers never name the concrete types. Only the SQLServer setting yields an
 * object, and a new one on every call. Under FireBird, most methods return null, but eight of them
 * throw instead, and any other setting throws. Nothing is held here between calls, so the methods
 * can be called in any order, but the data source type must be set before the first call.
 */
using System;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLL;

namespace Pelbevio.eTax.OnlineDeclare.BLLFactory
{
    /// <summary>
    /// 业务逻辑层工厂
    /// </summary>
    public sealed partial class BLLInstance
    {
        #region OnlineDeclare/OnlineDeclare.BLLFactory

        #region 增值税

        /// <summary>
        /// 增值税主表单
        /// </summary>
        /// <returns>IOD_ZZ_ZB</returns>
        public static IOD_ZZ_ZB CreateOD_ZZ_ZB()
        {
            // The setting is read again on every call and never cached, so a change to
            // PublicInfo.DataSourceType affects the next Create call of any method in this class.
            switch (PublicInfo.DataSourceType)
            {
                // SQLServer is the only setting that produces a usable object. Supporting another
                // data source means adding a case here and in every sibling method, because each
                // method carries its own copy of this switch.
                case EnumDataSourceType.SQLServer:
                    // A new instance is built per call, so two callers never share one object
                    // through this factory. Any state the object holds lasts only as long as the
                    // caller keeps a reference to it.
                    return new OD_ZZ_ZB();
                case EnumDataSourceType.FireBird:
                    // FireBird returns null instead of failing. The caller must test the result
                    // before use, or it will get a NullReferenceException at the first member it
                    // touches.
                    return null;
                default:
                    // Any value other than the two listed cases lands here. The message joins the
                    // literal and the enum member name with no separator, so a member named X
                    // gives the text "Common.Model.PublicInfo.DataSourceTypeX".
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税资产负债表单
        /// </summary>
        /// <returns>IOD_ZZ_ZCFZB</returns>
        public static IOD_ZZ_ZCFZB CreateOD_ZZ_ZCFZB()
        {
            // Same dispatch as the method above. C# does not let one switch section run on into
            // the next, so every section here ends in a return or a throw.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    // The object is returned as IOD_ZZ_ZCFZB, so the caller can reach only that
                    // interface's members unless it casts to the concrete class.
                    return new OD_ZZ_ZCFZB();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird, like the method above, so a caller can guard
                    // both results with the same null check.
                    return null;
                default:
                    // Also covers a numeric value that has no enum member. ToString then gives the
                    // digits, so a value of 7 produces "Common.Model.PublicInfo.DataSourceType7".
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税产品销售统计表单
        /// </summary>
        /// <returns>IOD_ZZ_Cpxstj</returns>
        public static IOD_ZZ_Cpxstj CreateOD_ZZ_Cpxstj()
        {
            // From this method through CreateOD_ZZ_Hznsqyfpb2, FireBird is handled differently
            // from the methods above and below.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_Cpxstj();
                // This label has no statements of its own, so C# lets it share the default
                // section. With FireBird set, control reaches the throw, and this method never
                // returns null.
                case EnumDataSourceType.FireBird:
                default:
                    // Under FireBird, ToString gives the member name, so the message reads
                    // "Common.Model.PublicInfo.DataSourceTypeFireBird".
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税附列资料五月工资表单
        /// </summary>
        /// <returns>IOD_ZZ_FLZL5Ygz</returns>
        public static IOD_ZZ_FLZL5Ygz CreateOD_ZZ_FLZL5Ygz()
        {
            // The data source type must already be SQLServer. Every other value, FireBird
            // included, makes this method throw.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_FLZL5Ygz();
                // Stacked on default, so a caller that checks only for null is not protected here
                // and needs a try/catch around the call.
                case EnumDataSourceType.FireBird:
                default:
                    // This is a plain System.Exception, so a handler cannot pick out this failure
                    // by its type, only by its message text.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税减免税明细表单
        /// </summary>
        /// <returns>IOD_ZZ_Jxjgmxb</returns>
        public static IOD_ZZ_Jxjgmxb CreateOD_ZZ_Jxjgmxb()
        {
            // Same two outcomes as the two methods before it: an object for SQLServer and an
            // exception for everything else.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_Jxjgmxb();
                // Removing this label would not change behaviour, because default already covers
                // FireBird. Giving it its own return null would move this method to the
                // null-returning pattern of the other methods.
                case EnumDataSourceType.FireBird:
                default:
                    // PublicInfo.DataSourceType is read a second time to build the message, so the
                    // text shows the value at the moment of the throw, not at the start of the
                    // switch.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税一般纳税人适用于征收率为17%
        /// </summary>
        /// <returns>IOD_ZZ_YJ_0</returns>
        public static IOD_ZZ_YJ_0 CreateOD_ZZ_YJ_0()
        {
            // Dispatches on the same global setting. There is no argument, so the caller cannot
            // ask for another data source for a single call.
            switch (PublicInfo.DataSourceType)
            {
                // Only SQLServer reaches a constructor. Each call builds its own object, and
                // nothing here pools or reuses instances.
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_YJ_0();
                // Goes to default: under FireBird this method throws.
                case EnumDataSourceType.FireBird:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税一般纳税人适用于征收率为3%
        /// </summary>
        /// <returns>IOD_ZZ_YJ_1</returns>
        public static IOD_ZZ_YJ_1 CreateOD_ZZ_YJ_1()
        {
            // Same shape as CreateOD_ZZ_YJ_0. The only difference is the interface and class it
            // builds.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_YJ_1();
                // Like the method above, FireBird raises the exception instead of returning null.
                case EnumDataSourceType.FireBird:
                default:
                    // The message names neither the form nor the method, so only the stack trace
                    // shows which Create call failed.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税已按照4%/3%/2%/1.5%征收率差额缴税部分
        /// </summary>
        /// <returns>IOD_ZZ_Ygzsffx</returns>
        public static IOD_ZZ_Ygzsffx CreateOD_ZZ_Ygzsffx()
        {
            // Another method where FireBird throws, so the caller's error handling has to match
            // that.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_Ygzsffx();
                // FireBird again uses the throwing default section.
                case EnumDataSourceType.FireBird:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税汇总增值税纳税申报缴纳本月份增值税统计表1
        /// </summary>
        /// <returns>IOD_ZZ_Hznsqyfpb1</returns>
        public static IOD_ZZ_Hznsqyfpb1 CreateOD_ZZ_Hznsqyfpb1()
        {
            // Only SQLServer yields an object; FireBird and every unlisted value throw.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_Hznsqyfpb1();
                // Same throwing path for FireBird as the methods before it.
                case EnumDataSourceType.FireBird:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税汇总增值税纳税申报缴纳本月份增值税统计表2
        /// </summary>
        /// <returns>IOD_ZZ_Hznsqyfpb2</returns>
        public static IOD_ZZ_Hznsqyfpb2 CreateOD_ZZ_Hznsqyfpb2()
        {
            // Last method where FireBird throws; from the next method on, FireBird returns null
            // again.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_Hznsqyfpb2();
                // Stacked on default, so this FireBird label has no separate effect.
                case EnumDataSourceType.FireBird:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 《增值税纳税申报表(适用于小规模纳税人)》电信企业填写明细表DX表1
        /// </summary>
        /// <returns>IOD_ZZ_CDD_DX1</returns>
        public static IOD_ZZ_CDD_DX1 CreateOD_ZZ_CDD_DX1()
        {
            // The CDD methods through CreateOD_ZZ_CDD_HZ3 all return null under FireBird and throw
            // only for unlisted values.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    // The concrete class is chosen at compile time, so swapping the implementation
                    // means editing this line.
                    return new OD_ZZ_CDD_DX1();
                case EnumDataSourceType.FireBird:
                    // Returns null here. Code that calls several of these factories in a row must
                    // check each result separately.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 《增值税纳税申报表(适用于小规模纳税人)》电信企业填写明细表DX表2
        /// </summary>
        /// <returns>IOD_ZZ_CDD_DX2</returns>
        public static IOD_ZZ_CDD_DX2 CreateOD_ZZ_CDD_DX2()
        {
            // Separate from the DX1 factory, with its own interface and class, though the dispatch
            // is identical.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_CDD_DX2();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird, as in the method above.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 《增值税纳税申报表(适用于小规模纳税人)》电力企业填写明细表DL1
        /// </summary>
        /// <returns>IOD_ZZ_CDD_DL1</returns>
        public static IOD_ZZ_CDD_DL1 CreateOD_ZZ_CDD_DL1()
        {
            // DL1 to DL4 are four separate factories with four return types, and each repeats the
            // same switch.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    // A fresh object per call, typed as IOD_ZZ_CDD_DL1 for the caller.
                    return new OD_ZZ_CDD_DL1();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird, and nothing is logged, so a missing form shows
                    // up only as a null result.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 《增值税纳税申报表(适用于小规模纳税人)》电力企业填写明细表DL2
        /// </summary>
        /// <returns>IOD_ZZ_CDD_DL2</returns>
        public static IOD_ZZ_CDD_DL2 CreateOD_ZZ_CDD_DL2()
        {
            // Same dispatch as DL1, so changing the supported data sources means editing every one
            // of these methods.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_CDD_DL2();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 《增值税纳税申报表(适用于小规模纳税人)》电力企业填写明细表DL3
        /// </summary>
        /// <returns>IOD_ZZ_CDD_DL3</returns>
        public static IOD_ZZ_CDD_DL3 CreateOD_ZZ_CDD_DL3()
        {
            // Dispatches on the shared setting, like the DL factories before it.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_CDD_DL3();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 《增值税纳税申报表(适用于小规模纳税人)》电力企业填写明细表DL4
        /// </summary>
        /// <returns>IOD_ZZ_CDD_DL4</returns>
        public static IOD_ZZ_CDD_DL4 CreateOD_ZZ_CDD_DL4()
        {
            // Last of the DL factories; the behaviour matches DL1 to DL3.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_CDD_DL4();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 《增值税纳税申报表(适用于小规模纳税人)》航空企业填写明细表HK1
        /// </summary>
        /// <returns>IOD_ZZ_CDD_HK1</returns>
        public static IOD_ZZ_CDD_HK1 CreateOD_ZZ_CDD_HK1()
        {
            // HK1 and HK2 follow the same null-on-FireBird rule as the DX and DL factories.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_CDD_HK1();
                case EnumDataSourceType.FireBird:
                    // The caller gets null and must handle it.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 《增值税纳税申报表(适用于小规模纳税人)》航空企业填写明细表HK2
        /// </summary>
        /// <returns>IOD_ZZ_CDD_HK2</returns>
        public static IOD_ZZ_CDD_HK2 CreateOD_ZZ_CDD_HK2()
        {
            // Identical dispatch to HK1.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_CDD_HK2();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 《增值税纳税申报表(适用于小规模纳税人)》铁路运输企业填写明细表TL1
        /// </summary>
        /// <returns>IOD_ZZ_CDD_TL1</returns>
        public static IOD_ZZ_CDD_TL1 CreateOD_ZZ_CDD_TL1()
        {
            // TL1 and TL2 keep the same pattern: an object for SQLServer, null for FireBird and an
            // exception otherwise.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_CDD_TL1();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 《增值税纳税申报表(适用于小规模纳税人)》铁路运输企业填写明细表TL2
        /// </summary>
        /// <returns>IOD_ZZ_CDD_TL2</returns>
        public static IOD_ZZ_CDD_TL2 CreateOD_ZZ_CDD_TL2()
        {
            // Same switch on PublicInfo.DataSourceType as TL1.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_CDD_TL2();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 《增值税纳税申报表(适用于小规模纳税人)》邮政企业填写明细表YZ1
        /// </summary>
        /// <returns>IOD_ZZ_CDD_YZ1</returns>
        public static IOD_ZZ_CDD_YZ1 CreateOD_ZZ_CDD_YZ1()
        {
            // YZ1 and YZ2 repeat the pattern unchanged.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_CDD_YZ1();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 《增值税纳税申报表(适用于小规模纳税人)》邮政企业填写明细表YZ2
        /// </summary>
        /// <returns>IOD_ZZ_CDD_YZ2</returns>
        public static IOD_ZZ_CDD_YZ2 CreateOD_ZZ_CDD_YZ2()
        {
            // Same dispatch as YZ1.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_CDD_YZ2();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 《增值税纳税申报表(适用于小规模纳税人)》汽车销售企业填写明细表HZ1
        /// </summary>
        /// <returns>IOD_ZZ_CDD_HZ1</returns>
        public static IOD_ZZ_CDD_HZ1 CreateOD_ZZ_CDD_HZ1()
        {
            // HZ1 to HZ3 are the last CDD factories and keep the null-on-FireBird rule.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_CDD_HZ1();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 《增值税纳税申报表(适用于小规模纳税人)》汽车销售企业填写明细表HZ2
        /// </summary>
        /// <returns>IOD_ZZ_CDD_HZ2</returns>
        public static IOD_ZZ_CDD_HZ2 CreateOD_ZZ_CDD_HZ2()
        {
            // Same dispatch as HZ1.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_CDD_HZ2();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 《增值税纳税申报表(适用于小规模纳税人)》汽车销售企业填写明细表HZ3
        /// </summary>
        /// <returns>IOD_ZZ_CDD_HZ3</returns>
        public static IOD_ZZ_CDD_HZ3 CreateOD_ZZ_CDD_HZ3()
        {
            // Last CDD factory; its behaviour matches HZ1 and HZ2.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_CDD_HZ3();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        #region 小规模申报附列资料


        /// <summary>
        /// 增值税小规模申报附列资料1
        /// </summary>
        /// <returns>IOD_ZZ_Hdkcsbbfj1</returns>
        public static IOD_ZZ_Hdkcsbbfj1 CreateOD_ZZ_Hdkcsbbfj1()
        {
            // The five Hdkcsbbfj factories each build their own class and all return null under
            // FireBird.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    // Built fresh for each caller and returned through IOD_ZZ_Hdkcsbbfj1.
                    return new OD_ZZ_Hdkcsbbfj1();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    // An unlisted value throws, with the message built as in every method here.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税小规模申报附列资料2
        /// </summary>
        /// <returns>IOD_ZZ_Hdkcsbbfj2</returns>
        public static IOD_ZZ_Hdkcsbbfj2 CreateOD_ZZ_Hdkcsbbfj2()
        {
            // Same dispatch as Hdkcsbbfj1.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_Hdkcsbbfj2();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税小规模申报附列资料3
        /// </summary>
        /// <returns>IOD_ZZ_Hdkcsbbfj3</returns>
        public static IOD_ZZ_Hdkcsbbfj3 CreateOD_ZZ_Hdkcsbbfj3()
        {
            // Same dispatch as the two methods before it.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_Hdkcsbbfj3();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税小规模申报附列资料4
        /// </summary>
        /// <returns>IOD_ZZ_Hdkcsbbfj4</returns>
        public static IOD_ZZ_Hdkcsbbfj4 CreateOD_ZZ_Hdkcsbbfj4()
        {
            // Same dispatch as the Hdkcsbbfj factories before it.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_Hdkcsbbfj4();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税小规模申报附列资料5
        /// </summary>
        /// <returns>IOD_ZZ_Hdkcsbbfj5</returns>
        public static IOD_ZZ_Hdkcsbbfj5 CreateOD_ZZ_Hdkcsbbfj5()
        {
            // Last Hdkcsbbfj factory; its behaviour matches the four before it.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_Hdkcsbbfj5();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #endregion

        #region 增值税一般纳税人申报

        /// <summary>
        /// 增值税一般纳税人申报
        /// </summary>
        /// <returns>IOD_ZZ_YBSB_ZB</returns>
        public static IOD_ZZ_YBSB_ZB CreateOD_ZZ_YBSB_ZB()
        {
            // The YBSB and Com_Fjsfb factories in this region all return null under FireBird and
            // throw only for unlisted values.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    // The caller receives IOD_ZZ_YBSB_ZB, and the concrete OD_ZZ_YBSB_ZB stays
                    // hidden behind it.
                    return new OD_ZZ_YBSB_ZB();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税一般纳税人申报营改增
        /// </summary>
        /// <returns>IOD_ZZ_YBSB_Jmmxb1</returns>
        public static IOD_ZZ_YBSB_Jmmxb1 CreateOD_ZZ_YBSB_Jmmxb1()
        {
            // Same dispatch as CreateOD_ZZ_YBSB_ZB.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_YBSB_Jmmxb1();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税一般纳税人产品销售(冻结折扣)
        /// </summary>
        /// <returns>IOD_ZZ_YBSB_Jmmxb2</returns>
        public static IOD_ZZ_YBSB_Jmmxb2 CreateOD_ZZ_YBSB_Jmmxb2()
        {
            // Each Jmmxb variant has its own factory and return type, even though the switch is
            // identical.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_YBSB_Jmmxb2();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税一般纳税人已按照4%/3%/2%/1.5%征收率差额缴税部分
        /// </summary>
        /// <returns>IOD_ZZ_YBSB_Ygzsffxcsmxb</returns>
        public static IOD_ZZ_YBSB_Ygzsffxcsmxb CreateOD_ZZ_YBSB_Ygzsffxcsmxb()
        {
            // Same dispatch as the Jmmxb factories.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_YBSB_Ygzsffxcsmxb();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 附件税费信息单表
        /// </summary>
        /// <returns>IOD_ZZ_YBSB_Fjsfb</returns>
        public static IOD_ZZ_YBSB_Fjsfb CreateOD_ZZ_YBSB_Fjsfb()
        {
            // Same dispatch as the other YBSB factories.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_YBSB_Fjsfb();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税纳税人附加(第一组)申报
        /// </summary>
        /// <returns>IOD_ZZ_Com_Fjsfb_1</returns>
        public static IOD_ZZ_Com_Fjsfb_1 CreateOD_ZZ_Com_Fjsfb_1()
        {
            // Com_Fjsfb_1 and Com_Fjsfb_2 are separate factories with separate interfaces.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_Com_Fjsfb_1();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税纳税人附加(第二组)申报
        /// </summary>
        /// <returns>IOD_ZZ_Com_Fjsfb_2</returns>
        public static IOD_ZZ_Com_Fjsfb_2 CreateOD_ZZ_Com_Fjsfb_2()
        {
            // Same dispatch as Com_Fjsfb_1.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZ_Com_Fjsfb_2();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        #endregion

        #region 增值税小规模纳税人申报

        /// <summary>
        /// 增值税小规模附加税费情况表
        /// </summary>
        /// <returns>IOD_ZZXGM_YBSB_Fjsfb</returns>
        public static IOD_ZZXGM_YBSB_Fjsfb CreateOD_ZZXGM_YBSB_Fjsfb()
        {
            // The ZZXGM factories in this region follow the same null-on-FireBird rule.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    // Built fresh per call and returned as IOD_ZZXGM_YBSB_Fjsfb.
                    return new OD_ZZXGM_YBSB_Fjsfb();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税小规模冻结折扣额
        /// </summary>
        /// <returns>IOD_ZZXGM_YBSB_Jmmxb1</returns>
        public static IOD_ZZXGM_YBSB_Jmmxb1 CreateOD_ZZXGM_YBSB_Jmmxb1()
        {
            // Same dispatch as the Fjsfb factory above.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZXGM_YBSB_Jmmxb1();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税小规模产品销售
        /// </summary>
        /// <returns>IOD_ZZXGM_YBSB_Jmmxb2</returns>
        public static IOD_ZZXGM_YBSB_Jmmxb2 CreateOD_ZZXGM_YBSB_Jmmxb2()
        {
            // Same dispatch as Jmmxb1.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZXGM_YBSB_Jmmxb2();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税小规模附加
        /// </summary>
        /// <returns>IOD_ZZXGM_YBSB_YSXW3ZSL</returns>
        public static IOD_ZZXGM_YBSB_YSXW3ZSL CreateOD_ZZXGM_YBSB_YSXW3ZSL()
        {
            // YSXW3ZSL and YSXW5ZSL are separate factories with the same switch.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZXGM_YBSB_YSXW3ZSL();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税小规模附件
        /// </summary>
        /// <returns>IOD_ZZXGM_YBSB_YSXW5ZSL</returns>
        public static IOD_ZZXGM_YBSB_YSXW5ZSL CreateOD_ZZXGM_YBSB_YSXW5ZSL()
        {
            // Same dispatch as YSXW3ZSL.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZXGM_YBSB_YSXW5ZSL();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 增值税小规模申报
        /// </summary>
        /// <returns>IOD_ZZXGM_YBSB_ZB</returns>
        public static IOD_ZZXGM_YBSB_ZB CreateOD_ZZXGM_YBSB_ZB()
        {
            // Same dispatch as the other ZZXGM factories.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    return new OD_ZZXGM_YBSB_ZB();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #endregion OnlineDeclare/OnlineDeclare.BLLFactory

        #region OnlineDeclare.BLLFactory

        /// <summary>
        /// 享受优惠减免明细表
        /// </summary>
        /// <returns>享受优惠减免明细表</returns>
        public static IOD_XF_Com_Jmmxb CreateOD_XF_Com_Jmmxb()
        {
            // Sits in its own region and builds an XF type, yet it reads the same shared setting
            // and keeps the same dispatch.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLServer:
                    // The only branch that yields an object, returned through IOD_XF_Com_Jmmxb.
                    return new OD_XF_Com_Jmmxb();
                case EnumDataSourceType.FireBird:
                    // Returns null under FireBird, like most methods in this class.
                    return null;
                default:
                    // An unlisted value throws the same kind of Exception, with the same message
                    // format, as every other factory here.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        #endregion
    }
}
