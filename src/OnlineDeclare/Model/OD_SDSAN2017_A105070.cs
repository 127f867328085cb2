/*
 * Models one row of the A105070 table as serializable plain data. Row and column positions are
 * integers, XMMC is a text label, and seven decimal? amount columns can each be left null
 * independently of the others. Eight string fields named BY1 to BY8 follow the amounts. Each
 * property is a direct pass-through to its private field, whose name is the same text in lower
 * case with an underscore prefix. There is no computation, validation or relation enforced between
 * the columns.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
    [Serializable]
    public class OD_SDSAN2017_A105070
    {
        /// <summary>
        /// Field order matches property order, and each field backs exactly one property of the
        /// same letters.
        /// </summary>
        private int _bxh;
        private int _lc;
        private string _xmmc;
        /// <summary>
        /// Each amount is decimal? with no initializer, so every amount column of a new row is null
        /// until set, and null is distinct from 0.
        /// </summary>
        private decimal? _zzje;
        private decimal? _yqndjzkkcdjze;
        private decimal? _assgdjsdkcxe;
        private decimal? _ssje;
        private decimal? _nstzje;
        private decimal? _nstjje;
        private decimal? _kjzyhndkcdjze;
        /// <summary>
        /// BY1 to BY8 default to null and accept any string, including empty.
        /// </summary>
        private string _by1;
        private string _by2;
        private string _by3;
        private string _by4;
        private string _by5;
        private string _by6;
        private string _by7;
        private string _by8;

        /// <summary>
        /// The empty constructor leaves BXH and LC at 0 and every other member null.
        /// </summary>
        public OD_SDSAN2017_A105070()
        { }
        #region Model


        /// <summary>
        /// BXH and LC are non-nullable ints, so an unset row or column reads as 0 rather than null.
        /// </summary>
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 序号
        /// </summary>
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string XMMC
        {
            set { _xmmc = value; }
            get { return _xmmc; }
        }
        /// <summary>
        /// ZZJE begins the run of nullable amount properties; setting one never changes another.
        /// </summary>
        public decimal? ZZJE
        {
            set { _zzje = value; }
            get { return _zzje; }
        }
        public decimal? YQNDJZKKCDJZE
        {
            set { _yqndjzkkcdjze = value; }
            get { return _yqndjzkkcdjze; }
        }
        public decimal? ASSGDJSDKCXE
        {
            set { _assgdjsdkcxe = value; }
            get { return _assgdjsdkcxe; }
        }
        public decimal? SSJE
        {
            set { _ssje = value; }
            get { return _ssje; }
        }
        public decimal? NSTZJE
        {
            set { _nstzje = value; }
            get { return _nstzje; }
        }
        public decimal? NSTJJE
        {
            set { _nstjje = value; }
            get { return _nstjje; }
        }
        public decimal? KJZYHNDKCDJZE
        {
            set { _kjzyhndkcdjze = value; }
            get { return _kjzyhndkcdjze; }
        }
        /// <summary>
        /// The BY properties pass values straight through to their fields, with no trimming or
        /// length limit.
        /// </summary>
        public string BY1
        {
            set { _by1 = value; }
            get { return _by1; }
        }
        public string BY2
        {
            set { _by2 = value; }
            get { return _by2; }
        }
        public string BY3
        {
            set { _by3 = value; }
            get { return _by3; }
        }
        public string BY4
        {
            set { _by4 = value; }
            get { return _by4; }
        }
        public string BY5
        {
            set { _by5 = value; }
            get { return _by5; }
        }
        public string BY6
        {
            set { _by6 = value; }
            get { return _by6; }
        }
        public string BY7
        {
            set { _by7 = value; }
            get { return _by7; }
        }
        public string BY8
        {
            set { _by8 = value; }
            get { return _by8; }
        }
        #endregion Model

    }
}
