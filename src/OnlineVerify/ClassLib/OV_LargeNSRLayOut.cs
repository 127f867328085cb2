/*
 * Collects one NSRSBH plus those of every Sys_CompTree entry beneath it. It follows PNSRSBH parent
 * links through the list returned by GetModelList.
 */
using System.Collections.Generic;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public class OV_LargeNSRLayOut
    {
        /// <summary>
        /// 构建查询的NSR集合
        /// </summary>
        public List<string> ConstructNSRLayOut(string strCurNSR)
        {
            List<Sys_CompTree> lstNSR = BLLInstance.CreateSys_CompTree().GetModelList(string.Empty);
            Sys_CompTree model = lstNSR.Find(o => o.NSRSBH == strCurNSR);
            List<string> lstAnsNSR = new List<string>();
            // An NSRSBH that is not found yields an empty list, not null.
            if (model == null)
            {
                return lstAnsNSR;
            }
            lstAnsNSR.Add(model.NSRSBH);
            // Each child is added before its own descendants, in list order. ConstructList repeats
            // this for every deeper level. For example, if A is the parent of B and C, and B is
            // the parent of D, the result is A, B, D, C.
            List<Sys_CompTree> lstSys = lstNSR.FindAll(o => o.PNSRSBH == strCurNSR);
            foreach (Sys_CompTree item in lstSys)
            {
                lstAnsNSR.Add(item.NSRSBH);
                ConstructList(item.NSRSBH, lstNSR, lstAnsNSR);
            }
            return lstAnsNSR;
        }

        private void ConstructList(string strUp, List<Sys_CompTree> lst, List<string> strNSR)
        {
            List<Sys_CompTree> lstSys = lst.FindAll(o => o.PNSRSBH == strUp);
            foreach (Sys_CompTree item in lstSys)
            {
                strNSR.Add(item.NSRSBH);
                ConstructList(item.NSRSBH, lst, strNSR);
            }
        }
    }
}
