/*
 * Reuses the historical filing dialog to pick a contract: the base form's contract-number query
 * and row selection run unchanged, and only the name and caption differ. After the dialog closes,
 * Lst_htxx_selected turns the chosen filing into contract-info records.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 对外支付备案：查询合同信息（非居民企业）。与历史备案选择同一查询（按合同号码），确定后 Lst_htxx_selected 为所选备案的合同信息
    /// </summary>
    public class frmSX_DWZFBA_HTXX_CX : frmSX_DWZFBA_LSBA
    {
        public frmSX_DWZFBA_HTXX_CX()
        {
            this.Name = "frmSX_DWZFBA_HTXX_CX";
            this.Text = "合同信息";
        }

        public List<SW_SX_DWZFBA_HTXX_CX> Lst_htxx_selected
        {
            get
            {
                List<SW_SX_DWZFBA_HTXX_CX> lst = new List<SW_SX_DWZFBA_HTXX_CX>();
                // Built fresh on each read from the base form's selection, which stays empty until
                // OK confirms a row, so an unconfirmed dialog yields an empty list.
                foreach (SW_SX_DWZFBA_LSBAXX ba in Lst_lsbaxx_selected)
                {
                    lst.Add(new SW_SX_DWZFBA_HTXX_CX
                    {
                        uuid = ba.htuuid, bh = ba.htdjbh, jwskfmc = ba.jwskfmc, jwskfywmc = ba.jwskfmc, jwskfdz = ba.jwskfdz,
                        jwskfssgjhdqszDm = ba.jwskfssgjhdqszDm, hthm = ba.hthm, hthxymc = ba.hthxymc, htzxqxq = ba.htzxqxq, htzxqxz = ba.htzxqxz,
                        htxyhzfzbzDm = ba.htzjebzszDm, htxyhzfzbzMc = ba.htzjebzszMc, htxyhzfpzzje = ba.htzje, htxyhzfpzzfbz = ba.htxyhzfpzzfbz, djxh = ba.djxh
                    });
                }
                return lst;
            }
        }
    }
}
