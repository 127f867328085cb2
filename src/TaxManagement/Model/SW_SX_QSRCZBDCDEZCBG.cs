/*
 * Holds one application record with applicant, asset, disposal and transferee details, all as
 * strings in private fields behind get/set properties. Nothing is computed or validated: areas,
 * values and dates are text, and unset members read as null. The summaries sit above the private
 * fields rather than the public properties, so they do not appear as property documentation for
 * callers. Serializable lets runtime formatters persist the private fields by name.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class RealEstateTransferRecord
    {
        /// <summary>
        /// 纳税人名称
        /// </summary>
        private string _nsrmc;
        public string nsrmc
        {
            get { return _nsrmc; }
            set { _nsrmc = value; }
        }
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        private string _nsrsbh;
        public string nsrsbh
        {
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }
        /// <summary>
        /// 申请日期
        /// </summary>
        private string _sqrq;
        /// <summary>
        /// The application date is text in whatever format the caller uses; no parsing happens
        /// here.
        /// </summary>
        public string sqrq
        {
            get { return _sqrq; }
            set { _sqrq = value; }
        }
        /// <summary>
        /// 申请人名称
        /// </summary>
        private string _sqrmc;
        public string sqrmc
        {
            get { return _sqrmc; }
            set { _sqrmc = value; }
        }
        /// <summary>
        /// 登记序号
        /// </summary>
        private string _djxh;
        public string djxh
        {
            get { return _djxh; }
            set { _djxh = value; }
        }
        private string _ewbhxh;
        public string ewbhxh
        {
            get { return _ewbhxh; }
            set { _ewbhxh = value; }
        }
        /// <summary>
        /// 土地座落
        /// </summary>
        private string _zczldm;
        /// <summary>
        /// zczldm and zczl are two separate strings; the class does not derive the text from the
        /// code or the code from the text.
        /// </summary>
        public string zczldm
        {
            get { return _zczldm; }
            set { _zczldm = value; }
        }
        private string _zczl;
        public string zczl
        {
            get { return _zczl; }
            set { _zczl = value; }
        }
        /// <summary>
        /// 土地名称
        /// </summary>
        private string _zcmc;
        public string zcmc
        {
            get { return _zcmc; }
            set { _zcmc = value; }
        }
        /// <summary>
        /// 不动产权证书号
        /// </summary>
        private string _bdccqzsh;
        /// <summary>
        /// The certificate number is text, so leading zeros and letters survive exactly as entered.
        /// </summary>
        public string bdccqzsh
        {
            get { return _bdccqzsh; }
            set { _bdccqzsh = value; }
        }
        /// <summary>
        /// 不动产座落
        /// </summary>
        private string _bdczld;
        public string bdczld
        {
            get { return _bdczld; }
            set { _bdczld = value; }
        }
        private string _zcxh;
        public string zcxh
        {
            get { return _zcxh; }
            set { _zcxh = value; }
        }
        /// <summary>
        /// zcyz and zcjz are two separate value strings; nothing computes one from the other, so
        /// any relation between them is left to the caller.
        /// </summary>
        private string _zcyz;
        public string zcyz
        {
            get { return _zcyz; }
            set { _zcyz = value; }
        }
        private string _zcjz;
        public string zcjz
        {
            get { return _zcjz; }
            set { _zcjz = value; }
        }
        /// <summary>
        /// cffs and cffsdm are set separately, so updating one leaves the other unchanged.
        /// </summary>
        private string _cffs;
        public string cffs
        {
            get { return _cffs; }
            set { _cffs = value; }
        }
        private string _cffsdm;
        public string cffsdm
        {
            get { return _cffsdm; }
            set { _cffsdm = value; }
        }
        private string _cfjg;
        public string cfjg
        {
            get { return _cfjg; }
            set { _cfjg = value; }
        }
        /// <summary>
        /// 受让方纳税人识别号
        /// </summary>
        private string _jsrnsrsbh;
        /// <summary>
        /// The transferee's identifier, name, phone and addresses are plain strings with no format
        /// check, so an empty or malformed value is stored as given.
        /// </summary>
        public string jsrnsrsbh
        {
            get { return _jsrnsrsbh; }
            set { _jsrnsrsbh = value; }
        }
        /// <summary>
        /// 受让方名称
        /// </summary>
        private string _jsrnsrmc;
        public string jsrnsrmc
        {
            get { return _jsrnsrmc; }
            set { _jsrnsrmc = value; }
        }
        /// <summary>
        /// 联系人电话
        /// </summary>
        private string _jsrlxdh;
        public string jsrlxdh
        {
            get { return _jsrlxdh; }
            set { _jsrlxdh = value; }
        }
        /// <summary>
        /// 受让方户籍省份
        /// </summary>
        private string _xzqhsf;
        /// <summary>
        /// The province, city and district strings are independent; the class does not check that
        /// the district lies within the city or the city within the province.
        /// </summary>
        public string xzqhsf
        {
            get { return _xzqhsf; }
            set { _xzqhsf = value; }
        }
        /// <summary>
        /// 受让方户籍地市
        /// </summary>
        private string _xzqhds;
        public string xzqhds
        {
            get { return _xzqhds; }
            set { _xzqhds = value; }
        }
        /// <summary>
        /// 受让方户籍区县
        /// </summary>
        private string _xzqhqx;
        public string xzqhqx
        {
            get { return _xzqhqx; }
            set { _xzqhqx = value; }
        }
        /// <summary>
        /// 受让方户籍详址
        /// </summary>
        private string _jdxzdm;
        public string jdxzdm
        {
            get { return _jdxzdm; }
            set { _jdxzdm = value; }
        }
        /// <summary>
        /// 受让方办公地址
        /// </summary>
        private string _jsrbgdz;
        public string jsrbgdz
        {
            get { return _jsrbgdz; }
            set { _jsrbgdz = value; }
        }
        /// <summary>
        /// 受让方住址
        /// </summary>
        private string _jsrzz;
        public string jsrzz
        {
            get { return _jsrzz; }
            set { _jsrzz = value; }
        }
        /// <summary>
        /// 建房面积
        /// </summary>
        private string _jzmj;
        /// <summary>
        /// The area is text, so "120" and "120.00" are different strings; it has to be parsed
        /// before comparing or summing.
        /// </summary>
        public string jzmj
        {
            get { return _jzmj; }
            set { _jzmj = value; }
        }
        private string _sl;
        public string sl
        {
            get { return _sl; }
            set { _sl = value; }
        }
        /// <summary>
        /// 录入标志
        /// </summary>
        private string _insertbz;
        /// <summary>
        /// insertbz is a flag string with no allowed values defined here; the class itself neither
        /// sets nor reads it.
        /// </summary>
        public string insertbz
        {
            get { return _insertbz; }
            set { _insertbz = value; }
        }
        /// <summary>
        /// 受理日期
        /// </summary>
        private string _slrq;

        private string _jsrdzls;
        public string jsrdzls
        {
            get { return _jsrdzls; }
            set { _jsrdzls = value; }
        }
    }
}
