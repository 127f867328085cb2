/*
 * Runs the login-time session setup and the per-module checks for the tax client. Init loads the
 * "Admin" user into the static Model.PublicInfo.Sys_User, and LoadSys_Comp then chooses the
 * current company into Model.PublicInfo.Sys_Comp from the user name and VersionType. VerifyAuth
 * and GetAuthInfoText read that shared static state, or MID in Hall mode, to find Sys_Auth rows by
 * tax ID and module code, so outside Hall a company must be loaded first. AddOprLog writes a
 * Sys_Log row stamped with whichever user and company are current. Filter strings are built by
 * concatenation, with single quotes doubled by EscapeSql.
 */
namespace Pelbevio.eTax.Common.Model
{
    #region 引用
    using Pelbevio.eTax.Common.BLLFactory;
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.Common.Utility;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    
    #endregion

    /// <summary>
    /// 描述：公共信息 <br />
    /// 框架：.NET4.0<br />
    /// 日期：2016/1/14<br />
    /// </summary>
    public partial class PublicInfo
    {
        #region 方法 初始化

        /// <summary>
        /// 描述：加载企业信息 <br />
        /// 注意：<br />
        /// 发布历史：<br />
        /// 2016/1/10：初始化代码<br />
        /// </summary>
        /// <returns></returns>
        public bool Init()
        {
            // Init returns true whatever LoadSys_Comp returns. If GetModel yields no user, the
            // only sign is the error message LoadSys_Comp shows.
            Model.PublicInfo.Sys_User = BLLInstance.CreateSys_User().GetModel("Admin");
            LoadSys_Comp();
            return true;
        }

