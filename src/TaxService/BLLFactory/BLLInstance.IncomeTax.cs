using System;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxService.BLLFactory
{
    /// <summary>
    /// 用来获取各个表对象数据的类
    /// </summary>
    public sealed partial class BLLInstance
    {
        /// <summary>
        /// Every factory method in this class follows one rule set. Elranix gives a new instance
        /// on each call, with nothing cached or shared. SQL2000 gives null. Any other value throws.
        /// A caller that may run against SQL2000 must check for null before use.
        /// </summary>
        public static ITS_SD_FLZL_01YB CreateTS_SD_FLZL_01YB()
        {
            // PublicInfo.DataSourceType is read on every call rather than once, so changing it
            // while the program runs changes what later calls return. Objects created earlier keep
            // their type.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_FLZL_01YB();
                case EnumDataSourceType.SQL2000:
                    // Returning null means this form has no SQL2000 implementation. It is not an
                    // error, so the caller decides what to do.
                    return null;
                default:
                    // A plain System.Exception is thrown, so callers can only catch it as
                    // Exception. The message is the setting's name with the current value appended
                    // directly, with no separator, for example
                    // "Common.Model.PublicInfo.DataSourceType" followed at once by the enum
                    // value's name.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern as CreateTS_SD_FLZL_01YB: a new object for Elranix, null for SQL2000, and
        /// an exception otherwise.
        /// </summary>
        public static ITS_SD_FLZL_02JR CreateTS_SD_FLZL_02JR()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_FLZL_02JR();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern: a new object for Elranix, null for SQL2000, and an exception for any
        /// other source.
        /// </summary>
        public static ITS_SD_FLZL_02SY CreateTS_SD_FLZL_02SY()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_FLZL_02SY();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern: a new object for Elranix, null for SQL2000, and an exception for any
        /// other source.
        /// </summary>
        public static ITS_SD_FLZL_02YB CreateTS_SD_FLZL_02YB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_FLZL_02YB();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern: a new object for Elranix, null for SQL2000, and an exception for any
        /// other source.
        /// </summary>
        public static ITS_SD_FLZL_03 CreateTS_SD_FLZL_03()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_FLZL_03();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern: a new object for Elranix, null for SQL2000, and an exception for any
        /// other source.
        /// </summary>
        public static ITS_SD_FLZL_04 CreateTS_SD_FLZL_04()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_FLZL_04();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern: a new object for Elranix, null for SQL2000, and an exception for any
        /// other source.
        /// </summary>
        public static ITS_SD_FLZL_05 CreateTS_SD_FLZL_05()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_FLZL_05();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern: a new object for Elranix, null for SQL2000, and an exception for any
        /// other source.
        /// </summary>
        public static ITS_SD_FLZL_06 CreateTS_SD_FLZL_06()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_FLZL_06();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern: a new object for Elranix, null for SQL2000, and an exception for any
        /// other source.
        /// </summary>
        public static ITS_SD_FLZL_07 CreateTS_SD_FLZL_07()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_FLZL_07();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern: a new object for Elranix, null for SQL2000, and an exception for any
        /// other source.
        /// </summary>
        public static ITS_SD_FLZL_08 CreateTS_SD_FLZL_08()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_FLZL_08();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern: a new object for Elranix, null for SQL2000, and an exception for any
        /// other source.
        /// </summary>
        public static ITS_SD_FLZL_09 CreateTS_SD_FLZL_09()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_FLZL_09();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern: a new object for Elranix, null for SQL2000, and an exception for any
        /// other source.
        /// </summary>
        public static ITS_SD_FLZL_10 CreateTS_SD_FLZL_10()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_FLZL_10();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern: a new object for Elranix, null for SQL2000, and an exception for any
        /// other source.
        /// </summary>
        public static ITS_SD_FLZL_11 CreateTS_SD_FLZL_11()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_FLZL_11();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// The FZJG, ZJG, HDZS, KJBGB and ZB methods that follow keep the null-for-SQL2000 rule.
        /// Only Elranix yields an object.
        /// </summary>
        public static ITS_SD_FZJG_CZZS CreateTS_SD_FZJG_CZZS()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_FZJG_CZZS();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern: a new object for Elranix, null for SQL2000, and an exception otherwise.
        /// </summary>
        public static ITS_SD_FZJG_ND_FPB CreateTS_SD_FZJG_ND_FPB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_FZJG_ND_FPB();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern: a new object for Elranix, null for SQL2000, and an exception otherwise.
        /// </summary>
        public static ITS_SD_FZJG_YJ_FPB CreateTS_SD_FZJG_YJ_FPB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_FZJG_YJ_FPB();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern: a new object for Elranix, null for SQL2000, and an exception otherwise.
        /// </summary>
        public static ITS_SD_HDZS CreateTS_SD_HDZS()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_HDZS();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern: a new object for Elranix, null for SQL2000, and an exception otherwise.
        /// </summary>
        public static ITS_SD_KJBGB_CZZS CreateTS_SD_KJBGB_CZZS()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_KJBGB_CZZS();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern: a new object for Elranix, null for SQL2000, and an exception otherwise.
        /// </summary>
        public static ITS_SD_ND_ZB_CZZS CreateTS_SD_ND_ZB_CZZS()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_ND_ZB_CZZS();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern: a new object for Elranix, null for SQL2000, and an exception otherwise.
        /// </summary>
        public static ITS_SD_ND_ZB_FZJG CreateTS_SD_ND_ZB_FZJG()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_ND_ZB_FZJG();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern: a new object for Elranix, null for SQL2000, and an exception otherwise.
        /// </summary>
        public static ITS_SD_YJ_ZB_CZZS CreateTS_SD_YJ_ZB_CZZS()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_YJ_ZB_CZZS();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern: a new object for Elranix, null for SQL2000, and an exception otherwise.
        /// </summary>
        public static ITS_SD_ZJG_ND_FPB CreateTS_SD_ZJG_ND_FPB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_ZJG_ND_FPB();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern: a new object for Elranix, null for SQL2000, and an exception otherwise.
        /// </summary>
        public static ITS_SD_ZJG_YJ_FPB CreateTS_SD_ZJG_YJ_FPB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_ZJG_YJ_FPB();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// The YJ_FB attachment methods keep the null-for-SQL2000 rule. This differs from the two
        /// methods after them, which build an object for both known sources.
        /// </summary>
        public static ITS_SD_YJ_FB1Bzs CreateTS_SD_YJ_FB1Bzs()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_YJ_FB1Bzs();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern: a new object for Elranix, null for SQL2000, and an exception otherwise.
        /// </summary>
        public static ITS_SD_YJ_FB2Gdzc CreateTS_SD_YJ_FB2Gdzc()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_YJ_FB2Gdzc();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Same pattern: a new object for Elranix, null for SQL2000, and an exception otherwise.
        /// </summary>
        public static ITS_SD_YJ_FB3Jm CreateTS_SD_YJ_FB3Jm()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_YJ_FB3Jm();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Both Elranix and SQL2000 build the same TS_SD_A_YJFb2Hydm, so this method never returns
        /// null for either known source. The two cases are kept separate and can be split apart
        /// later without touching the other.
        /// </summary>
        public static ITS_SD_A_YJFb2Hydm CreateTS_SD_A_YJFb2Hydm()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_A_YJFb2Hydm();
                case EnumDataSourceType.SQL2000:
                    return new TS_SD_A_YJFb2Hydm();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Like CreateTS_SD_A_YJFb2Hydm, both known sources get the same TS_SD_YJ_A_LJ instance
        /// type, so callers never receive null here.
        /// </summary>
        public static ITS_SD_YJ_A_LJ CreateTS_SD_YJ_A_LJ()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_YJ_A_LJ();
                case EnumDataSourceType.SQL2000:
                    return new TS_SD_YJ_A_LJ();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Unlike most methods here, the SQL2000 label has no body of its own and falls through to
        /// default, so with that source this method throws instead of returning null. Keep the
        /// label stacked on default if that behaviour is wanted; adding a return under it would
        /// change what callers see.
        /// </summary>
        public static ITS_SD_A_N_000000 CreateTS_SD_A_N_000000()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_A_N_000000();
                case EnumDataSourceType.SQL2000:
                default:
                    // This throw is reached for SQL2000 as well as for unknown sources, so the
                    // message then names SQL2000 itself.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// This is the one A_N method whose SQL2000 case returns null. The surrounding A_N methods
        /// throw for that source, so callers cannot treat the whole group the same way.
        /// </summary>
        public static ITS_SD_A_N_000000_1 CreateTS_SD_A_N_000000_1()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_A_N_000000_1();
                case EnumDataSourceType.SQL2000:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// SQL2000 falls through to default and throws, the same as CreateTS_SD_A_N_000000. Only
        /// CreateTS_SD_A_N_000000_1 in this A_N group returns null for SQL2000.
        /// </summary>
        public static ITS_SD_A_N_000000_2 CreateTS_SD_A_N_000000_2()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_A_N_000000_2();
                case EnumDataSourceType.SQL2000:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// SQL2000 falls through to default and throws. Callers get an exception, not null, for
        /// that source.
        /// </summary>
        public static ITS_SD_A_N_000000_3 CreateTS_SD_A_N_000000_3()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_A_N_000000_3();
                case EnumDataSourceType.SQL2000:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// Every method from here to the end of the class makes SQL2000 fall through to default.
        /// Each of them throws for that source and never returns null.
        /// </summary>
        public static ITS_SD_A_N_100000 CreateTS_SD_A_N_100000()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_A_N_100000();
                case EnumDataSourceType.SQL2000:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        public static ITS_SD_A_N_101010 CreateTS_SD_A_N_101010()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_A_N_101010();
                case EnumDataSourceType.SQL2000:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        public static ITS_SD_A_N_101020 CreateTS_SD_A_N_101020()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_A_N_101020();
                case EnumDataSourceType.SQL2000:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        public static ITS_SD_A_N_102010 CreateTS_SD_A_N_102010()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_A_N_102010();
                case EnumDataSourceType.SQL2000:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        public static ITS_SD_A_N_102020 CreateTS_SD_A_N_102020()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_A_N_102020();
                case EnumDataSourceType.SQL2000:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        public static ITS_SD_A_N_103000 CreateTS_SD_A_N_103000()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_A_N_103000();
                case EnumDataSourceType.SQL2000:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        public static ITS_SD_A_N_104000 CreateTS_SD_A_N_104000()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_A_N_104000();
                case EnumDataSourceType.SQL2000:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        public static ITS_SD_A_N_105000 CreateTS_SD_A_N_105000()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_A_N_105000();
                case EnumDataSourceType.SQL2000:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        public static ITS_SD_A_N_105010 CreateTS_SD_A_N_105010()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_A_N_105010();
                case EnumDataSourceType.SQL2000:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        public static ITS_SD_A_N_105020 CreateTS_SD_A_N_105020()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_A_N_105020();
                case EnumDataSourceType.SQL2000:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        public static ITS_SD_A_N_105030 CreateTS_SD_A_N_105030()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_A_N_105030();
                case EnumDataSourceType.SQL2000:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        public static ITS_SD_A_N_105040 CreateTS_SD_A_N_105040()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_A_N_105040();
                case EnumDataSourceType.SQL2000:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        public static ITS_SD_A_N_105050 CreateTS_SD_A_N_105050()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_A_N_105050();
                case EnumDataSourceType.SQL2000:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        public static ITS_SD_A_N_105060 CreateTS_SD_A_N_105060()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_A_N_105060();
                case EnumDataSourceType.SQL2000:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

        public static ITS_SD_A_N_105070 CreateTS_SD_A_N_105070()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Elranix:
                    return new TS_SD_A_N_105070();
                case EnumDataSourceType.SQL2000:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }

    }
}
