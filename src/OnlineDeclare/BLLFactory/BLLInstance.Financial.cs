/*
 * Picks the business-logic object for many report and form types based on the configured data
 * source. Each static method reads PublicInfo.DataSourceType when it is called, not once at
 * startup. When the setting is SQLSERVER, it returns a new concrete object from the BLL namespace,
 * typed as the matching IBLL interface. When the setting is ORACLE, it returns null; any other
 * value throws. Nothing is cached between calls, so every call gives a separate instance, and a
 * change to the setting takes effect on the next call.
 */
using System;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLL;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.OnlineDeclare.BLLFactory
{
    public sealed partial class BLLInstance
    {
        /// <summary>
        /// Creates the IOD_CW_FZ_Gdzcpl object. The result depends only on
        /// PublicInfo.DataSourceType at the moment of the call: SQLSERVER gives a new
        /// OD_CW_FZ_Gdzcpl, ORACLE gives null, and anything else throws. The methods below follow
        /// the same three-way choice, so what is said here about null and the exception holds for
        /// them too.
        /// </summary>
        public static IOD_CW_FZ_Gdzcpl CreateOD_CW_FZ_Gdzcpl()
        {
            // The shared static setting is read fresh on this call. Setting it to SQLSERVER before
            // the first factory call and leaving it unchanged gives usable objects from every
            // creator here.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    // The returned object is typed as IOD_CW_FZ_Gdzcpl. This compiles only because
                    // OD_CW_FZ_Gdzcpl implements that interface, so callers see the interface
                    // members without a cast.
                    return new OD_CW_FZ_Gdzcpl();
                case EnumDataSourceType.ORACLE:
                    // Callers running with ORACLE get null back, and any member access on it
                    // throws NullReferenceException. Check the result before use.
                    return null;
                default:
                    // Any value other than the two handled ones ends up here. The message is the
                    // setting's qualified name with the value appended and no separator. For
                    // example, an undefined value cast from 7 gives
                    // Common.Model.PublicInfo.DataSourceType7. The thrown type is plain
                    // System.Exception, so only a catch of Exception, not of a narrower type, will
                    // intercept it.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Builds OD_CW_FZ_Lrfpb behind IOD_CW_FZ_Lrfpb. The setting is re-read here, so an earlier
        /// call to another creator does not fix the outcome of this one.
        /// </summary>
        public static IOD_CW_FZ_Lrfpb CreateOD_CW_FZ_Lrfpb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_CW_FZ_Lrfpb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Callers receive IOD_CW_FZ_Yfzgxcmxb. Reaching members that only the concrete
        /// OD_CW_FZ_Yfzgxcmxb has needs an explicit cast.
        /// </summary>
        public static IOD_CW_FZ_Yfzgxcmxb CreateOD_CW_FZ_Yfzgxcmxb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_CW_FZ_Yfzgxcmxb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Two SQLSERVER calls produce two distinct OD_CW_FZ_Yjsfmxb objects, so ReferenceEquals on
        /// the pair is false. Keep a single instance if one is needed.
        /// </summary>
        public static IOD_CW_FZ_Yjsfmxb CreateOD_CW_FZ_Yjsfmxb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_CW_FZ_Yjsfmxb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Builds OD_CW_FZ_Yszkazljgpl, the last of the FZ-prefixed creators. Under ORACLE the null
        /// comes back without any error, so a failure shows up later, at first use.
        /// </summary>
        public static IOD_CW_FZ_Yszkazljgpl CreateOD_CW_FZ_Yszkazljgpl()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_CW_FZ_Yszkazljgpl();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// First of the SY-prefixed creators. Only the SQLSERVER branch produces a usable
        /// OD_CW_SY_Czbzsrzcb.
        /// </summary>
        public static IOD_CW_SY_Czbzsrzcb CreateOD_CW_SY_Czbzsrzcb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_CW_SY_Czbzsrzcb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// A bad setting is raised inside this factory call. It therefore surfaces when
        /// OD_CW_SY_Srzcb is requested, not later when the object would be used.
        /// </summary>
        public static IOD_CW_SY_Srzcb CreateOD_CW_SY_Srzcb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_CW_SY_Srzcb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// The short name Zcfzb recurs under the SY, XQY, YBQY, YH and ZQ prefixes. Each has its
        /// own interface and class, so pick the creator by its full name.
        /// </summary>
        public static IOD_CW_SY_Zcfzb CreateOD_CW_SY_Zcfzb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_CW_SY_Zcfzb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Lrb also recurs, under XQY, YBQY, YH and ZQ. Assigning this IOD_CW_XQY_Lrb result to
        /// another prefix's interface variable is rejected by the compiler unless those interfaces
        /// are related.
        /// </summary>
        public static IOD_CW_XQY_Lrb CreateOD_CW_XQY_Lrb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_CW_XQY_Lrb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// The result may be null under ORACLE. A null-conditional member access or an explicit
        /// check stops ORACLE setups from failing on the returned OD_CW_XQY_Xjllb reference.
        /// </summary>
        public static IOD_CW_XQY_Xjllb CreateOD_CW_XQY_Xjllb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_CW_XQY_Xjllb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Each case ends in return or throw, which C# requires because switch sections cannot fall
        /// through. No break statements appear for that reason.
        /// </summary>
        public static IOD_CW_XQY_Zcfzb CreateOD_CW_XQY_Zcfzb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_CW_XQY_Zcfzb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// No lock surrounds the read of the shared static. The branch taken for OD_CW_YBQY_Lrb is
        /// whatever value the setting holds when this switch runs.
        /// </summary>
        public static IOD_CW_YBQY_Lrb CreateOD_CW_YBQY_Lrb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_CW_YBQY_Lrb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Syzqybdb appears under the YBQY, YH and ZQ prefixes. This creator builds the YBQY one,
        /// OD_CW_YBQY_Syzqybdb.
        /// </summary>
        public static IOD_CW_YBQY_Syzqybdb CreateOD_CW_YBQY_Syzqybdb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_CW_YBQY_Syzqybdb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// With the setting at SQLSERVER, this returns a fresh OD_CW_YBQY_Xjllb. After the setting
        /// is changed to ORACLE, the next call returns null and raises no error.
        /// </summary>
        public static IOD_CW_YBQY_Xjllb CreateOD_CW_YBQY_Xjllb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_CW_YBQY_Xjllb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// If the SQLSERVER branch were made to build a different class, that class would have to
        /// implement IOD_CW_YBQY_Zcfzb for the return statement to compile.
        /// </summary>
        public static IOD_CW_YBQY_Zcfzb CreateOD_CW_YBQY_Zcfzb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_CW_YBQY_Zcfzb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// First of the YH-prefixed creators. It has the same inputs as the others, with no
        /// parameters; only the static setting steers it.
        /// </summary>
        public static IOD_CW_YH_Lrb CreateOD_CW_YH_Lrb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_CW_YH_Lrb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Builds OD_CW_YH_Syzqybdb. Apart from the return type, this method is identical to the
        /// Syzqybdb creators of the other prefixes.
        /// </summary>
        public static IOD_CW_YH_Syzqybdb CreateOD_CW_YH_Syzqybdb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_CW_YH_Syzqybdb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// The ORACLE case returns null on purpose of the switch shape, not through a failed
        /// construction. The OD_CW_YH_Xjllb constructor runs only under SQLSERVER.
        /// </summary>
        public static IOD_CW_YH_Xjllb CreateOD_CW_YH_Xjllb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_CW_YH_Xjllb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Any exception thrown by the OD_CW_YH_Zcfzb constructor passes straight to the caller,
        /// because nothing here catches it.
        /// </summary>
        public static IOD_CW_YH_Zcfzb CreateOD_CW_YH_Zcfzb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_CW_YH_Zcfzb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// First of the ZQ-prefixed creators. It returns a new OD_CW_ZQ_Lrb under SQLSERVER.
        /// </summary>
        public static IOD_CW_ZQ_Lrb CreateOD_CW_ZQ_Lrb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_CW_ZQ_Lrb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Builds OD_CW_ZQ_Syzqybdb. Callers holding an earlier instance keep it, since creating a
        /// new one does not touch objects already returned.
        /// </summary>
        public static IOD_CW_ZQ_Syzqybdb CreateOD_CW_ZQ_Syzqybdb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_CW_ZQ_Syzqybdb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Builds OD_CW_ZQ_Xjllb. The default branch also catches enum values added to
        /// EnumDataSourceType later, because no case lists them.
        /// </summary>
        public static IOD_CW_ZQ_Xjllb CreateOD_CW_ZQ_Xjllb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_CW_ZQ_Xjllb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Last of the Zcfzb creators. It returns OD_CW_ZQ_Zcfzb under SQLSERVER.
        /// </summary>
        public static IOD_CW_ZQ_Zcfzb CreateOD_CW_ZQ_Zcfzb()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_CW_ZQ_Zcfzb();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Builds OD_WH_FB, the first of two WH-prefixed creators. The other, CreateOD_WH_ZB, is
        /// independent, and calling one does not call the other.
        /// </summary>
        public static IOD_WH_FB CreateOD_WH_FB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_WH_FB();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Builds OD_WH_ZB. Its null and exception behaviour matches CreateOD_WH_FB, so code using
        /// both needs a null check on each result.
        /// </summary>
        public static IOD_WH_ZB CreateOD_WH_ZB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_WH_ZB();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// The WHKJ prefix has only this one creator, returning OD_WHKJ_DKDJBGB behind
        /// IOD_WHKJ_DKDJBGB.
        /// </summary>
        public static IOD_WHKJ_DKDJBGB CreateOD_WHKJ_DKDJBGB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_WHKJ_DKDJBGB();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// The FQ prefix has only this creator, which builds OD_FQ_CLJJSBB under SQLSERVER.
        /// </summary>
        public static IOD_FQ_CLJJSBB CreateOD_FQ_CLJJSBB()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_FQ_CLJJSBB();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// First of the GL-prefixed creators. It builds OD_GL_GFM0000.
        /// </summary>
        public static IOD_GL_GFM0000 CreateOD_GL_GFM0000()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_GL_GFM0000();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// The G000000 group is split into numbered variants _1 to _4. Each has its own interface,
        /// class and creator, and this one returns variant _1.
        /// </summary>
        public static IOD_GL_G000000_1 CreateOD_GL_G000000_1()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_GL_G000000_1();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Returns variant _2 of G000000. It does not share an instance with variant _1, even when
        /// both are created in a row.
        /// </summary>
        public static IOD_GL_G000000_2 CreateOD_GL_G000000_2()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_GL_G000000_2();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Returns variant _3 of G000000. The setting check is repeated here, not inherited from
        /// the _1 or _2 calls.
        /// </summary>
        public static IOD_GL_G000000_3 CreateOD_GL_G000000_3()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_GL_G000000_3();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Returns variant _4, the last of the G000000 group. Under ORACLE it returns null like its
        /// siblings.
        /// </summary>
        public static IOD_GL_G000000_4 CreateOD_GL_G000000_4()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_GL_G000000_4();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// The G100000 group mirrors G000000, with variants _1 to _4. This creator returns _1.
        /// </summary>
        public static IOD_GL_G100000_1 CreateOD_GL_G100000_1()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_GL_G100000_1();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Returns variant _2 of G100000, typed as IOD_GL_G100000_2.
        /// </summary>
        public static IOD_GL_G100000_2 CreateOD_GL_G100000_2()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_GL_G100000_2();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Returns variant _3 of G100000. An unhandled setting throws here with the same message
        /// format shown for the first creator.
        /// </summary>
        public static IOD_GL_G100000_3 CreateOD_GL_G100000_3()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_GL_G100000_3();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Returns variant _4, the last of the G100000 group.
        /// </summary>
        public static IOD_GL_G100000_4 CreateOD_GL_G100000_4()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_GL_G100000_4();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// G101000 through G106000 have no numbered variants. Each is a single interface and class
        /// pair, starting with this one.
        /// </summary>
        public static IOD_GL_G101000 CreateOD_GL_G101000()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_GL_G101000();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Builds OD_GL_G102000 under SQLSERVER. It returns null under ORACLE.
        /// </summary>
        public static IOD_GL_G102000 CreateOD_GL_G102000()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_GL_G102000();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Builds OD_GL_G103000. No arguments are passed to its constructor, so any setup it needs
        /// must come from elsewhere.
        /// </summary>
        public static IOD_GL_G103000 CreateOD_GL_G103000()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_GL_G103000();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Builds OD_GL_G104000, typed as IOD_GL_G104000.
        /// </summary>
        public static IOD_GL_G104000 CreateOD_GL_G104000()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_GL_G104000();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Builds OD_GL_G105000. Each call produces a new, separate object.
        /// </summary>
        public static IOD_GL_G105000 CreateOD_GL_G105000()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_GL_G105000();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Builds OD_GL_G106000, the last single-form creator before the numbered G107000 pair.
        /// </summary>
        public static IOD_GL_G106000 CreateOD_GL_G106000()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_GL_G106000();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// G107000 has two variants. This creator returns _1.
        /// </summary>
        public static IOD_GL_G107000_1 CreateOD_GL_G107000_1()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_GL_G107000_1();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Returns G107000 variant _2, independent of variant _1.
        /// </summary>
        public static IOD_GL_G107000_2 CreateOD_GL_G107000_2()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_GL_G107000_2();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Builds OD_GL_G108000, a single form with no numbered variants.
        /// </summary>
        public static IOD_GL_G108000 CreateOD_GL_G108000()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    return new OD_GL_G108000();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Returns G109000 variant _1, the last creator in this class. It follows the same
        /// SQLSERVER, ORACLE and default handling as all those above.
        /// </summary>
        public static IOD_GL_G109000_1 CreateOD_GL_G109000_1()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLSERVER:
                    // The final constructor call runs only when the setting is SQLSERVER. Under
                    // ORACLE this line is never reached.
                    return new OD_GL_G109000_1();
                case EnumDataSourceType.ORACLE:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    }
}