        /// <summary>
        /// 描述：加载企业信息<br />
        /// 注意：
        /// 1.中心版与部署版SysUser.UName为windows用户名，不能切换企业，登录管理员账户，必须能管理本地所有企业。<br />
        /// 2.中心版：作为通用版，登录拥有哪些企业的管理权限，但默认显示哪个由指定，且允许切换企业<br />
        /// 3.部署版：作为个人版，只存在一个纳税信息记录，直接使用<br />
        /// 发布历史：<br />
        /// 2016/1/10：初始化代码<br />
        /// 2016/1/23：调整逻辑。部署版：按照用户与企业的多对多关系，优先选择第一个设置为默认的，次选顺序第一个<br />
        /// ，中心版：按照用户与企业的多对多关系，优先选择第一个设置为默认的，次选顺序第一个；次选是管理员没有<br />
        /// 做关系与默认标识，如果登录账户与纳税人识别号相同，使用该纳税企业信息，否则创建信息<br />
        /// </summary>
        /// <returns></returns>
        public bool LoadSys_Comp()
        {
            // result is never changed and is only returned from the catch, so any exception here
            // ends in a message box and a false return rather than propagating.
            bool result = false;
            try
            {
                #region 已经登录

                if (Model.PublicInfo.Sys_User == null)
                {
                    // Thrown only to reach the catch below, which shows this text and returns
                    // false.
                    throw new Exception("非法操作，请先登录系统。");
                }

                #endregion

                #region 根据UName获取Sys_Comp

                //所有纳税人记录
                List<Sys_Comp> listAll = BLLInstance.CreateSys_Comp().GetModelList(string.Empty);
                //记录数在0没有维护企业信息，进入导入企业信息流程
                listAll = listAll.OrderBy(r => r.NSRSBH).ToList();
                // listAll is sorted by NSRSBH first, so every listAll[0] fallback below is the
                // company with the lowest tax ID in default string order. With no companies at all
                // the method returns false and leaves Sys_Comp as it was.
                if (listAll.Count == 0)
                {
                    return false;
                }

                #endregion

                #region 加载逻辑

                #region 管理员

                // The admin match ignores case, so "admin" and "ADMIN" both qualify. It is checked
                // before any VersionType, so in every edition an admin gets the first company with
                // CIsDefault == 1, else listAll[0].
                if (Model.PublicInfo.Sys_User.UName.ToUpper() == "ADMIN")
                {
                    Model.PublicInfo.Sys_Comp = listAll.FirstOrDefault(o => o.CIsDefault == 1);
                    if (Model.PublicInfo.Sys_Comp == null)
                    {
                        Model.PublicInfo.Sys_Comp = listAll[0];
                    }
                    return true;
                }

                #endregion
                
                #region 部署版本

                if (Model.PublicInfo.VersionType == EnumVersionType.Primary)
                {
                    //windows用户名截取构造部署版中登录账户
                    string strUserCur = Model.PublicInfo.Sys_User.UName;

                    // The tax ID is the text after the first '@': "PC01@A100" gives IndexOf 4, and
                    // Substring(5) gives "A100". With no '@', IndexOf is -1 and Substring(0)
                    // compares the whole user name.
                    Sys_Comp comp = listAll.FirstOrDefault(o => o.NSRSBH == strUserCur.Substring(strUserCur.IndexOf('@') + 1));
                    if (comp != null)
                    {
                        Model.PublicInfo.Sys_Comp = comp;
                        return true;
                    }
                    else
                    {
                        // In Primary a missing match is an error: the catch shows it with the user
                        // name and returns false.
                        throw new Exception("加载企业信息失败失败！\r\n" + strUserCur);
                    }
                }

                #endregion

                #region 中心版

                //账户与企业的关系
                List<Sys_UserComp> listUserComp = BLLInstance.CreateSys_UserComp().GetModelList("UName = '" + EscapeSql(Model.PublicInfo.Sys_User.UName)
                    + "'");
                // The logged-in user's relation rows are fetched before this check. Center returns
                // false here without choosing a company, and Team returns false when the user has
                // no relation rows; other editions go on even with none.
                if (Model.PublicInfo.VersionType == EnumVersionType.Center
                    || (Model.PublicInfo.VersionType == EnumVersionType.Team && listUserComp.Count == 0))
                {
                    return false;
                }

                //企业指定
                Sys_Comp comp2 = null;

                //账户与企业的关系
                Sys_UserComp usercomp = listUserComp.FirstOrDefault(o => o.UIsDefault == 1);
                // A relation flagged UIsDefault == 1 wins; otherwise the first row in the order
                // the query returned them is used.
                if (usercomp == null && listUserComp.Count > 0)
                {
                    usercomp = listUserComp[0];
                }
                if (usercomp != null)
                {
                    // The relation's NSRSBH may name no row in listAll, which leaves comp2 null
                    // and falls to the next step.
                    comp2 = listAll.FirstOrDefault(o => o.NSRSBH == usercomp.NSRSBH);
                }
                if (comp2 != null)
                {
                    Model.PublicInfo.Sys_Comp = comp2;
                    return true;
                }
                // listAll cannot be empty here because of the check at the top, so an unresolved
                // relation sets Sys_Comp to listAll[0]. Execution then continues to the final
                // return false, so the caller gets false while a company is set.
                if (comp2 == null && listAll.Count > 0)
                {
                    comp2 = listAll[0];
                    Model.PublicInfo.Sys_Comp = comp2;
                }

                //没有账户关系，做出相同的匹配
                if (Model.PublicInfo.Sys_Comp == null)
                {
                    //通过匹配的用户名和纳税人识别号
                    foreach (Sys_Comp itemcomp in listAll)
                    {
                        if (listUserComp.FirstOrDefault(o => o.NSRSBH == itemcomp.NSRSBH) != null)
                        {
                            Model.PublicInfo.Sys_Comp = comp2;
                            return true;
                        }
                    }
                }

                #endregion

                // Reached when no relation resolved to a company, including the listAll[0]
                // fallback case above.
                return false;

                #endregion
            }
            catch (Exception ex)
            {
                // Every failure above, including thrown checks and data-access errors, is reported
                // only through this message.
                MessageEx.ShowErrorMsg(ex.Message);
                return result;
            }
        }

        #endregion

        #region 方法 验证：是否存在“纳税企业”

        /// <summary>
        /// 描述：验证：是否存在“纳税企业” <br />
        /// 注意：<br />
        /// 发布历史：<br />
        /// 2016/1/10：初始化代码<br />
        /// </summary>
        /// <returns></returns>
        public bool IsExistSys_Comp(bool inFlag = true)
        {
            // Only the static Sys_Comp is checked; the user is warned and false is returned when
            // no company is loaded.
            if (Model.PublicInfo.Sys_Comp == null)
            {
                MessageEx.ShowWarnMsg("请回到主页，导入企业信息。");
                return false;
            }
            return true;
        }

        #endregion

        #region 方法 验证授权

