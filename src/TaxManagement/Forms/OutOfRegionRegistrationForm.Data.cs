/*
 * Copies the certificate, registration and goods data collected at initialization onto sheet
 * fpSpread1, and later reads the editable cells back into the same objects. Those objects are then
 * handed to frmSX_KQYBYDJ_MX for submission. The lists are shared fields of the form. Only element
 * 0 of ApplicationInfoList and TaxpayerRegistrationList is used, and only the first goods item.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class OutOfRegionRegistrationForm : Form
    {
        /// <summary>
        /// 报验状态查询报文：与跨区域报验登记明细（frmSX_KQYBYDJ_MX）同一请求，取本证明的申请信息
        /// </summary>
        public string GetBw_Datasource()
        {
            // The detail form is created only to build the request text from ApplicationInfoList
            // and is never shown. The using block disposes it once the string has been returned.
            using (frmSX_KQYBYDJ_MX frm = new frmSX_KQYBYDJ_MX { lst_sqbxx = ApplicationInfoList })
            {
                return frm.GetBw_Datasource();
            }
        }

        /// <summary>
        /// 把初始化取得的证明、登记与货物信息写到表上（单元格位置与明细表相同）
        /// </summary>
        private void Data_Loading()
        {
            // Every value is read from element 0, so ApplicationInfoList must hold at least one
            // item, and each property read here must be non-null for ToString to succeed.
            fpSpread1.ActiveSheet.Cells[3, 4].Text = ApplicationInfoList[0].jbr.ToString();
            fpSpread1.ActiveSheet.Cells[4, 1].Text = ApplicationInfoList[0].jbrzj.ToString();
            fpSpread1.ActiveSheet.Cells[4, 4].Text = ApplicationInfoList[0].jbrsj.ToString();
            fpSpread1.ActiveSheet.Cells[5, 1].Text = ApplicationInfoList[0].lxr.ToString();
            fpSpread1.ActiveSheet.Cells[5, 4].Text = ApplicationInfoList[0].lxrsj.ToString();
            fpSpread1.ActiveSheet.Cells[6, 1].Text = ApplicationInfoList[0].lxdh.ToString();
            fpSpread1.ActiveSheet.Cells[6, 4].Text = ApplicationInfoList[0].swdjd.ToString();
            fpSpread1.ActiveSheet.Cells[7, 1].Text = ApplicationInfoList[0].wcjyd.ToString();
            fpSpread1.ActiveSheet.Cells[7, 4].Text = ApplicationInfoList[0].qysdsgljgbz_mc.ToString();
            // The registration type code is converted to its display text. The industry cell below
            // takes MC from the model looked up by the industry code.
            fpSpread1.ActiveSheet.Cells[8, 1].Text = TS_SX_CodeToText.TS_DM_DJZCLX(TaxpayerRegistrationList[0].djzclxdm.ToString());
            fpSpread1.ActiveSheet.Cells[8, 4].Text = ApplicationInfoList[0].jyfsdmjhmc.ToString();
            fpSpread1.ActiveSheet.Cells[9, 1].Text = (new BLL.TS_BB_DM_HYDMMX()).GetModel(TaxpayerRegistrationList[0].hyDm.ToString()).MC.ToString();
            fpSpread1.ActiveSheet.Cells[12, 1].Text = ApplicationInfoList[0].htdfnsrsbh.ToString();
            fpSpread1.ActiveSheet.Cells[12, 4].Text = ApplicationInfoList[0].htdfnsrmc.ToString();
            // Only the first goods item is written, into row 15. With no goods, that row keeps
            // whatever the template holds.
            if (GoodsInfoList.Count > 0)
            {
                fpSpread1.ActiveSheet.Cells[15, 0].Text = GoodsInfoList[0].wcjyhwmc.ToString();
                fpSpread1.ActiveSheet.Cells[15, 1].Text = GoodsInfoList[0].htbh.ToString();
                fpSpread1.ActiveSheet.Cells[15, 2].Text = GoodsInfoList[0].wcjyhwyxqxq.ToString();
                fpSpread1.ActiveSheet.Cells[15, 3].Text = GoodsInfoList[0].wcjyhwyxqxz.ToString();
                fpSpread1.ActiveSheet.Cells[15, 4].Text = GoodsInfoList[0].wcjyhwzz.ToString();
            }
            fpSpread1.ActiveSheet.Cells[17, 1].Text = ApplicationInfoList[0].zmyxqxq.ToString();
            fpSpread1.ActiveSheet.Cells[17, 4].Text = ApplicationInfoList[0].zmyxqxz.ToString();
            fpSpread1.ActiveSheet.Cells[18, 1].Text = ApplicationInfoList[0].wszzrq.ToString();
        }

        /// <summary>
        /// 取表上填写的内容，交给跨区域报验登记明细提交
        /// </summary>
        private void Data_Transfer()
        {
            // Only the editable cells are read back, and each value goes into element 0. For
            // example, swdjd is reread from cell (6,4), the same cell Data_Loading filled, so any
            // edit there replaces the loaded value.
            ApplicationInfoList[0].swdjd = fpSpread1.ActiveSheet.Cells[6, 4].Text;
            ApplicationInfoList[0].lsgx = fpSpread1.ActiveSheet.Cells[9, 4].Text;
            // Cell (9,4) supplies two values: its shown text as lsgx, and its underlying value,
            // converted to a string, as lsgx_dm.
            ApplicationInfoList[0].lsgx_dm = TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[9, 4].Value);
            ApplicationInfoList[0].wcjydxzqhmc = fpSpread1.ActiveSheet.Cells[10, 1].Text;
            ApplicationInfoList[0].jdxzmc = fpSpread1.ActiveSheet.Cells[10, 4].Text;
            ApplicationInfoList[0].bsrxm = fpSpread1.ActiveSheet.Cells[19, 1].Text;
            ApplicationInfoList[0].ls_lxdh = fpSpread1.ActiveSheet.Cells[19, 4].Text;
            // The lists are passed by reference rather than copied, so the detail form works on
            // the same objects this form holds.
            frmSX_KQYBYDJ_MX frm = new frmSX_KQYBYDJ_MX
            {
                lst_sqbxx = ApplicationInfoList,
                lst_hwxx = GoodsInfoList,
                lst_lwxx = ServiceInfoList,
                lst_sljg = AcceptanceAgencyList,
                lst_nsrdjxx = TaxpayerRegistrationList,
                lst_nsrdjxx_fyxx = TaxpayerRegistrationExpenseList,
                Receipt_Upload = Receipt
            };
            frm.ShowDialog();
            // This form closes only when the detail form reports Receipt as true. Otherwise it
            // stays open with the sheet as the user left it.
            if (frm.Receipt)
            {
                Close();
            }
        }
    }
}
