/*
 * Provides one static factory method per income-tax form object. Each method reads
 * PublicInfo.DataSourceType at the moment of the call. When that value is
 * EnumDataSourceType.SQLserver, the method returns a new instance of the matching concrete class
 * from the BLL namespace, typed as its interface from the IBLL namespace. Any other value makes
 * the method throw a System.Exception whose text is a fixed literal followed directly by the
 * enum's text. The methods share no state except that global setting, keep no references and never
 * call one another, so they can be used in any order.
 */
using System;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLL;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLLFactory
{
    /// <summary>
    /// BLL实例化工厂
    /// </summary>
    public sealed partial class BLLInstance
    {
        #region 所得税A类附表

        #region A105080

        #region .Create OD_SDSAN2017_A105080

        /// <summary>
        /// 创建Online Declare A105080 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2017_A105080 CreateOD_SDSAN2017_A105080()
        {
            // The setting is read afresh on every call rather than captured once, so changing
            // PublicInfo.DataSourceType while the program runs changes what the next call returns,
            // or whether it throws.
            switch (PublicInfo.DataSourceType)
            {

                // SQLserver is the only value handled. Supporting another data source means adding
                // a case here and in every other Create method of this class, because there is no
                // shared dispatch helper.
                case EnumDataSourceType.SQLserver:
                    // A fresh object is built on each call with no caching, so two calls give two
                    // distinct instances. Callers that want to reuse one must keep the returned
                    // reference.
                    return new OD_SDSAN2017_A105080();
                // Reached for every enum value other than SQLserver, including a numeric value
                // that has no named member.
                default:
                    // The literal and the enum text are joined with no separator. A named member
                    // appears by its name, while an undefined value such as 5 would give the
                    // message Common.Model.PublicInfo.DataSourceType5.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #endregion

        #region A105090

        #region .Create OD_SDSAN2017_A105090

        /// <summary>
        /// 创建Online Declare A105090 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2017_A105090 CreateOD_SDSAN2017_A105090()
        {
            // Same dispatch as the A105080 factory, but the caller only sees
            // IOD_SDSAN2017_A105090, so the concrete class behind it can change without touching
            // call sites.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SDSAN2017_A105090();
                default:
                    // Thrown as the base System.Exception, so a caller can only intercept it with
                    // a catch of Exception, not a narrower type.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #endregion

        #region A105120

        #region .Create OD_SDSAN2017_A105120

        /// <summary>
        /// 创建Online Declare A105120 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2017_A105120 CreateOD_SDSAN2017_A105120()
        {
            // The method takes no arguments and checks nothing before this switch, so the global
            // setting is the only input that decides the outcome.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    // Built with the parameterless constructor, so any setup the object needs
                    // happens inside that constructor or later through the interface.
                    return new OD_SDSAN2017_A105120();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #endregion

        #region 免税、减计收入及加计扣除等一般性税收优惠A107010

        #region .Create OD_SDSAN2017_A107010

        /// <summary>
        /// 创建Online Declare A107010免税、减计收入及加计扣除等一般性税收优惠 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2017_A107010 CreateOD_SDSAN2017_A107010()
        {
            // Opens the A107010 region, which also holds the A107011 and A107012 factories. Each
            // of the three works on its own, and calling one does not create the others.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SDSAN2017_A107010();
                default:
                    // Because every path either returns a new object or throws, this factory never
                    // hands back null, and callers need no null check on its result.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SDSAN2017_A107011

        /// <summary>
        /// 创建Online Declare A107011 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2017_A107011 CreateOD_SDSAN2017_A107011()
        {
            // Identical rule to the A107010 factory: only the SQLserver setting produces an
            // object.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    // This line compiles only because OD_SDSAN2017_A107011 is assignable to
                    // IOD_SDSAN2017_A107011. Changing how the class relates to that interface
                    // breaks this return.
                    return new OD_SDSAN2017_A107011();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SDSAN2017_A107012

        /// <summary>
        /// 创建Online Declare A107012 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2017_A107012 CreateOD_SDSAN2017_A107012()
        {
            // The decision is made here for A107012 in the same way as for its two siblings in
            // this region.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SDSAN2017_A107012();
                default:
                    // An unsupported setting fails at creation time, before any form logic runs,
                    // so the error surfaces at the call that asks for the object.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #endregion

        #region A107020

        #region .Create OD_SDSAN2017_A107020

        /// <summary>
        /// 创建Online Declare A107020_1 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2017_A107020_1 CreateOD_SDSAN2017_A107020_1()
        {
            // Starts the A107020 series, whose suffixes _1 to _7 each pair one method, one
            // interface and one class with the same suffix. A caller asks for a specific suffix by
            // calling its matching method.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    // The suffix _1 here selects the concrete class and the interface type
                    // independently of the other six A107020 factories below.
                    return new OD_SDSAN2017_A107020_1();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region .Create OD_SDSAN2017_A107020_2

        /// <summary>
        /// 创建Online Declare A107020_2 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2017_A107020_2 CreateOD_SDSAN2017_A107020_2()
        {
            // Part _2 of the series is dispatched on the same global value as part _1, so the two
            // always succeed or fail together.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    // A new OD_SDSAN2017_A107020_2 object is created on each call, just as for the
                    // other parts.
                    return new OD_SDSAN2017_A107020_2();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region .Create OD_SDSAN2017_A107020_3

        /// <summary>
        /// 创建Online Declare A107020_3 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2017_A107020_3 CreateOD_SDSAN2017_A107020_3()
        {
            // Part _3 follows the same single-case switch.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    // Returned typed as IOD_SDSAN2017_A107020_3, so members the class adds beyond
                    // that interface are not visible to the caller without a cast.
                    return new OD_SDSAN2017_A107020_3();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region .Create OD_SDSAN2017_A107020_4

        /// <summary>
        /// 创建Online Declare A107020_4 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2017_A107020_4 CreateOD_SDSAN2017_A107020_4()
        {
            // Part _4 makes the same check.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SDSAN2017_A107020_4();
                default:
                    // A caller that loops over several A107020 parts would stop at the first of
                    // these throws, since the setting is identical for all of them.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region .Create OD_SDSAN2017_A107020_5

        /// <summary>
        /// 创建Online Declare A107020_5 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2017_A107020_5 CreateOD_SDSAN2017_A107020_5()
        {
            // Part _5, same rule.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SDSAN2017_A107020_5();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region .Create OD_SDSAN2017_A107020_6

        /// <summary>
        /// 创建Online Declare A107020_6 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2017_A107020_6 CreateOD_SDSAN2017_A107020_6()
        {
            // Part _6, same rule.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SDSAN2017_A107020_6();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region .Create OD_SDSAN2017_A107020_7

        /// <summary>
        /// 创建Online Declare A107020_7 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2017_A107020_7 CreateOD_SDSAN2017_A107020_7()
        {
            // Part _7 is the last SDSAN2017 member of the A107020 series. Parts _8 and _9 further
            // down are SDSAN2019 types with their own interfaces.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SDSAN2017_A107020_7();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #endregion

        #region .Create OD_SDSAN2017_A107030

        /// <summary>
        /// 创建Online Declare A107030 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2017_A107030 CreateOD_SDSAN2017_A107030()
        {
            // The A107030 factory sits outside any sub-region, but its dispatch is unchanged.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SDSAN2017_A107030();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SDSAN2017_A107040

        /// <summary>
        /// 创建Online Declare A107040 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2017_A107040 CreateOD_SDSAN2017_A107040()
        {
            // The A107040 factory: SQLserver yields an object, and anything else throws.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SDSAN2017_A107040();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SDSAN2017_A107041

        /// <summary>
        /// 创建Online Declare A107041 高新技术企业优惠情况及明细 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2017_A107041 CreateOD_SDSAN2017_A107041()
        {
            // This switch has no blank line after its opening brace, unlike its neighbours, but
            // the behaviour is the same.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SQLserver:
                    return new OD_SDSAN2017_A107041();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SDSAN2017_A107042

        /// <summary>
        /// 创建Online Declare A107042 软件、集成电路企业优惠情况及明细 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2017_A107042 CreateOD_SDSAN2017_A107042()
        {
            // A107042 here is the SDSAN2017 type. The SDSAN2019 factories further down use the
            // suffixes _1 and _2 and return different interfaces.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SDSAN2017_A107042();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #endregion

        #region 所得税年度申报 2019 A类附表

        #region .Create OD_SDSAN2019_A000000_1 BLL对象

        /// <summary>
        /// 创建Online Declare OD_SDSAN2019_A000000_1 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2019_A000000_1 CreateOD_SDSAN2019_A000000_1()
        {
            // The SDSAN2019 factories start here. The year in the type names plays no part in
            // dispatch, which still tests only for SQLserver.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    // A000000_1 is the first of four numbered SDSAN2019 A000000 factories. Each
                    // one creates only its own part.
                    return new OD_SDSAN2019_A000000_1();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SDSAN2019_A000000_2 BLL对象

        /// <summary>
        /// 创建Online Declare OD_SDSAN2019_A000000_2 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2019_A000000_2 CreateOD_SDSAN2019_A000000_2()
        {
            // A000000_2, same single-case test.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SDSAN2019_A000000_2();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SDSAN2019_A000000_3 BLL对象

        /// <summary>
        /// 创建Online Declare OD_SDSAN2019_A000000_3 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2019_A000000_3 CreateOD_SDSAN2019_A000000_3()
        {
            // A000000_3, same single-case test.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SDSAN2019_A000000_3();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SDSAN2019_A000000_4 BLL对象

        /// <summary>
        /// 创建Online Declare OD_SDSAN2019_A000000_4 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2019_A000000_4 CreateOD_SDSAN2019_A000000_4()
        {
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    // A000000_4 closes the numbered A000000 group.
                    return new OD_SDSAN2019_A000000_4();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SDSAN2019_A106000 BLL对象

        /// <summary>
        /// 创建Online Declare OD_SDSAN2019_A106000 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2019_A106000 CreateOD_SDSAN2019_A106000()
        {
            // The A106000 factory has no numbered siblings and uses the same dispatch.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SDSAN2019_A106000();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region A107020

        #region .Create OD_SDSAN2019_A107020_8

        /// <summary>
        /// 创建Online Declare A107020_8 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2019_A107020_8 CreateOD_SDSAN2019_A107020_8()
        {
            // Part _8 continues the A107020 numbering but returns IOD_SDSAN2019_A107020_8. Choose
            // the factory by the full type name, not by the suffix alone.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SDSAN2019_A107020_8();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region .Create OD_SDSAN2019_A107020_9

        /// <summary>
        /// 创建Online Declare A107020_9 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2019_A107020_9 CreateOD_SDSAN2019_A107020_9()
        {
            // Part _9 shares the SDSAN2019 prefix with part _8 above.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SDSAN2019_A107020_9();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #endregion

        #region .Create OD_SDSAN2019_A107042_1

        /// <summary>
        /// 创建Online Declare A107042_1 软件、集成电路企业优惠情况及明细 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2019_A107042_1 CreateOD_SDSAN2019_A107042_1()
        {
            // A107042_1 and A107042_2 are separate SDSAN2019 types. Neither is interchangeable
            // with the SDSAN2017 A107042 object.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SDSAN2019_A107042_1();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion
        #region .Create OD_SDSAN2019_A107042_2

        /// <summary>
        /// 创建Online Declare A107042_2 软件、集成电路企业优惠情况及明细 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2019_A107042_2 CreateOD_SDSAN2019_A107042_2()
        {
            // Second SDSAN2019 A107042 part, created under the same condition as the first.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SDSAN2019_A107042_2();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SDSAN2019_A108020

        /// <summary>
        /// 创建Online Declare A108020 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SDSAN2019_A108020 CreateOD_SDSAN2019_A108020()
        {
            // A108020 is the last SDSAN2019 factory. It has the same single supported data source.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SDSAN2019_A108020();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #endregion

        #region 所得税年度申报表

        #region .Create OD_SD_A_N_TSXCLBGB BLL对象

        /// <summary>
        /// 创建Online Declare OD_SD_A_N_TSXCLBGB BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SD_A_N_TSXCLBGB CreateOD_SD_A_N_TSXCLBGB()
        {
            // From here the type names have no year prefix. The factory pattern is the same: the
            // setting is read, SQLserver constructs the object and anything else throws.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SD_A_N_TSXCLBGB();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SD_A_N_ZWCZBGB1 BLL对象

        /// <summary>
        /// 创建Online Declare OD_SD_A_N_ZWCZBGB1 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SD_A_N_ZWCZBGB1 CreateOD_SD_A_N_ZWCZBGB1()
        {
            // ZWCZBGB1 opens a numbered set of three, each with its own interface.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SD_A_N_ZWCZBGB1();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SD_A_N_ZWCZBGB2 BLL对象

        /// <summary>
        /// 创建Online Declare OD_SD_A_N_ZWCZBGB2 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SD_A_N_ZWCZBGB2 CreateOD_SD_A_N_ZWCZBGB2()
        {
            // ZWCZBGB2, same dispatch.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SD_A_N_ZWCZBGB2();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SD_A_N_ZWCZBGB3

        /// <summary>
        /// 创建Online Declare OD_SD_A_N_ZWCZBGB3 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SD_A_N_ZWCZBGB3 CreateOD_SD_A_N_ZWCZBGB3()
        {
            // ZWCZBGB3 ends that set.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SD_A_N_ZWCZBGB3();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SD_A_N_GQSGBGB1

        /// <summary>
        /// 创建Online Declare OD_SD_A_N_GQSGBGB1 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SD_A_N_GQSGBGB1 CreateOD_SD_A_N_GQSGBGB1()
        {
            // GQSGBGB1 opens a numbered set of six factories, each selected by its trailing digit.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SD_A_N_GQSGBGB1();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SD_A_N_GQSGBGB2

        /// <summary>
        /// 创建Online Declare OD_SD_A_N_GQSGBGB2 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SD_A_N_GQSGBGB2 CreateOD_SD_A_N_GQSGBGB2()
        {
            // GQSGBGB2, same dispatch.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SD_A_N_GQSGBGB2();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SD_A_N_GQSGBGB3

        /// <summary>
        /// 创建Online Declare OD_SD_A_N_GQSGBGB3 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SD_A_N_GQSGBGB3 CreateOD_SD_A_N_GQSGBGB3()
        {
            // GQSGBGB3, same dispatch.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SD_A_N_GQSGBGB3();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SD_A_N_GQSGBGB4

        /// <summary>
        /// 创建Online Declare OD_SD_A_N_GQSGBGB4 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SD_A_N_GQSGBGB4 CreateOD_SD_A_N_GQSGBGB4()
        {
            // GQSGBGB4, same dispatch.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SD_A_N_GQSGBGB4();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SD_A_N_GQSGBGB5

        /// <summary>
        /// 创建Online Declare OD_SD_A_N_GQSGBGB5 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SD_A_N_GQSGBGB5 CreateOD_SD_A_N_GQSGBGB5()
        {
            // GQSGBGB5, same dispatch.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SD_A_N_GQSGBGB5();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SD_A_N_GQSGBGB6

        /// <summary>
        /// 创建Online Declare OD_SD_A_N_GQSGBGB6 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SD_A_N_GQSGBGB6 CreateOD_SD_A_N_GQSGBGB6()
        {
            // GQSGBGB6 closes the GQSGBGB set.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SD_A_N_GQSGBGB6();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SD_A_N_ZCSGBGB1

        /// <summary>
        /// 创建Online Declare OD_SD_A_N_ZCSGBGB1 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SD_A_N_ZCSGBGB1 CreateOD_SD_A_N_ZCSGBGB1()
        {
            // ZCSGBGB1 opens another set of six, numbered 1 to 6 like the GQSGBGB factories.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SD_A_N_ZCSGBGB1();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SD_A_N_ZCSGBGB2

        /// <summary>
        /// 创建Online Declare OD_SD_A_N_ZCSGBGB2 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SD_A_N_ZCSGBGB2 CreateOD_SD_A_N_ZCSGBGB2()
        {
            // ZCSGBGB2, same dispatch.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SD_A_N_ZCSGBGB2();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SD_A_N_ZCSGBGB3

        /// <summary>
        /// 创建Online Declare OD_SD_A_N_ZCSGBGB3 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SD_A_N_ZCSGBGB3 CreateOD_SD_A_N_ZCSGBGB3()
        {
            // ZCSGBGB3, same dispatch.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SD_A_N_ZCSGBGB3();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SD_A_N_ZCSGBGB4

        /// <summary>
        /// 创建Online Declare OD_SD_A_N_ZCSGBGB4 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SD_A_N_ZCSGBGB4 CreateOD_SD_A_N_ZCSGBGB4()
        {
            // ZCSGBGB4, same dispatch.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SD_A_N_ZCSGBGB4();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SD_A_N_ZCSGBGB5

        /// <summary>
        /// 创建Online Declare OD_SD_A_N_ZCSGBGB5 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SD_A_N_ZCSGBGB5 CreateOD_SD_A_N_ZCSGBGB5()
        {
            // ZCSGBGB5, same dispatch.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SD_A_N_ZCSGBGB5();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SD_A_N_ZCSGBGB6

        /// <summary>
        /// 创建Online Declare OD_SD_A_N_ZCSGBGB6 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SD_A_N_ZCSGBGB6 CreateOD_SD_A_N_ZCSGBGB6()
        {
            // ZCSGBGB6 ends the ZCSGBGB set.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SD_A_N_ZCSGBGB6();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SD_A_N_QYHBBGB1

        /// <summary>
        /// 创建Online Declare OD_SD_A_N_QYHBBGB1 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SD_A_N_QYHBBGB1 CreateOD_SD_A_N_QYHBBGB1()
        {
            // QYHBBGB1 and QYHBBGB2 are the final pair. Neither depends on the other being created
            // first.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SD_A_N_QYHBBGB1();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #region .Create OD_SD_A_N_QYHBBGB2

        /// <summary>
        /// 创建Online Declare OD_SD_A_N_QYHBBGB2 BLL对象
        /// </summary>
        /// <returns></returns>
        public static IOD_SD_A_N_QYHBBGB2 CreateOD_SD_A_N_QYHBBGB2()
        {
            // Last factory in this class. As in every method above, the SQLserver value is the
            // only one that yields an object.
            switch (PublicInfo.DataSourceType)
            {

                case EnumDataSourceType.SQLserver:
                    return new OD_SD_A_N_QYHBBGB2();
                default:
                    // Same message format as the other factories, so a failure names the setting
                    // and its current value but not which factory was called.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        #endregion

        #endregion
    }
}
