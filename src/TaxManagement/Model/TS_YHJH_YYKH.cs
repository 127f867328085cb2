/*
 * Holds twenty-one string values through PascalCase properties over camelCase private fields, with
 * no behaviour beyond get and set. Three values come with a separate companion property: Khcs with
 * KhcsNmae, Khqx with KhqxName and Slwd with SlwdName. The class never fills a companion from its
 * partner, so the caller sets both. Neighbouring model classes use lowercase property names such
 * as djxh, so code that maps by exact, case-sensitive name must account for the capitals here.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class TS_YHJH_YYKH
    {
        #region Private Variables
        /// <summary>
        /// _bxh holds text even when digits are put in it, so sorting by Bxh as strings puts "10"
        /// before "9".
        /// </summary>
        private string _bxh;
        private string _djxh;
        private string _qymc;
        private string _tyshxydm;
        private string _yyzzhm;
        private string _khcs;
        private string _khcsNmae;
        private string _khqx;
        private string _khqxName;
        private string _slwd;
        private string _slwdName;
        private string _jyzk;
        private string _qylx;
        private string _sqdbrxm;
        /// <summary>
        /// _sqdbrdh is kept as a string, so leading zeros and separators survive exactly as
        /// entered.
        /// </summary>
        private string _sqdbrdh;
        private string _fddbrxm;
        /// <summary>
        /// _yyblrq is plain text, so no format is enforced, and comparisons between values go
        /// character by character.
        /// </summary>
        private string _yyblrq;
        /// <summary>
        /// _scjyqxq and _scjyqxz are independent strings. Nothing checks that both are set or how
        /// they relate, so such rules live in callers.
        /// </summary>
        private string _scjyqxq;
        private string _scjyqxz;
        private string _scjydz;
        private string _jyfw;
        #endregion 
 
        #region Constructors
        /// <summary>
        /// The constructor is empty, so all twenty-one properties start null, and readers of an
        /// unfilled instance see null rather than empty text.
        /// </summary>
        public TS_YHJH_YYKH()
        {
        }
        #endregion Constructors 
 
        #region Public Properties
        /// <summary>
        /// 表序号
        /// </summary>
        public string Bxh
        {
            // Getters return the stored reference unchanged, and setters store values without
            // trimming or length checks. The same holds for every property below.
            get { return _bxh; }
            set { _bxh = value; }
        }
        /// <summary>
        /// 企业名称
        /// </summary>
        public string Qymc
        {
            get { return _qymc; }
            set { _qymc = value; }
        }
        /// <summary>
        /// 统一社会信用代码
        /// </summary>
        public string Tyshxydm
        {
            // Tyshxydm and Yyzzhm are stored side by side with no rule that one or both be
            // present, so callers decide which to fill.
            get { return _tyshxydm; }
            set { _tyshxydm = value; }
        }
        /// <summary>
        /// 营业执照号码
        /// </summary>
        public string Yyzzhm
        {
            get { return _yyzzhm; }
            set { _yyzzhm = value; }
        }
        public string Djxh
        {
            get { return _djxh; }
            set { _djxh = value; }
        }
        /// <summary>
        /// 客户城市
        /// </summary>
        public string Khcs
        {
            get { return _khcs; }
            set { _khcs = value; }
        }
        public string KhcsNmae
        {
            get { return _khcsNmae; }
            set { _khcsNmae = value; }
        }
        /// <summary>
        /// 客户区县
        /// </summary>
        public string Khqx
        {
            get { return _khqx; }
            set { _khqx = value; }
        }
        public string KhqxName
        {
            get { return _khqxName; }
            set { _khqxName = value; }
        }
        /// <summary>
        /// 受理网点
        /// </summary>
        public string Slwd
        {
            get { return _slwd; }
            set { _slwd = value; }
        }
        public string SlwdName
        {
            get { return _slwdName; }
            set { _slwdName = value; }
        }
        /// <summary>
        /// 经营状况
        /// </summary>
        public string Jyzk
        {
            get { return _jyzk; }
            set { _jyzk = value; }
        }
        /// <summary>
        /// 企业类型
        /// </summary>
        public string Qylx
        {
            get { return _qylx; }
            set { _qylx = value; }
        }
        /// <summary>
        /// 授权代表人姓名
        /// </summary>
        public string Sqdbrxm
        {
            get { return _sqdbrxm; }
            set { _sqdbrxm = value; }
        }
        /// <summary>
        /// 授权代表人电话
        /// </summary>
        public string Sqdbrdh
        {
            get { return _sqdbrdh; }
            set { _sqdbrdh = value; }
        }
        /// <summary>
        /// 法定代表人姓名
        /// </summary>
        public string Fddbrxm
        {
            get { return _fddbrxm; }
            set { _fddbrxm = value; }
        }
        /// <summary>
        /// 营业办理日期
        /// </summary>
        public string Yyblrq
        {
            get { return _yyblrq; }
            set { _yyblrq = value; }
        }
        /// <summary>
        /// 生产经营期限起
        /// </summary>
        public string Scjyqxq
        {
            get { return _scjyqxq; }
            set { _scjyqxq = value; }
        }
        /// <summary>
        /// 生产经营期限止
        /// </summary>
        public string Scjyqxz
        {
            get { return _scjyqxz; }
            set { _scjyqxz = value; }
        }
        /// <summary>
        /// 生产经营地址
        /// </summary>
        public string Scjydz
        {
            get { return _scjydz; }
            set { _scjydz = value; }
        }
        /// <summary>
        /// 经营范围
        /// </summary>
        public string Jyfw
        {
            get { return _jyfw; }
            set { _jyfw = value; }
        }
        #endregion 
    }
}
