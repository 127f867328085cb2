/*
 * Carries one detail row of an invoice check as string fields. The row holds a number, a scope, a
 * check object and a check kind (the last two each paired with a display name), the invoice code
 * and kind, a start and end invoice number, a unit, a count and an amount. The lowercase
 * properties pass values straight through, so a new instance holds null everywhere, and no rule
 * ties the fields together.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// SW_SX_FP_JC_MX类
    /// </summary>

    [Serializable]
    public class SW_SX_FP_JC_MX
    {
        /// <summary>
        /// 列表对应的序号
        /// </summary>
        private string _xh;

        /// <summary>
        /// 全部或部分(XZ)
        /// </summary>
        private string _xz;

        /// <summary>
        /// 检查对象(JXDX)
        /// </summary>
        private string _jxdx;

        /// <summary>
        /// 检查对象名称
        /// </summary>
        private string _jxdx_mc;

        /// <summary>
        /// 发票种类名称
        /// </summary>
        private string _fpzlmc;

        /// <summary>
        ///发票代码
        /// </summary>
        private string _fpDm;

        /// <summary>
        /// 发票代码名称
        /// </summary>
        private string _fpdmmc;

        /// <summary>
        /// 检查种类(JXZL)
        /// </summary>
        private string _jxzl;

        /// <summary>
        /// 检查种类名称
        /// </summary>
        private string _jxzl_mc;

        /// <summary>
        /// 发票起始号码
        /// </summary>
        private string _fpqshm;

        /// <summary>
        /// 发票终止号码(FPZZHM)
        /// </summary>
        private string _fpzzhm;

        /// <summary>
        ///计量单位
        /// </summary>
        private string _jldwDm;

        /// <summary>
        /// 份数(FS)
        /// </summary>
        private string _fs;

        /// <summary>
        /// 金额(JE)
        /// </summary>
        private string _je;

        /// <summary>
        /// 发票种类代码(FPZLDM)
        /// </summary>
        private string _fpzlDm;
        public string xh { get { return _xh; } set { _xh = value; } }
        public string xz { get { return _xz; } set { _xz = value; } }
        public string jxdx { get { return _jxdx; } set { _jxdx = value; } }
        /// <summary>
        /// jxdx and jxdx_mc are set independently, so changing the code does not refresh the name.
        /// The same holds for jxzl and jxzl_mc.
        /// </summary>
        public string jxdx_mc { get { return _jxdx_mc; } set { _jxdx_mc = value; } }
        public string fpzlmc { get { return _fpzlmc; } set { _fpzlmc = value; } }
        public string fpDm { get { return _fpDm; } set { _fpDm = value; } }
        public string fpdmmc { get { return _fpdmmc; } set { _fpdmmc = value; } }
        public string jxzl { get { return _jxzl; } set { _jxzl = value; } }
        public string jxzl_mc { get { return _jxzl_mc; } set { _jxzl_mc = value; } }
        /// <summary>
        /// Start and end numbers are text, so leading zeros such as "00001200" survive. Nothing
        /// checks that the end is not below the start or that fs matches the span.
        /// </summary>
        public string fpqshm { get { return _fpqshm; } set { _fpqshm = value; } }
        public string fpzzhm { get { return _fpzzhm; } set { _fpzzhm = value; } }

        public string jldwDm { get { return _jldwDm; } set { _jldwDm = value; } }
        public string fs { get { return _fs; } set { _fs = value; } }
        /// <summary>
        /// The amount stays a string, so "100.50" keeps its trailing zero, and any arithmetic needs
        /// parsing by the caller.
        /// </summary>
        public string je { get { return _je; } set { _je = value; } }
        public string fpzlDm { get { return _fpzlDm; } set { _fpzlDm = value; } }

    }
}
