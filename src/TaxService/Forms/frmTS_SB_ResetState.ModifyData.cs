/*
 * Resets each stored declaration for the chosen tax type and period back to SBBZ 0, taking the
 * period from GetSQ and the tax-type code from the combo text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using BLLInstance = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SB_ResetState : Form
    {
        /// <summary>
        /// 把所选税种本税期的申报信息改回“未申报”（SBBZ 0），以便重新申报
        /// </summary>
        private void ModifyData(string SZ)
        {
            string SQ = this.GetSQ(SZ);
            EnumTS_SB_SZLB szlb;
            // Two display names are mapped by hand; any other name must parse as an EnumTS_SB_SZLB
            // member name, or nothing is changed.
            switch (SZ)
            {
                case "车船税代扣代缴": szlb = EnumTS_SB_SZLB.CCS_DKDJ; break;
                case "环保税申报表（B表）": szlb = EnumTS_SB_SZLB.HBS_B; break;
                default:
                    if (!Enum.TryParse(SZ, out szlb))
                        return;
                    break;
            }
            if (SQ == null)
                return;
            // Quotes are doubled so the values fit the SQL literal; a null G3_djxh matches an
            // empty DJXH.
            string where = string.Format("DJXH='{0}' and SZLB={1} and SSSQ='{2}'",
                (PublicInfo.Sys_Comp.G3_djxh ?? "").Replace("'", "''"), (int)szlb, SQ.Replace("'", "''"));
            List<DeclarationInfo> lst = BLLInstance.CreateTS_SB_SBXX().GetModelList(where);
            foreach (DeclarationInfo sbxx in lst)
            {
                sbxx.SBBZ = 0;
                BLLInstance.CreateTS_SB_SBXX().Update(sbxx);
            }
        }
    }
}
