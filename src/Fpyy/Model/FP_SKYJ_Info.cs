/*
 * Record for one warning row: report month and time, invoice count, tax and amount, invoice kind
 * name and code, warning mode and sheet count, all as strings. Every field except _fpzldm starts
 * as an empty string, so unset values read as "", while an unset Fpzldm reads as null.
 */
namespace Pelbevio.eTax.Fpyy.Model
{
    public class FP_SKYJ_Info
    {
          #region
        /// <summary>
        /// 序号
        /// </summary>
        private string _xh = string.Empty;
        /// <summary>
        /// 报送月份（YYYYYM）
        /// </summary>
        private string _bsyf = string.Empty;
        /// <summary>
        /// 报送时间(yyyyMMdd)
        /// </summary>
        private string _bssj = string.Empty;
        /// <summary>
        /// 发票份数
        /// </summary>
        private string _fpfs = string.Empty;
        /// <summary>
        /// 税额
        /// </summary>
        private string _se = string.Empty;
        /// <summary>
        /// 金额
        /// </summary>
        private string _je = string.Empty;
        /// <summary>
        /// 发票种类名称
        /// </summary>
        private string _fpzlmc = string.Empty;
        /// <summary>
        /// 预警方式
        /// </summary>
        private string _yjfs = string.Empty;
        /// <summary>
        /// 张数
        /// </summary>
        private string _zs = string.Empty;
        /// <summary>
        /// 发票种类代码
        /// </summary>
        private string _fpzldm;        

        /// <summary>
        /// 序号
        /// </summary>
        public string Xh
        {
            get
            {
                return _xh;
            }
            set
            {
                // Xh is a string, so ordering rows by it sorts as text: "10" comes before "9"
                // unless the values have the same length.
                _xh = value;
            }
        }
        /// <summary>
        /// 报送月份（YYYYYM）
        /// </summary>
        public string Bsyf
        {
            get
            {
                // Holds the month in the text form its note gives. No length or digit check
                // happens on set.
                return _bsyf;
            }
            set
            {
                _bsyf = value;
            }
        }
        /// <summary>
        /// 报送时间(yyyyMMdd)
        /// </summary>
        public string Bssj
        {
            get
            {
                return _bssj;
            }
            set
            {
                _bssj = value;
            }
        }
        /// <summary>
        /// 发票份数
        /// </summary>
        public string Fpfs
        {
            get
            {
                // Counts and money values here are text, so summing or comparing them needs
                // parsing first. An unset value is "", which decimal.Parse rejects, so check for
                // empty before converting.
                return _fpfs;
            }
            set
            {
                _fpfs = value;
            }
        }
        /// <summary>
        /// 税额
        /// </summary>
        public string Se
        {
            get
            {
                // Se and Je are independent strings, and nothing here checks that they agree with
                // each other or with Fpfs.
                return _se;
            }
            set
            {
                _se = value;
            }
        }
        /// <summary>
        /// 金额
        /// </summary>
        public string Je
        {
            get
            {
                return _je;
            }
            set
            {
                _je = value;
            }
        }
        /// <summary>
        /// 发票种类名称
        /// </summary>
        public string Fpzlmc
        {
            get
            {
                return _fpzlmc;
            }
            set
            {
                _fpzlmc = value;
            }
        }
        /// <summary>
        /// 预警方式
        /// </summary>
        public string Yjfs
        {
            // The setter accepts any text for the warning mode, with no code list applied.
            get
            {
                return _yjfs;
            }
            set
            {
                _yjfs = value;
            }
        }
        /// <summary>
        /// 张数
        /// </summary>
        public string Zs
        {
            get
            {
                // Zs and Fpfs are separate fields, and this class does not keep them equal.
                return _zs;
            }
            set
            {
                _zs = value;
            }
        }
        /// <summary>
        /// 发票种类代码
        /// </summary>
        public string Fpzldm
        {
            get
            {
                // Callers that join or compare on Fpzldm need a null check that the other
                // properties here do not.
                return _fpzldm;
            }
            set
            {
                _fpzldm = value;
            }
        }
        #endregion
    }
}
