/*
 * Static helpers that pass a return's form code to the navigation view and fill FxParm from the
 * current company. FrmLoad and FrmLoadgd show and log any exception instead of rethrowing it.
 */
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 网上申报的公共方法：按表样代码打开报表（经由导航页 View_Temp.Temp_ODBT 的 IViewState），设置申报参数
    /// </summary>
    public class ComMethod
    {
        /// <summary>
        /// 按表样代码（应征凭证种类代码）打开报表
        /// </summary>
        public static void FrmLoad(string inYzpzzlDm)
        {
            try
            {
                // The as cast gives null when Temp_ODBT is null or does not implement IViewState,
                // and the call then does nothing.
                IViewState viewState = View_Temp.Temp_ODBT as IViewState;
                if (viewState != null)
                {
                    viewState.UpdateState(inYzpzzlDm);
                }
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("加载窗体出错！\r\n" + ex.Message);
                Log.Error("FrmLoad", ex);
            }
        }

        /// <summary>
        /// 按表样代码、国地税标志和征收项目代码打开报表
        /// </summary>
        public static void FrmLoadgd(string inYzpzzlDm, string inGdsbz, string inZsxmDm)
        {
            try
            {
                // Follows the same null rule as FrmLoad. The three codes are passed on unchecked.
                IViewState viewState = View_Temp.Temp_ODBT as IViewState;
                if (viewState != null)
                {
                    viewState.UpdateStategd(inYzpzzlDm, inGdsbz, inZsxmDm);
                }
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("加载窗体出错！\r\n" + ex.Message);
                Log.Error("FrmLoadgd", ex);
            }
        }

        /// <summary>
        /// 设置办理社保等税务业务所需的纳税人参数
        /// </summary>
        public static void SetFxPram()
        {
            FxParm.SH = PublicInfo.Sys_Comp.NSRSBH;
            FxParm.Nsrmc = PublicInfo.Sys_Comp.NSRMC;
            FxParm.DJXH = PublicInfo.Sys_Comp.FxDjxh;
            // Only the first five characters of ZGSWJG are used. A shorter code, for example
            // "1234", leaves FxParm.SwjgDM at its previous value, and a null ZGSWJG throws here.
            if (PublicInfo.Sys_Comp.ZGSWJG.Length >= 5)
            {
                FxParm.SwjgDM = PublicInfo.Sys_Comp.ZGSWJG.Substring(0, 5);
            }
        }
    }
}
