/*
 * Maps each of a long series of ITS_ interfaces to its BLL implementation and hands callers a new
 * object typed only as that interface. Every factory method reads the shared
 * PublicInfo.DataSourceType setting at the moment it is called and branches on it before
 * constructing anything. SqlSugarDataSource and SqlDataSource are the two accepted settings, and
 * both lead to the same concrete class, so the choice between them never changes which object a
 * caller gets. Any other setting makes the method throw a System.Exception whose message ends with
 * the setting's value, and no object is built. Nothing is cached, so each call constructs a
 * separate instance and callers share no object through these methods.
 */
using System;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxService.BLLFactory
{
    /// <summary>
    /// 创建BLL实例
    /// </summary>
    public sealed partial class BLLInstance
    { 
        #region ITS_SD_A_N_105080
        /// <summary>
        /// 创建ITS_SD_A_N_105080实例
        /// </summary>
        /// <returns>ITS_SD_A_N_105080</returns>
        public static ITS_SD_A_N_105080 CreateTS_SD_A_N_105080()
        {

            // The setting is read each time the switch runs, not captured once, so a change to
            // PublicInfo.DataSourceType at run time affects every later call to this factory.
            switch (PublicInfo.DataSourceType)
            {
                // Both sources get the same concrete BLL class. The result is typed as the interface
                // so callers stay independent of the class behind it.
                case EnumDataSourceType.SqlSugarDataSource:
                // Stacked labels share one body. C# allows this only while the upper label has no
                // statements of its own, so code inserted between these two labels would stop the
                // build.
                case EnumDataSourceType.SqlDataSource:
                    // A new object is built on every call, and the factory keeps no reference to
                    // it. A caller that wants one shared instance must hold on to the returned
                    // reference itself.
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_105080();
                // Enum members added later also arrive here. Until a new member gets a case label,
                // asking for this object under it throws rather than returning anything.
                default:
                    // A plain System.Exception, with the value appended straight after the setting
                    // name. An undefined value such as 7 gives
                    // "Common.Model.PublicInfo.DataSourceType7".
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_105081
        /// <summary>
        /// 创建ITS_SD_A_N_105081实例
        /// </summary>
        /// <returns>ITS_SD_A_N_105081</returns>
        public static ITS_SD_A_N_105081 CreateTS_SD_A_N_105081()
        {

            // SqlSugarDataSource and SqlDataSource yield TS_SD_A_N_105081. Every other value
            // ends in the throw below.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    // The BLL namespace is not among this file's usings, only IBLL is, so the full
                    // name is what picks out the concrete class here.
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_105081();
                default:
                    // A handler has to catch System.Exception itself to see this failure, because
                    // no narrower type is thrown. A catch for a specific subtype lets it pass by.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_105090
        /// <summary>
        /// 创建ITS_SD_A_N_105090实例
        /// </summary>
        /// <returns>ITS_SD_A_N_105090</returns>
        public static ITS_SD_A_N_105090 CreateTS_SD_A_N_105090()
        {

            // The check on the setting comes first, so an unsupported setting fails before any
            // object is created.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    // This return compiles only because TS_SD_A_N_105090 converts to
                    // ITS_SD_A_N_105090. If the class stops implementing the interface, the build
                    // fails here rather than at a caller.
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_105090();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_105091
        /// <summary>
        /// 创建ITS_SD_A_N_105091实例
        /// </summary>
        /// <returns>ITS_SD_A_N_105091</returns>
        public static ITS_SD_A_N_105091 CreateTS_SD_A_N_105091()
        {

            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    // Every path either returns a new object or throws, so this factory never
                    // yields null and callers need no null check on the result.
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_105091();
                default:
                    // The message is built by string concatenation, which turns the enum into text
                    // through ToString. A named member shows its name, and a value with no name
                    // shows its number.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_105100
        /// <summary>
        /// 创建ITS_SD_A_N_105100实例
        /// </summary>
        /// <returns>ITS_SD_A_N_105100</returns>
        public static ITS_SD_A_N_105100 CreateTS_SD_A_N_105100()
        {

            // The method takes no arguments. Which object comes back depends only on
            // PublicInfo.DataSourceType, and whether anything comes back at all also depends on
            // the TS_SD_A_N_105100 constructor.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_105100();
                default:
                    // The setting is read a second time to build the message. The text matches the
                    // value that was switched on unless the setting changes between the two reads.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_105110
        /// <summary>
        /// 创建ITS_SD_A_N_105110实例
        /// </summary>
        /// <returns>ITS_SD_A_N_105110</returns>
        public static ITS_SD_A_N_105110 CreateTS_SD_A_N_105110()
        {

            switch (PublicInfo.DataSourceType)
            {
                // Deleting either label would make that source throw for this object alone, while
                // the sibling factories kept working under the same setting.
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    // TS_SD_A_N_105110 is built through its parameterless constructor, so that
                    // class must keep an accessible constructor with no arguments for this line to
                    // compile.
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_105110();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_105120
        /// <summary>
        /// 创建ITS_SD_A_N_105120实例
        /// </summary>
        /// <returns>ITS_SD_A_N_105120</returns>
        public static ITS_SD_A_N_105120 CreateTS_SD_A_N_105120()
        {

            // Each factory has its own switch, so accepting a third data source means adding its
            // label to every method in this class. Any method left unchanged still throws for that
            // source.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_105120();
                default:
                    // No inner exception or extra data is attached. The message text is all a
                    // handler gets to tell why the call failed.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_106000
        /// <summary>
        /// 创建ITS_SD_A_N_106000实例
        /// </summary>
        /// <returns>ITS_SD_A_N_106000</returns>
        public static ITS_SD_A_N_106000 CreateTS_SD_A_N_106000()
        {

            // The order of the two labels has no effect, since they share one body and both reach
            // the same return.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    // Both sources build the same class, so moving between SqlSugarDataSource and
                    // SqlDataSource changes nothing about which object this factory returns.
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_106000();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_107010
        /// <summary>
        /// 创建ITS_SD_A_N_107010实例
        /// </summary>
        /// <returns>ITS_SD_A_N_107010</returns>
        public static ITS_SD_A_N_107010 CreateTS_SD_A_N_107010()
        {

            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    // The constructor call is not wrapped in a try block. An exception from the
                    // TS_SD_A_N_107010 constructor reaches the caller exactly as thrown.
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_107010();
                default:
                    // An integer cast to EnumDataSourceType that equals neither constant also ends
                    // here, even though such a cast compiles and runs without complaint.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_107011
        /// <summary>
        /// 创建ITS_SD_A_N_107011实例
        /// </summary>
        /// <returns>ITS_SD_A_N_107011</returns>
        public static ITS_SD_A_N_107011 CreateTS_SD_A_N_107011()
        {

            // SqlSugarDataSource enters at the first label and SqlDataSource at the second. Both
            // then run the single return below.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    // Callers see only ITS_SD_A_N_107011. Members of TS_SD_A_N_107011 outside that
                    // interface can be reached only by casting the result.
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_107011();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_107012
        /// <summary>
        /// 创建ITS_SD_A_N_107012实例
        /// </summary>
        /// <returns>ITS_SD_A_N_107012</returns>
        public static ITS_SD_A_N_107012 CreateTS_SD_A_N_107012()
        {

            // Like its siblings, this method is static, so it is called on BLLInstance itself and
            // carries no instance state from one call to the next.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_107012();
                default:
                    // The text carries the refused setting but not which factory refused it. The
                    // stack trace is what tells this method apart from its siblings.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_107013
        /// <summary>
        /// 创建ITS_SD_A_N_107013实例
        /// </summary>
        /// <returns>ITS_SD_A_N_107013</returns>
        public static ITS_SD_A_N_107013 CreateTS_SD_A_N_107013()
        {

            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    // Two calls give two distinct objects, so comparing the results by reference
                    // yields false.
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_107013();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_107014
        /// <summary>
        /// 创建ITS_SD_A_N_107014实例
        /// </summary>
        /// <returns>ITS_SD_A_N_107014</returns>
        public static ITS_SD_A_N_107014 CreateTS_SD_A_N_107014()
        {

            // An unsupported setting throws here before TS_SD_A_N_107014 is constructed, so none
            // of its constructor's work runs.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_107014();
                default:
                    // Nothing is logged or retried. The throw leaves the method at once, and any
                    // handling is left to the caller.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_107020
        /// <summary>
        /// 创建ITS_SD_A_N_107020实例
        /// </summary>
        /// <returns>ITS_SD_A_N_107020</returns>
        public static ITS_SD_A_N_107020 CreateTS_SD_A_N_107020()
        {

            // One shared setting feeds every factory in this class, so a single wrong value makes
            // all of them throw together, not only this one.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_107020();
                default:
                    // The setting's name in the message is a plain string literal, not built with
                    // nameof. Renaming PublicInfo or its member leaves this text unchanged.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_107030
        /// <summary>
        /// 创建ITS_SD_A_N_107030实例
        /// </summary>
        /// <returns>ITS_SD_A_N_107030</returns>
        public static ITS_SD_A_N_107030 CreateTS_SD_A_N_107030()
        {

            // Calling this factory twice under the same setting constructs two separate
            // TS_SD_A_N_107030 objects. No lookup table or cache sits between the caller and the
            // constructor.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_107030();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_107040
        /// <summary>
        /// 创建ITS_SD_A_N_107040实例
        /// </summary>
        /// <returns>ITS_SD_A_N_107040</returns>
        public static ITS_SD_A_N_107040 CreateTS_SD_A_N_107040()
        {

            // SqlSugarDataSource and SqlDataSource are accepted, and every other setting stops the
            // caller with an exception.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_107040();
                default:
                    // The message never names SqlSugarDataSource or SqlDataSource, because those
                    // two values return above. It only ever shows a setting that was refused.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_107041
        /// <summary>
        /// 创建ITS_SD_A_N_107041实例
        /// </summary>
        /// <returns>ITS_SD_A_N_107041</returns>
        public static ITS_SD_A_N_107041 CreateTS_SD_A_N_107041()
        {

            // Only these two labels lead to a return. There is no fallback class for other
            // sources, so the default branch has nothing to construct.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_107041();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_107042
        /// <summary>
        /// 创建ITS_SD_A_N_107042实例
        /// </summary>
        /// <returns>ITS_SD_A_N_107042</returns>
        public static ITS_SD_A_N_107042 CreateTS_SD_A_N_107042()
        {

            // Each section ends in return or throw, so control never falls off the end of the
            // switch. That is why the method needs no return statement after it.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_107042();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_107050
        /// <summary>
        /// 创建ITS_SD_A_N_107050实例
        /// </summary>
        /// <returns>ITS_SD_A_N_107050</returns>
        public static ITS_SD_A_N_107050 CreateTS_SD_A_N_107050()
        {

            // The caller owns the returned object. This factory keeps no reference to it and does
            // nothing further once it has returned.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_107050();
                default:
                    // The prefix in the message leaves out the Pelbevio.eTax part of the
                    // namespace, so it reads Common.Model.PublicInfo rather than the setting's
                    // full name.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_108000
        /// <summary>
        /// 创建ITS_SD_A_N_108000实例
        /// </summary>
        /// <returns>ITS_SD_A_N_108000</returns>
        public static ITS_SD_A_N_108000 CreateTS_SD_A_N_108000()
        {

            // This factory reports a wrong setting only when it is called. A bad value shows up at
            // the first request for this object, not when the setting is assigned.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_108000();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_108010
        /// <summary>
        /// 创建ITS_SD_A_N_108010实例
        /// </summary>
        /// <returns>ITS_SD_A_N_108010</returns>
        public static ITS_SD_A_N_108010 CreateTS_SD_A_N_108010()
        {

            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    // The returned object is the only result. The factory changes no shared state,
                    // so a call that throws leaves PublicInfo and every earlier instance as they
                    // were.
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_108010();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_108020
        /// <summary>
        /// 创建ITS_SD_A_N_108020实例
        /// </summary>
        /// <returns>ITS_SD_A_N_108020</returns>
        public static ITS_SD_A_N_108020 CreateTS_SD_A_N_108020()
        {

            // The switch uses constant labels only, with no patterns or when clauses, so the match
            // depends purely on the setting's value.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_108020();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_108030
        /// <summary>
        /// 创建ITS_SD_A_N_108030实例
        /// </summary>
        /// <returns>ITS_SD_A_N_108030</returns>
        public static ITS_SD_A_N_108030 CreateTS_SD_A_N_108030()
        {

            // Requesting this form under a source other than the two named ones throws.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_108030();
                default:
                    // Because this is a plain throw inside a static method, any catch has to sit
                    // at the call site. The factory offers no TryCreate form that reports failure
                    // without an exception.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_109000
        /// <summary>
        /// 创建ITS_SD_A_N_109000实例
        /// </summary>
        /// <returns>ITS_SD_A_N_109000</returns>
        public static ITS_SD_A_N_109000 CreateTS_SD_A_N_109000()
        {

            // Same two accepted values as every other factory here. A caller may assume that if
            // one factory in this class succeeds under the current setting, the others succeed
            // too, barring constructor failures.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_109000();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_109010
        /// <summary>
        /// 创建ITS_SD_A_N_109010实例
        /// </summary>
        /// <returns>ITS_SD_A_N_109010</returns>
        public static ITS_SD_A_N_109010 CreateTS_SD_A_N_109010()
        {

            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    // Only TS_SD_A_N_109010 is created here. The _1 and _2 variants below have
                    // their own interfaces and factories, and this call builds neither of them.
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_109010();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_109010_1
        /// <summary>
        /// 创建ITS_SD_A_N_109010_1实例
        /// </summary>
        /// <returns>ITS_SD_A_N_109010_1</returns>
        public static ITS_SD_A_N_109010_1 CreateTS_SD_A_N_109010_1()
        {

            // The _1 suffix marks a separate interface with its own factory. The setting is
            // checked again here on its own, with no reuse of an earlier check.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_109010_1();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_109010_2
        /// <summary>
        /// 创建ITS_SD_A_N_109010_2实例
        /// </summary>
        /// <returns>ITS_SD_A_N_109010_2</returns>
        public static ITS_SD_A_N_109010_2 CreateTS_SD_A_N_109010_2()
        {

            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    // Requesting ITS_SD_A_N_109010_2 builds a TS_SD_A_N_109010_2 and nothing else.
                    // Related objects that a caller needs must each come from their own factory
                    // call.
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_109010_2();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_FM0000
        /// <summary>
        /// 创建ITS_SD_A_N_FM0000实例
        /// </summary>
        /// <returns>ITS_SD_A_N_FM0000</returns>
        public static ITS_SD_A_N_FM0000 CreateTS_SD_A_N_FM0000()
        {

            // The dispatch for this interface matches the rest of the class, so both accepted
            // settings give the same TS_SD_A_N_FM0000 class.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_FM0000();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SD_A_N_YFXMQKGJB
        /// <summary>
        /// 创建ITS_SD_A_N_YFXMQKGJB实例
        /// </summary>
        /// <returns>ITS_SD_A_N_YFXMQKGJB</returns>
        public static ITS_SD_A_N_YFXMQKGJB CreateTS_SD_A_N_YFXMQKGJB()
        {

            // The exception text ends with the configured value, for example
            // "...DataSourceType7".
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    // The object comes back typed as ITS_SD_A_N_YFXMQKGJB. Its concrete class
                    // stays an internal detail that callers never name.
                    return new Pelbevio.eTax.TaxService.BLL.TS_SD_A_N_YFXMQKGJB();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SDSAN2017_A000000_1
        /// <summary>
        /// 创建ITS_SDSAN2017_A000000_1实例
        /// </summary>
        /// <returns>ITS_SDSAN2017_A000000_1</returns>
        public static ITS_SDSAN2017_A000000_1 CreateTS_SDSAN2017_A000000_1()
        {

            // SqlSugarDataSource and SqlDataSource give a TS_SDSAN2017_A000000_1, and anything
            // else throws System.Exception.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    // The SDSAN2017 group is driven by the same PublicInfo.DataSourceType setting
                    // as the SD_A_N group above, so one setting decides both groups.
                    return new Pelbevio.eTax.TaxService.BLL.TS_SDSAN2017_A000000_1();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SDSAN2017_A000000_2
        /// <summary>
        /// 创建ITS_SDSAN2017_A000000_2实例
        /// </summary>
        /// <returns>ITS_SDSAN2017_A000000_2</returns>
        public static ITS_SDSAN2017_A000000_2 CreateTS_SDSAN2017_A000000_2()
        {

            // The _2 suffix gives a separate interface from the _1 and _3 forms. Each is built
            // independently, and a setting that makes one throw makes all three throw.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SDSAN2017_A000000_2();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SDSAN2017_A000000_3
        /// <summary>
        /// 创建ITS_SDSAN2017_A000000_3实例
        /// </summary>
        /// <returns>ITS_SDSAN2017_A000000_3</returns>
        public static ITS_SDSAN2017_A000000_3 CreateTS_SDSAN2017_A000000_3()
        {

            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    // The constructor runs only after the switch has accepted the setting. On any
                    // other value TS_SDSAN2017_A000000_3 is never instantiated.
                    return new Pelbevio.eTax.TaxService.BLL.TS_SDSAN2017_A000000_3();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SDSAN2017_A105050
        /// <summary>
        /// 创建ITS_SDSAN2017_A105050实例
        /// </summary>
        /// <returns>ITS_SDSAN2017_A105050</returns>
        public static ITS_SDSAN2017_A105050 CreateTS_SDSAN2017_A105050()
        {

            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    // TS_SDSAN2017_A105050 is a different class from any SD_A_N one. This factory
                    // never returns an object from the other group.
                    return new Pelbevio.eTax.TaxService.BLL.TS_SDSAN2017_A105050();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SDSAN2017_A105070
        /// <summary>
        /// 创建ITS_SDSAN2017_A105070实例
        /// </summary>
        /// <returns>ITS_SDSAN2017_A105070</returns>
        public static ITS_SDSAN2017_A105070 CreateTS_SDSAN2017_A105070()
        {

            // A program that adds a data source must extend this switch as well, because a missing
            // label here makes only this one object unavailable.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SDSAN2017_A105070();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SDSAN2017_A105080
        /// <summary>
        /// 创建ITS_SDSAN2017_A105080实例
        /// </summary>
        /// <returns>ITS_SDSAN2017_A105080</returns>
        public static ITS_SDSAN2017_A105080 CreateTS_SDSAN2017_A105080()
        {

            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    // TS_SDSAN2017_A105080 and TS_SD_A_N_105080 share a number but are distinct
                    // interfaces and classes, each with its own factory.
                    return new Pelbevio.eTax.TaxService.BLL.TS_SDSAN2017_A105080();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SDSAN2017_A105090
        /// <summary>
        /// 创建ITS_SDSAN2017_A105090实例
        /// </summary>
        /// <returns>ITS_SDSAN2017_A105090</returns>
        public static ITS_SDSAN2017_A105090 CreateTS_SDSAN2017_A105090()
        {

            // The check and the construction happen in one call. Nothing stays prepared between
            // calls, so every request pays for a fresh constructor run.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SDSAN2017_A105090();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SDSAN2017_A105120
        /// <summary>
        /// 创建ITS_SDSAN2017_A105120实例
        /// </summary>
        /// <returns>ITS_SDSAN2017_A105120</returns>
        public static ITS_SDSAN2017_A105120 CreateTS_SDSAN2017_A105120()
        {

            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SDSAN2017_A105120();
                default:
                    // The throw's message is the only text produced. This factory writes nothing
                    // to a log, so diagnosis rests on whoever catches it.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SDSAN2017_A107010
        /// <summary>
        /// 创建ITS_SDSAN2017_A107010实例
        /// </summary>
        /// <returns>ITS_SDSAN2017_A107010</returns>
        public static ITS_SDSAN2017_A107010 CreateTS_SDSAN2017_A107010()
        {

            // Changing the accepted sources for this object alone would make it behave unlike its
            // siblings, since each factory decides independently.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SDSAN2017_A107010();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SDSAN2017_A107011
        /// <summary>
        /// 创建ITS_SDSAN2017_A107011实例
        /// </summary>
        /// <returns>ITS_SDSAN2017_A107011</returns>
        public static ITS_SDSAN2017_A107011 CreateTS_SDSAN2017_A107011()
        {

            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    // Each call yields a separate TS_SDSAN2017_A107011. State set on one result is
                    // not visible through another result.
                    return new Pelbevio.eTax.TaxService.BLL.TS_SDSAN2017_A107011();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SDSAN2017_A107012
        /// <summary>
        /// 创建ITS_SDSAN2017_A107012实例
        /// </summary>
        /// <returns>ITS_SDSAN2017_A107012</returns>
        public static ITS_SDSAN2017_A107012 CreateTS_SDSAN2017_A107012()
        {

            // The setting is evaluated at call time, so code that sets PublicInfo.DataSourceType
            // must have done so before this factory is first used.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SDSAN2017_A107012();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SDSAN2017_A107020_1
        /// <summary>
        /// 创建ITS_SDSAN2017_A107020_1实例
        /// </summary>
        /// <returns>ITS_SDSAN2017_A107020_1</returns>
        public static ITS_SDSAN2017_A107020_1 CreateTS_SDSAN2017_A107020_1()
        {

            // The seven A107020 factories each hold their own switch with no shared helper.
            // Accepting another source means changing all seven of them in this group alone.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SDSAN2017_A107020_1();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SDSAN2017_A107020_2
        /// <summary>
        /// 创建ITS_SDSAN2017_A107020_2实例
        /// </summary>
        /// <returns>ITS_SDSAN2017_A107020_2</returns>
        public static ITS_SDSAN2017_A107020_2 CreateTS_SDSAN2017_A107020_2()
        {

            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    // Like the other A107020 forms, this one returns only its own class. Asking
                    // for _2 never yields a _1 or _3 object.
                    return new Pelbevio.eTax.TaxService.BLL.TS_SDSAN2017_A107020_2();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SDSAN2017_A107020_3
        /// <summary>
        /// 创建ITS_SDSAN2017_A107020_3实例
        /// </summary>
        /// <returns>ITS_SDSAN2017_A107020_3</returns>
        public static ITS_SDSAN2017_A107020_3 CreateTS_SDSAN2017_A107020_3()
        {

            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    // This call can fail only in two ways: the default branch throwing on a
                    // refused setting, or the TS_SDSAN2017_A107020_3 constructor throwing.
                    return new Pelbevio.eTax.TaxService.BLL.TS_SDSAN2017_A107020_3();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SDSAN2017_A107020_4
        /// <summary>
        /// 创建ITS_SDSAN2017_A107020_4实例
        /// </summary>
        /// <returns>ITS_SDSAN2017_A107020_4</returns>
        public static ITS_SDSAN2017_A107020_4 CreateTS_SDSAN2017_A107020_4()
        {

            // Both labels are constants of EnumDataSourceType, so the comparison is by the
            // setting's underlying value, as with every switch in this class.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SDSAN2017_A107020_4();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SDSAN2017_A107020_5
        /// <summary>
        /// 创建ITS_SDSAN2017_A107020_5实例
        /// </summary>
        /// <returns>ITS_SDSAN2017_A107020_5</returns>
        public static ITS_SDSAN2017_A107020_5 CreateTS_SDSAN2017_A107020_5()
        {

            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SDSAN2017_A107020_5();
                default:
                    // The message holds the same prefix in every factory. Text alone cannot tell
                    // this _5 failure apart from any other factory's failure.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SDSAN2017_A107020_6
        /// <summary>
        /// 创建ITS_SDSAN2017_A107020_6实例
        /// </summary>
        /// <returns>ITS_SDSAN2017_A107020_6</returns>
        public static ITS_SDSAN2017_A107020_6 CreateTS_SDSAN2017_A107020_6()
        {

            // SqlSugarDataSource and SqlDataSource lead to TS_SDSAN2017_A107020_6, and every other
            // configured value ends in the throw.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    // The object is returned through the interface type ITS_SDSAN2017_A107020_6,
                    // so callers compiled against that interface need no knowledge of this class.
                    return new Pelbevio.eTax.TaxService.BLL.TS_SDSAN2017_A107020_6();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SDSAN2017_A107020_7
        /// <summary>
        /// 创建ITS_SDSAN2017_A107020_7实例
        /// </summary>
        /// <returns>ITS_SDSAN2017_A107020_7</returns>
        public static ITS_SDSAN2017_A107020_7 CreateTS_SDSAN2017_A107020_7()
        {

            // The last of the seven A107020 factories uses the same two accepted settings as _1
            // through _6. Any change to one belongs in all of them.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SDSAN2017_A107020_7();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion

        #region ITS_SDSAN2017_A107030
        /// <summary>
        /// 创建ITS_SDSAN2017_A107030实例
        /// </summary>
        /// <returns>ITS_SDSAN2017_A107030</returns>
        public static ITS_SDSAN2017_A107030 CreateTS_SDSAN2017_A107030()
        {

            // Under either accepted setting this returns a new TS_SDSAN2017_A107030. Under any
            // other setting it throws before construction, like every factory above.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlSugarDataSource:
                case EnumDataSourceType.SqlDataSource:
                    return new Pelbevio.eTax.TaxService.BLL.TS_SDSAN2017_A107030();
                default:
                    // This is the last refusal branch in the class. Its message follows the same
                    // format, so a handler written for one factory's failure fits all of them.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }
        #endregion
    }
}