        /// <summary>
        /// 描述：验证授权 <br />
        /// 注意：<br />
        /// 发布历史：<br />
        /// 2016/1/28：初始化代码<br />
        /// </summary>
        /// <param name="inModeCode"></param>
        /// <returns></returns>
        public AuthMsg VerifyAuth(string inModeCode)
        {
            AuthMsg msg = new AuthMsg();

            // In Hall mode authorization is keyed by MID, so it works without any company loaded.
            if (Model.PublicInfo.VersionType == EnumVersionType.Hall)
            {
                // Rows are filtered by tax ID, then matched by exact, case-sensitive XTDM against
                // the trimmed module code. The first matching row decides the result.
                List<Sys_Auth> lst2 = BLLInstance.CreateSys_Auth().GetModelList(string.Format(" NSRSBH ='{0}' ", EscapeSql(Model.PublicInfo.MID)));
                foreach (Sys_Auth item in lst2)
                {
                    if (item.XTDM == inModeCode.Trim())
                    {
                        // A null expiry means no end date and counts as valid. The comparison
                        // includes the time of day: an expiry of today at 00:00 is already earlier
                        // than Now during the day, so it reports as expired.
                        if (item.SQ_JZRQ != null && item.SQ_JZRQ < DateTime.Now)
                        {
                            DateTime dt = item.SQ_JZRQ.HasValue ? item.SQ_JZRQ.Value : DateTime.Parse("1900-01-01");

                            msg.Flag = false;
                            msg.Value = string.Format("授权截止日期为“{0}”,已经过期。\r\n请联系服务商，延长授权日期。", dt.ToString("yyyy-MM-dd"));

                            return msg;
                        }

                        msg.Value = "验证成功。";
                        msg.Flag = true;
                        return msg;
                    }
                }

                msg.Flag = false;
                msg.Value = "本模块没有授权，请联系服务商，开具授权。";

                return msg;
            }
            else //授权只与模块版本有关，与企业版本无关，企业只可能小于模块版本
            {
                #region 验证

                // Outside Hall the rows are keyed by the loaded company's NSRSBH, so LoadSys_Comp
                // must have succeeded first.
                if (Model.PublicInfo.Sys_Comp == null)
                {
                    msg.Flag = false;
                    msg.Value = string.Format("验证失败，未导入企业信息。");
                    return msg;
                }
                else
                {
                    // Same lookup and first-match rule as the Hall branch, using the company's tax
                    // ID instead of MID.
                    List<Sys_Auth> lst2 = BLLInstance.CreateSys_Auth().GetModelList(string.Format(" NSRSBH ='{0}' ", EscapeSql(Model.PublicInfo.Sys_Comp.NSRSBH)));
                    foreach (Sys_Auth item in lst2)
                    {
                        if (item.XTDM == inModeCode.Trim())
                        {
                            if (item.SQ_JZRQ != null && item.SQ_JZRQ < DateTime.Now)
                            {
                                DateTime dt = item.SQ_JZRQ.HasValue ? item.SQ_JZRQ.Value : DateTime.Parse("1900-01-01");

                                msg.Flag = false;
                                msg.Value = string.Format("授权截止日期为“{0}”,已经过期。\r\n请联系服务商，延长授权日期。", dt.ToString("yyyy-MM-dd"));

                                return msg;
                            }

                            msg.Value = "验证成功。";
                            msg.Flag = true;
                            return msg;
                        }
                    }

                    // No row for this module code under this tax ID.
                    msg.Flag = false;
                    msg.Value = "本模块没有授权，请联系服务商，开具授权。";
                    return msg;
                }

                #endregion
            }
        }

        /// <summary>
        /// 描述：验证授权（门户） <br />
        /// 注意：<br />
        /// 发布历史：<br />
        /// 2016/1/28：初始化代码<br />
        /// </summary>
        /// <param name="inModeCode"></param>
        /// <returns></returns>
        AuthMsg VerifyAuthHall(string inModeCode, string inMID)
        {
            AuthMsg msg = new AuthMsg();

            #region 验证

            // Same lookup as the Hall branch of VerifyAuth, but the tax ID comes from inMID
            // instead of shared state.
            List<Sys_Auth> lst2 = BLLInstance.CreateSys_Auth().GetModelList(string.Format(" NSRSBH ='{0}' ", EscapeSql(inMID)));
            foreach (Sys_Auth item in lst2)
            {
                if (item.XTDM == inModeCode.Trim())
                {
                    if (item.SQ_JZRQ != null && item.SQ_JZRQ < DateTime.Now)
                    {
                        DateTime dt = item.SQ_JZRQ.HasValue ? item.SQ_JZRQ.Value : DateTime.Parse("1900-01-01");

                        msg.Value = string.Format("授权截止日期为“{0}”,已经过期。\r\n请联系服务商，延长授权日期。", dt.ToString("yyyy-MM-dd"));
                        msg.Flag = false;
                        return msg;
                    }
                    else
                    {
                        msg.Flag = false;
                        return msg;
                    }
                }
            }

            msg.Flag = false;
            msg.Value = "本模块没有授权，请联系服务商，开具授权。";
            return msg;

            #endregion
        }

