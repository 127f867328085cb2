/*
 * Serializable record of one taxpayer's assessment row, holding identifiers and codes as strings,
 * validity dates as YYYYMMDD text, two nullable decimals and an int serial number. Every property
 * just reads or writes its private field. Date formats, code lists and the Y/N validity flag are
 * never checked here, so the object holds exactly what its loader or caller assigned.
 */
using System;

namespace Pelbevio.eTax.Fpyy.Model
{
    [Serializable()]
    public class FP_SFRDXX
    {

        private string _nsrsbh;
        private string _rdpzuuid;
        private string _djxh;
        private string _zfsbz;
        private string _rdzsuuid;
        private string _zsxmdm;
        private string _zspmdm;
        private string _rdyxqq;
        private string _rdyxqz;
        private string _hydm;
        private string _sbqxdm;
        private string _nsqxdm;
        private decimal? _slhdwse;
        private string _yskmdm;
        private decimal? _zsl;
        private string _ysfpbldm;
        private string _skgkdm;
        private string _jkqxdm;
        private string _zsdlfsdm;
        private string _zgswskfjdm;
        private string _lrrdm;
        private string _lrrq;
        private string _xgrq;
        private string _sjgsdq;
        private string _yxbz;
        private int _serialnumber;

        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string NSRSBH
        {
            // Stored as given, with no trimming or case change applied.
            set { _nsrsbh = value; }
            get { return _nsrsbh; }
        }

        /// <summary>
        /// 认定凭证UUID    
        /// </summary>
        public string RDPZUUID
        {
            set { _rdpzuuid = value; }
            get { return _rdpzuuid; }
        }
        /// <summary>
        /// 登记序号
        /// </summary>
        public string DJXH
        {
            // Kept as a string, so any leading zeros in the value are preserved.
            set { _djxh = value; }
            get { return _djxh; }
        }
        /// <summary>
        /// 废失标志  
        /// </summary>
        public string ZFSBZ
        {
            set { _zfsbz = value; }
            get { return _zfsbz; }
        }

        public string RDZSUUID
        {
            // Has no summary of its own. Like RDPZUUID it is a plain string, and nothing here
            // relates the two.
            set { _rdzsuuid = value; }
            get { return _rdzsuuid; }
        }
        /// <summary>
        /// 征收项目代码
        /// </summary>
        public string ZSXMDM
        {
            set { _zsxmdm = value; }
            get { return _zsxmdm; }
        }
        /// <summary> 
        /// 征收品目代码
        /// </summary>
        public string ZSPMDM
        {
            set { _zspmdm = value; }
            get { return _zspmdm; }
        }
        /// <summary>
        /// 认定有效期起期 “YYYYMMDD”
        /// </summary> 
        public string RDYXQQ
        {
            // Because the value is kept as YYYYMMDD text, two such strings of equal length compare
            // in the same order as the dates they spell. No parsing happens here.
            set { _rdyxqq = value; }
            get { return _rdyxqq; }
        }
        /// <summary>
        /// 认定有效期止期 “YYYYMMDD”
        /// </summary>
        public string RDYXQZ
        {
            // Nothing ensures RDYXQZ is on or after RDYXQQ, so any check of that order belongs to
            // the caller.
            set { _rdyxqz = value; }
            get { return _rdyxqz; }
        }
        /// <summary>
        /// 行业代码
        /// </summary>
        public string HYDM
        {
            set { _hydm = value; }
            get { return _hydm; }
        }
        /// <summary>
        /// 申报期限代码
        /// </summary>
        public string SBQXDM
        {
            set { _sbqxdm = value; }
            get { return _sbqxdm; }
        }
        /// <summary>
        /// 纳税期限代码
        /// </summary>
        public string NSQXDM
        {
            set { _nsqxdm = value; }
            get { return _nsqxdm; }
        }
        /// <summary>
        /// 数量/货物和劳务合计数－小规模纳税人
        /// </summary>     
        public decimal? SLHDWSE
        {
            // Nullable, so null means no value was set, which differs from 0.
            set { _slhdwse = value; }
            get { return _slhdwse; }
        }
        public string YSKMDM
        {
            set { _yskmdm = value; }
            get { return _yskmdm; }
        }
        public decimal? ZSL
        {
            // Also nullable. The class applies no rounding or range check to this value.
            set { _zsl = value; }
            get { return _zsl; }
        }
        public string YSFPBLDM
        {
            set { _ysfpbldm = value; }
            get { return _ysfpbldm; }
        }
        /// <summary>
        /// 收款国库代码
        /// </summary>
        public string SKGKDM
        {
            set { _skgkdm = value; }
            get { return _skgkdm; }
        }
        /// <summary>
        /// 缴款期限代码           
        /// </summary>
        public string JKQXDM
        {
            set { _jkqxdm = value; }
            get { return _jkqxdm; }
        }
        /// <summary>
        /// 征收代理方式代码
        /// </summary>
        public string ZSDLFSDM
        {
            set { _zsdlfsdm = value; }
            get { return _zsdlfsdm; }
        }
        /// <summary>
        /// 主管税务所（科、分局）代码
        /// </summary>
        public string ZGSWSKFJDM
        {
            set { _zgswskfjdm = value; }
            get { return _zgswskfjdm; }
        }
        /// <summary>
        /// 录入人代码  
        /// </summary>
        public string LRRDM
        {
            set { _lrrdm = value; }
            get { return _lrrdm; }
        }
        /// <summary>
        /// 录入日期   
        /// </summary>
        public string LRRQ
        {
            // LRRQ and XGRQ are text with no format fixed by this class, unlike the YYYYMMDD note
            // on the validity dates.
            set { _lrrq = value; }
            get { return _lrrq; }
        }
        /// <summary>
        /// 修改日期
        /// </summary>
        public string XGRQ
        {
            set { _xgrq = value; }
            get { return _xgrq; }
        }
        /// <summary>
        /// 数据归属地区代码  
        /// </summary>
        public string SJGSDQ
        {
            set { _sjgsdq = value; }
            get { return _sjgsdq; }
        }
        /// <summary>
        /// CHAR D 有效标志(Y 有效 N 无效) MIS表增加此字段，并作为索引允许空。(SEQTABLE无此字段)
        /// </summary>
        public string YXBZ
        {
            set { _yxbz = value; }
            // Compare against "Y" to test this flag, because any other text, null included, is
            // stored as given.
            get { return _yxbz; }
        }
        public int SerialNumber
        {
            // A plain int that defaults to 0, so unlike the nullable decimals, an unset
            // SerialNumber reads as 0.
            set { _serialnumber = value; }
            get { return _serialnumber; }
        }
    }
}
