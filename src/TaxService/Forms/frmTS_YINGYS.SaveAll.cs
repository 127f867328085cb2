/*
 * Saves every sheet of the form set in three passes over fpSpread1.Sheets. The first pass runs the
 * tab-click and sheet-changed handlers for each sheet in turn, as if its tab had been clicked. The
 * second runs Check_Data on each sheet whose pubXMLFileLst entry, matched by BDH against the
 * sheet's Tag, has IsLoadData set, and stops at the first failure. The third clears the editing
 * flag of those same sheets through Write_IsEditing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_YINGYS : Form
    {
        /// <summary>
        /// 保存全部：先逐页打开（载入各表数据），再校验已载入的各表，一表不通过即停在该表；都通过后逐表保存
        /// </summary>
        private void Save_SB_All()
        {
            try
            {
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    fpSpread1_SheetTabClick(null, null);
                    fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                    fpSpread1_ActiveSheetChanged(null, null);
                }
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    TS_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(t => t.TS_BB_BXX.BDH == Convert.ToInt32(fpSpread1.Sheets[i].Tag));
                    if (info == null || !info.IsLoadData)
                        continue;
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        // Returning here leaves the failing sheet active and skips both the
                        // success message and the operation log below.
                        return;
                    }
                }
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    SheetView sheet = fpSpread1.Sheets[i];
                    TS_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(t => t.TS_BB_BXX.BDH == Convert.ToInt32(sheet.Tag));
                    if (info == null || !info.IsLoadData)
                        continue;

                    FpSOperater.Write_IsEditing(pubXMLFileLst, Convert.ToInt32(sheet.Tag), false);
                }
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("营业税-保存全部数据");
        }
    }
}
