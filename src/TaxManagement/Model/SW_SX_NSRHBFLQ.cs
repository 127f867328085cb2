/*
 * Holds seven text values for one prior taxpayer entry, each behind a property whose getter and
 * setter read and write its backing field unchanged. No constructor is declared, so the implicit
 * one leaves every value null until set.
 */
using System;


namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// Serialization by formatters records these private fields by name, so renaming them changes
    /// what older serialized data maps to.
    /// </summary>
    [Serializable]
    public class MergerPreviousTaxpayer
    {
        #region Fields

        private string _nsrmc;

        private string _nsrsbh;

        private string _fzr;

        private string _scjydz;

        /// <summary>
        /// The change type is free text, and no list of allowed values is checked here.
        /// </summary>
        private string _bglx;

        /// <summary>
        /// The signed-for flag is a string, so callers must agree on how yes and no are written;
        /// null means it was never set.
        /// </summary>
        private string _sfqs;

        /// <summary>
        /// The sequence number is stored as text, so leading zeros and long digit strings come back
        /// exactly as given.
        /// </summary>
        private string _djxh;

        #endregion

        #region Properties

        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string nsrmc
        {
            get
            {
                return _nsrmc;
            }
            set
            {
                // Stores the name as given, with no trimming or length limit.
                _nsrmc = value;
            }
        }

        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string nsrsbh
        {
            get
            {
                return _nsrsbh;
            }
            set
            {
                _nsrsbh = value;
            }
        }

        /// <summary>
        /// 负责人
        /// </summary>
        public string fzr
        {
            get
            {
                return _fzr;
            }
            set
            {
                _fzr = value;
            }
        }

        /// <summary>
        /// 生产经营地址
        /// </summary>
        public string scjydz
        {
            get
            {
                return _scjydz;
            }
            set
            {
                _scjydz = value;
            }
        }

        /// <summary>
        /// 变更类型
        /// </summary>
        public string bglx
        {
            get
            {
                return _bglx;
            }
            set
            {
                _bglx = value;
            }
        }

        /// <summary>
        /// 是否签收
        /// </summary>
        public string sfqs
        {
            get
            {
                return _sfqs;
            }
            set
            {
                _sfqs = value;
            }
        }

        /// <summary>
        /// 登记序号
        /// </summary>
        public string djxh
        {
            get
            {
                return _djxh;
            }
            set
            {
                _djxh = value;
            }
        }

        #endregion
    }
}
