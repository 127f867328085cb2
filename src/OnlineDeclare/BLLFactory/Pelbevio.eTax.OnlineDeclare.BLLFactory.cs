/*
 * Builds business-logic objects on demand. Each static Create method reads the static
 * Common.Model.PublicInfo.DataSourceType setting, and for Java or DotNet it returns a new instance
 * of one concrete BLL class, typed as its IBLL interface. In every method both accepted values
 * lead to the same concrete class, so the switch decides only whether to return an object or
 * throw. Any other value ends in an Exception whose message carries that value. The shared static
 * setting is the only state read here. It must already hold Java or DotNet when a Create method
 * runs, and no returned object is kept here.
 */
using System;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.OnlineDeclare.BLLFactory
{
    //======================================================================
    //- eTax 工厂类
    //=====================================================================

    public sealed partial class BLLInstance
    {
        #region eTax 工厂类 ********************************************************************

        /// <summary>
        /// OD_SD_FLZL_02SY数据对象
        /// </summary>
        public static IBLL.IOD_SD_FLZL_02SY CreateOD_SD_FLZL_02SY()
        {
            // DataSourceType is read again on every call and nothing is cached. A change to the
            // setting affects the next call, and each call returns a new instance.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // Both sources get a working object here. Every BLL type in this
                // class is built with a parameterless constructor.
                case EnumDataSourceType.Java:
                    // When DataSourceType is Java, the switch jumps here and the method returns at
                    // once. The new BLL.OD_SD_FLZL_02SY is converted implicitly to
                    // IBLL.IOD_SD_FLZL_02SY, so that class must implement the interface or this
                    // line fails to compile. Callers see only the interface members unless they
                    // cast.
                    return new BLL.OD_SD_FLZL_02SY();
                // DotNet, the local database, gets the same class as Java.
                case EnumDataSourceType.DotNet:
                    // Each case section ends in a return, and the default ends in a throw. C#
                    // rejects a section that could fall through to the next one, so any case added
                    // here needs its own return, break or throw.
                    return new BLL.OD_SD_FLZL_02SY();
                // Any other value fails fast. This includes a new enum member or a number cast to
                // the enum, which ToString renders as digits.
                default:
                    // The message is the property path with the value appended and no separator,
                    // e.g. "Common.Model.PublicInfo.DataSourceType" followed directly by the enum
                    // name.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_FLZL_02YB数据对象
        /// </summary>
        public static IBLL.IOD_SD_FLZL_02YB CreateOD_SD_FLZL_02YB()
        {
            // Same rule as above: Java and DotNet get a new object, anything else throws.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // EnumDataSourceType is written without a namespace prefix, so it has to resolve
                // through the using directive or through an enclosing namespace. Case order has no
                // effect: the labels are distinct constants, so Java is matched here whether it is
                // listed first or second.
                case EnumDataSourceType.Java:
                    // If the BLL.OD_SD_FLZL_02YB constructor throws, nothing in this method
                    // catches it. That exception reaches the caller unchanged and no object is
                    // returned.
                    return new BLL.OD_SD_FLZL_02YB();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_FLZL_02YB();
                // The default throws a plain Exception rather than a type specific to this case. A
                // caller that wants to handle an unsupported source has to catch by that type, and
                // it will then also catch other failures, such as one from a constructor above.
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_FLZL_03数据对象
        /// </summary>
        public static IBLL.IOD_SD_FLZL_03 CreateOD_SD_FLZL_03()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // IBLL and BLL are resolved by searching namespaces outward from
                // Pelbevio.eTax.OnlineDeclare.BLLFactory, innermost first. A namespace or type
                // called BLL or IBLL placed nearer to this code would change what every factory
                // here refers to.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_FLZL_03();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_FLZL_03();
                default:
                    // Common.Model.PublicInfo is found the same way: Common resolves to
                    // Pelbevio.eTax.Common by searching the enclosing namespaces. A namespace or
                    // type named Common met earlier in that search would take its place in every
                    // reference here.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_FLZL_04数据对象
        /// </summary>
        public static IBLL.IOD_SD_FLZL_04 CreateOD_SD_FLZL_04()
        {
            // Same source rule. Each call builds a fresh instance, so no state is shared between
            // callers.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // Ownership passes to the caller with the return. This method keeps no reference,
                // so the object lives only as long as the caller holds it.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_FLZL_04();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_FLZL_04();
                // The message reads DataSourceType a second time, after the switch has already
                // read it once, so it shows the value current at the moment of the throw.
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_FLZL_05数据对象
        /// </summary>
        public static IBLL.IOD_SD_FLZL_05 CreateOD_SD_FLZL_05()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // Trace with DataSourceType set to DotNet: the Java label does not match, the
                // DotNet label does, and a new BLL.OD_SD_FLZL_05 comes back. That is the same
                // class Java would have produced.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_FLZL_05();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_FLZL_05();
                default:
                    // Trace with an undefined value such as (EnumDataSourceType)99: neither label
                    // matches, ToString gives "99", and the message becomes
                    // "Common.Model.PublicInfo.DataSourceType99".
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_FLZL_06数据对象
        /// </summary>
        public static IBLL.IOD_SD_FLZL_06 CreateOD_SD_FLZL_06()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // All methods shown are static, so callers write BLLInstance.CreateOD_SD_FLZL_06()
                // without any instance of the sealed BLLInstance class.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_FLZL_06();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_FLZL_06();
                // The exception carries only its message text, with no inner exception and no
                // typed data. Code that reacts to it can tell it apart only by its type and
                // message.
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_FLZL_07数据对象
        /// </summary>
        public static IBLL.IOD_SD_FLZL_07 CreateOD_SD_FLZL_07()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // Objects handed out before DataSourceType changes are neither replaced nor
                // touched by later calls. Only new calls see the new value.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_FLZL_07();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_FLZL_07();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_FLZL_08数据对象
        /// </summary>
        public static IBLL.IOD_SD_FLZL_08 CreateOD_SD_FLZL_08()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // The return type names IBLL.IOD_SD_FLZL_08, so swapping the concrete class means
                // editing both case lines here. Callers typed against the interface need no change
                // as long as the new class implements it.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_FLZL_08();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_FLZL_08();
                default:
                    // A throw ends the method without a value, so the compiler accepts that no
                    // return follows the switch: every path leaves through either a return or a
                    // throw.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_FLZL_09数据对象
        /// </summary>
        public static IBLL.IOD_SD_FLZL_09 CreateOD_SD_FLZL_09()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // Like the other FLZL factories, this method takes no arguments. The only input
                // that changes its outcome is the static DataSourceType.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_FLZL_09();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_FLZL_09();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_FLZL_10数据对象
        /// </summary>
        public static IBLL.IOD_SD_FLZL_10 CreateOD_SD_FLZL_10()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // Each call allocates a new object. A caller that needs one instance across
                // several steps has to keep the first result rather than call this method again.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_FLZL_10();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_FLZL_10();
                // The throw happens before any object is built, so no BLL.OD_SD_FLZL_10
                // constructor runs for an unsupported source.
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_FLZL_11数据对象
        /// </summary>
        public static IBLL.IOD_SD_FLZL_11 CreateOD_SD_FLZL_11()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // The pairing of IBLL.IOD_SD_FLZL_11 with BLL.OD_SD_FLZL_11 is fixed only by these
                // return lines. The compiler checks that the class fits the interface, not that
                // the two names match.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_FLZL_11();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_FLZL_11();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_FZJG_CZZS数据对象
        /// </summary>
        public static IBLL.IOD_SD_FZJG_CZZS CreateOD_SD_FZJG_CZZS()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // The same three outcomes hold here: Java returns a new BLL.OD_SD_FZJG_CZZS,
                // DotNet returns another new one, and anything else throws before any
                // construction.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_FZJG_CZZS();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_FZJG_CZZS();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_FZJG_ND_FPB数据对象
        /// </summary>
        public static IBLL.IOD_SD_FZJG_ND_FPB CreateOD_SD_FZJG_ND_FPB()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // OD_SD_FZJG_ND_FPB and OD_SD_FZJG_YJ_FPB below are separate interfaces with
                // separate classes. An object from one factory cannot be assigned where the other
                // interface is expected without a compile error.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_FZJG_ND_FPB();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_FZJG_ND_FPB();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_FZJG_YJ_FPB数据对象
        /// </summary>
        public static IBLL.IOD_SD_FZJG_YJ_FPB CreateOD_SD_FZJG_YJ_FPB()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // As with its ND counterpart above, the Java and DotNet labels construct the
                // identical class, so behaviour under either source depends only on
                // BLL.OD_SD_FZJG_YJ_FPB.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_FZJG_YJ_FPB();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_FZJG_YJ_FPB();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_HDZS数据对象
        /// </summary>
        public static IBLL.IOD_SD_HDZS CreateOD_SD_HDZS()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // The Java branch returns a BLL.OD_SD_HDZS. CreateOD_SD_YJNB_HDZS further down
                // returns a different class for a different interface, so the two results are not
                // interchangeable.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_HDZS();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_HDZS();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_KJBGB_CZZS数据对象
        /// </summary>
        public static IBLL.IOD_SD_KJBGB_CZZS CreateOD_SD_KJBGB_CZZS()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // The result is typed IBLL.IOD_SD_KJBGB_CZZS. A caller that needs
                // BLL.OD_SD_KJBGB_CZZS members beyond the interface must cast, and that cast
                // succeeds for either accepted source because both build this class.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_KJBGB_CZZS();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_KJBGB_CZZS();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_ND_ZB_CZZS数据对象
        /// </summary>
        public static IBLL.IOD_SD_ND_ZB_CZZS CreateOD_SD_ND_ZB_CZZS()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // ND_ZB_CZZS and ND_ZB_FZJG below differ only in the last part of the name, yet
                // each factory builds its own class. Calling one neither builds nor affects the
                // other.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_ND_ZB_CZZS();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_ND_ZB_CZZS();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_ND_ZB_FZJG数据对象
        /// </summary>
        public static IBLL.IOD_SD_ND_ZB_FZJG CreateOD_SD_ND_ZB_FZJG()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // This factory neither requires nor triggers a call to any other Create method.
                // Factories can therefore be called in any order once DataSourceType is set.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_ND_ZB_FZJG();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_ND_ZB_FZJG();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_YJ_ZB_CZZS数据对象
        /// </summary>
        public static IBLL.IOD_SD_YJ_ZB_CZZS CreateOD_SD_YJ_ZB_CZZS()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // Under Java, control returns from this line without reaching the DotNet label or
                // the default.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_YJ_ZB_CZZS();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_YJ_ZB_CZZS();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_ZJG_ND_FPB数据对象
        /// </summary>
        public static IBLL.IOD_SD_ZJG_ND_FPB CreateOD_SD_ZJG_ND_FPB()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // ZJG_ND_FPB is a separate type from FZJG_ND_FPB above, despite the shared end of
                // the name. The return type keeps callers from mixing them up.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_ZJG_ND_FPB();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_ZJG_ND_FPB();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_ZJG_YJ_FPB数据对象
        /// </summary>
        public static IBLL.IOD_SD_ZJG_YJ_FPB CreateOD_SD_ZJG_YJ_FPB()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // Same as its ND counterpart: one class for both sources, a new instance on each
                // call, and an exception for any other value.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_ZJG_YJ_FPB();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_ZJG_YJ_FPB();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_YJ_FB1Bzs数据对象
        /// </summary>
        public static IBLL.IOD_SD_YJ_FB1Bzs CreateOD_SD_YJ_FB1Bzs()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // The FB1, FB2 and FB3 factories that follow each return their own interface and
                // class. None of them constructs another's object.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_YJ_FB1Bzs();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_YJ_FB1Bzs();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_YJ_FB2Gdzc数据对象
        /// </summary>
        public static IBLL.IOD_SD_YJ_FB2Gdzc CreateOD_SD_YJ_FB2Gdzc()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // Under DotNet this returns the same BLL.OD_SD_YJ_FB2Gdzc class as under Java, so
                // code written against either source behaves alike here.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_YJ_FB2Gdzc();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_YJ_FB2Gdzc();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_YJ_FB3Jm数据对象
        /// </summary>
        public static IBLL.IOD_SD_YJ_FB3Jm CreateOD_SD_YJ_FB3Jm()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // A constructor failure in BLL.OD_SD_YJ_FB3Jm surfaces from this line, not from
                // the default branch. The exception type and message tell the two cases apart.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_YJ_FB3Jm();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_YJ_FB3Jm();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_A_YJFb2Hydm数据对象
        /// </summary>
        public static IBLL.IOD_SD_A_YJFb2Hydm CreateOD_SD_A_YJFb2Hydm()
        {
            // Returns a new BLL.OD_SD_A_YJFb2Hydm for both DotNet and Java.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // This factory returns IBLL.IOD_SD_A_YJFb2Hydm, a different type from the one
                // CreateOD_SD_YJ_FB2Gdzc returns, despite the similar name.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_A_YJFb2Hydm();
                // Same type as the Java branch.
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_A_YJFb2Hydm();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_YJ_DYNSBAB数据对象
        /// </summary>
        public static IBLL.IOD_SD_YJ_DYNSBAB CreateOD_SD_YJ_DYNSBAB()
        {
            // DotNet also gets a real object, so callers need no null check for either source.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // The factory passes nothing to the new object, not even the selected source.
                // BLL.OD_SD_YJ_DYNSBAB therefore cannot learn from its construction which source
                // was chosen.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_YJ_DYNSBAB();
                // Shares the Java implementation. Keep both branches in step if the concrete type
                // changes.
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_YJ_DYNSBAB();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_ND_FZJG_HZNSFZJGFPB_1数据对象
        /// </summary>
        public static IBLL.IOD_SD_ND_FZJG_HZNSFZJGFPB_1 CreateOD_SD_ND_FZJG_HZNSFZJGFPB_1()
        {
            // Both sources return the same BLL type, as in CreateOD_SD_ND_FZJG_HZNSFZJGFPB_2
            // below.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // The _1 and _2 factories build different classes for different interfaces.
                // Assigning this result to an IBLL.IOD_SD_ND_FZJG_HZNSFZJGFPB_2 variable fails to
                // compile.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_ND_FZJG_HZNSFZJGFPB_1();
                // Returns a real object for DotNet too.
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_ND_FZJG_HZNSFZJGFPB_1();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_ND_FZJG_HZNSFZJGFPB_2数据对象
        /// </summary>
        public static IBLL.IOD_SD_ND_FZJG_HZNSFZJGFPB_2 CreateOD_SD_ND_FZJG_HZNSFZJGFPB_2()
        {
            // Both sources return the same BLL type, matching the _1 factory above.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // Under Java the switch returns here immediately, so the DotNet label and the
                // default are not evaluated for that call.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_ND_FZJG_HZNSFZJGFPB_2();
                // Shares the Java implementation, as in the _1 factory.
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_ND_FZJG_HZNSFZJGFPB_2();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_YJNB_HDZS数据对象
        /// </summary>
        public static IBLL.IOD_SD_YJNB_HDZS CreateOD_SD_YJNB_HDZS()
        {
            // The usual rule: Java and DotNet both get an object.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // Reached when DataSourceType is Java. The returned object is typed
                // IBLL.IOD_SD_YJNB_HDZS and is unrelated at the type level to what
                // CreateOD_SD_HDZS returns.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_YJNB_HDZS();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_YJNB_HDZS();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_YJA_ZB_YJNSSBB数据对象
        /// </summary>
        public static IBLL.IOD_SD_YJA_ZB_YJNSSBB CreateOD_SD_YJA_ZB_YJNSSBB()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // The YJA_ factories from here on each read DataSourceType on their own. A value
                // changed between two calls can let one call succeed and the next throw.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_YJA_ZB_YJNSSBB();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_YJA_ZB_YJNSSBB();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_YJA_MSJJSDJMYHMXB数据对象
        /// </summary>
        public static IBLL.IOD_SD_YJA_MSJJSDJMYHMXB CreateOD_SD_YJA_MSJJSDJMYHMXB()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // On success the method's only work is one construction of
                // BLL.OD_SD_YJA_MSJJSDJMYHMXB, returned directly from the case.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_YJA_MSJJSDJMYHMXB();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_YJA_MSJJSDJMYHMXB();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_SD_YJA_JMSDSYHMXB数据对象
        /// </summary>
        public static IBLL.IOD_SD_YJA_JMSDSYHMXB CreateOD_SD_YJA_JMSDSYHMXB()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_YJA_JMSDSYHMXB();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_YJA_JMSDSYHMXB();
                default:
                    // Because new never yields null and every other value throws, this factory
                    // returns either a real object or no value at all, never null.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }

        }

        /// <summary>
        /// OD_SD_YJA_GDZCJSZJYHMXB数据对象
        /// </summary>
        public static IBLL.IOD_SD_YJA_GDZCJSZJYHMXB CreateOD_SD_YJA_GDZCJSZJYHMXB()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // There are no argument checks because the method takes no arguments. The only
                // precondition is that DataSourceType holds Java or DotNet.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_YJA_GDZCJSZJYHMXB();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_YJA_GDZCJSZJYHMXB();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }

        }

        /// <summary>
        /// OD_SD_YJA_FZJG_HZNSFZJGFPB1数据对象
        /// </summary>
        public static IBLL.IOD_SD_YJA_FZJG_HZNSFZJGFPB1 CreateOD_SD_YJA_FZJG_HZNSFZJGFPB1()
        {
            // An object under DotNet too, like the similarly named ND_FZJG_HZNSFZJGFPB_1 factory above.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // IBLL.IOD_SD_YJA_FZJG_HZNSFZJGFPB1 is a distinct interface from
                // IBLL.IOD_SD_ND_FZJG_HZNSFZJGFPB_1, so the two factories cannot stand in for each
                // other.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_YJA_FZJG_HZNSFZJGFPB1();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_YJA_FZJG_HZNSFZJGFPB1();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }

        }

        /// <summary>
        /// OD_SD_YJA_FZJG_HZNSFZJGFPB2数据对象
        /// </summary>
        public static IBLL.IOD_SD_YJA_FZJG_HZNSFZJGFPB2 CreateOD_SD_YJA_FZJG_HZNSFZJGFPB2()
        {
            // An object under DotNet too, like ND_FZJG_HZNSFZJGFPB_2 above.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // Java returns a new BLL.OD_SD_YJA_FZJG_HZNSFZJGFPB2 here, and DotNet, on the next
                // label, returns another instance of the same class.
                case EnumDataSourceType.Java:
                    return new BLL.OD_SD_YJA_FZJG_HZNSFZJGFPB2();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_SD_YJA_FZJG_HZNSFZJGFPB2();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }



        /// <summary>
        /// OD_CW_BX_Lrb数据对象
        /// </summary>
        public static IBLL.IOD_CW_BX_Lrb CreateOD_CW_BX_Lrb()
        {
            // The financial-statement factories below follow the same rule: a real object for
            // Java and DotNet, and an exception otherwise.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // Each CW_ factory runs independently of the SD_ ones above. Nothing here ties the
                // creation of a CW_ object to any earlier Create call.
                case EnumDataSourceType.Java:
                    return new BLL.OD_CW_BX_Lrb();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_CW_BX_Lrb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_CW_BX_Syzqybdb数据对象
        /// </summary>
        public static IBLL.IOD_CW_BX_Syzqybdb CreateOD_CW_BX_Syzqybdb()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // The result is typed IBLL.IOD_CW_BX_Syzqybdb: a fresh object on each call, held
                // only by the caller.
                case EnumDataSourceType.Java:
                    return new BLL.OD_CW_BX_Syzqybdb();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_CW_BX_Syzqybdb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_CW_BX_Xjllb数据对象
        /// </summary>
        public static IBLL.IOD_CW_BX_Xjllb CreateOD_CW_BX_Xjllb()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // Java and DotNet both end here or on the next label with a new
                // BLL.OD_CW_BX_Xjllb.
                case EnumDataSourceType.Java:
                    return new BLL.OD_CW_BX_Xjllb();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_CW_BX_Xjllb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_CW_BX_Zcfzb数据对象
        /// </summary>
        public static IBLL.IOD_CW_BX_Zcfzb CreateOD_CW_BX_Zcfzb()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // BX_Zcfzb and DB_Zcfzb below are separate interfaces backed by separate classes.
                // The BX or DB variant is chosen by which factory is called, not by
                // DataSourceType.
                case EnumDataSourceType.Java:
                    return new BLL.OD_CW_BX_Zcfzb();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_CW_BX_Zcfzb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_CW_DB_Lrb数据对象
        /// </summary>
        public static IBLL.IOD_CW_DB_Lrb CreateOD_CW_DB_Lrb()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // The same holds for the DB_ group: DataSourceType only decides between an object
                // and an exception, and the method called picks DB_Lrb over BX_Lrb.
                case EnumDataSourceType.Java:
                    return new BLL.OD_CW_DB_Lrb();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_CW_DB_Lrb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_CW_DB_Syzqybdb数据对象
        /// </summary>
        public static IBLL.IOD_CW_DB_Syzqybdb CreateOD_CW_DB_Syzqybdb()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // Under Java this returns a new BLL.OD_CW_DB_Syzqybdb typed as its interface.
                // Callers wanting the BX_ variant call CreateOD_CW_BX_Syzqybdb instead.
                case EnumDataSourceType.Java:
                    return new BLL.OD_CW_DB_Syzqybdb();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_CW_DB_Syzqybdb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_CW_DB_Zcfzb数据对象
        /// </summary>
        public static IBLL.IOD_CW_DB_Zcfzb CreateOD_CW_DB_Zcfzb()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // DB_Zcfzb follows the same three outcomes as every factory above.
                case EnumDataSourceType.Java:
                    return new BLL.OD_CW_DB_Zcfzb();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_CW_DB_Zcfzb();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_CW_FZ_Chpl数据对象
        /// </summary>
        public static IBLL.IOD_CW_FZ_Chpl CreateOD_CW_FZ_Chpl()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // FZ_Chpl returns its own class. As elsewhere, constructor exceptions pass
                // straight through to the caller.
                case EnumDataSourceType.Java:
                    return new BLL.OD_CW_FZ_Chpl();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_CW_FZ_Chpl();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// OD_CW_FZ_Dqtzp数据对象
        /// </summary>
        public static IBLL.IOD_CW_FZ_Dqtzp CreateOD_CW_FZ_Dqtzp()
        {
            // Same source rule.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // The last factory works like the first: Java and DotNet each yield a new
                // BLL.OD_CW_FZ_Dqtzp typed as IBLL.IOD_CW_FZ_Dqtzp.
                case EnumDataSourceType.Java:
                    return new BLL.OD_CW_FZ_Dqtzp();
                case EnumDataSourceType.DotNet:
                    return new BLL.OD_CW_FZ_Dqtzp();
                default:
                    // Any value other than the two listed ends here. With (EnumDataSourceType)7,
                    // for instance, if 7 names no member, the message reads
                    // "Common.Model.PublicInfo.DataSourceType7".
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
    }
}
