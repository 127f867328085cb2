/*
 * Builds the list of sheets for the VAT one-table return and loads a sheet's data when it is first
 * used. LoadOD_XMLFileInfo fills pubXMLFileLst from the stored sheet definitions in OrderNo order.
 * It marks required sheets visible, then also those selected for this taxpayer and the period from
 * GetSq. Load_SB_Data later finds a sheet by BDH in that list, applies the formula setting on
 * every call, and fetches the combined table's data only the first time. IsClickSave stores its
 * subscribers in avo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_YBSB_ZZ_ZHCS
    {
        /// <summary>
        /// 报表标签：增值税组合测算表（表单号 1002，EnumOD_SB_BDH.OD_ZZ_YBSB_ZHCS）
        /// </summary>
        private static class BBTag
        {
            public const int ZZSZHCS = (int)EnumOD_SB_BDH.OD_ZZ_YBSB_ZHCS;
        }

        /// <summary>
        /// 1 while the form is open, 2 once it is closing (the general return checks it before
        /// acting on a save or declare raised here).
        /// </summary>
        public int IsCloseflag;

        /// <summary>
        /// Backing delegate for IsClickSave; it is null until a handler is added.
        /// </summary>
        private SaveAndDeclare avo;

        /// <summary>
        /// Raised by 保存 and 申报 with Kind telling which; the general return does the work.
        /// </summary>
        public event SaveAndDeclare IsClickSave
        {
            add { avo += value; }
            remove { avo -= value; }
        }

        /// <summary>
        /// 所属期：与增值税一般纳税人申报表相同，按季申报（SBZQLX_DM_SR 为 "30"）取季度，否则取月份。
        /// </summary>
        private string GetSq()
        {
            // The configuration is read on every call, and any value other than "30" gives the
            // month string.
            if ((new OD_SB_Config()).GetValue(EnumOD_SB_Config.SBZQLX_DM_SR) == "30")
            {
                return OD_SB_Date.SeasonString;
            }
            else
            {
                return OD_SB_Date.MonthString;
            }
        }

        /// <summary>
        /// 读取一表申报的表（表单 UISZDM 为一表申报），必报表可见，另加本期选中的表
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            List<OD_BB_BXX> bxxLst = BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_UISZDM.A_ZZS_YBNSR_YB_XXXX);
            // OrderNo sets the sheet order; ties keep the store's order because OrderBy is stable.
            bxxLst = bxxLst.OrderBy(r => r.OrderNo).ToList();
            foreach (OD_BB_BXX bxx in bxxLst)
            {
                pubXMLFileLst.Add(new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = bxx,
                    PathAbsolute = System.IO.Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", bxx.XmlPath),
                    IsMust = bxx.IsMust == 1,
                    IsVisible = bxx.IsMust == 1,
                    IsLoadXML = false,
                    IsLoadData = false
                });
            }
            // Optional sheets become visible only when a selection exists for this taxpayer,
            // return type and period.
            List<OD_BB_BXXSel> selBXXLst = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.A_ZZS_YBNSR_YB_XXXX, GetSq());
            foreach (OD_BB_BXXSel sel in selBXXLst)
            {
                OD_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(m => m.OD_BB_BXX.BDH == sel.BDH);
                // A selection whose BDH matches no definition is ignored.
                if (info != null)
                {
                    info.IsVisible = true;
                }
            }
        }

        /// <summary>
        /// 加载表 inBDH 的申报数据（每张表只加载一次；公式每次按设置重新套用）
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            OD_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(m => m.OD_BB_BXX.BDH == inBDH);
            if (info == null) return;
            // The sheet's XML must be loaded before its data is asked for; otherwise this throws.
            if (!info.IsLoadXML) throw new Exception("没有有加载XML");
            FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
            if (info.IsLoadData) return;
            // The flag is set before loading, so a failure below is not retried on the next call.
            info.IsLoadData = true;
            if (inBDH == BBTag.ZZSZHCS)
            {
                LoadSQSJ();
                LoadJmDmFromSQ();
            }
        }
    }
}
