/*
 * Extends TS_SB_Declare with filing checks on the online-declaration tables, always keyed on the
 * current company's NSRSBH from PublicInfo.Sys_Comp. FxIfCanEditMsg warns the user and blocks
 * editing when the given tax category has a current-period record that is filed (SBBZ 1) or in
 * progress (SBBZ 3). GetDeclareState and IfExistsBxxSel are declared with new, so calls made
 * through a TS_SB_Declare reference still run the base versions. getArrayLst builds the ordered
 * field list for an Http4J upload.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using TS_SB_SBXX = Pelbevio.eTax.TaxService.Model.DeclarationInfo;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 申报处理（与 TS_SB_Declare 相同）
    /// </summary>
    public class OD_SB_Declare : TS_SB_Declare
    {
        /// <summary>
        /// 是否可以修改当前税种（税种类别 inSZLB）当前税期（OD_SB_Date 的月、季、年，逾期申报时为逾期的税期）的申报数据：
        /// 该税期已申报成功或申报处理中时提示并返回 false；同一税种的其他税期不受影响
        /// </summary>
        public static bool FxIfCanEditMsg(int inSZLB)
        {
            string sbFilter = "NSRSBH='" + PublicInfo.Sys_Comp.NSRSBH + "' and SZLB='" + inSZLB.ToString() + "'";
            List<TS_SB_SBXX> sbxxList = BLLInstance.CreateTS_SB_SBXX().GetModelList(sbFilter);
            foreach (TS_SB_SBXX item in sbxxList)
            {
                if (item.SSSQ != OD_SB_Date.MonthString && item.SSSQ != OD_SB_Date.SeasonString && item.SSSQ != OD_SB_Date.YearString)
                    continue;
                // Records are checked in list order. The first one with SBBZ 1 or 3 decides which
                // warning is shown, and any other SBBZ value lets the loop go on.
                if (item.SBBZ == 1)
                {
                    MessageEx.ShowWarnMsg("当前税期报表已经申报成功，不允许修改。");
                    return false;
                }
                if (item.SBBZ == 3)
                {
                    MessageEx.ShowWarnMsg("当前税期报表申报处理中，不允许修改。");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 获取申报状态（网上申报的表：OD_BB_BSY / OD_BB_BXX / OD_SB_SBXX）：
        /// 有申报记录时返回其 SBBZ；无申报记录时，本表本期已存数据返回 0，否则 4
        /// </summary>
        public new int GetDeclareState(int inBDH, string inSSSQ)
        {
            // The saved flag is computed first because both fallback branches below return from
            // it.
            string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
            bool saved = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, inBDH, inSSSQ) != null;
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX bxx = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(inBDH);
            // Without the form's OD_BB_BXX entry there is no SZLB to look up a filing record, so
            // the state falls back to whether data was saved.
            if (bxx == null)
            {
                return saved ? 0 : 4;
            }
            Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX sbxx = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModel(nsrsbh, bxx.SZLB.ToString(), inSSSQ);
            if (sbxx == null)
            {
                return saved ? 0 : 4;
            }
            return sbxx.SBBZ;
        }

        /// <summary>
        /// 国税报表本期是否选择了报表 inBDH（OD_BB_BXXSel）：511、513 按类别 421 查，其余按 OD_BB_BXX 中该表的类别；
        /// TS_SB_Declare 的同名方法查的是地税报表
        /// </summary>
        public new bool IfExistsBxxSel(int inBDH, string inSSSQ)
        {
            // Only 511 and 513 skip the OD_BB_BXX lookup. Every other form needs an entry there,
            // because its UISZDM is read directly from the returned model.
            int uiszdm = (inBDH == 511 || inBDH == 513) ? 421 : Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(inBDH).UISZDM;
            return Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXXSel().GetModel(PublicInfo.Sys_Comp.NSRSBH, uiszdm, inBDH, inSSSQ) != null;
        }

        /// <summary>
        /// 海关数据上传的Http4J传值类：类型、纳税人识别号、报送内容、文件名、备注（按此顺序）
        /// </summary>
        public List<JDataBody> getArrayLst(string lx, string nsrsbh, string content, string fileName, string bz)
        {
            // Entries are added in parameter order, each as a JString keyed by its lowercase field
            // name.
            List<JDataBody> arrList = new List<JDataBody>();
            arrList.Add(new JDataBody(EnumJDataType.JString, "lx", lx));
            arrList.Add(new JDataBody(EnumJDataType.JString, "nsrsbh", nsrsbh));
            arrList.Add(new JDataBody(EnumJDataType.JString, "content", content));
            arrList.Add(new JDataBody(EnumJDataType.JString, "fileName", fileName));
            arrList.Add(new JDataBody(EnumJDataType.JString, "bz", bz));
            return arrList;
        }
    }
}
