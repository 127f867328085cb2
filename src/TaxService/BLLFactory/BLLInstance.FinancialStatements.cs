/*
 * Hands out business-logic objects for tax forms and financial-statement tables, each returned
 * through its own interface from a static factory method. Every method reads
 * PublicInfo.DataSourceType at the moment it is called. It returns a new instance of the matching
 * TS_ class when that value is OleDb or SQLServer, and throws a plain Exception for anything else.
 * No state is kept between calls, and the factories never call one another. The only ordering need
 * is that the data source type already holds a supported value when any factory runs.
 */
using System;
using System.Runtime.Remoting;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLL;
namespace Pelbevio.eTax.TaxService.BLLFactory
{
    public sealed partial class BLLInstance
    {
        #region ITS_SDSAN2017_A107040
        /// <summary>
        /// Builds the business object for form A107040. OleDb and SQLServer yield an object; any
        /// other value throws. The return value is never null.
        /// </summary>
        public static ITS_SDSAN2017_A107040 CreateTS_SDSAN2017_A107040()
        {
            // The data source type is read fresh on every call rather than captured once. Changing
            // PublicInfo.DataSourceType at run time therefore changes what later calls do, while
            // objects already returned are not revisited by this switch.
            switch (PublicInfo.DataSourceType)
            {
                // OleDb has no statement of its own and shares the SQLServer section, which C#
                // allows only because this label is empty. Both sources get the very same concrete
                // class, so this method does not choose a class per source.
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    // A new object is built on each call and nothing is cached. Two calls give two
                    // distinct instances, so callers that compare references or expect state
                    // shared between calls will not get it from here.
                    return new TS_SDSAN2017_A107040();
                default:
                    // The message is the property path with the enum name appended and no
                    // separator between them, so an undefined value such as 7 yields text ending in
                    // "DataSourceType7".
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_SDSAN2017_A107041
        /// <summary>
        /// Builds the business object for form A107041. The rules match CreateTS_SDSAN2017_A107040:
        /// OleDb and SQLServer give a new object, and every other source throws.
        /// </summary>
        public static ITS_SDSAN2017_A107041 CreateTS_SDSAN2017_A107041()
        {
            // Worked case: with DataSourceType set to SQLServer, the second label matches and a
            // new TS_SDSAN2017_A107041 is returned. With OleDb, the first label is reached and
            // control lands on that same return.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_SDSAN2017_A107041();
                default:
                    // The thrown type is System.Exception itself, not a derived type. A caller can
                    // only catch it broadly and must read Message to tell an unsupported source
                    // apart from other failures.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_SDSAN2017_A107042
        /// <summary>
        /// Builds the business object for form A107042. The rules match the other SDSAN2017
        /// factories: the result is never null, and sources other than OleDb and SQLServer throw.
        /// </summary>
        public static ITS_SDSAN2017_A107042 CreateTS_SDSAN2017_A107042()
        {
            // A new member added to EnumDataSourceType does not reach this method by itself. Until
            // that member is listed among these cases, calls made while it is selected go to
            // default and throw.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    // The declared return type is the interface, so callers see only
                    // ITS_SDSAN2017_A107042 members. The concrete class built here can change
                    // without touching callers, as long as it still implements that interface.
                    return new TS_SDSAN2017_A107042();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_SD_YJNB_HDZS
        /// <summary>
        /// Builds the business object for TS_SD_YJNB_HDZS. OleDb and SQLServer give a new
        /// instance, and any other source throws.
        /// </summary>
        public static ITS_SD_YJNB_HDZS CreateTS_SD_YJNB_HDZS()
        {
            // The method takes no argument, so its outcome rests wholly on the static
            // PublicInfo.DataSourceType. A test that wants the throw path must first set that
            // property to a value outside OleDb and SQLServer.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    // If the TS_SD_YJNB_HDZS constructor throws, that exception reaches the caller
                    // unchanged. Nothing in this method catches or wraps it, so the caller sees
                    // the constructor's own exception type, not the one raised below.
                    return new TS_SD_YJNB_HDZS();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_SD_YJA_ZB_YJNSSBB
        /// <summary>
        /// This method and every factory below it follow one pattern: OleDb and SQLServer give a new
        /// instance, and an unrecognised source throws. A change to that pattern should
        /// be made in all of them alike, so that callers do not need to know which form they asked
        /// for.
        /// </summary>
        public static ITS_SD_YJA_ZB_YJNSSBB CreateTS_SD_YJA_ZB_YJNSSBB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_SD_YJA_ZB_YJNSSBB();
                default:
                    // The source check runs before any constructor does. An unsupported source
                    // therefore builds no object at all, and the throw is the method's only
                    // effect.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_SD_YJA_MSJJSDJMYHMXB
        /// <summary>
        /// Nothing outside this method's own switch decides its result. Editing this factory leaves
        /// every other factory in the class unchanged, so a change meant for all of them has to be
        /// repeated in each.
        /// </summary>
        public static ITS_SD_YJA_MSJJSDJMYHMXB CreateTS_SD_YJA_MSJJSDJMYHMXB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    // Each case section ends in return or throw, so no break is needed. Any
                    // statement placed before this return would run for OleDb and SQLServer alike,
                    // because both labels share the section.
                    return new TS_SD_YJA_MSJJSDJMYHMXB();
                default:
                    // A defined member outside the two supported ones is appended by name rather
                    // than by number. For a member named X, the message ends in "DataSourceTypeX",
                    // so logs show which named source was refused.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_SD_YJA_JMSDSYHMXB
        /// <summary>
        /// Each YJA factory returns a different interface, so one cannot stand in for another. A
        /// caller has to pick the factory for the exact table it needs and gets only that table's
        /// members.
        /// </summary>
        public static ITS_SD_YJA_JMSDSYHMXB CreateTS_SD_YJA_JMSDSYHMXB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_SD_YJA_JMSDSYHMXB();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_SD_YJA_GDZCJSZJYHMXB
        /// <summary>
        /// The default branch covers every enum value that is not OleDb or SQLServer, including
        /// numeric values with no defined name. A cast integer cannot slip past it and reach the
        /// return.
        /// </summary>
        public static ITS_SD_YJA_GDZCJSZJYHMXB CreateTS_SD_YJA_GDZCJSZJYHMXB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_SD_YJA_GDZCJSZJYHMXB();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_SD_YJA_FZJG_HZNSFZJGFPB1
        /// <summary>
        /// FPB1 and FPB2 have separate factories, interfaces and classes. Neither object is derived
        /// from the other here, so code that needs both must call both methods and will receive two
        /// independent instances.
        /// </summary>
        public static ITS_SD_YJA_FZJG_HZNSFZJGFPB1 CreateTS_SD_YJA_FZJG_HZNSFZJGFPB1()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_SD_YJA_FZJG_HZNSFZJGFPB1();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_SD_YJA_FZJG_HZNSFZJGFPB2
        public static ITS_SD_YJA_FZJG_HZNSFZJGFPB2 CreateTS_SD_YJA_FZJG_HZNSFZJGFPB2()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_SD_YJA_FZJG_HZNSFZJGFPB2();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region ITS_CW_BX_Lrb
        /// <summary>
        /// Lrb appears under the BX, DB, XQY, YBQY, YH and ZQ groups, each with its own interface
        /// and class. An object from this factory cannot be used where another group's Lrb
        /// interface is expected.
        /// </summary>
        public static ITS_CW_BX_Lrb CreateTS_CW_BX_Lrb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_BX_Lrb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_BX_Syzqybdb
        /// <summary>
        /// Syzqybdb appears under BX, DB, YBQY, YH and ZQ. Each is a distinct interface, so the
        /// group segment in the method name decides which implementation the caller receives.
        /// </summary>
        public static ITS_CW_BX_Syzqybdb CreateTS_CW_BX_Syzqybdb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_BX_Syzqybdb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_BX_Xjllb
        /// <summary>
        /// Xjllb exists under BX, XQY, YBQY and YH with separate types, so the BX one returned here
        /// is not interchangeable with those.
        /// </summary>
        public static ITS_CW_BX_Xjllb CreateTS_CW_BX_Xjllb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_BX_Xjllb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_BX_Zcfzb
        /// <summary>
        /// Zcfzb is shared as a suffix by BX, DB, SY, XQY, YBQY and YH. Each factory builds only
        /// its own group's class, so picking the wrong group compiles only if the caller's variable
        /// type matches that group.
        /// </summary>
        public static ITS_CW_BX_Zcfzb CreateTS_CW_BX_Zcfzb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_BX_Zcfzb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region ITS_CW_DB_Lrb
        /// <summary>
        /// The DB factories differ from the BX ones only in the types they name. Their source rule
        /// and failure message are character for character the same.
        /// </summary>
        public static ITS_CW_DB_Lrb CreateTS_CW_DB_Lrb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_DB_Lrb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_DB_Syzqybdb
        /// <summary>
        /// For example, with OleDb selected this returns a fresh TS_CW_DB_Syzqybdb. Calling it
        /// twice yields two objects, not one shared one.
        /// </summary>
        public static ITS_CW_DB_Syzqybdb CreateTS_CW_DB_Syzqybdb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_DB_Syzqybdb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_DB_Zcfzb
        public static ITS_CW_DB_Zcfzb CreateTS_CW_DB_Zcfzb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_DB_Zcfzb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region ITS_CW_FZ_Chpl
        /// <summary>
        /// The FZ group's Chpl shares its suffix with XQY's Chpl but is a separate type. Callers
        /// holding ITS_CW_FZ_Chpl need this factory and not CreateTS_CW_XQY_Chpl.
        /// </summary>
        public static ITS_CW_FZ_Chpl CreateTS_CW_FZ_Chpl()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_FZ_Chpl();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_FZ_Dqtzp
        /// <summary>
        /// The FZ name ends in Dqtzp while the XQY counterpart ends in Dqtzpl. Method names must be
        /// matched exactly as written, since each spelling maps to its own interface.
        /// </summary>
        public static ITS_CW_FZ_Dqtzp CreateTS_CW_FZ_Dqtzp()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_FZ_Dqtzp();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_FZ_Gdzcpl
        public static ITS_CW_FZ_Gdzcpl CreateTS_CW_FZ_Gdzcpl()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_FZ_Gdzcpl();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_FZ_Lrfpb
        /// <summary>
        /// The success path is the same whichever of the two supported sources is set. A test that
        /// covers only one of them still exercises every line except default.
        /// </summary>
        public static ITS_CW_FZ_Lrfpb CreateTS_CW_FZ_Lrfpb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_FZ_Lrfpb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_FZ_Yfzgxcmxb
        public static ITS_CW_FZ_Yfzgxcmxb CreateTS_CW_FZ_Yfzgxcmxb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_FZ_Yfzgxcmxb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_FZ_Yjsfmxb
        /// <summary>
        /// Yjsfmxb appears both here under FZ and under XQY. The two factories return unrelated
        /// interfaces, so a caller must use the one matching the group it works with.
        /// </summary>
        public static ITS_CW_FZ_Yjsfmxb CreateTS_CW_FZ_Yjsfmxb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_FZ_Yjsfmxb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_FZ_Yszkazljgpl
        /// <summary>
        /// Any exception thrown here surfaces on the caller's first use of the factory and not at
        /// start-up. A misconfigured source shows up only when a form's object is first requested.
        /// </summary>
        public static ITS_CW_FZ_Yszkazljgpl CreateTS_CW_FZ_Yszkazljgpl()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_FZ_Yszkazljgpl();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region ITS_CW_SY_Czbzsrzcb
        /// <summary>
        /// The SY group uses Srzcb and Czbzsrzcb in place of Lrb. Like the other CW factories, it
        /// returns a new instance for OleDb and SQLServer.
        /// </summary>
        public static ITS_CW_SY_Czbzsrzcb CreateTS_CW_SY_Czbzsrzcb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_SY_Czbzsrzcb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_SY_Srzcb
        /// <summary>
        /// Srzcb and Czbzsrzcb do not depend on each other. Neither factory calls the other, so
        /// they can be requested in any order.
        /// </summary>
        public static ITS_CW_SY_Srzcb CreateTS_CW_SY_Srzcb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_SY_Srzcb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_SY_Zcfzb
        /// <summary>
        /// The SY group's Zcfzb follows the same rule as the other Zcfzb factories but builds
        /// TS_CW_SY_Zcfzb. Its object is distinct from every other group's balance type.
        /// </summary>
        public static ITS_CW_SY_Zcfzb CreateTS_CW_SY_Zcfzb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_SY_Zcfzb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region ITS_CW_XQY_Yjsfmxb
        public static ITS_CW_XQY_Yjsfmxb CreateTS_CW_XQY_Yjsfmxb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_XQY_Yjsfmxb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_XQY_Lrbnb
        /// <summary>
        /// Lrbnb sits beside Lrb in the XQY group as a separate type with its own factory. This
        /// code never substitutes one for the other on any condition.
        /// </summary>
        public static ITS_CW_XQY_Lrbnb CreateTS_CW_XQY_Lrbnb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_XQY_Lrbnb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_XQY_Xjllbnb
        /// <summary>
        /// Xjllbnb and Xjllb are likewise kept apart. Callers get whichever one they ask for by
        /// name, and no source value switches between them.
        /// </summary>
        public static ITS_CW_XQY_Xjllbnb CreateTS_CW_XQY_Xjllbnb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_XQY_Xjllbnb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_XQY_Chpl
        public static ITS_CW_XQY_Chpl CreateTS_CW_XQY_Chpl()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_XQY_Chpl();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_XQY_Dqtzpl
        /// <summary>
        /// Returns the XQY class for Dqtzpl. The source check is identical to the FZ Dqtzp factory
        /// even though the type names differ by one letter.
        /// </summary>
        public static ITS_CW_XQY_Dqtzpl CreateTS_CW_XQY_Dqtzpl()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_XQY_Dqtzpl();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_XQY_Lrb
        public static ITS_CW_XQY_Lrb CreateTS_CW_XQY_Lrb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_XQY_Lrb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_XQY_Xjllb
        /// <summary>
        /// With an undefined source value such as 7, this goes to default, and the message ends in
        /// "DataSourceType7" exactly as described for the A107040 factory.
        /// </summary>
        public static ITS_CW_XQY_Xjllb CreateTS_CW_XQY_Xjllb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_XQY_Xjllb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_XQY_Zcfzb
        /// <summary>
        /// This is the last XQY factory. Its result, like the others', is never null: each path
        /// either returns a newly constructed object or throws.
        /// </summary>
        public static ITS_CW_XQY_Zcfzb CreateTS_CW_XQY_Zcfzb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_XQY_Zcfzb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region ITS_CW_YBQY_Lrb
        /// <summary>
        /// The YBQY factories follow the same OleDb/SQLServer and throw rule as every other CW group.
        /// </summary>
        public static ITS_CW_YBQY_Lrb CreateTS_CW_YBQY_Lrb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    // The YBQY object is created with its parameterless constructor. Anything it
                    // needs from the data source must be obtained by the object itself, because
                    // this factory passes nothing in.
                    return new TS_CW_YBQY_Lrb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_YBQY_Syzqybdb
        /// <summary>
        /// For example, with SQLServer selected this returns a new TS_CW_YBQY_Syzqybdb, and with
        /// any other source it throws before construction.
        /// </summary>
        public static ITS_CW_YBQY_Syzqybdb CreateTS_CW_YBQY_Syzqybdb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_YBQY_Syzqybdb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_YBQY_Xjllb
        public static ITS_CW_YBQY_Xjllb CreateTS_CW_YBQY_Xjllb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_YBQY_Xjllb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_YBQY_Zcfzb
        /// <summary>
        /// Switching the source from OleDb to SQLServer does not change the class returned here.
        /// Both map to TS_CW_YBQY_Zcfzb.
        /// </summary>
        public static ITS_CW_YBQY_Zcfzb CreateTS_CW_YBQY_Zcfzb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_YBQY_Zcfzb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region ITS_CW_YH_Lrb
        /// <summary>
        /// The YH factories follow the same OleDb/SQLServer and throw rule as every other CW group.
        /// </summary>
        public static ITS_CW_YH_Lrb CreateTS_CW_YH_Lrb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    // The YH classes are built the same way as every other group's. No extra setup
                    // happens between choosing the source and returning the new object.
                    return new TS_CW_YH_Lrb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_YH_Syzqybdb
        public static ITS_CW_YH_Syzqybdb CreateTS_CW_YH_Syzqybdb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_YH_Syzqybdb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_YH_Xjllb
        /// <summary>
        /// The YH Xjllb interface is separate from the BX, XQY and YBQY ones, so a variable of one
        /// of those types cannot hold this factory's result.
        /// </summary>
        public static ITS_CW_YH_Xjllb CreateTS_CW_YH_Xjllb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_YH_Xjllb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_YH_Zcfzb
        public static ITS_CW_YH_Zcfzb CreateTS_CW_YH_Zcfzb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_YH_Zcfzb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region ITS_CW_ZQ_Lrb
        /// <summary>
        /// ZQ has factories for Lrb and Syzqybdb here. Each is built under the same two-source rule
        /// as every other group.
        /// </summary>
        public static ITS_CW_ZQ_Lrb CreateTS_CW_ZQ_Lrb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_ZQ_Lrb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region ITS_CW_ZQ_Syzqybdb
        /// <summary>
        /// This is the final factory in the class and is identical in rule to all the rest. An edit
        /// to the shared pattern is complete only once it reaches here as well.
        /// </summary>
        public static ITS_CW_ZQ_Syzqybdb CreateTS_CW_ZQ_Syzqybdb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.OleDb:
                case EnumDataSourceType.SQLServer:
                    return new TS_CW_ZQ_Syzqybdb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
    }
}
