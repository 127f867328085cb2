/*
 * Carries fourteen string values for one record, and each property passes straight through to its
 * own private field. Five values have a companion property ending in mc that is documented as its
 * name: bglx, jxlx, fplx, fpDm and dwDm. The class stores each half independently, so callers must
 * set both consistently. Nothing is validated or converted, and a fresh instance has every
 * property null.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class SW_SX_FP_GS    //发票挂失
    {
        #region Private Variables
        private string _bglx;
        private string _bglxmc;
        private string _jxlx;
        private string _jxlxmc;
        private string _fplx;
        private string _fplxmc;
        private string _fpDm;
        private string _fpDmmc;
        private string _dsrq;
        private string _dwDm;
        private string _dwDmmc;
        /// <summary>
        /// _fs is a string, so a count such as 5 is stored as "5". Summing or comparing counts
        /// needs parsing first, and a non-numeric value is not rejected here.
        /// </summary>
        private string _fs;
        /// <summary>
        /// _fpqshm and _fpzzhm are kept separately, with no check that the start comes before the
        /// end. As strings they compare correctly only at equal length, since "99" sorts after
        /// "100".
        /// </summary>
        private string _fpqshm;
        private string _fpzzhm;
        #endregion 

        #region Constructors
        public SW_SX_FP_GS()
        {
        }
        #endregion Constructors 

        #region Public Properties

        /// <summary>
        /// 变更类型
        /// </summary>
        public string bglx
        {
            get { return _bglx; }
            set { _bglx = value; }
        }
        /// <summary>
        /// 变更类型名称
        /// </summary>
        public string bglxmc
        {
            get { return _bglxmc; }
            set { _bglxmc = value; }
        }
        /// <summary>
        /// 解挂类型
        /// </summary>
        public string jxlx
        {
            get { return _jxlx; }
            set { _jxlx = value; }
        }
        /// <summary>
        /// 解挂类型名称
        /// </summary>
        public string jxlxmc
        {
            get { return _jxlxmc; }
            set { _jxlxmc = value; }
        }

        /// <summary>
        /// 发票种类
        /// </summary>
        public string fplx
        {
            get { return _fplx; }
            set { _fplx = value; }
        }
        /// <summary>
        /// 发票种类名称
        /// </summary>
        public string fplxmc
        {
            get { return _fplxmc; }
            set { _fplxmc = value; }
        }

        /// <summary>
        /// 发票代码
        /// </summary>
        public string fpDm
        {
            get { return _fpDm; }
            set { _fpDm = value; }
        }
        /// <summary>
        /// 发票代码名称
        /// </summary>
        public string fpDmmc
        {
            get { return _fpDmmc; }
            set { _fpDmmc = value; }
        }
        /// <summary>
        /// 登输入日期
        /// </summary>
        public string dsrq
        {
            // Stored as free text, so no date format is enforced and any string is accepted.
            get { return _dsrq; }
            set { _dsrq = value; }
        }
        //发票起始号码
        public string fpqshm
        {
            get { return _fpqshm; }
            set { _fpqshm = value; }
        }
        //发票终止号码
        public string fpzzhm
        {
            get { return _fpzzhm; }
            set { _fpzzhm = value; }
        }
        /// <summary>
        /// 单位代码
        /// </summary>
        public string dwDm
        {
            get { return _dwDm; }
            set { _dwDm = value; }
        }
        /// <summary>
        /// 单位代码名称
        /// </summary>
        public string dwDmmc
        {
            get { return _dwDmmc; }
            set { _dwDmmc = value; }
        }
        /// <summary>
        /// 份数
        /// </summary>
        public string fs
        {
            get { return _fs; }
            set { _fs = value; }
        }


        #endregion

    }
}
