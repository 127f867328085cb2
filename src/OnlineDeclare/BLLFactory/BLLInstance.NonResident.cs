/*
 * Static factory methods that give callers a business-logic object typed only by its IBLL
 * interface, so calling code never names the concrete BLL class. Every method takes the same path:
 * it reads the global Common.Model.PublicInfo.DataSourceType and, when that equals FILEWebForms,
 * constructs a fresh object of the same-named class in the BLL namespace. Any other value reaches
 * the default branch and throws. The methods share no state beyond that static property and can be
 * called in any order, but the property must hold FILEWebForms before any of them can succeed.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.BLLFactory
{
    public sealed partial class BLLInstance
    {
        /// <summary>
        /// Takes no arguments, so the choice of implementation comes only from the global data
        /// source setting, which is read anew on every call rather than cached. If that setting
        /// changes between two calls, the second call follows the new value.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_FJMQYSDS_HDZS_YJB_NSSBB1 CreateOD_FJMQYSDS_HDZS_YJB_NSSBB1()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_FJMQYSDS_HDZS_YJB_NSSBB1();

                default:
                    // Throws a plain System.Exception rather than a more specific type, so a
                    // caller that wants to recover must catch Exception itself. The message is the
                    // literal property path joined to the enum text with no separator: an
                    // undefined value cast from the integer 7 gives
                    // "Common.Model.PublicInfo.DataSourceType7".
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Each call runs the parameterless constructor and returns a brand new object. Two calls
        /// therefore give two distinct instances, and the factory itself keeps no reference to
        /// either.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_FJMQYSDS_HDZS_YJB_NSSBB2 CreateOD_FJMQYSDS_HDZS_YJB_NSSBB2()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                // An exception thrown by the constructor is not caught here and reaches the caller
                // unchanged.
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_FJMQYSDS_HDZS_YJB_NSSBB2();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Same selection rule as the factories above. Because DataSourceType is global, one wrong
        /// setting makes this method and every other method in the class throw together.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_FJMQYSDS_HDZS_YJB_NSSBB3 CreateOD_FJMQYSDS_HDZS_YJB_NSSBB3()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_FJMQYSDS_HDZS_YJB_NSSBB3();

                // Inside namespace Pelbevio.eTax.OnlineDeclare.BLLFactory, the shortened name
                // eTax.Common.Model resolves through the enclosing namespaces to
                // Pelbevio.eTax.Common.Model. It therefore names the same property that the switch
                // reads.
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Returns the JSSB_NB_DWHZKCSYQYKTKFFYNDMXB interface. Callers can depend only on that
        /// contract and never see the concrete type.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_FJMQYSDS_JSSB_NB_DWHZKCSYQYKTKFFYNDMXB CreateOD_FJMQYSDS_JSSB_NB_DWHZKCSYQYKTKFFYNDMXB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_FJMQYSDS_JSSB_NB_DWHZKCSYQYKTKFFYNDMXB();

                // If a new member is added to EnumDataSourceType, this method keeps throwing for
                // it until a matching case is added here and in every other factory.
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// The class is sealed and every member shown is static, so no BLLInstance object is ever
        /// needed to call it.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB CreateOD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// The interface and the concrete class are paired one to one by name. Renaming either side
        /// requires editing both the return type and the new expression.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_FJMQYSDS_JSSB_NB_JRQYSRMXB CreateOD_FJMQYSDS_JSSB_NB_JRQYSRMXB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_FJMQYSDS_JSSB_NB_JRQYSRMXB();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Nothing is validated before the switch. The only precondition is the value of
        /// PublicInfo.DataSourceType at the moment of the call.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_FJMQYSDS_JSSB_NB_NSSBB CreateOD_FJMQYSDS_JSSB_NB_NSSBB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_FJMQYSDS_JSSB_NB_NSSBB();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// A missing case produces no fallback object and never returns null; the call always
        /// either yields a new instance or throws.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_FJMQYSDS_JSSB_NB_NSTZXMMXB CreateOD_FJMQYSDS_JSSB_NB_NSTZXMMXB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_FJMQYSDS_JSSB_NB_NSTZXMMXB();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Creation of the JSSB_NB_QJFYMXB object follows the same FILEWebForms-only rule.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_FJMQYSDS_JSSB_NB_QJFYMXB CreateOD_FJMQYSDS_JSSB_NB_QJFYMXB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_FJMQYSDS_JSSB_NB_QJFYMXB();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// The returned object is owned by the caller. Each call starts from a fresh instance, so
        /// no state carries over from one request to the next.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB CreateOD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Builds a new JSSB_NB_SSYHMXB object on every call. The YJB factory further down builds a
        /// separate class, JSSB_YJB_SSYHMXB, whose name differs only in that segment.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_FJMQYSDS_JSSB_NB_SSYHMXB CreateOD_FJMQYSDS_JSSB_NB_SSYHMXB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_FJMQYSDS_JSSB_NB_SSYHMXB();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Pairs the YBQYCBZCMXB interface with its same-named BLL class.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_FJMQYSDS_JSSB_NB_YBQYCBZCMXB CreateOD_FJMQYSDS_JSSB_NB_YBQYCBZCMXB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_FJMQYSDS_JSSB_NB_YBQYCBZCMXB();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// This factory and the JRQYSRMXB factory above return different interfaces. Callers must
        /// pick the method by the exact interface they need, because the two are not
        /// interchangeable.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_FJMQYSDS_JSSB_NB_YBQYSRMXB CreateOD_FJMQYSDS_JSSB_NB_YBQYSRMXB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_FJMQYSDS_JSSB_NB_YBQYSRMXB();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Returns the JSSB_YJB_NSSBB interface, which is distinct from the JSSB_NB_NSSBB factory
        /// above even though the names share most of their letters.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_FJMQYSDS_JSSB_YJB_NSSBB CreateOD_FJMQYSDS_JSSB_YJB_NSSBB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_FJMQYSDS_JSSB_YJB_NSSBB();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Only FILEWebForms produces a JSSB_YJB_SSYHMXB object. Every other setting ends in the
        /// shared exception text.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_FJMQYSDS_JSSB_YJB_SSYHMXB CreateOD_FJMQYSDS_JSSB_YJB_SSYHMXB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_FJMQYSDS_JSSB_YJB_SSYHMXB();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// The methods from here on cover the JMQYQSSDS group and follow the same switch shape.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_JMQYQSSDS_FZQCSYMXB CreateOD_JMQYQSSDS_FZQCSYMXB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_JMQYQSSDS_FZQCSYMXB();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Creates the JMQYQSSDS_SBB object with no arguments, so any setup it needs has to happen
        /// inside its own constructor or through later calls by the caller.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_JMQYQSSDS_SBB CreateOD_JMQYQSSDS_SBB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_JMQYQSSDS_SBB();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// The NSSBB1, NSSBB2 and NSSBB3 factories each return a separate interface, and this
        /// factory likewise stands apart from the next one, which differs only by the trailing
        /// digit.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_JMQYQSSDS_SYCCJSHFPMXB1 CreateOD_JMQYQSSDS_SYCCJSHFPMXB1()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_JMQYQSSDS_SYCCJSHFPMXB1();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Returns the second numbered variant; the switch is identical to the one in the factory
        /// for variant 1.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_JMQYQSSDS_SYCCJSHFPMXB2 CreateOD_JMQYQSSDS_SYCCJSHFPMXB2()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_JMQYQSSDS_SYCCJSHFPMXB2();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Reads DataSourceType once for the switch. The default branch reads it again only to
        /// build the error text.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_JMQYQSSDS_ZCCZSYMXB CreateOD_JMQYQSSDS_ZCCZSYMXB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_JMQYQSSDS_ZCCZSYMXB();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// The methods from here on cover the SSQYDC group; each still yields a fresh object per
        /// call.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_SSQYDC_HWLWFWB CreateOD_SSQYDC_HWLWFWB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SSQYDC_HWLWFWB();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Pairs the SSQYDC_QYB interface with its same-named BLL class under the FILEWebForms
        /// setting.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_SSQYDC_QYB CreateOD_SSQYDC_QYB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SSQYDC_QYB();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Pairs the SSQYDC_XXB interface with its same-named BLL class; any other setting throws.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_SSQYDC_XXB CreateOD_SSQYDC_XXB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SSQYDC_XXB();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// The methods from here on cover the FSSRSB group, with the same selection by data source.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_FSSRSB_FSSRTYSBB CreateOD_FSSRSB_FSSRTYSBB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_FSSRSB_FSSRTYSBB();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Only FILEWebForms yields the SYTBSYJSBB object; other values fail in the default branch.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_FSSRSB_SYTBSYJSBB CreateOD_FSSRSB_SYTBSYJSBB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_FSSRSB_SYTBSYJSBB();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Each call returns a new YJTKFXZBJSBB object.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_FSSRSB_YJTKFXZBJSBB CreateOD_FSSRSB_YJTKFXZBJSBB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_FSSRSB_YJTKFXZBJSBB();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Follows the same data-source check for the CXCKLXSD_KJGRSDSBGB pairing.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_CXCKLXSD_KJGRSDSBGB CreateOD_CXCKLXSD_KJGRSDSBGB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_CXCKLXSD_KJGRSDSBGB();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Last factory in the class. Under any setting other than FILEWebForms it fails like all
        /// the others, so adding a data source means touching every method here.
        /// </summary>
        public static Pelbevio.eTax.OnlineDeclare.IBLL.IOD_GZS_CLGZSNSSBB CreateOD_GZS_CLGZSNSSBB()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.FILEWebForms:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_GZS_CLGZSNSSBB();

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }
    }
}
