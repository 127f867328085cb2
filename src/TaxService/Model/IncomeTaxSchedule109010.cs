/*
 * Holds one serializable row pairing a taxpayer ID and branch name with revenue, compensation,
 * asset, ratio and allocated-tax decimals. Each property only passes its value to one private
 * field, so the figures stay whatever the caller assigns.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    [Serializable]
    public class IncomeTaxSchedule109010
    {
        /// <summary>
        /// The two int keys default to 0, and the TaxpayerId string defaults to null.
        /// </summary>
        private int _bxh;
        private int _lc;
        private string _nsrsbh;
        private string _fzjgmc;
        private decimal _yysr = 0;
        private decimal _zgxc = 0;
        private decimal _zcze = 0;
        /// <summary>
        /// AllocationRatio is stored, not computed: nothing here derives it from OperatingRevenue,
        /// EmployeeCompensation or TotalAssets, so a ratio of 0.4 must be assigned explicitly.
        /// </summary>
        private decimal _fpbl = 0;
        /// <summary>
        /// AllocatedIncomeTax is likewise not recomputed when AllocationRatio changes, so the two
        /// can disagree if only one of them is updated.
        /// </summary>
        private decimal _fpsds = 0;

        /// <summary>
        /// 行次
        /// </summary>
        public int SerialNumber
        {
            get { return _bxh; }
            set { _bxh = value; }
        }
        /// <summary>
        /// 列次
        /// </summary>
        public int LineNumber
        {
            get { return _lc; }
            set { _lc = value; }
        }
        /// <summary>
        /// 纳税人识别码（必填）
        /// </summary>
        public string TaxpayerId
        {
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }
        public string BranchName
        {
            get { return _fzjgmc; }
            set { _fzjgmc = value; }
        }
        public decimal OperatingRevenue
        {
            get { return _yysr; }
            set { _yysr = value; }
        }
        public decimal EmployeeCompensation
        {
            get { return _zgxc; }
            set { _zgxc = value; }
        }
        /// <summary>
        /// 资产总额（必填）
        /// </summary>
        public decimal TotalAssets
        {
            get { return _zcze; }
            set { _zcze = value; }
        }
        /// <summary>
        /// 分配比例
        /// </summary>
        public decimal AllocationRatio
        {
            get { return _fpbl; }
            set { _fpbl = value; }
        }
        /// <summary>
        /// 分配的所得税
        /// </summary>
        public decimal AllocatedIncomeTax
        {
            get { return _fpsds; }
            set { _fpsds = value; }
        }


    }
}