        #endregion

        #region 方法 授权描述

        /// <summary>
        /// 描述：授权描述 <br />
        /// 注意：<br />
        /// 发布历史：<br />
        /// 2016/1/28：初始化代码<br />
        /// </summary>
        /// <param name="inModeCode"></param>
        /// <returns></returns>
        public string GetAuthInfoText(string inModeCode)
        {
            #region 授权
            
            // Builds display text only, using the same lookup as VerifyAuth, and does not test
            // whether the date has passed.
            if (Model.PublicInfo.VersionType == EnumVersionType.Hall)
            {
                List<Sys_Auth> lst2 = BLLInstance.CreateSys_Auth().GetModelList(string.Format(" NSRSBH ='{0}' ", EscapeSql(Model.PublicInfo.MID)));
                foreach (Sys_Auth item in lst2)
                {
                    if (item.XTDM == inModeCode.Trim())
                    {
                        // A row with no expiry shows "1900-01-01" as its end date.
                        DateTime dt = item.SQ_JZRQ.HasValue ? item.SQ_JZRQ.Value : DateTime.Parse("1900-01-01");

                        return string.Format("授权截止日期：{0}", dt.ToString("yyyy-MM-dd"));
                    }
                }
                return string.Format("本模块没有授权");
            }
            else
            {
                #region 获取

                if (Model.PublicInfo.Sys_Comp == null)
                {
                    // Outside Hall, no loaded company yields an empty string, while Hall always
                    // returns text.
                    return string.Empty;
                }
                else
                {
                    List<Sys_Auth> lst2 = BLLInstance.CreateSys_Auth().GetModelList(string.Format(" NSRSBH ='{0}' ", EscapeSql(Model.PublicInfo.Sys_Comp.NSRSBH)));
                    foreach (Sys_Auth item in lst2)
                    {
                        if (item.XTDM == inModeCode.Trim())
                        {
                            DateTime dt = item.SQ_JZRQ.HasValue ? item.SQ_JZRQ.Value : DateTime.Parse("1900-01-01");
                            return string.Format("授权截止日期：{0}", dt.ToString("yyyy-MM-dd"));
                        }
                    }
                    return string.Format("本模块没有授权，请联系服务商，开具授权。");
                }

                #endregion
            }

            #endregion
        }

        #endregion

        #region 方法 日志

        /// <summary>
        /// 添加操作日志
        /// </summary>
        /// <param name="inLogNote"></param>
        public void AddOprLog(string inLogNote)
        {
            try
            {
                #region 数据有效性

                // "-" placeholders let a log row be written before login or before a company is
                // loaded.
                string UName = "-";
                string NSRSBH = "-";
                string LogNote = "-";

                if (Model.PublicInfo.Sys_User != null)
                {
                    UName = Model.PublicInfo.Sys_User.UName;
                }
                if (Model.PublicInfo.Sys_Comp != null)
                {
                    NSRSBH = Model.PublicInfo.Sys_Comp.NSRSBH;
                }
                // ModuleName is taken from shared state as is and is not defaulted like the fields
                // above.
                string ModuleName = Model.PublicInfo.ModuleName;
                LogNote = inLogNote;

                #endregion

                Sys_Log model = new Sys_Log
                {
                    UName = UName,
                    NSRSBH = NSRSBH,
                    ModuleName = ModuleName,
                    LogNote = LogNote,
                    LogDate = DateTime.Now
                };
                // Any failure in building or storing the row goes to Log.Error instead of the
                // caller, so logging never interrupts the operation being logged.
                BLLInstance.CreateSys_Log().Add(model);
            }
            catch (Exception ex)
            {
                Log.Error("系统日志", ex);
            }
        }

        #endregion

        #region 方法 转义

        /// <summary>
        /// 描述：转义条件字符串中的单引号 <br />
        /// </summary>
        /// <param name="inValue"></param>
        /// <returns></returns>
        private static string EscapeSql(string inValue)
        {
            // Doubles each single quote so the value stays inside the quoted literal of the
            // filter: "a'b" becomes "a''b". Null passes through as null.
            return inValue == null ? null : inValue.Replace("'", "''");
        }

        #endregion
    }
}
