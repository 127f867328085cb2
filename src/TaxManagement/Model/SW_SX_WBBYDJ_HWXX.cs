using System;
namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// 外部办验-带交货物
    /// </summary>
    [Serializable]
    public class GoodsItemInfo
    {
        /// <summary>
        /// 货物主键
        /// </summary>
        private string _hwuuid;
        /// <summary>
        /// 外出经营证明主键
        /// </summary>
        private string _wcjyzmuuid;
        /// <summary>
        /// 登记序号
        /// </summary>
        private string _djxh;
        /// <summary>
        /// 流程实例Id
        /// </summary>
        private string _lcslid;
        /// <summary>
        /// 货物名称
        /// </summary>
        private string _wcjyhwmc;
        /// <summary>
        /// 货物数量
        /// </summary>
        private string _wcjyhwsl;
        /// <summary>
        /// 销售地点
        /// </summary>
        private string _wcjyhwxsdd;
        /// <summary>
        /// 外出经营活动有效期_起
        /// </summary>
        private string _wcjyhwyxqxq;
        /// <summary>
        /// 外出经营活动有效期_止
        /// </summary>
        private string _wcjyhwyxqxz;
        /// <summary>
        /// 货物状态
        /// </summary>
        private string _wcjyhwzz;
        /// <summary>
        /// 有效标志
        /// </summary>
        private string _yxbz;
        /// <summary>
        /// 录入人代码
        /// </summary>
        private string _lrrdm;
        /// <summary>
        /// 录入日期
        /// </summary>
        private string _lrrq;
        /// <summary>
        /// 修改人代码
        /// </summary>
        private string _xgrdm;
        /// <summary>
        /// 修改日期
        /// </summary>
        private string _xgrq;
        /// <summary>
        /// 税局归属地区
        /// </summary>
        private string _sjgsdq;
        /// <summary>
        /// Every member, including the keys, starts as null; no identifier is generated here, so
        /// the caller must supply the primary keys.
        /// </summary>
        public GoodsItemInfo() { }
        /// <summary>
        /// 货物主键
        /// </summary>
        public string hwuuid
        {
            get { return _hwuuid; }
            set { _hwuuid = value; }
        }
        /// <summary>
        /// 外出经营证明主键
        /// </summary>
        public string wcjyzmuuid
        {
            // This key links the goods row to its parent certificate record; this class does not
            // enforce that link.
            get { return _wcjyzmuuid; }
            set { _wcjyzmuuid = value; }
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
        /// 流程实例Id
        /// </summary>
        public string lcslid
        {
            get { return _lcslid; }
            set { _lcslid = value; }
        }
        /// <summary>
        /// 货物名称
        /// </summary>
        public string wcjyhwmc
        {
            get { return _wcjyhwmc; }
            set { _wcjyhwmc = value; }
        }
        /// <summary>
        /// 货物数量
        /// </summary>
        public string wcjyhwsl
        {
            // The quantity is kept as text, so a consumer that does arithmetic must parse it
            // first.
            get { return _wcjyhwsl; }
            set { _wcjyhwsl = value; }
        }
        /// <summary>
        /// 销售地点
        /// </summary>
        public string wcjyhwxsdd
        {
            get { return _wcjyhwxsdd; }
            set { _wcjyhwxsdd = value; }
        }
        /// <summary>
        /// 外出经营活动有效期_起
        /// </summary>
        public string wcjyhwyxqxq
        {
            // The activity period bounds are unparsed strings; this class does not check that the
            // start precedes the end.
            get { return _wcjyhwyxqxq; }
            set { _wcjyhwyxqxq = value; }
        }
        /// <summary>
        /// 外出经营活动有效期_止
        /// </summary>
        public string wcjyhwyxqxz
        {
            get { return _wcjyhwyxqxz; }
            set { _wcjyhwyxqxz = value; }
        }
        /// <summary>
        /// 货物状态
        /// </summary>
        public string wcjyhwzz
        {
            get { return _wcjyhwzz; }
            set { _wcjyhwzz = value; }
        }
        /// <summary>
        /// 有效标志
        /// </summary>
        public string yxbz
        {
            get { return _yxbz; }
            set { _yxbz = value; }
        }
        /// <summary>
        /// 录入人代码
        /// </summary>
        public string lrrdm
        {
            get { return _lrrdm; }
            set { _lrrdm = value; }
        }
        /// <summary>
        /// 录入日期
        /// </summary>
        public string lrrq
        {
            // The entry and modification dates are strings set by the caller; nothing updates them
            // automatically when other fields change.
            get { return _lrrq; }
            set { _lrrq = value; }
        }
        /// <summary>
        /// 修改人代码
        /// </summary>
        public string xgrdm
        {
            get { return _xgrdm; }
            set { _xgrdm = value; }
        }
        /// <summary>
        /// 修改日期
        /// </summary>
        public string xgrq
        {
            get { return _xgrq; }
            set { _xgrq = value; }
        }
        /// <summary>
        /// 税局归属地区
        /// </summary>
        public string sjgsdq
        {
            get { return _sjgsdq; }
            set { _sjgsdq = value; }
        }
    }
}
