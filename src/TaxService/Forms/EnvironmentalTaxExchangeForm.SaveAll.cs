/*
 * Validates every sheet first, then transfers, uploads and clears the editing flag for each sheet
 * in turn.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_CJB : Form
    {
        /// <summary>
        /// 保存全部：先逐页校验，一页不通过即停在该页；都通过后逐页转换并上传（与“保存”按钮同一套步骤）
        /// </summary>
        private void Save_SB_All()
        {
            try
            {
                // A failing sheet stays active and ends the method before any sheet is
                // transferred.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                    if (!Check_Data(fpSpread1.ActiveSheet))
                        return;
                }
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Data_Transfer takes no sheet, so the active sheet decides what is saved.
                    fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                    // Returning here leaves earlier sheets already uploaded.
                    if (!Data_Transfer())
                        return;
                    Data_Uploading();
                    ClassLib.FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // The early returns above skip this log entry; it runs only after both loops finish or
            // an exception is caught.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("环保税-保存全部数据");
        }
    }
}
