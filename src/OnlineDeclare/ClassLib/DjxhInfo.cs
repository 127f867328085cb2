namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 登记序号信息：税务局返回的纳税人登记记录之一（frmODSys_CompS_DJXH 供选择）
    /// </summary>
    public class DjxhInfo
    {
        /// <summary>登记序号</summary>
        public string Djxh { get; set; }
        /// <summary>纳税人状态</summary>
        public string Nsrzt { get; set; }
        /// <summary>生产经营地址</summary>
        public string Scjydz { get; set; }
        /// <summary>主管税务机关</summary>
        public string Zgswjg { get; set; }
        /// <summary>主管税务所（科、分局）</summary>
        public string Zgswjgfj { get; set; }
        /// <summary>内控主体登记类型代码</summary>
        public string NkzztdjlxDm { get; set; }
        /// <summary>登记日期</summary>
        public string Djrq { get; set; }
        /// <summary>跨区财产税主体登记标志</summary>
        public string Kqccsztdjbz { get; set; }
        /// <summary>税务机关代码</summary>
        public string Swjdm { get; set; }
        /// <summary>国地税类型代码：1 增值税、消费税相关，其他为附加税、印花税相关</summary>
        public int GDSLXDM { get; set; }
    }
}
