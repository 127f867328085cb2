/*
 * Holds one goods line as text in private fields behind get/set properties that do no checks. Link
 * identifiers, goods details and audit stamps are all plain strings, so quantities, weights and
 * dates are never parsed, and unset values read as null. It is marked serializable, so runtime
 * formatters persist the private fields by name.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class ChangeGoodsRecord
    {
        /// <summary>
        /// hwuuid has the same name and type as the hwuuid in TS_KQYHX_HF, but neither class links
        /// them; any matching is done by callers comparing the strings.
        /// </summary>
        private string _hwuuid;

        /// <summary>
        ///货物UUID
        /// </summary>
        public string hwuuid
        {
            get { return _hwuuid; }
            set { _hwuuid = value; }
        }
        /// <summary>
        /// The certificate UUID, registration number and process instance id are stored as given;
        /// the class does not check that the records they point to exist.
        /// </summary>
        private string _wcjyzmuuid;

        /// <summary>
        ///外出经营证明UUID
        /// </summary>
        public string wcjyzmuuid
        {
            get { return _wcjyzmuuid; }
            set { _wcjyzmuuid = value; }
        }
        private string _djxh;

        /// <summary>
        ///登记序号
        /// </summary>
        public string djxh
        {
            get { return _djxh; }
            set { _djxh = value; }
        }
        private string _lcslid;

        /// <summary>
        ///流程实例ID
        /// </summary>
        public string lcslid
        {
            get { return _lcslid; }
            set { _lcslid = value; }
        }
        private string _wcjyhwmc;

        /// <summary>
        ///外出经营货物名称
        /// </summary>
        public string wcjyhwmc
        {
            get { return _wcjyhwmc; }
            set { _wcjyhwmc = value; }
        }
        /// <summary>
        /// Quantity and weight are strings with no unit field, so any unit has to be agreed by
        /// callers; neither value is parsed or checked for being positive.
        /// </summary>
        private string _wcjyhwsl;

        /// <summary>
        ///外出经营货物数量
        /// </summary>
        public string wcjyhwsl
        {
            get { return _wcjyhwsl; }
            set { _wcjyhwsl = value; }
        }
        private string _wcjyhwxsdd;

        /// <summary>
        ///外出经营货物销售地点
        /// </summary>
        public string wcjyhwxsdd
        {
            get { return _wcjyhwxsdd; }
            set { _wcjyhwxsdd = value; }
        }
        /// <summary>
        /// The start and end of the validity period are separate strings with no ordering check
        /// between them.
        /// </summary>
        private string _wcjyhwyxqxq;

        /// <summary>
        ///外出经营货物有效期限起
        /// </summary>
        public string wcjyhwyxqxq
        {
            get { return _wcjyhwyxqxq; }
            set { _wcjyhwyxqxq = value; }
        }
        private string _wcjyhwyxqxz;

        /// <summary>
        ///外出经营货物有效期限止
        /// </summary>
        public string wcjyhwyxqxz
        {
            get { return _wcjyhwyxqxz; }
            set { _wcjyhwyxqxz = value; }
        }
        private string _wcjyhwzz;

        /// <summary>
        ///外出经营货物重量
        /// </summary>
        public string wcjyhwzz
        {
            get { return _wcjyhwzz; }
            set { _wcjyhwzz = value; }
        }
        private string _yxbz;

        /// <summary>
        ///有效标志
        /// </summary>
        public string yxbz
        {
            get { return _yxbz; }
            set { _yxbz = value; }
        }
        /// <summary>
        /// The entry and change audit fields are filled only when a caller sets them; no setter
        /// records a user or a time by itself.
        /// </summary>
        private string _lrrdm;

        /// <summary>
        ///录入人代码
        /// </summary>
        public string lrrdm
        {
            get { return _lrrdm; }
            set { _lrrdm = value; }
        }
        private string _lrrq;

        /// <summary>
        ///录入日期
        /// </summary>
        public string lrrq
        {
            get { return _lrrq; }
            set { _lrrq = value; }
        }
        private string _xgrdm;

        /// <summary>
        ///修改人代码
        /// </summary>
        public string xgrdm
        {
            get { return _xgrdm; }
            set { _xgrdm = value; }
        }
        private string _xgrq;

        /// <summary>
        ///修改日期
        /// </summary>
        public string xgrq
        {
            get { return _xgrq; }
            set { _xgrq = value; }
        }
        private string _sjgsdq;

        /// <summary>
        ///数据归属地区
        /// </summary>
        public string sjgsdq
        {
            get { return _sjgsdq; }
            set { _sjgsdq = value; }
        }
        private string _htbh;

        /// <summary>
        ///合同编号
        /// </summary>
        public string htbh
        {
            get { return _htbh; }
            set { _htbh = value; }
        }
    }
}
