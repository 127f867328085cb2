/*
 * Holds one invoice entry as strings behind pass-through properties and is marked serializable;
 * values are not checked, and unset ones read as null.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
     [Serializable]
    public class TS_TYDJ_fp
    {
        private string _nsrmc;

         /// <summary>
        ///纳税人名称
        /// </summary>
        public string nsrmc
        {
            get { return _nsrmc; }
            set { _nsrmc = value; }
        }
         private string _nsrsbh;

         /// <summary>
        ///纳税人识别号
        /// </summary>
        public string nsrsbh
        {
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }
         private string _fpzl;

         /// <summary>
        ///发票种类
        /// </summary>
        public string fpzl
        {
            get { return _fpzl; }
            set { _fpzl = value; }
        }
         /// <summary>
         /// fpzl_dm carries the same summary as fpzl but is a separate field; the class sets
         /// neither one from the other.
         /// </summary>
         private string _fpzl_dm;

         /// <summary>
        ///发票种类
        /// </summary>
        public string fpzl_dm
        {
            get { return _fpzl_dm; }
            set { _fpzl_dm = value; }
        }
         private string _dw;

         /// <summary>
        ///单位
        /// </summary>
        public string dw
        {
            get { return _dw; }
            set { _dw = value; }
        }
         private string _fpdm;

         /// <summary>
        ///发票代码
        /// </summary>
        public string fpdm
        {
            get { return _fpdm; }
            set { _fpdm = value; }
        }
         /// <summary>
         /// The start and end numbers are text, so leading zeros are kept and nothing checks that
         /// the end is not below the start; counting the range means parsing both, e.g. "00000101"
         /// to "00000150" spans 150 - 101 + 1 = 50 numbers.
         /// </summary>
         private string _fpqsh;

         /// <summary>
        ///发票起始号
        /// </summary>
        public string fpqsh
        {
            get { return _fpqsh; }
            set { _fpqsh = value; }
        }
         private string _fpzzh;

         /// <summary>
        ///发票终止号
        /// </summary>
        public string fpzzh
        {
            get { return _fpzzh; }
            set { _fpzzh = value; }
        }
         private string _sl2;

         /// <summary>
        ///sl2
        /// </summary>
        public string sl2
        {
            get { return _sl2; }
            set { _sl2 = value; }
        }

    }
}
