/*
 * Serializable record of an application license. It holds a taxpayer ID, a system code and name, a
 * licensing base count, an optional expiry date and a licensed device number. Each is a plain
 * get/set pair that stores the value as given with no validation. Setters are written before
 * getters, but they behave the same.
 */
using System;

namespace Pelbevio.eTax.Common.Model
{
	/// <summary>
	/// 应用程序授权
	/// </summary>
	[Serializable]
	public class Sys_Auth
	{
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        private string _nsrsbh;
        public string NSRSBH
        {
            set { _nsrsbh = value; }
            get { return _nsrsbh; }
        }
        /// <summary>
        /// 系统代码
        /// </summary>
        private string _xtdm;
        public string XTDM
        {
            set { _xtdm = value; }
            get { return _xtdm; }
        }
        /// <summary>
        /// 系统名称
        /// </summary>
        private string _xtmc = "0";
        /// <summary>
        /// XTMC starts as the string "0" rather than null, while the other strings here start null.
        /// </summary>
        public string XTMC
        {
            set { _xtmc = value; }
            get { return _xtmc; }
        }
        /// <summary>
        /// 授权管理基数
        /// </summary>
        private int _sq_cj;
        public int SQ_CJ
        {
            set { _sq_cj = value; }
            get { return _sq_cj; }
        }
        /// <summary>
        /// 授权截止日期
        /// </summary>
        private DateTime? _sq_jzrq;
        /// <summary>
        /// Nullable, so a license record can carry no expiry date at all; readers must handle
        /// HasValue being false.
        /// </summary>
        public DateTime? SQ_JZRQ
        {
            set { _sq_jzrq = value; }
            get { return _sq_jzrq; }
        }
        /// <summary>
        /// 授权设备序号
        /// </summary>
        private string _sq_jqxh;
        public string SQ_JQXH
        {
            set { _sq_jqxh = value; }
            get { return _sq_jqxh; }
        }
	}
}
