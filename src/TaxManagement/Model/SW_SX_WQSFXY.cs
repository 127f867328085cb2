/*
 * Holds one record as eighteen string properties over private fields: a UUID, registration and
 * taxpayer identifiers, bank and account codes, several status values, and entry and change codes.
 * Each getter returns its field unchanged, and each setter stores the value without trimming,
 * parsing or checks. Every property is therefore null until set, and an empty string stays empty.
 * [Serializable] lets field-based formatters such as BinaryFormatter copy the private fields by
 * name.
 */
using System;
namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class SW_SX_WQSFXY
    {
        /// <summary>
        /// 数据UUID
        /// </summary>
        private string _sfxydjuuid;
        /// <summary>
        /// 批扣标识
        /// </summary>
        private string _pkbz;
        /// <summary>
        /// 登记序号
        /// </summary>
        private string _djxh;
        /// <summary>
        /// 税收主管税务机关代码
        /// </summary>
        private string _skssswjgDm;
        /// <summary>
        /// sfxyh has no summary. Like the other fields it is stored as given, and no setter checks
        /// it against djxh or nsrsbh.
        /// </summary>
        private string _sfxyh;
        /// <summary>
        /// 银行行别代码
        /// </summary>
        private string _yhhbDm;
        /// <summary>
        /// qsyhhh and khyhhh are separate fields, and assigning one never fills the other, so code
        /// that needs both must set both.
        /// </summary>
        private string _qsyhhh;
        /// <summary>
        /// 开户银行行号
        /// </summary>
        private string _khyhhh;
        /// <summary>
        /// 基本存款账户账号
        /// </summary>
        private string _jkzh;
        /// <summary>
        /// 基本存款账户账号名称
        /// </summary>
        private string _jkzhmc;
        /// <summary>
        /// sfxyyztgRq is plain text, so no format is enforced, and any comparison on it is a string
        /// comparison unless the caller parses it.
        /// </summary>
        private string _sfxyyztgRq;
        /// <summary>
        /// 行政区划市_代码
        /// </summary>
        private string _xzqhszDm;
        private string _yhyywdDm;
        /// <summary>
        /// sfxyztDm and sfxyyzxx are independent; changing one never updates the other, and no list
        /// of allowed codes is checked.
        /// </summary>
        private string _sfxyztDm;
        private string _sfxyyzxx;
        /// <summary>
        /// 录入人代码
        /// </summary>
        private string _lrrDm;
        /// <summary>
        /// 修改人代码
        /// </summary>
        private string _xgrDm;
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        private string _nsrsbh;
        /// <summary>
        /// The parameterless constructor leaves every field null, so a record that was never filled
        /// in returns null from each getter, not an empty string.
        /// </summary>
        public SW_SX_WQSFXY() { }
        /// <summary>
        /// 数据UUID
        /// </summary>
        public string sfxydjuuid
        {
            get { return _sfxydjuuid; }
            set { _sfxydjuuid = value; }
        }
        /// <summary>
        /// 批扣标识
        /// </summary>
        public string pkbz
        {
            get { return _pkbz; }
            set { _pkbz = value; }
        }
        /// <summary>
        /// 登记序号
        /// </summary>
        public string djxh
        {
            get { return _djxh; }
            set { _djxh = value; }
        }
        /// <summary>
        /// 税收主管税务机关代码
        /// </summary>
        public string skssswjgDm
        {
            get { return _skssswjgDm; }
            set { _skssswjgDm = value; }
        }
        public string sfxyh
        {
            get { return _sfxyh; }
            set { _sfxyh = value; }
        }
        /// <summary>
        /// 银行行别代码
        /// </summary>
        public string yhhbDm
        {
            get { return _yhhbDm; }
            set { _yhhbDm = value; }
        }
        public string qsyhhh
        {
            get { return _qsyhhh; }
            set { _qsyhhh = value; }
        }
        /// <summary>
        /// 开户银行行号
        /// </summary>
        public string khyhhh
        {
            get { return _khyhhh; }
            set { _khyhhh = value; }
        }
        /// <summary>
        /// 基本存款账户账号
        /// </summary>
        public string jkzh
        {
            get { return _jkzh; }
            set { _jkzh = value; }
        }
        /// <summary>
        /// 基本存款账户账号名称
        /// </summary>
        public string jkzhmc
        {
            get { return _jkzhmc; }
            set { _jkzhmc = value; }
        }
        public string sfxyyztgRq
        {
            get { return _sfxyyztgRq; }
            set { _sfxyyztgRq = value; }
        }
        /// <summary>
        /// 行政区划市_代码
        /// </summary>
        public string xzqhszDm
        {
            get { return _xzqhszDm; }
            set { _xzqhszDm = value; }
        }
        public string yhyywdDm
        {
            get { return _yhyywdDm; }
            set { _yhyywdDm = value; }
        }
        public string sfxyztDm
        {
            get { return _sfxyztDm; }
            set { _sfxyztDm = value; }
        }
        public string sfxyyzxx
        {
            get { return _sfxyyzxx; }
            set { _sfxyyzxx = value; }
        }
        /// <summary>
        /// 录入人代码
        /// </summary>
        public string lrrDm
        {
            // Setters never stamp lrrDm or xgrDm automatically, so whoever creates or edits a
            // record must assign them.
            get { return _lrrDm; }
            set { _lrrDm = value; }
        }
        /// <summary>
        /// 修改人代码
        /// </summary>
        public string xgrDm
        {
            get { return _xgrDm; }
            set { _xgrDm = value; }
        }
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string nsrsbh
        {
            // nsrsbh is held separately from djxh, and the class never derives one from the other.
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }
    }
}
