/*
 * Static factory methods hand out business-logic objects for many tax and fee interfaces, chosen
 * by the process-wide setting Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType. Every method
 * follows the same path: it reads the setting, and when the setting is DAO it builds a new
 * concrete object from the TaxService.BLL namespace and returns it as the matching interface from
 * TaxService.IBLL. When the setting is Service, most methods return null, but CreateTS_WTDZSK_BGB
 * and CreateTS_WTDZSK_MXBGB throw instead. Any other value throws System.Exception, whose message
 * includes the setting's text. The methods share no state apart from that setting, and they can be
 * called in any order.
 */
using System;
using Pelbevio.eTax.TaxService.IBLL;

namespace Pelbevio.eTax.TaxService.BLLFactory
{
    /// <summary>
    /// 业务接口层对象实例化
    /// </summary>
    public sealed partial class BLLInstance
    {

        #region 一、原契税数据读取

        /// <summary>
        /// 新的契税缴款书(读取个人房产交易信息)业务接口层对象实例化
        /// </summary>
        /// <returns></returns>
        public static ITS_YYS_20302004 CreateTS_YYS_20302004()
        {
            // The setting is read again on every call, never cached. If PublicInfo.DataSourceType
            // changes between two calls, the next call takes the branch for the new value.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    // Each DAO call builds a new TS_YYS_20302004, so two calls return two distinct
                    // objects. A caller that wants to share one instance has to keep the reference
                    // itself.
                    return new Pelbevio.eTax.TaxService.BLL.TS_YYS_20302004();

                case Common.Model.EnumDataSourceType.Service:
                    // In Service mode the caller gets null instead of an object. Any member access
                    // on the result without a null check throws NullReferenceException.
                    return null;

                default:
                    // This branch handles every value other than DAO and Service. The message is
                    // the literal setting name followed directly by the value's ToString text. For
                    // a cast number that matches no enum member, ToString gives its digits, so 7
                    // produces "Common.Model.PublicInfo.DataSourceType7".
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 运营商数据调取(2030-2005-契税完税证明管理系统-读取个人房产交易申报信息)
        /// </summary>
        /// <returns></returns>
        public static ITS_YYS_20302005 CreateTS_YYS_20302005()
        {
            // The method takes no arguments, so the static setting is its only input. The declared
            // return type ITS_YYS_20302005 hides which concrete class sits behind it.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    // This return compiles only because TS_YYS_20302005 converts implicitly to
                    // ITS_YYS_20302005. If either type changes so that this conversion no longer
                    // exists, the line fails at build time.
                    return new Pelbevio.eTax.TaxService.BLL.TS_YYS_20302005();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    // The thrown type is the base System.Exception. A caller that catches only
                    // narrower types, such as InvalidOperationException, will not intercept it.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 运营商数据调取(2030-2006-契税完税证明管理系统-读取个人建房信息)
        /// </summary>
        /// <returns></returns>
        public static ITS_YYS_20302006 CreateTS_YYS_20302006()
        {
            // C# matches each case label against the value exactly, and label order does not
            // matter. The DAO, Service and default branches therefore never overlap.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_YYS_20302006();

                case Common.Model.EnumDataSourceType.Service:
                    // Null here is a normal result, not an error. Nothing is thrown, so the caller
                    // alone decides how to handle Service mode for ITS_YYS_20302006.
                    return null;

                default:
                    // A member added to the data-source enum later lands in this default branch
                    // and throws. It keeps throwing until a case for it is written here and in
                    // each sibling factory method.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 运营商数据调取(2030-2007-契税完税证明管理系统-读取个人房产赠与信息)
        /// </summary>
        /// <returns></returns>
        public static ITS_YYS_20302007 CreateTS_YYS_20302007()
        {
            // This is the same three-way dispatch: DAO yields a new TS_YYS_20302007, Service
            // yields null, and every remaining value throws.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    // No value from the call site reaches the constructor. The new object starts
                    // from whatever its parameterless constructor sets up.
                    return new Pelbevio.eTax.TaxService.BLL.TS_YYS_20302007();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    // The setting is read a second time to build the message, so the text shows
                    // the value seen at the moment of throwing.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 运营商数据调取(2030-2008-契税完税证明管理系统-读取个人继承山岳信息)
        /// </summary>
        /// <returns></returns>
        public static ITS_YYS_20302008 CreateTS_YYS_20302008()
        {
            // Callers see only the ITS_YYS_20302008 contract. Replacing the concrete class behind
            // it means editing only the DAO return below.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_YYS_20302008();

                case Common.Model.EnumDataSourceType.Service:
                    // A caller that chains a call directly onto CreateTS_YYS_20302008() fails with
                    // NullReferenceException in Service mode.
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 运营商数据调取(2030-2009-契税完税证明管理系统-读取个人销售不动产信息)
        /// </summary>
        /// <returns></returns>
        public static ITS_YYS_20302009 CreateTS_YYS_20302009()
        {
            // The method keeps no state of its own. Repeated calls are independent of one another,
            // apart from anything the constructor itself does.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_YYS_20302009();

                case Common.Model.EnumDataSourceType.Service:
                    // A null result here reflects the selected mode, not a failed lookup. The
                    // method performs no lookup at all.
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 运营商数据调取(2030-2012-契税完税证明管理系统-获取个人不动产转让信息)
        /// </summary>
        /// <returns></returns>
        public static ITS_YYS_20302012 CreateTS_YYS_20302012()
        {
            // Only the DAO branch produces a usable ITS_YYS_20302012. The other two branches
            // either yield null or throw.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    // Each call creates a fresh TS_YYS_20302012, and nothing here disposes it or
                    // tracks it afterwards.
                    return new Pelbevio.eTax.TaxService.BLL.TS_YYS_20302012();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 运营商数据调取(2030-2013-契税完税证明管理系统-个人获得信息明细查询)
        /// </summary>
        /// <returns></returns>
        public static ITS_YYS_20302013 CreateTS_YYS_20302013()
        {
            // The dispatch matches CreateTS_YYS_20302012 exactly, but it returns the separate
            // interface ITS_YYS_20302013, backed by TS_YYS_20302013.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_YYS_20302013();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    // The exception leaves the method unhandled, so the first call under an
                    // unrecognised setting stops the caller unless the caller catches it.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 运营商数据调取(2030-3001-土地契税完税证明管理系统-读取个人建房信息)
        /// </summary>
        /// <returns></returns>
        public static ITS_YYS_20303001 CreateTS_YYS_20303001()
        {
            // The number in this method's name differs from the 2030-20xx methods above. It
            // returns TS_YYS_20303001 as ITS_YYS_20303001, with no link to those factories.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_YYS_20303001();

                case Common.Model.EnumDataSourceType.Service:
                    // The behaviour matches the other readers: Service mode yields null, so
                    // callers of all these factories need the same null check.
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        #endregion 一、原契税数据读取

        #region 二、数据共享平台

        /// <summary>
        /// 数据共享平台(2090-1001)
        /// </summary>
        /// <returns></returns>
        public static ITS_CJS_20901001 CreateTS_CJS_20901001()
        {
            // ITS_CJS_20901001 is resolved by the same static switch, so one setting decides the
            // data source for every factory in this class at once.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    // The concrete TS_CJS_20901001 is named explicitly by namespace, so only that
                    // class can come back in DAO mode.
                    return new Pelbevio.eTax.TaxService.BLL.TS_CJS_20901001();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        #region 三、无户870（文化）

        /// <summary>
        /// 无核算单位工会经费缴款书
        /// </summary>
        /// <returns></returns>
        public static ITS_WHSYJSF_22601001 CreateTS_WHSYJSF_22601001()
        {
            // Under DAO this returns a new TS_WHSYJSF_22601001. Under Service it returns null, and
            // any other setting throws.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_WHSYJSF_22601001();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    // The message carries no method name, so a stack trace is the only way to tell
                    // which factory threw.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        #endregion 三、无户870（文化）

        #region 五、国地税运营商 服务

        /// <summary>
        /// 统一申报信息导入
        /// </summary>
        /// <returns></returns>
        public static ITS_TYSB_20001001 CreateTS_TYSB_20001001()
        {
            // CreateTS_TYSB_20001001 and CreateTS_TYSB_20002001 share a summary text, but each
            // builds its own concrete type.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_TYSB_20001001();

                case Common.Model.EnumDataSourceType.Service:
                    // Null leaves this method in Service mode, so any code that stores the result
                    // must expect a null reference.
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        #endregion 五、国地税运营商 服务

        #region 五、清算（财政部国库司）

        /// <summary>
        /// 统一申报信息导入
        /// </summary>
        /// <returns></returns>
        public static ITS_TYSB_20002001 CreateTS_TYSB_20002001()
        {
            // This returns ITS_TYS_20002001 backed by TS_TYSB_20002001. Swapping the two TYSB
            // factories would make the return statement fail to compile, because the types differ.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_TYSB_20002001();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    // For a defined enum member, ToString gives the member's name. The text after
                    // the fixed prefix is therefore either a name or, for an undefined value,
                    // digits.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        #endregion 五、统一申报缴款书传递接口（2000-2001）

        #region 六、清算

        /// <summary>
        /// 企事业单位初级教育费附加缴款书
        /// </summary>
        /// <returns></returns>
        public static ITS_QS_21901001 CreateTS_QS_21901001()
        {
            // Dispatch for ITS_QS_21901001. The method never looks at anything but the static
            // setting.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_QS_21901001();

                case Common.Model.EnumDataSourceType.Service:
                    // No fallback object is created in Service mode. The only non-throwing result
                    // besides a DAO object is null.
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        #endregion 六、清算

        #region 七、无案件500

        /// <summary>
        /// 国地一体扣证税费销帐结算凭证（预缴国地税费）
        /// </summary>
        /// <returns></returns>
        public static ITS_GDZYS_21801001 CreateTS_GDZYS_21801001()
        {
            // This is one of two GDZYS factories. Each returns a different interface and class, so
            // callers must pick the one whose number matches the interface they need.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    // A new TS_GDZYS_21801001 on every call. The method keeps no reference to it.
                    return new Pelbevio.eTax.TaxService.BLL.TS_GDZYS_21801001();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 国地一体扣证税费销帐结算凭证（非预缴国地税费）
        /// </summary>
        /// <returns></returns>
        public static ITS_GDZYS_21801002 CreateTS_GDZYS_21801002()
        {
            // This is the second GDZYS factory, returning ITS_GDZYS_21801002. It is independent of
            // CreateTS_GDZYS_21801001 and can be called without it.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_GDZYS_21801002();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    // This throws from default for every unhandled setting, the same as the first
                    // GDZYS factory.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        #endregion 七、无案件500

        #region 八、代扣代缴500

        /// <summary>
        /// 代扣代缴税款江苏省通用缴款书（主表）
        /// </summary>
        /// <returns></returns>
        public static ITS_DKDJ_29901001 CreateTS_DKDJ_29901001()
        {
            // The DKDJ factory and the DKDJMX factory below are separate. Calling this one does
            // not create the DKDJMX object, so code that needs both must request each one.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_DKDJ_29901001();

                case Common.Model.EnumDataSourceType.Service:
                    // In Service mode this returns null even when the caller also plans to request
                    // the DKDJMX object.
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 代扣代缴税款江苏省通用缴款书（明细表）
        /// </summary>
        /// <returns></returns>
        public static ITS_DKDJMX_29901002 CreateTS_DKDJMX_29901002()
        {
            // This returns ITS_DKDJMX_29901002 backed by TS_DKDJMX_29901002. The same setting
            // governs it as the DKDJ factory above, so both give objects or both give null
            // together.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_DKDJMX_29901002();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    // Under an unrecognised setting, both the DKDJ and DKDJMX factories throw the
                    // same message, so the message alone does not say which one failed.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        #endregion 八、代扣代缴

        #region 九、矿产资源500

        #region 1、小矿销售

        /// <summary>
        /// 矿产资源补偿费缴款书（主表）
        /// </summary>
        /// <returns></returns>
        public static ITS_ZYS_20701001 CreateTS_ZYS_20701001()
        {
            // This builds TS_ZYS_20701001 in DAO mode. The next factory has the same summary but
            // returns a different interface and class.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_ZYS_20701001();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    // The throw passes no inner exception and no extra data. Only the message text
                    // describes the setting.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        #endregion 1、小矿销售

        #region 2、小矿销售

        /// <summary>
        /// 矿产资源补偿费缴款书（主表）
        /// </summary>
        /// <returns></returns>
        public static ITS_ZYS_20702001 CreateTS_ZYS_20702001()
        {
            // Despite the identical summary, this returns ITS_ZYS_20702001 backed by
            // TS_ZYS_20702001, not the 20701001 pair.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_ZYS_20702001();

                case Common.Model.EnumDataSourceType.Service:
                    // Null in Service mode, as for the 20701001 factory.
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        #endregion 2、小矿销售

        #region 3、存量采矿权价款系列（包括采矿权价款、探矿权价款、采矿权使用费）

        /// <summary>
        /// 通用缴款书（一联）
        /// </summary>
        /// <returns></returns>
        public static ITS_ZYS_20703001 CreateTS_ZYS_20703001()
        {
            // This is the first of four ZYS_207030xx factories. Each maps one interface to one
            // class of the same number, so callers choose by number.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_ZYS_20703001();

                case Common.Model.EnumDataSourceType.Service:
                    // Null here passes straight to the caller without any logging or wrapping.
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 通用缴款书（一联多税种）
        /// </summary>
        /// <returns></returns>
        public static ITS_ZYS_20703002 CreateTS_ZYS_20703002()
        {
            // This returns a new TS_ZYS_20703002 under DAO. Its structure is identical to
            // 20703001, but its types are distinct.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_ZYS_20703002();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 通用缴款书（二联）
        /// </summary>
        /// <returns></returns>
        public static ITS_ZYS_20703003 CreateTS_ZYS_20703003()
        {
            // This returns ITS_ZYS_20703003 backed by TS_ZYS_20703003 under DAO, and null under
            // Service.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_ZYS_20703003();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 通用缴款书（二联多税种）
        /// </summary>
        /// <returns></returns>
        public static ITS_ZYS_20703004 CreateTS_ZYS_20703004()
        {
            // This is the last ZYS_207030xx factory. It follows the same rules: a new object on
            // DAO, null on Service, and an exception otherwise.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_ZYS_20703004();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    // The exception is raised before any object is built, so a failed call never
                    // leaves a partly constructed object behind.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        #endregion 3、存量采矿权价款系列（包括采矿权价款、探矿权价款、采矿权使用费）

        #endregion 九、矿产资源500

        #region 十、车船税500

        /// <summary>
        /// 江苏省车船税完税证明（主表）
        /// </summary>
        /// <returns></returns>
        public static ITS_CCS_21401001 CreateTS_CCS_21401001()
        {
            // This CCS factory and the three that follow are called independently. Requesting
            // ITS_CCS_21401001 does not create the 21401002 or 21401003 objects.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_CCS_21401001();

                case Common.Model.EnumDataSourceType.Service:
                    // Null under Service, the same as the other CCS factories.
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 江苏省车船税完税证明（明细表）
        /// </summary>
        /// <returns></returns>
        public static ITS_CCS_21401002 CreateTS_CCS_21401002()
        {
            // This returns ITS_CCS_21401002 backed by TS_CCS_21401002. Because both depend only on
            // the setting, it yields null in exactly the cases where CreateTS_CCS_21401001 does.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_CCS_21401002();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 江苏省车船减免及加收滞纳金证明（散表）
        /// </summary>
        /// <returns></returns>
        public static ITS_CCS_21401003 CreateTS_CCS_21401003()
        {
            // This builds a TS_CCS_21401003 under DAO. The other two settings behave as in the CCS
            // factories above.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_CCS_21401003();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 江苏省车船税减免证明memo
        /// </summary>
        /// <returns></returns>
        public static ITS_CCS_21402001 CreateTS_CCS_21402001()
        {
            // The number 21402001 differs from the 214010xx series, and this factory returns its
            // own interface and class.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_CCS_21402001();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    // This throws for every value outside DAO and Service.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        #endregion 十、车船税500

        #region 共用服务

        /// <summary>
        /// 不带征项目代码
        /// </summary>
        /// <returns></returns>
        public static ITS_CS_GY_GLB_ZSPM CreateTS_CS_GY_GLB_ZSPM()
        {
            // This returns ITS_CS_GY_GLB_ZSPM backed by TS_CS_GY_GLB_ZSPM under DAO.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_CS_GY_GLB_ZSPM();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 不带征注册类型
        /// </summary>
        /// <returns></returns>
        public static ITS_CS_GY_GLB_ZSZM CreateTS_CS_GY_GLB_ZSZM()
        {
            // The method and type names differ from the factory above by only one letter. Confirm
            // you have ZSZM rather than ZSPM before calling.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_CS_GY_GLB_ZSZM();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 核对房产许可证号存在性业务
        /// </summary>
        /// <returns></returns>
        public static ITS_FCS21001002_cj CreateTS_FCS_21001002_cj()
        {
            // The method name has an underscore after FCS, but the interface ITS_FCS21001002_cj
            // does not. Searching by one spelling will not find the other.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    // The concrete class TS_FCS_21001002_cj keeps the underscore form, matching
                    // the method name rather than the interface.
                    return new Pelbevio.eTax.TaxService.BLL.TS_FCS_21001002_cj();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 自然人身份信息查询
        /// </summary>
        /// <returns></returns>
        public static ITS_FCS21001002_cz CreateTS_FCS_21001002_cz()
        {
            // The _cz counterpart of the factory above. It returns ITS_FCS21001002_cz backed by
            // TS_FCS_21001002_cz.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_FCS_21001002_cz();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 查询房产税信息
        /// </summary>
        /// <returns></returns>
        public static ITS_FCS21001001_cj CreateTS_FCS_21001001_cj()
        {
            // This returns ITS_FCS21001001_cj. It shares a summary with the _cz factory below, but
            // the types are distinct.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_FCS_21001001_cj();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 查询房产税信息
        /// </summary>
        /// <returns></returns>
        public static ITS_FCS21001001_cz CreateTS_FCS_21001001_cz()
        {
            // This returns ITS_FCS21001001_cz backed by TS_FCS_21001001_cz under DAO.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_FCS_21001001_cz();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 查询租赁合同信息
        /// </summary>
        /// <returns></returns>
        public static ITS_FCS_21001003 CreateTS_FCS_21001003()
        {
            // Here the interface name has an underscore after FCS, ITS_FCS_21001003, unlike the
            // _cj and _cz interfaces above.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_FCS_21001003();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 有权人已申报上期的房产税查询
        /// </summary>
        /// <returns></returns>
        public static ITS_FCS_21001004 CreateTS_FCS_21001004()
        {
            // This returns a new TS_FCS_21001004 under DAO and null under Service.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_FCS_21001004();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 房产税
        /// </summary>
        /// <returns></returns>
        public static ITS_FCS21003001_cj CreateTS_FCS_TS_FCS21003001_cj()
        {
            // The method name repeats TS_FCS (CreateTS_FCS_TS_FCS21003001_cj), but it builds
            // TS_FCS_21003001_cj and returns it as ITS_FCS21003001_cj.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_FCS_21003001_cj();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 租赁合同接口
        /// </summary>
        /// <returns></returns>
        public static ITS_FCS21003001_cz CreateTS_FCS_TS_FCS21003001_cz()
        {
            // This is the _cz partner of the method above, with the same doubled name prefix. It
            // returns ITS_FCS21003001_cz.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_FCS_21003001_cz();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 委托代征项目信息采集接口
        /// </summary>
        /// <returns></returns>
        public static ITS_WTDZ_29902001 CreateTS_WTDZ_29902001()
        {
            // The first of three WTDZ factories, each returning its own interface, starting with
            // ITS_WTDZ_29902001.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_WTDZ_29902001();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 委托代征数据接口（征收任务数据）
        /// </summary>
        /// <returns></returns>
        public static ITS_WTDZMX_29902002 CreateTS_WTDZMX_29902002()
        {
            // This returns ITS_WTDZMX_29902002 backed by TS_WTDZMX_29902002. Like the others, it
            // is independent of the neighbouring WTDZ factories.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_WTDZMX_29902002();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 委托代征接口（反馈回执数据）
        /// </summary>
        /// <returns></returns>
        public static ITS_WTDZMX_29902003 CreateTS_WTDZMX_29902003()
        {
            // This builds TS_WTDZMX_29902003 under DAO. Under Service it still returns null,
            // unlike the two WTDZSK factories that follow.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_WTDZMX_29902003();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 委托代征税款保管接口（保管书主表）
        /// </summary>
        /// <returns></returns>
        public static ITS_WTDZSK_BGB CreateTS_WTDZSK_BGB()
        {
            // Unlike most factories here, this one has no non-throwing Service branch. Only DAO
            // produces a result, so callers must catch the exception instead of checking for null.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_WTDZSK_BGB();

                // The empty Service label is stacked onto default. In Service mode, control
                // reaches the throw, and the message reads
                // "Common.Model.PublicInfo.DataSourceTypeService".
                case Common.Model.EnumDataSourceType.Service:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 委托代征税款保管接口（保管书明细表）
        /// </summary>
        /// <returns></returns>
        public static ITS_WTDZSK_MXBGB CreateTS_WTDZSK_MXBGB()
        {
            // This is the detail-table partner of CreateTS_WTDZSK_BGB, and it has the same rule:
            // DAO returns a new TS_WTDZSK_MXBGB, and every other setting throws.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_WTDZSK_MXBGB();

                // Service shares the default branch, so code that calls both WTDZSK factories sees
                // them fail together under Service, each with the same message.
                case Common.Model.EnumDataSourceType.Service:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 烟花爆竹安全生产责任保障基金银行缴款
        /// </summary>
        /// <returns></returns>
        public static ITS_YHS_21101001 CreateTS_YHS_21101001()
        {
            // Back to the common pattern: a new TS_YHS_21101001 under DAO and null under Service.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_YHS_21101001();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 烟花爆竹批发经营安全生产基金【委托征收】
        /// </summary>
        /// <returns></returns>
        public static ITS_YANYS_22001002 CreateTS_YANYS_22001002()
        {
            // This returns ITS_YANYS_22001002. The factory below returns ITS_YANYS_22001001, so
            // the two numbers must not be swapped.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_YANYS_22001002();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 烟花爆竹生产经营（批发）安全生产基金【委托征收】
        /// </summary>
        /// <returns></returns>
        public static ITS_YANYS_22001001 CreateTS_YANYS_22001001()
        {
            // This builds TS_YANYS_22001001 under DAO and follows the same null-or-throw rules for
            // the other settings.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_YANYS_22001001();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 烟花爆竹公用事业附加
        /// </summary>
        /// <returns></returns>
        public static ITS_SD_FLZL_01JR CreateTS_SD_FLZL_01JR()
        {
            // This returns ITS_SD_FLZL_01JR backed by TS_SD_FLZL_01JR under DAO.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_FLZL_01JR();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        /// <summary>
        /// 烟花爆竹销售
        /// </summary>
        /// <returns></returns>
        public static ITS_SD_FLZL_01SY CreateTS_SD_FLZL_01SY()
        {
            // This is the last factory in the class. It builds TS_SD_FLZL_01SY under DAO, returns
            // null under Service, and throws System.Exception for any other setting.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.DAO:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_FLZL_01SY();

                case Common.Model.EnumDataSourceType.Service:
                    return null;

                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Pelbevio.eTax.Common.Model.PublicInfo.DataSourceType.ToString());
            }
        }

        #endregion 共用服务

        #endregion 二、数据共享平台
    }
}
