/*
 * Fills a text box with the stored form-filling notes for a given table number and shows them as
 * read-only, vertically scrollable text with a light grey background.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using System.Drawing;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    public class TS_BB_TBSM
    {
        /// <summary>
        /// 加载填表说明
        /// </summary>
        /// <param name="inTextBox"></param>
        /// <param name="inBDH"></param>
        public static void LoadTBSM(TextBox inTextBox, int inBDH)
        {

            // GetModel looks up the record for inBDH. The box is cleared first, so a null result
            // leaves it empty with its styling unchanged.
            TaxService.Model.TS_BB_TBSM model = BLLInstance.CreateTS_BB_TBSM().GetModel(inBDH);

            inTextBox.Text = string.Empty;
            if (model != null)
            {
                inTextBox.Multiline = true;
                inTextBox.ScrollBars = ScrollBars.Vertical;
                inTextBox.ReadOnly = true;
                inTextBox.BackColor = Color.WhiteSmoke;
                //保存时换行为\n，显示的时候显示\r\n
                inTextBox.Text = model.TBSM.Trim().Replace("\n", "\r\n"); 
            }
        }
    }
}
