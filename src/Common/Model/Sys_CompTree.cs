/*
 * Serializable data holder for one entry of a taxpayer tree, where PNSRSBH holds the parent
 * identifier beside the entry's own NSRSBH. Each property reads and writes its backing field with
 * no checks, so null or empty strings pass straight through.
 */
using System;

namespace Pelbevio.eTax.Common.Model
{
    /// <summary>
    /// The attribute lets runtime formatters serialize the private backing fields, so renaming a
    /// field alters the serialized form.
    /// </summary>
    [Serializable]
    public class Sys_CompTree
    {
        private string _pnsrsbh;
        private string _nsrsbh;
        private string _nsrmc;
        /// <summary>
        /// OrderNo is 0 until assigned, so entries never given an order all share that value.
        /// </summary>
        private int _orderno = 0;
        public Sys_CompTree()
        {

        }
        /// <summary>
        /// 父纳识别号
        /// </summary>
        public string PNSRSBH
        {
            get { return _pnsrsbh; }
            set { _pnsrsbh = value; }
        }
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string NSRSBH
        {
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }
        /// <summary>
        /// 排序
        /// </summary>
        public int OrderNo
        {
            get { return _orderno; }
            set { _orderno = value; }
        }
        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string NSRMC
        {
            get { return _nsrmc; }
            set { _nsrmc = value; }
        }
    }
}
