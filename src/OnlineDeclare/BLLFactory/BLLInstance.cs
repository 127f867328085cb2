/*
 * Static factory methods return business-logic objects typed as IBLL interfaces, and the choice
 * depends on the static PublicInfo.DataSourceType value, read fresh on every call. Each call
 * builds a new object, and the factory keeps no reference to it, so nothing is cached or shared
 * between callers. For 主数据库, every method returns its BLL class. For 备库, the methods up to and
 * including CreateOD_SB_Kkxx build the same class, while CreateOD_BB_BSY and every method after it
 * return null. Any other value throws a plain System.Exception whose message is the text
 * "Common.Model.PublicInfo.DataSourceType" with the value appended. Because the value is read at
 * call time, changing it between calls changes what later calls return.
 */
using System;
using Pelbevio.eTax.Common.Model;
using BLLNameSpace = Pelbevio.eTax.OnlineDeclare.BLL;
using IBLLNameSpace = Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLLFactory
{
    public sealed partial class BLLInstance
    {
        #region 表申报
        /// <summary>
        /// Both named sources construct a new OD_BB_BXX, so with 主数据库 or 备库 this never returns
        /// null, and two calls give two distinct objects.
        /// </summary>
        public static IBLLNameSpace.IOD_BB_BXX CreateOD_BB_BXX()
        {
            // The switch has no fallback to a default source, so PublicInfo.DataSourceType must
            // hold one of the two handled values before any factory here is called.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_BB_BXX();
                case EnumDataSourceType.备库:
                    return new BLLNameSpace.OD_BB_BXX();
                default:
                    // Any enum value other than the two cases lands here. The value is appended
                    // through its ToString, so an undefined numeric value such as 5 gives
                    // "Common.Model.PublicInfo.DataSourceType5". The exception type is plain
                    // Exception, so callers must catch System.Exception to handle it.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// OD_BB_CheckRule is constructed for both named sources, so callers may use the result
        /// without a null check as long as the source value is valid.
        /// </summary>
        public static IBLLNameSpace.IOD_BB_CheckRule CreateOD_BB_CheckRule()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_BB_CheckRule();
                case EnumDataSourceType.备库:
                    return new BLLNameSpace.OD_BB_CheckRule();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// The 备库 branch creates the same OD_BB_DM_Country class as the 主数据库 branch. Editing one
        /// branch without the other would make the two sources behave differently.
        /// </summary>
        public static IBLLNameSpace.IOD_BB_DM_Country CreateOD_BB_DM_Country()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_BB_DM_Country();
                case EnumDataSourceType.备库:
                    return new BLLNameSpace.OD_BB_DM_Country();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// The result is typed as IOD_BB_DM_HBDM, so callers depend only on the interface, and
        /// changing the concrete class needs edits to both case lines.
        /// </summary>
        public static IBLLNameSpace.IOD_BB_DM_HBDM CreateOD_BB_DM_HBDM()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_BB_DM_HBDM();
                case EnumDataSourceType.备库:
                    return new BLLNameSpace.OD_BB_DM_HBDM();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// Same two-branch construction for OD_BB_DM_XLXX. A new instance is made on every call, so
        /// state set on one result is not seen by the next caller.
        /// </summary>
        public static IBLLNameSpace.IOD_BB_DM_XLXX CreateOD_BB_DM_XLXX()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_BB_DM_XLXX();
                case EnumDataSourceType.备库:
                    return new BLLNameSpace.OD_BB_DM_XLXX();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// OD_BB_DM_DXXLXX is built for both sources. If a member is added to EnumDataSourceType,
        /// this method throws for it until a case is added.
        /// </summary>
        public static IBLLNameSpace.IOD_BB_DM_DXXLXX CreateOD_BB_DM_DXXLXX()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_BB_DM_DXXLXX();
                case EnumDataSourceType.备库:
                    return new BLLNameSpace.OD_BB_DM_DXXLXX();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// Returns a fresh OD_BB_DM_HYDMMX for either named source. Only an unhandled enum value
        /// makes this fail, by throwing rather than returning null.
        /// </summary>
        public static IBLLNameSpace.IOD_BB_DM_HYDMMX CreateOD_BB_DM_HYDMMX()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_BB_DM_HYDMMX();
                case EnumDataSourceType.备库:
                    return new BLLNameSpace.OD_BB_DM_HYDMMX();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// Both branches build OD_BB_ExtractRule, so the source setting does not change which
        /// implementation callers receive here.
        /// </summary>
        public static IBLLNameSpace.IOD_BB_ExtractRule CreateOD_BB_ExtractRule()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_BB_ExtractRule();
                case EnumDataSourceType.备库:
                    return new BLLNameSpace.OD_BB_ExtractRule();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }

        /// <summary>
        /// OD_BB_TBSM is constructed whichever of the two sources is active, and the factory keeps
        /// no reference to the object once it is returned.
        /// </summary>
        public static IBLLNameSpace.IOD_BB_TBSM CreateOD_BB_TBSM()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_BB_TBSM();
                case EnumDataSourceType.备库:
                    return new BLLNameSpace.OD_BB_TBSM();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// Same pattern as its neighbours: OD_BB_DM_SFDJS is created on 主数据库 and on 备库, and any
        /// other value throws.
        /// </summary>
        public static IBLLNameSpace.IOD_BB_DM_SFDJS CreateOD_BB_DM_SFDJS()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_BB_DM_SFDJS();
                case EnumDataSourceType.备库:
                    return new BLLNameSpace.OD_BB_DM_SFDJS();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// 获取新增典型交易业务类型信息查询BLL
        /// </summary>
        /// <returns>返回一个新增典型交易业务类型信息查询实体BLL</returns>
        public static IBLLNameSpace.IOD_BB_DM_HWLWFWCom CreateOD_BB_DM_HWLWFWCom()
        {
            // Both sources get a new OD_BB_DM_HWLWFWCom, so the interface described above is
            // always backed by the same class.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_BB_DM_HWLWFWCom();
                case EnumDataSourceType.备库:
                    return new BLLNameSpace.OD_BB_DM_HWLWFWCom();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// OD_BB_DM_WTDZLst is created for both named sources. Callers holding the interface cannot
        /// tell which source was active when it was made.
        /// </summary>
        public static IBLLNameSpace.IOD_BB_DM_WTDZLst CreateOD_BB_DM_WTDZLst()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_BB_DM_WTDZLst();
                case EnumDataSourceType.备库:
                    return new BLLNameSpace.OD_BB_DM_WTDZLst();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// Non-null for both sources. A fresh OD_BB_DM_ComLst is returned each time, with no
        /// pooling.
        /// </summary>
        public static IBLLNameSpace.IOD_BB_DM_ComLst CreateOD_BB_DM_ComLst()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_BB_DM_ComLst();
                case EnumDataSourceType.备库:
                    return new BLLNameSpace.OD_BB_DM_ComLst();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// OD_BB_DM_JMLst follows the two-source construction. Its exception message includes the
        /// rejected value, to help diagnose a misconfigured source.
        /// </summary>
        public static IBLLNameSpace.IOD_BB_DM_JMLst CreateOD_BB_DM_JMLst()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_BB_DM_JMLst();
                case EnumDataSourceType.备库:
                    return new BLLNameSpace.OD_BB_DM_JMLst();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// Builds OD_BB_DM_ZzSffxSl for 主数据库 and 备库 alike, and returns the interface type
        /// IOD_BB_DM_ZzSffxSl.
        /// </summary>
        public static IBLLNameSpace.IOD_BB_DM_ZzSffxSl CreateOD_BB_DM_ZzSffxSl()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_BB_DM_ZzSffxSl();
                case EnumDataSourceType.备库:
                    return new BLLNameSpace.OD_BB_DM_ZzSffxSl();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// OD_BB_DM_Zspm is constructed under either named source, so a caller reading the source
        /// value first gains nothing here.
        /// </summary>
        public static IBLLNameSpace.IOD_BB_DM_Zspm CreateOD_BB_DM_Zspm()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_BB_DM_Zspm();
                case EnumDataSourceType.备库:
                    return new BLLNameSpace.OD_BB_DM_Zspm();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// Both branches yield OD_BB_DM_ZS. Only the default branch changes the outcome, by
        /// throwing.
        /// </summary>
        public static IBLLNameSpace.IOD_BB_DM_ZS CreateOD_BB_DM_ZS()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_BB_DM_ZS();
                case EnumDataSourceType.备库:
                    return new BLLNameSpace.OD_BB_DM_ZS();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// OD_BB_DM_Yzpzzl is built for both sources and never returned as null by this method.
        /// </summary>
        public static IBLLNameSpace.IOD_BB_DM_Yzpzzl CreateOD_BB_DM_Yzpzzl()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_BB_DM_Yzpzzl();
                case EnumDataSourceType.备库:
                    return new BLLNameSpace.OD_BB_DM_Yzpzzl();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }

        /// <summary>
        /// New OD_BB_DM_QYJTDM per call for either named source, and the exception path is the same
        /// as in the other factories.
        /// </summary>
        public static IBLLNameSpace.IOD_BB_DM_QYJTDM CreateOD_BB_DM_QYJTDM()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_BB_DM_QYJTDM();
                case EnumDataSourceType.备库:
                    return new BLLNameSpace.OD_BB_DM_QYJTDM();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// 申报抵扣和未申报抵扣的差异消失额抵扣信息
        /// </summary>
        /// <returns></returns>
        public static IBLLNameSpace.IOD_BB_ZZSYB_SWDKWCBDCJXSEQC CreateOD_BB_ZZSYB_SWDKWCBDCJXSEQC()
        {
            // Both sources construct OD_BB_ZZSYB_SWDKWCBDCJXSEQC, so the summary above applies
            // whichever source is configured.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_BB_ZZSYB_SWDKWCBDCJXSEQC();
                case EnumDataSourceType.备库:
                    return new BLLNameSpace.OD_BB_ZZSYB_SWDKWCBDCJXSEQC();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }


        /// <summary>
        /// This is the last factory whose 备库 branch builds an object. Every factory below it
        /// returns null on that source.
        /// </summary>
        public static IBLLNameSpace.IOD_SB_Kkxx CreateOD_SB_Kkxx()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_SB_Kkxx();
                case EnumDataSourceType.备库:
                    return new BLLNameSpace.OD_SB_Kkxx();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// From here on, only 主数据库 yields an object. Under 备库 this returns null, so callers must
        /// check before using the IOD_BB_BSY result.
        /// </summary>
        public static IBLLNameSpace.IOD_BB_BSY CreateOD_BB_BSY()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_BB_BSY();
                case EnumDataSourceType.备库:
                    // Returning null rather than throwing means a caller that dereferences the
                    // result without a check fails later with a NullReferenceException, away from
                    // this factory.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// OD_BB_BXXSel is constructed only for 主数据库. Under 备库 the result is null, so code that
        /// works against the main source can fail once the source value changes.
        /// </summary>
        public static IBLLNameSpace.IOD_BB_BXXSel CreateOD_BB_BXXSel()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_BB_BXXSel();
                case EnumDataSourceType.备库:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// Non-null only on 主数据库. With 备库, callers get null for IOD_BB_JZSQ, and with any other
        /// value they get an exception.
        /// </summary>
        public static IBLLNameSpace.IOD_SB_JZSQ CreateOD_SB_JZSQ()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_SB_JZSQ();
                case EnumDataSourceType.备库:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// OD_SB_SBXX exists only on the 主数据库 branch, so null-check the result whenever 备库 is
        /// possible.
        /// </summary>
        public static IBLLNameSpace.IOD_SB_SBXX CreateOD_SB_SBXX()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_SB_SBXX();
                case EnumDataSourceType.备库:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// 系统配置表
        /// </summary>
        /// <returns>IBLL</returns>
        public static IBLLNameSpace.IOD_SB_Confg CreateOD_SB_Config()
        {
            // The method is named CreateOD_SB_Config while the interface and class it builds are
            // spelled Confg, so search for both spellings when tracing callers. 备库 yields null
            // here.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_SB_Confg();
                case EnumDataSourceType.备库:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region 主表
        /// <summary>
        /// Returns null on the backup source, matching the rest of this region.
        /// </summary>
        public static IBLLNameSpace.IOD_ZZ_Com_Jmmxb CreateOD_ZZ_Com_Jmmxb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_ZZ_Com_Jmmxb();
                case EnumDataSourceType.备库:
                    // The backup source returns null here, as its neighbours do.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// Creates OD_ZZ_CPYGXCMX only for 主数据库, and under 备库 the caller receives null.
        /// </summary>
        public static IBLLNameSpace.IOD_ZZ_CPYGXCMX CreateOD_ZZ_CPYGXCMX()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_ZZ_CPYGXCMX();
                case EnumDataSourceType.备库:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// OD_ZZ_DKSEJSB is built only when the source is 主数据库, so a null result means 备库 was
        /// active at call time.
        /// </summary>
        public static IBLLNameSpace.IOD_ZZ_DKSEJSB CreateOD_ZZ_DKSEJSB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_ZZ_DKSEJSB();
                case EnumDataSourceType.备库:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// OD_ZZ_FLZL1 follows the main-only rule: a new object for 主数据库, null for 备库, and an
        /// exception otherwise.
        /// </summary>
        public static IBLLNameSpace.IOD_ZZ_FLZL1 CreateOD_ZZ_FLZL1()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_ZZ_FLZL1();
                case EnumDataSourceType.备库:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// OD_ZZ_FLZL2 is returned only for 主数据库. The result for 备库 is null, not a substitute
        /// implementation.
        /// </summary>
        public static IBLLNameSpace.IOD_ZZ_FLZL2 CreateOD_ZZ_FLZL2()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_ZZ_FLZL2();
                case EnumDataSourceType.备库:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// Main-only construction of OD_ZZ_FLZL3. Callers switching sources at runtime must expect
        /// null from later calls.
        /// </summary>
        public static IBLLNameSpace.IOD_ZZ_FLZL3 CreateOD_ZZ_FLZL3()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_ZZ_FLZL3();
                case EnumDataSourceType.备库:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// OD_ZZ_FLZL4 is created for 主数据库 only, and each call returns a separate instance.
        /// </summary>
        public static IBLLNameSpace.IOD_ZZ_FLZL4 CreateOD_ZZ_FLZL4()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_ZZ_FLZL4();
                case EnumDataSourceType.备库:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// OD_ZZ_FLZL4_2SEDJQKB has its own factory, separate from CreateOD_ZZ_FLZL4, and is
        /// likewise null under 备库.
        /// </summary>
        public static IBLLNameSpace.IOD_ZZ_FLZL4_2SEDJQKB CreateOD_ZZ_FLZL4_2SEDJQKB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_ZZ_FLZL4_2SEDJQKB();
                case EnumDataSourceType.备库:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// OD_ZZ_FLZL5 is constructed only on 主数据库, and the 备库 branch returns null without touching
        /// any BLL class.
        /// </summary>
        public static IBLLNameSpace.IOD_ZZ_FLZL5 CreateOD_ZZ_FLZL5()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_ZZ_FLZL5();
                case EnumDataSourceType.备库:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// Main-only for OD_ZZ_FLZL6. The exception text is identical across all factories, so it
        /// does not identify which one threw.
        /// </summary>
        public static IBLLNameSpace.IOD_ZZ_FLZL6 CreateOD_ZZ_FLZL6()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_ZZ_FLZL6();
                case EnumDataSourceType.备库:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// OD_ZZ_GDZCB is returned only for 主数据库, so check for null before calling into it.
        /// </summary>
        public static IBLLNameSpace.IOD_ZZ_GDZCB CreateOD_ZZ_GDZCB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_ZZ_GDZCB();
                case EnumDataSourceType.备库:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// A new OD_ZZ_SYB is created for 主数据库 and null is returned for 备库, so the result cannot be
        /// assumed usable.
        /// </summary>
        public static IBLLNameSpace.IOD_ZZ_SYB CreateOD_ZZ_SYB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_ZZ_SYB();
                case EnumDataSourceType.备库:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// OD_ZZ_XGM_FB01 is created only on the main source, and its sibling FB02 follows the same
        /// rule.
        /// </summary>
        public static IBLLNameSpace.IOD_ZZ_XGM_FB01 CreateOD_ZZ_XGM_FB01()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_ZZ_XGM_FB01();
                case EnumDataSourceType.备库:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// Main-only construction of OD_ZZ_XGM_FB02, which returns null under 备库 like FB01.
        /// </summary>
        public static IBLLNameSpace.IOD_ZZ_XGM_FB02 CreateOD_ZZ_XGM_FB02()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_ZZ_XGM_FB02();
                case EnumDataSourceType.备库:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }

        }
        /// <summary>
        /// OD_ZZ_XGM_ZB is built for 主数据库 only, so a 备库 caller gets null rather than an exception.
        /// </summary>
        public static IBLLNameSpace.IOD_ZZ_XGM_ZB CreateOD_ZZ_XGM_ZB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_ZZ_XGM_ZB();
                case EnumDataSourceType.备库:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// 当前新购设备抵扣（结转）明细表
        /// </summary>
        /// <returns>当前新购设备抵扣（结转）明细表</returns>
        public static IBLLNameSpace.IOD_ZZ_XGM_DQDEZXSBB CreateOD_ZZ_XGM_DQDEZXSBB()
        {
            // The detail table above is served only on 主数据库, and under 备库 this returns null.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_ZZ_XGM_DQDEZXSBB();
                case EnumDataSourceType.备库:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// 一窗式调会表
        /// </summary>
        /// <returns>IBLL</returns>
        public static IBLLNameSpace.IOD_ZZ_YSFP CreateOD_ZZ_YSFP()
        {
            // OD_ZZ_YSFP is constructed only for 主数据库. This is the last factory in the class, and
            // like the rest of the 主表 region it returns null under 备库.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.主数据库:
                    return new BLLNameSpace.OD_ZZ_YSFP();
                case EnumDataSourceType.备库:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

    }
}
