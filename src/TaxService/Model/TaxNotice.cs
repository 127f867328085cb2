/*
 * Holds one tax notice as a plain serializable data object: fourteen private string fields, each
 * exposed through a read/write property that stores and returns the value unchanged. No member
 * validates, trims, parses or converts, so times, levels and yes/no flags stay as whatever text
 * the caller supplied, and any property may be null until set.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// Runtime serialization under this attribute writes the private fields rather than the
    /// properties, so renaming a field changes the serialized form and can break reading data
    /// stored earlier.
    /// </summary>
    [Serializable]
    public class TaxNotice
    {
        ///<summary>
        ///ID
        ///</summary>
        private String _id;

        ///<summary>
        ///标题 
        ///</summary>
        private String _bt;

        /// <summary>
        /// Backs Channel and, like every other field here, starts as null.
        /// </summary>
        private String _ch;

        private String _zw;

        private String _sm;

        private String _tzsj;

        private String _fw;

        private String _fwbs;

        ///<summary>
        ///发布人代码
        ///</summary>
        private String _fbrdm;

        ///<summary>
        ///发布人名称
        ///</summary>
        private String _fbrmc;

        ///<summary>
        ///发布时间
        ///</summary>
        private String _fbsj;

        ///<summary>
        ///通知等级
        ///</summary>
        private String _tzdj;

        ///<summary>
        ///是否已读
        ///</summary>
        private String _sfyd;

        ///<summary>
        ///是否附件
        ///</summary>
        private String _sffj;

        ///<summary>
        ///ID
        ///</summary>
        public String ID
        {
            get { return _id; }
            set { _id = value; }
        }

        ///<summary>
        ///标题 
        ///</summary>
        public String Title
        {
            get { return _bt; }
            set { _bt = value; }
        }

        public String Channel
        {
            get { return _ch; }
            set { _ch = value; }
        }

        public String Content
        {
            get { return _zw; }
            set { _zw = value; }
        }

        public String Summary
        {
            get { return _sm; }
            set { _sm = value; }
        }

        /// <summary>
        /// Kept as text rather than a DateTime, so no format is enforced and any date ordering or
        /// comparison has to parse it first.
        /// </summary>
        public String NoticeTime
        {
            get { return _tzsj; }
            set { _tzsj = value; }
        }

        public String Scope
        {
            get { return _fw; }
            set { _fw = value; }
        }

        /// <summary>
        /// Stored separately from Scope; nothing in this class keeps the two consistent with each
        /// other.
        /// </summary>
        public String ScopeCode
        {
            get { return _fwbs; }
            set { _fwbs = value; }
        }

        ///<summary>
        ///发布人代码
        ///</summary>
        public String PublisherCode
        {
            get { return _fbrdm; }
            set { _fbrdm = value; }
        }

        ///<summary>
        ///发布人名称
        ///</summary>
        public String PublisherName
        {
            get { return _fbrmc; }
            set { _fbrmc = value; }
        }

        ///<summary>
        ///发布时间
        ///</summary>
        public String PublishTime
        {
            get { return _fbsj; }
            set { _fbsj = value; }
        }

        /// <summary>
        /// 通知等级
        /// </summary>
        public String Level
        {
            get { return _tzdj; }
            set { _tzdj = value; }
        }

        /// <summary>
        /// 是否已读
        /// </summary>
        public String IsRead
        {
            // A string rather than a bool, so any value is accepted, null included; what counts as
            // read is decided by the code that sets and reads it.
            get { return _sfyd; }
            set { _sfyd = value; }
        }

        /// <summary>
        /// 是否附件
        /// </summary>
        public String HasAttachment
        {
            get { return _sffj; }
            set { _sffj = value; }
        }
    }
}
