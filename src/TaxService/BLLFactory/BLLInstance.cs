/*
 * Picks a business-logic object for each tax table or form by the database kind held in
 * PublicInfo.DataSourceType. Every factory is static and follows one pattern: read that setting,
 * then return a new instance of the matching TaxService.BLL class typed as its TaxService.IBLL
 * interface, or throw when the setting is neither SqlServer nor Oracle. The ten factories from
 * CreateTS_BB_BXX through CreateTS_BB_ComLst return the same class under both settings. Every
 * factory from CreateTS_BB_BSY to the end returns null under Oracle. Nothing is cached, so the
 * setting is the only state the methods share.
 */
using System;
using Pelbevio.eTax.Common.Model;
namespace Pelbevio.eTax.TaxService.BLLFactory
{
  public sealed partial class BLLInstance
    {
        /// <summary>
        /// Callers receive the interface rather than the concrete class, so the class returned here
        /// can change without touching call sites, as long as it still implements ITS_BB_BXX.
        /// Nothing is built ahead of time, and two calls give two distinct objects.
        /// </summary>
        public static TaxService.IBLL.ITS_BB_BXX CreateTS_BB_BXX() //报表表_报表信息
        {
            // The setting is read on every call, not once, so changing PublicInfo.DataSourceType
            // at run time affects only objects created afterwards. Objects already handed out keep
            // whatever they were built as.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    // The SqlServer case is the reference behaviour in every factory here: it
                    // always constructs the class whose name matches the interface without its
                    // leading I.
                    return new TaxService.BLL.TS_BB_BXX();
                case EnumDataSourceType.Oracle:
                    // Oracle yields exactly the same class as SqlServer. The switch therefore does
                    // not tell the two databases apart; it only decides between returning an
                    // object and throwing.
                    return new TaxService.BLL.TS_BB_BXX();
                default:
                    // Any value other than the two named cases lands here, including a number cast
                    // to the enum that has no name. The message joins the setting's path and its
                    // ToString text with no separator, so an undefined 7 prints as
                    // "Common.Model.PublicInfo.DataSourceType7". The thrown type is plain
                    // System.Exception, so a catch block cannot single out this failure by its
                    // type.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static TaxService.IBLL.ITS_BB_CheckRule CreateTS_BB_CheckRule() //表间校验规则
        {
            // Same dispatch as CreateTS_BB_BXX: both supported settings produce a new
            // TS_BB_CheckRule. Only an unrecognised setting fails, and it fails by throwing, never
            // by returning null.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_BB_CheckRule();
                case EnumDataSourceType.Oracle:
                    return new TaxService.BLL.TS_BB_CheckRule();
                default:
                    // If EnumDataSourceType gains a new member, every factory in this class sends
                    // it to this throw branch. To support it, a case has to be added to each
                    // method separately, because no dispatch is shared between them.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static TaxService.IBLL.ITS_BB_DM_Country CreateTS_BB_DM_Country() //国家代码
        {
            // Like the two factories above, this one never returns null. Under either supported
            // setting a caller can use the TS_BB_DM_Country result without a null check.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_BB_DM_Country();
                case EnumDataSourceType.Oracle:
                    return new TaxService.BLL.TS_BB_DM_Country();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static TaxService.IBLL.ITS_BB_DM_HBDM CreateTS_BB_DM_HBDM() //货币代码
        {
            // Both cases construct TS_BB_DM_HBDM, so switching the deployment between SqlServer
            // and Oracle does not change which class callers get from this method.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_BB_DM_HBDM();
                case EnumDataSourceType.Oracle:
                    return new TaxService.BLL.TS_BB_DM_HBDM();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static TaxService.IBLL.ITS_BB_DM_XLXX CreateTS_BB_DM_XLXX() //相连信息
        {
            // Identical three-way structure; the only per-method data is the interface in the
            // signature and the class after new, and the two must stay paired so the return
            // compiles.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_BB_DM_XLXX();
                case EnumDataSourceType.Oracle:
                    return new TaxService.BLL.TS_BB_DM_XLXX();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static TaxService.IBLL.ITS_BB_DM_HYDMMX CreateTS_BB_DM_HYDMMX() //行业明细代码
        {
            // The returned TS_BB_DM_HYDMMX is a fresh object each time, so any state it holds is
            // not shared between callers unless they pass the same instance around.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_BB_DM_HYDMMX();
                case EnumDataSourceType.Oracle:
                    return new TaxService.BLL.TS_BB_DM_HYDMMX();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static TaxService.IBLL.ITS_BB_DM_TDDJ CreateTS_BB_DM_TDDJ() //通道代码
        {
            // Same pattern as the preceding factories: SqlServer and Oracle both give a new
            // TS_BB_DM_TDDJ, and anything else throws with the setting's name appended to the
            // message.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_BB_DM_TDDJ();
                case EnumDataSourceType.Oracle:
                    return new TaxService.BLL.TS_BB_DM_TDDJ();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static TaxService.IBLL.ITS_BB_ExtractRule CreateTS_BB_ExtractRule() //报表提取规则
        {
            // TS_BB_ExtractRule is built the same way under both settings; this and the factories
            // above are the ones a caller may use unconditionally when the setting is one of the
            // two known kinds.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_BB_ExtractRule();
                case EnumDataSourceType.Oracle:
                    return new TaxService.BLL.TS_BB_ExtractRule();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static TaxService.IBLL.ITS_BB_TBSM CreateTS_BB_TBSM() //申报表数据
        {
            // Returns a new TS_BB_TBSM for either supported database and throws for any other
            // setting, in the same order of checks as the rest of the class.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_BB_TBSM();
                case EnumDataSourceType.Oracle:
                    return new TaxService.BLL.TS_BB_TBSM();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static TaxService.IBLL.ITS_BB_ComLst CreateTS_BB_ComLst() //电子附件申报表数据记录
        {
            // Last of the factories that build an object under Oracle. From the next method onward
            // the Oracle case behaves differently.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_BB_ComLst();
                case EnumDataSourceType.Oracle:
                    return new TaxService.BLL.TS_BB_ComLst();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// From here to the end of the class, the Oracle branch returns null instead of an object.
        /// A caller running under Oracle gets no exception from the factory itself. The failure
        /// appears later, as a NullReferenceException at the first member access on the result,
        /// which can be far from this call.
        /// </summary>
        public static TaxService.IBLL.ITS_BB_BSY CreateTS_BB_BSY() //报表对象树表
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_BB_BSY();
                case EnumDataSourceType.Oracle:
                    // Returning null satisfies the interface return type without constructing
                    // anything. Code that may run under Oracle needs a null check before using
                    // what CreateTS_BB_BSY returns.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static TaxService.IBLL.ITS_BB_BXXSel CreateTS_BB_BXXSel() //报表对象表
        {
            // One call has three possible outcomes: a new TS_BB_BXXSel for SqlServer, null for
            // Oracle, and an exception for any other setting.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_BB_BXXSel();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static TaxService.IBLL.ITS_DSSBB_MAIN CreateTS_DSSBB_MAIN() //电子申报表主表
        {
            // Same SqlServer-only construction as the two factories above; under Oracle the caller
            // receives null rather than a TS_DSSBB_MAIN.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_DSSBB_MAIN();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static TaxService.IBLL.ITS_DM_TDDWSE CreateTS_DM_TDDWSE() //地税登记税款种类对应税种对照表
        {
            // TS_DM_TDDWSE is only built for SqlServer. The null for Oracle and the throw for
            // other settings follow the shared pattern.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_DM_TDDWSE();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static TaxService.IBLL.ITS_DM_JMGS CreateTS_DM_JMGS() //简码规则表
        {
            // Mirrors CreateTS_DM_TDDWSE: only SqlServer yields an instance, so the check a caller
            // needs is the same for both DM factories.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_DM_JMGS();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static TaxService.IBLL.ITS_YSBTJ CreateTS_YSBTJ()  //作废印花税申报表单
        {
            // Returns a new TS_YSBTJ under SqlServer, null under Oracle, and throws otherwise; the
            // switch has no other logic.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_YSBTJ();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static TaxService.IBLL.ITS_YSBXX CreateTS_YSBXX()   //印花税申报表基本信息
        {
            // Same three outcomes as CreateTS_YSBTJ. The two factories are independent, so each
            // call creates its own object.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_YSBXX();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static TaxService.IBLL.ITS_SB_JZSQ CreateTS_SB_JZSQ()  //减征申请
        {
            // Only SqlServer produces a TS_SB_JZSQ here; an Oracle deployment receives null from
            // this call.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_SB_JZSQ();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        //减免税申请文件
        public static TaxService.IBLL.ITS_SB_SBXX CreateTS_SB_SBXX() {
            // The TS_SB_ factories below follow the SqlServer-only pattern as well, so each of
            // them returns null when the setting is Oracle.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_SB_SBXX();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        //系统配置表
        public static TaxService.IBLL.ITS_SB_Confg CreateTS_SB_Config() {
            // The method name is spelled Config, while both the interface and the class it returns
            // are spelled Confg. Callers call CreateTS_SB_Config but receive an ITS_SB_Confg, so a
            // search for one spelling will not find the other.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_SB_Confg();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        //手机验证
        public static TaxService.IBLL.ITS_SB_SFXY CreateTS_SB_SFXY()
        {
            // Builds TS_SB_SFXY for SqlServer only. As with the other SqlServer-only factories,
            // the Oracle null is returned silently, with no log or message.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_SB_SFXY();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        //税费责任人信息
        public static TaxService.IBLL.ITS_SFZRDXXB CreateTS_SFZRDXXB()
        {
            // Same SqlServer-only dispatch. The interface and class names carry no TS_SB_ prefix
            // here, unlike their neighbours, and must be used exactly as written.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_SFZRDXXB();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        //合开信息
        public static TaxService.IBLL.ITS_SB_HKXX CreateTS_SB_HKXX() {
            switch (PublicInfo.DataSourceType)
            {
                // A new TS_SB_HKXX for SqlServer, null for Oracle, an exception for anything else.
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_SB_HKXX();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        //通知公告
        public static TaxService.IBLL.ITS_TZGG CreateTS_TZGG()
        {
            switch (PublicInfo.DataSourceType)
            {
                // TS_TZGG follows the same rule; callers under Oracle receive null.
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_TZGG();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        // 土地占用税报表主表数据
        public static TaxService.IBLL.ITS_TDZZSXMXX CreateTS_TDZZSXMXX()
        {
            // Starts a run of land-tax factories that all share the SqlServer-only rule;
            // TS_TDZZSXMXX is the only one in the run without a numeric suffix.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_TDZZSXMXX();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        // 城镇土地使用税纳税申报表
        public static TaxService.IBLL.ITS_TDZZS_21301001 CreateTS_TDZZS_21301001()
        {
            // Each TS_TDZZS_ factory pairs an interface and a class that carry the same numeric
            // suffix. This one returns TS_TDZZS_21301001, never a sibling with a different number,
            // so the suffix alone identifies the table.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_TDZZS_21301001();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        // 土地占用税纳税申报表
        public static TaxService.IBLL.ITS_TDZZS_21302001 CreateTS_TDZZS_21302001()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_TDZZS_21302001();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        // 城镇土地使用税减免税明细申报表
        public static TaxService.IBLL.ITS_TDZZS_21303001 CreateTS_TDZZS_21303001()
        {
            // Same mapping as its neighbours: the suffix 21303001 appears in both the interface
            // and the class, and Oracle yields null.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_TDZZS_21303001();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        // 土地占用税减免税明细申报表
        public static TaxService.IBLL.ITS_TDZZS_21304001 CreateTS_TDZZS_21304001()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_TDZZS_21304001();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        // 土地占用税减免税明细（个人住房）表
        public static TaxService.IBLL.ITS_TDZZS_21304002 CreateTS_TDZZS_21304002()
        {
            // Shares the 21304 prefix with the factory above, but it is a separate interface and
            // class. The final digits 002 versus 001 decide which one a caller receives.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_TDZZS_21304002();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        // 城镇土地使用税税源明细表（单位版）
        public static TaxService.IBLL.ITS_TDZZS_21305001 CreateTS_TDZZS_21305001()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_TDZZS_21305001();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        // 土地占用税税源明细表
        public static TaxService.IBLL.ITS_TDZZS_21306001 CreateTS_TDZZS_21306001()
        {
            // Only SqlServer builds TS_TDZZS_21306001; the remaining two outcomes follow the
            // shared pattern.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_TDZZS_21306001();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        // 城镇土地使用税税源明细表（个人版）
        public static TaxService.IBLL.ITS_TDZZS_21307001 CreateTS_TDZZS_21307001()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_TDZZS_21307001();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        //地税土地使用税纳税提申报
        public static TaxService.IBLL.ITS_TDSYS_21201001 CreateTS_TDSYS_21201001()
        {
            // Starts the TS_TDSYS_ factories. Each pairs the interface and class with the same
            // suffix and returns null under Oracle.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_TDSYS_21201001();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        //地税土地使用税减免税备案信息申报
        public static TaxService.IBLL.ITS_TDSYS_21201002 CreateTS_TDSYS_21201002()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_TDSYS_21201002();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        //地税土地使用税税源信息采集
        public static TaxService.IBLL.ITS_TDSYS_21201003 CreateTS_TDSYS_21201003()
        {
            // Returns TS_TDSYS_21201003 for SqlServer. Its suffix differs from the two factories
            // above only in the last digit, so a call site must name the exact method.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_TDSYS_21201003();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        //地税土地使用税减免税备案信息更新
        public static TaxService.IBLL.ITS_TDSYS_21203001 CreateTS_TDSYS_21203001()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_TDSYS_21203001();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        //土地系统临时表
        public static TaxService.IBLL.ITS_TDSYS_TEMP CreateTS_TDSYS_TEMP()
        {
            // TS_TDSYS_TEMP uses the word TEMP where the others use a number, but dispatch is
            // unchanged: SqlServer builds it, Oracle gets null.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_TDSYS_TEMP();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        //印花税表申报表
        public static TaxService.IBLL.ITS_YYS_20301001 CreateTS_YYS_20301001()
        {
            // Starts the TS_YYS_ factories. This one and the ones that follow return null under
            // Oracle like the rest of this stretch.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_YYS_20301001();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// This factory and the ones after it have no descriptive comment. The number in each
        /// method name is the only link to its interface and class, and in every case the two carry
        /// the same number.
        /// </summary>
        public static TaxService.IBLL.ITS_YYS_20301002 CreateTS_YYS_20301002()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_YYS_20301002();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static TaxService.IBLL.ITS_YYS_20301003 CreateTS_YYS_20301003()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_YYS_20301003();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static TaxService.IBLL.ITS_YYS_20301004 CreateTS_YYS_20301004()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_YYS_20301004();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Returns TS_YYS_20301005 for SqlServer. The 20301 series runs from 001 to 006 across
        /// consecutive factories, each with its own interface.
        /// </summary>
        public static TaxService.IBLL.ITS_YYS_20301005 CreateTS_YYS_20301005()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_YYS_20301005();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static TaxService.IBLL.ITS_YYS_20301006 CreateTS_YYS_20301006()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_YYS_20301006();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Starts the 20302 series; the middle digits separate it from the 20301 factories above,
        /// while the dispatch stays the same.
        /// </summary>
        public static TaxService.IBLL.ITS_YYS_20302001 CreateTS_YYS_20302001()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_YYS_20302001();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static TaxService.IBLL.ITS_YYS_20302002 CreateTS_YYS_20302002()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_YYS_20302002();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Last factory in the class: a new TS_YYS_20302003 for SqlServer, null for Oracle, and the
        /// shared exception for any other setting.
        /// </summary>
        public static TaxService.IBLL.ITS_YYS_20302003 CreateTS_YYS_20302003()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.SqlServer:
                    return new TaxService.BLL.TS_YYS_20302003();
                case EnumDataSourceType.Oracle:
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    }
}
