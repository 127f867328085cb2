/*
 * Saves every sheet of the form in one action: it validates all sheets before any save method
 * runs, then dispatches each sheet to its save method by the integer in its Tag.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_TDSY : Form
    {
        /// <summary>
        /// 保存全部：先校验每一页，一页不通过即停在该页；都通过后按页号逐页保存（与“保存”按钮同一套保存方法）
        /// </summary>
        private void Save_SB_All()
        {
            try
            {
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        // Returning here also skips the operation log entry at the end, which is
                        // written only when validation passes.
                        return;
                    }
                }
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    SheetView sheet = fpSpread1.Sheets[i];
                    switch (Convert.ToInt32(sheet.Tag))
                    {
                        case 20701001: SaveZYS20701001(sheet); break;
                        case 20702001: SaveZYS20702001(sheet); break;
                        case 20703001: SaveZYS20703001(sheet); break;
                        case 20703002: SaveZYS20703002(sheet); break;
                        case 20703003: SaveZYS20703003(sheet); break;
                        case 20703004: SaveZYS20703004(sheet); break;
                    }
                    // A sheet whose Tag matches no case is not saved, but its editing flag is
                    // still cleared.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, Convert.ToInt32(sheet.Tag), false);
                }
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                // An exception stops the loop, so sheets already saved stay saved and later ones
                // are neither saved nor unflagged.
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("土地税源-保存全部数据");
        }
    }
}
