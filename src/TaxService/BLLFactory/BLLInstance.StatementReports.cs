/*
 * Builds business-logic objects, one static factory method per interface, each choosing its result
 * from the process-wide PublicInfo.DataSourceType at the moment it is called. Every factory uses
 * the same three-way switch: Sql yields a new concrete BLL object typed as its IBLL interface,
 * Oracle yields null, and any other value throws System.Exception. Nothing is cached or shared
 * between calls, so the setting must be assigned before the first factory runs, and each caller
 * owns the object it receives. Code that may run with Oracle selected must test every result for
 * null before using it.
 */
using Pelbevio.eTax.Common.Model;
namespace Pelbevio.eTax.TaxService.BLLFactory {
    public sealed partial class BLLInstance {
        /// <summary>
        /// Returns the IBLL.ITS_CW_JRQYKJ_KGJT_Syzqy implementation for the configured source.
        /// Every later factory repeats this body and differs only in the interface and class it
        /// names, so a change to the selection rule has to be made in each method. Example: with
        /// DataSourceType set to Sql, two calls give two separate BLL.TS_CW_JRQYKJ_KGJT_Syzqy
        /// objects, and state set on one is not seen through the other.
        /// </summary>
        public static IBLL.ITS_CW_JRQYKJ_KGJT_Syzqy CreateTS_CW_JRQYKJ_KGJT_Syzqy() {
            // The setting is read on every call rather than once at startup. Assigning
            // PublicInfo.DataSourceType at runtime changes what later calls return, while objects
            // already handed out keep the type they were built with.
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    // A fresh instance on each call, so callers never share one and each decides
                    // how long its object lives.
                    return new BLL.TS_CW_JRQYKJ_KGJT_Syzqy();
                case EnumDataSourceType.Oracle:
                    // Oracle has its own case, so it never reaches the throwing default. The
                    // caller gets null instead, and any member access on it raises
                    // NullReferenceException unless the caller checks first.
                    return null;
                default:
                    // Reached for any value that is neither Sql nor Oracle, including an integer
                    // cast to EnumDataSourceType that names no member. The message joins the fixed
                    // prefix and the value with no separator: a value of 7 gives
                    // "Common.Model.PublicInfo.DataSourceType7". PublicInfo.DataSourceType is read
                    // a second time here, so the message shows the value at the moment of the
                    // throw, not necessarily the one the switch tested.
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Same selection for the Ywglmxb interface. Under Sql each call builds a new
        /// BLL.TS_CW_JRQYKJ_KGJT_Ywglmxb; under Oracle the result is null.
        /// </summary>
        public static IBLL.ITS_CW_JRQYKJ_KGJT_Ywglmxb CreateTS_CW_JRQYKJ_KGJT_Ywglmxb() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_JRQYKJ_KGJT_Ywglmxb();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Third and last factory with the TS_CW_JRQYKJ_KGJT prefix. Like the two above it, it ties
        /// one interface to exactly one class, so the three objects are unrelated and each must be
        /// requested separately.
        /// </summary>
        public static IBLL.ITS_CW_JRQYKJ_KGJT_Zcjzzb CreateTS_CW_JRQYKJ_KGJT_Zcjzzb() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_JRQYKJ_KGJT_Zcjzzb();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Begins the TS_CW_KJZD_CPJG factories. This one and the five after it share that prefix
        /// with four more further down (SJBG, KJFZ, FZZHZB_ZB, FZZHZB_FB), ten in all, and every
        /// one of them uses the identical Sql, Oracle and throw switch.
        /// </summary>
        public static IBLL.ITS_CW_KJZD_CPJG_Zcfzb CreateTS_CW_KJZD_CPJG_Zcfzb() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_KJZD_CPJG_Zcfzb();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Under Sql returns a new BLL.TS_CW_KJZD_CPJG_Fjjjbdmxb; the result never depends on
        /// anything but the data source setting.
        /// </summary>
        public static IBLL.ITS_CW_KJZD_CPJG_Fjjjbdmxb CreateTS_CW_KJZD_CPJG_Fjjjbdmxb() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_KJZD_CPJG_Fjjjbdmxb();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Takes no arguments, so every Sql call returns an object in the same starting state as
        /// the last.
        /// </summary>
        public static IBLL.ITS_CW_KJZD_CPJG_Cpzjfpmxb CreateTS_CW_KJZD_CPJG_Cpzjfpmxb() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_KJZD_CPJG_Cpzjfpmxb();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// The _yb and _nb factories are separate interfaces with separate classes. A caller
        /// needing both calls both methods and gets two unrelated objects; neither factory creates
        /// the other.
        /// </summary>
        public static IBLL.ITS_CW_KJZD_CPJG_Srzcb_yb CreateTS_CW_KJZD_CPJG_Srzcb_yb() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_KJZD_CPJG_Srzcb_yb();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Counterpart of the _yb factory above, with the same null result under Oracle and the
        /// same exception for any other setting.
        /// </summary>
        public static IBLL.ITS_CW_KJZD_CPJG_Srzcb_nb CreateTS_CW_KJZD_CPJG_Srzcb_nb() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_KJZD_CPJG_Srzcb_nb();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Last of the first run of TS_CW_KJZD_CPJG factories; its remaining four appear after the
        /// SYDWKJZD_KX group.
        /// </summary>
        public static IBLL.ITS_CW_KJZD_CPJG_Czzhhbzj CreateTS_CW_KJZD_CPJG_Czzhhbzj() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_KJZD_CPJG_Czzhhbzj();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Opens the TS_CW_MFFYL group of four factories (SJBG, KJFZ, FZZHZB_ZB, FZZHZB_FB). The
        /// same four suffixes recur for SY, ZXXX, GDXX, SYDWKJZD_KX, KJZD_CPJG, KJZD_YY and
        /// SYDWKJZD_CH, and each suffix in each group is bound to its own interface and class.
        /// </summary>
        public static IBLL.ITS_CW_MFFYL_SJBG CreateTS_CW_MFFYL_SJBG() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_MFFYL_SJBG();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Under Sql returns a new BLL.TS_CW_MFFYL_KJFZ. Its object shares nothing with the one
        /// from the SJBG factory above.
        /// </summary>
        public static IBLL.ITS_CW_MFFYL_KJFZ CreateTS_CW_MFFYL_KJFZ() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_MFFYL_KJFZ();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// The _ZB and _FB factories are independent. Obtaining one neither creates nor links the
        /// other, so code that works with both must request each and pair them itself.
        /// </summary>
        public static IBLL.ITS_CW_MFFYL_FZZHZB_ZB CreateTS_CW_MFFYL_FZZHZB_ZB() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_MFFYL_FZZHZB_ZB();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// The _FB half of the MFFYL pair. It follows the same selection as its _ZB neighbour, so
        /// under Oracle both return null together.
        /// </summary>
        public static IBLL.ITS_CW_MFFYL_FZZHZB_FB CreateTS_CW_MFFYL_FZZHZB_FB() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_MFFYL_FZZHZB_FB();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Starts the TS_CW_SY group, laid out like the MFFYL group above with the same four
        /// suffixes in the same order.
        /// </summary>
        public static IBLL.ITS_CW_SY_SJBG CreateTS_CW_SY_SJBG() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_SY_SJBG();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Each call reads the setting again. A switch from Sql to Oracle between two calls gives
        /// an object first and null second.
        /// </summary>
        public static IBLL.ITS_CW_SY_KJFZ CreateTS_CW_SY_KJFZ() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_SY_KJFZ();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// The _ZB factory of the SY group; under Sql a new BLL.TS_CW_SY_FZZHZB_ZB every time.
        /// </summary>
        public static IBLL.ITS_CW_SY_FZZHZB_ZB CreateTS_CW_SY_FZZHZB_ZB() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_SY_FZZHZB_ZB();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// The _FB factory of the SY group, independent of the _ZB one above.
        /// </summary>
        public static IBLL.ITS_CW_SY_FZZHZB_FB CreateTS_CW_SY_FZZHZB_FB() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_SY_FZZHZB_FB();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Starts the TS_CW_ZXXX group of four, with the same suffixes and the same switch.
        /// </summary>
        public static IBLL.ITS_CW_ZXXX_SJBG CreateTS_CW_ZXXX_SJBG() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_ZXXX_SJBG();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Returns IBLL.ITS_CW_ZXXX_KJFZ; the concrete class is visible to callers only through
        /// that interface.
        /// </summary>
        public static IBLL.ITS_CW_ZXXX_KJFZ CreateTS_CW_ZXXX_KJFZ() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_ZXXX_KJFZ();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// The _ZB factory of the ZXXX group. The default branch throws rather than returning null,
        /// so an unexpected setting stops the caller at once.
        /// </summary>
        public static IBLL.ITS_CW_ZXXX_FZZHZB_ZB CreateTS_CW_ZXXX_FZZHZB_ZB() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_ZXXX_FZZHZB_ZB();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// The _FB factory of the ZXXX group, which closes that group.
        /// </summary>
        public static IBLL.ITS_CW_ZXXX_FZZHZB_FB CreateTS_CW_ZXXX_FZZHZB_FB() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_ZXXX_FZZHZB_FB();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Starts the TS_CW_GDXX group of four; the rules for Sql, Oracle and other values are
        /// unchanged.
        /// </summary>
        public static IBLL.ITS_CW_GDXX_SJBG CreateTS_CW_GDXX_SJBG() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_GDXX_SJBG();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Under Sql returns a new BLL.TS_CW_GDXX_KJFZ, typed as IBLL.ITS_CW_GDXX_KJFZ.
        /// </summary>
        public static IBLL.ITS_CW_GDXX_KJFZ CreateTS_CW_GDXX_KJFZ() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_GDXX_KJFZ();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// The _ZB factory of the GDXX group.
        /// </summary>
        public static IBLL.ITS_CW_GDXX_FZZHZB_ZB CreateTS_CW_GDXX_FZZHZB_ZB() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_GDXX_FZZHZB_ZB();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// The _FB factory of the GDXX group; it closes the group.
        /// </summary>
        public static IBLL.ITS_CW_GDXX_FZZHZB_FB CreateTS_CW_GDXX_FZZHZB_FB() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_GDXX_FZZHZB_FB();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Starts the TS_CW_SYDWKJZD_KX group of four. Its _CH counterpart further down uses
        /// separate interfaces and classes, so objects from the two groups are not interchangeable.
        /// </summary>
        public static IBLL.ITS_CW_SYDWKJZD_KX_SJBG CreateTS_CW_SYDWKJZD_KX_SJBG() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_SYDWKJZD_KX_SJBG();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Returns IBLL.ITS_CW_SYDWKJZD_KX_KJFZ. Under Oracle the result is null, as in every other
        /// factory here.
        /// </summary>
        public static IBLL.ITS_CW_SYDWKJZD_KX_KJFZ CreateTS_CW_SYDWKJZD_KX_KJFZ() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_SYDWKJZD_KX_KJFZ();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// The _ZB factory of the SYDWKJZD_KX group.
        /// </summary>
        public static IBLL.ITS_CW_SYDWKJZD_KX_FZZHZB_ZB CreateTS_CW_SYDWKJZD_KX_FZZHZB_ZB() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_SYDWKJZD_KX_FZZHZB_ZB();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// The _FB factory of the SYDWKJZD_KX group; it closes the group.
        /// </summary>
        public static IBLL.ITS_CW_SYDWKJZD_KX_FZZHZB_FB CreateTS_CW_SYDWKJZD_KX_FZZHZB_FB() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_SYDWKJZD_KX_FZZHZB_FB();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Second run of the TS_CW_KJZD_CPJG factories, now with the four suffixes shared by the
        /// other groups. Together with the six near the top they make ten methods with this prefix.
        /// </summary>
        public static IBLL.ITS_CW_KJZD_CPJG_SJBG CreateTS_CW_KJZD_CPJG_SJBG() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_KJZD_CPJG_SJBG();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Under Sql returns a new BLL.TS_CW_KJZD_CPJG_KJFZ; the object is unrelated to the one
        /// from the SJBG factory above.
        /// </summary>
        public static IBLL.ITS_CW_KJZD_CPJG_KJFZ CreateTS_CW_KJZD_CPJG_KJFZ() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_KJZD_CPJG_KJFZ();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// The _ZB factory of the KJZD_CPJG group.
        /// </summary>
        public static IBLL.ITS_CW_KJZD_CPJG_FZZHZB_ZB CreateTS_CW_KJZD_CPJG_FZZHZB_ZB() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_KJZD_CPJG_FZZHZB_ZB();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// The _FB factory of the KJZD_CPJG group; it closes the group.
        /// </summary>
        public static IBLL.ITS_CW_KJZD_CPJG_FZZHZB_FB CreateTS_CW_KJZD_CPJG_FZZHZB_FB() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_KJZD_CPJG_FZZHZB_FB();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Starts the TS_CW_KJZD_YY group of four. It shares the KJZD part of its name with the
        /// CPJG factories, but its interfaces and classes are separate.
        /// </summary>
        public static IBLL.ITS_CW_KJZD_YY_SJBG CreateTS_CW_KJZD_YY_SJBG() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_KJZD_YY_SJBG();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Returns IBLL.ITS_CW_KJZD_YY_KJFZ; the same three-way selection applies.
        /// </summary>
        public static IBLL.ITS_CW_KJZD_YY_KJFZ CreateTS_CW_KJZD_YY_KJFZ() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_KJZD_YY_KJFZ();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// The _ZB factory of the KJZD_YY group.
        /// </summary>
        public static IBLL.ITS_CW_KJZD_YY_FZZHZB_ZB CreateTS_CW_KJZD_YY_FZZHZB_ZB() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_KJZD_YY_FZZHZB_ZB();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// The _FB factory of the KJZD_YY group; it closes the group.
        /// </summary>
        public static IBLL.ITS_CW_KJZD_YY_FZZHZB_FB CreateTS_CW_KJZD_YY_FZZHZB_FB() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_KJZD_YY_FZZHZB_FB();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Starts the TS_CW_SYDWKJZD_CH group, the last of the four-method groups. Its layout
        /// matches the _KX group above, but each suffix binds to its own _CH interface and class.
        /// </summary>
        public static IBLL.ITS_CW_SYDWKJZD_CH_SJBG CreateTS_CW_SYDWKJZD_CH_SJBG() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_SYDWKJZD_CH_SJBG();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Under Sql returns a new BLL.TS_CW_SYDWKJZD_CH_KJFZ.
        /// </summary>
        public static IBLL.ITS_CW_SYDWKJZD_CH_KJFZ CreateTS_CW_SYDWKJZD_CH_KJFZ() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_SYDWKJZD_CH_KJFZ();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// The _ZB factory of the SYDWKJZD_CH group.
        /// </summary>
        public static IBLL.ITS_CW_SYDWKJZD_CH_FZZHZB_ZB CreateTS_CW_SYDWKJZD_CH_FZZHZB_ZB() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_SYDWKJZD_CH_FZZHZB_ZB();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// The _FB factory of the SYDWKJZD_CH group; it closes the last group of four.
        /// </summary>
        public static IBLL.ITS_CW_SYDWKJZD_CH_FZZHZB_FB CreateTS_CW_SYDWKJZD_CH_FZZHZB_FB() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CW_SYDWKJZD_CH_FZZHZB_FB();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// First of the two TS_CXS factories, the only ones outside the TS_CW prefix. They use the
        /// same switch, so their results also depend only on PublicInfo.DataSourceType.
        /// </summary>
        public static IBLL.ITS_CXS_CJJZSYMXB CreateTS_CXS_CJJZSYMXB() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CXS_CJJZSYMXB();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    
        /// <summary>
        /// Last factory in the class; Sql gives a new BLL.TS_CXS_CZJZSYMXB, Oracle gives null, and
        /// any other setting throws the same prefixed exception as the rest.
        /// </summary>
        public static IBLL.ITS_CXS_CZJZSYMXB CreateTS_CXS_CZJZSYMXB() {
            switch (PublicInfo.DataSourceType) {
                case EnumDataSourceType.Sql:
                    return new BLL.TS_CXS_CZJZSYMXB();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    }
}
