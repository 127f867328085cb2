/*
 * Holds one record as fifteen string properties over private fields that all start as
 * string.Empty, so an unset property reads as "" rather than null. The properties only read and
 * write those fields, with no checks or conversions. The class has no [Serializable] attribute, so
 * formatters that require it, such as BinaryFormatter, reject its instances.
 */
namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// The properties are declared before the fields they use; their order has no effect on
    /// behaviour.
    /// </summary>
    public class Ybnsrjybfzs
    {
        /// <summary>
        /// 减半负征税人定uuid
        /// </summary>
        public string Jybfzsrduuid { get => _jybfzsrduuid; set => _jybfzsrduuid = value; }
        /// <summary>
        /// 流程实例ID
        /// </summary>
        public string Lcslid { get => _lcslid; set => _lcslid = value; }
        /// <summary>
        /// 销售货物类型代码
        /// </summary>
        public string XshwlxDm { get => _xshwlxDm; set => _xshwlxDm = value; }
        /// <summary>
        /// 销售货物类型名称
        /// </summary>
        public string XshwlxMc { get => _xshwlxMc; set => _xshwlxMc = value; }
        /// <summary>
        /// 有效期起
        /// </summary>
        public string Yxqq { get => _yxqq; set => _yxqq = value; }
        /// <summary>
        /// 有效期止
        /// </summary>
        public string Yxqz { get => _yxqz; set => _yxqz = value; }
        /// <summary>
        /// 业务凭证UUID
        /// </summary>
        public string Ywpzuuid { get => _ywpzuuid; set => _ywpzuuid = value; }
        /// <summary>
        /// 删除标志
        /// </summary>
        public string Zfbz1 { get => _zfbz1; set => _zfbz1 = value; }
        /// <summary>
        /// 删除人代码
        /// </summary>
        public string ZfrDm { get => _zfrDm; set => _zfrDm = value; }
        /// <summary>
        /// 删除日期
        /// </summary>
        public string Zfrq1 { get => _zfrq1; set => _zfrq1 = value; }
        /// <summary>
        /// 录入人代码
        /// </summary>
        public string LrrDm { get => _lrrDm; set => _lrrDm = value; }
        /// <summary>
        /// 修改人代码
        /// </summary>
        public string XgrDm { get => _xgrDm; set => _xgrDm = value; }
        /// <summary>
        /// 修改日期
        /// </summary>
        public string Xgrq { get => _xgrq; set => _xgrq = value; }
        /// <summary>
        /// 数据归属地区
        /// </summary>
        public string Sjgsdq { get => _sjgsdq; set => _sjgsdq = value; }
        /// <summary>
        /// 选择项名称
        /// </summary>
        public string Xmmc { get => _xmmc; set => _xmmc = value; }

        /// <summary>
        /// Starting at string.Empty means a missing value reads as "", so callers test with
        /// string.IsNullOrEmpty; null appears only if a setter is given null.
        /// </summary>
        private string _jybfzsrduuid = string.Empty;
        private string _lcslid = string.Empty;
        /// <summary>
        /// The goods type code and name are separate fields with no link, so setting one leaves the
        /// other at "".
        /// </summary>
        private string _xshwlxDm = string.Empty;
        private string _xshwlxMc = string.Empty;
        /// <summary>
        /// The validity start and end are strings set independently, so no check that the start
        /// precedes the end happens here.
        /// </summary>
        private string _yxqq = string.Empty;
        private string _yxqz = string.Empty;
        private string _ywpzuuid = string.Empty;
        /// <summary>
        /// The delete flag, the deleting person's code and the delete date are independent, so
        /// setting the flag leaves the other two as "" unless they are assigned too.
        /// </summary>
        private string _zfbz1 = string.Empty;
        private string _zfrDm = string.Empty;
        private string _zfrq1 = string.Empty;
        private string _lrrDm = string.Empty;
        private string _lrrq = string.Empty;
        /// <summary>
        /// The modifier code and modification date are not stamped automatically; the caller must
        /// set both.
        /// </summary>
        private string _xgrDm = string.Empty;
        private string _xgrq = string.Empty;
        private string _sjgsdq = string.Empty;
        private string _xmmc = string.Empty;
    }
}
