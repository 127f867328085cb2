/*
 * Handles the add-line toolbar button by ending any cell edit, then calling the add-line routine
 * that matches the active sheet's integer Tag; a sheet whose Tag matches none of the five codes
 * gets no action.
 */
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_ZYS : Form, IFormState, ITS_SB_DeclareState
    {
        private void tsbAddLine_Click(Object sender, EventArgs e)
        {
            // Ends editing first so the cell being typed in is closed before rows are added.
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null) { return; }
            // The tags differ, so at most one of these calls runs per click.
            if ((int)fpSpread1.ActiveSheet.Tag == 20701001) { this.AddLine_20701001(); }//股权（份）登记试用表
            if ((int)fpSpread1.ActiveSheet.Tag == 20702001) { this.AddLine_20702001(); }//房地产转让

            if ((int)fpSpread1.ActiveSheet.Tag == 20703002) { this.AddLine_20703002(); }//矿产品转让
            if ((int)fpSpread1.ActiveSheet.Tag == 20703003) { this.AddLine_20703003(); }//自产商品或应税服务
            if ((int)fpSpread1.ActiveSheet.Tag == 20703004) { this.AddLine_20703004(); }//外购商品或服务
        }
    }
}
