using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// One row of the owner equity change statement, holding six current-year and six prior-year
    /// capital figures plus other comprehensive income; everything starts at zero.
    /// </summary>
    [Serializable]
    public class OD_CW_YBQY_Syzqybdb
    {
        private int _bxh;
        private int _lc;
        private decimal _bn1 = 0M;
        private decimal _bn2 = 0M;
        private decimal _bn3 = 0M;
        private decimal _bn4 = 0M;
        private decimal _bn5 = 0M;
        private decimal _bn6 = 0M;
        private decimal _sn1 = 0M;
        private decimal _sn2 = 0M;
        private decimal _sn3 = 0M;
        private decimal _sn4 = 0M;
        private decimal _sn5 = 0M;
        private decimal _sn6 = 0M;
        private decimal _bnqtzhsy = 0M;
        private decimal _snqtzhsy = 0M;
        public OD_CW_YBQY_Syzqybdb()
        { }
        #region Model

        /// <summary>
        /// The XML summary on the next member calls it both sequence and row number; the name
        /// LC is kept as it stands.
        /// </summary>
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 序号 行次
        /// </summary>
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 本年数 实收资本（股本）其中：国家资本净额
        /// </summary>
        public decimal BN1
        {
            set { _bn1 = value; }
            get { return _bn1; }
        }
        /// <summary>
        /// 本年数 实收资本（股本）其中：国有法人资本净额
        /// </summary>
        public decimal BN2
        {
            set { _bn2 = value; }
            get { return _bn2; }
        }
        /// <summary>
        /// 本年数 实收资本（股本）其中：集体资本净额
        /// </summary>
        public decimal BN3
        {
            set { _bn3 = value; }
            get { return _bn3; }
        }
        /// <summary>
        /// 本年数 实收资本（股本）其中：民营资本净额
        /// </summary>
        public decimal BN4
        {
            set { _bn4 = value; }
            get { return _bn4; }
        }
        /// <summary>
        /// 本年数 实收资本（股本）其中：外商资本净额
        /// </summary>
        public decimal BN5
        {
            set { _bn5 = value; }
            get { return _bn5; }
        }
        /// <summary>
        /// 本年数 实收资本（股本）其中：个人商资本净额
        /// </summary>
        public decimal BN6
        {
            set { _bn6 = value; }
            get { return _bn6; }
        }
        /// <summary>
        /// 上年数 实收资本（股本）其中：国家资本净额
        /// </summary>
        public decimal SN1
        {
            set { _sn1 = value; }
            get { return _sn1; }
        }
        /// <summary>
        /// 上年数 实收资本（股本）其中：国有法人资本净额
        /// </summary>
        public decimal SN2
        {
            set { _sn2 = value; }
            get { return _sn2; }
        }
        /// <summary>
        /// 上年数 实收资本（股本）其中：集体资本净额
        /// </summary>
        public decimal SN3
        {
            set { _sn3 = value; }
            get { return _sn3; }
        }
        /// <summary>
        /// 上年数 实收资本（股本）其中：民营资本净额
        /// </summary>
        public decimal SN4
        {
            set { _sn4 = value; }
            get { return _sn4; }
        }
        /// <summary>
        /// 上年数 实收资本（股本）其中：外商资本净额
        /// </summary>
        public decimal SN5
        {
            set { _sn5 = value; }
            get { return _sn5; }
        }
        /// <summary>
        /// 上年数 实收资本（股本）其中：个人商资本净额
        /// </summary>
        public decimal SN6
        {
            set { _sn6 = value; }
            get { return _sn6; }
        }
        /// <summary>
        /// Kept apart from the six capital figures and not added into them here.
        /// </summary>
        public decimal BnQtzhsy
        {
            set { _bnqtzhsy = value; }
            get { return _bnqtzhsy; }
        }
        public decimal SnQtzhsy
        {
            set { _snqtzhsy = value; }
            get { return _snqtzhsy; }
        }
        #endregion Model

    }
}
