using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_ZZSYB_SWDKWCBDCJXSEQC
    /// </summary>
    public partial class OD_BB_ZZSYB_SWDKWCBDCJXSEQC : IOD_BB_ZZSYB_SWDKWCBDCJXSEQC
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_ZZSYB_SWDKWCBDCJXSEQC dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_ZZSYB_SWDKWCBDCJXSEQC();

        public OD_BB_ZZSYB_SWDKWCBDCJXSEQC()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_ZZSYB_SWDKWCBDCJXSEQC> GetModelListAll()
        {
            return dal.GetModelListAll();
        }
    }
}
